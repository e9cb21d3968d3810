/*
 * Lets the user choose a school year, a class and one of the report types listed in the top combo
 * box, then runs the matching parameterized query and shows the result in a Crystal Reports
 * viewer. On load the distinct school years are read into the typed data set, and each change of
 * year reloads the class list that the class combo box is bound to. Pressing the display button
 * disables it, which raises the waiting label through the EnabledChanged handler. The click
 * handler then fills a new DataSet for the chosen report index, loads the matching .rpt file from
 * the startup folder and binds the data to it before handing it to the viewer. The button is
 * re-enabled in a finally block.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data;
using System.Windows;
using System.Globalization;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.Windows;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Xml.XPath;

namespace SuliStat
{
	/// <summary>
	/// Summary description for stat.
	/// </summary>
	public class stat : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Splitter splitter1;
		private System.Data.OleDb.OleDbDataAdapter oleDbDataAdapter1;
		private System.Data.OleDb.OleDbConnection oleDbConnection1;
		/// <summary>
		/// Typed data set shared by both combo boxes: its Tanevek table feeds the year list and its
		/// _Table table feeds the class list.
		/// </summary>
		private dsstat dsstat1;
		private System.Windows.Forms.Button bezaras;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ComboBox tipus;
		private System.Windows.Forms.Splitter splitter2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button create;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand2;
		private System.Windows.Forms.ComboBox osztaly;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox tanev;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand3;
		private System.Data.OleDb.OleDbDataAdapter oleDbDataAdapter_osztalyok;
		private System.Data.OleDb.OleDbDataAdapter oleDbDataAdapter_tanevek;
		private System.Data.OleDb.OleDbDataAdapter oleDbDataAdapter_OsztStat;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand4;
		/// <summary>
		/// Visible exactly while the display button is disabled, as kept by create_EnabledChanged.
		/// </summary>
		private System.Windows.Forms.Label varj;
		private System.Windows.Forms.Splitter splitter3;
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
		private System.Windows.Forms.DataGrid dataGrid1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent must run first because it creates oleDbConnection1, which the
		/// settings object is then given.
		/// </summary>
		public stat(string Suli)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Every command on this form uses this one connection, so whatever the settings class
            // configures on it applies to all queries, including the ones built in create_Click.
            dbSettings.dataBaseSettings s = new dbSettings.dataBaseSettings();
            s.GetConnectionString(this.oleDbConnection1);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(stat));
            this.bezaras = new System.Windows.Forms.Button();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.oleDbDataAdapter1 = new System.Data.OleDb.OleDbDataAdapter();
            this.oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
            this.oleDbConnection1 = new System.Data.OleDb.OleDbConnection();
            this.dsstat1 = new SuliStat.dsstat();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dataGrid1 = new System.Windows.Forms.DataGrid();
            this.label3 = new System.Windows.Forms.Label();
            this.tanev = new System.Windows.Forms.ComboBox();
            this.create = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.osztaly = new System.Windows.Forms.ComboBox();
            this.tipus = new System.Windows.Forms.ComboBox();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.oleDbDataAdapter_osztalyok = new System.Data.OleDb.OleDbDataAdapter();
            this.oleDbSelectCommand2 = new System.Data.OleDb.OleDbCommand();
            this.oleDbDataAdapter_tanevek = new System.Data.OleDb.OleDbDataAdapter();
            this.oleDbSelectCommand3 = new System.Data.OleDb.OleDbCommand();
            this.oleDbDataAdapter_OsztStat = new System.Data.OleDb.OleDbDataAdapter();
            this.oleDbSelectCommand4 = new System.Data.OleDb.OleDbCommand();
            this.varj = new System.Windows.Forms.Label();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            ((System.ComponentModel.ISupportInitialize)(this.dsstat1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // bezaras
            // 
            this.bezaras.BackColor = System.Drawing.Color.SlateGray;
            this.bezaras.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bezaras.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bezaras.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bezaras.Location = new System.Drawing.Point(0, 496);
            this.bezaras.Name = "bezaras";
            this.bezaras.Size = new System.Drawing.Size(794, 24);
            this.bezaras.TabIndex = 0;
            this.bezaras.Text = "Bezárás";
            this.bezaras.Click += new System.EventHandler(this.bezaras_Click);
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 493);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(794, 3);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // oleDbDataAdapter1
            // 
            this.oleDbDataAdapter1.SelectCommand = this.oleDbSelectCommand1;
            this.oleDbDataAdapter1.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                                                                                                        new System.Data.Common.DataTableMapping("Table", "EvvegiJegyek", new System.Data.Common.DataColumnMapping[] {
                                                                                                                                                                                                         new System.Data.Common.DataColumnMapping("IgazolatlanEvvege", "IgazolatlanEvvege"),
                                                                                                                                                                                                         new System.Data.Common.DataColumnMapping("IgazoltEvvege", "IgazoltEvvege"),
                                                                                                                                                                                                         new System.Data.Common.DataColumnMapping("IgazolatlanFelev", "IgazolatlanFelev"),
                                                                                                                                                                                                         new System.Data.Common.DataColumnMapping("IgazoltFelev", "IgazoltFelev"),
                                                                                                                                                                                                         new System.Data.Common.DataColumnMapping("TanuloNev", "TanuloNev"),
                                                                                                                                                                                                         new System.Data.Common.DataColumnMapping("EJegy", "EJegy"),
                                                                                                                                                                                                         new System.Data.Common.DataColumnMapping("FJegy", "FJegy"),
                                                                                                                                                                                                         new System.Data.Common.DataColumnMapping("Tanev", "Tanev"),
                                                                                                                                                                                                         new System.Data.Common.DataColumnMapping("TanarNev", "TanarNev"),
                                                                                                                                                                                                         new System.Data.Common.DataColumnMapping("ONev", "ONev"),
                                                                                                                                                                                                         new System.Data.Common.DataColumnMapping("TantNev", "TantNev"),
                                                                                                                                                                                                         new System.Data.Common.DataColumnMapping("Azonosito", "Azonosito"),
                                                                                                                                                                                                         new System.Data.Common.DataColumnMapping("Expr1", "Expr1"),
                                                                                                                                                                                                         new System.Data.Common.DataColumnMapping("OsztAz", "OsztAz"),
                                                                                                                                                                                                         new System.Data.Common.DataColumnMapping("TanarAz", "TanarAz"),
                                                                                                                                                                                                         new System.Data.Common.DataColumnMapping("TantargyAz", "TantargyAz"),
                                                                                                                                                                                                         new System.Data.Common.DataColumnMapping("TanuloAz", "TanuloAz")})});
            // 
            // oleDbSelectCommand1
            // 
            this.oleDbSelectCommand1.CommandText = @"SELECT Hianyzasok.IgazolatlanEvvege, Hianyzasok.IgazoltEvvege, Hianyzasok.IgazolatlanFelev, Hianyzasok.IgazoltFelev, Tanulok.TanuloNev, Jegyek.EJegy, Jegyek.FJegy, 
                         Osztalyok.Tanev, Tanarok.TanarNev, Osztalyok.OSzam + '.' + Osztalyok.OBetu AS ONev, Tantargyak.TantNev, Hianyzasok.Azonosito, Jegyek.Azonosito AS Expr1, Osztalyok.OsztAz, Tanarok.TanarAz, Tantargyak.TantargyAz, 
                         Tanulok.TanuloAz
FROM            Tanarok INNER JOIN
                         Osztalyok ON Tanarok.TanarAz = Osztalyok.TanarAz INNER JOIN
                         [Tan-Oszt] ON Osztalyok.OsztAz = [Tan-Oszt].OsztAz INNER JOIN
                         Tantargyak INNER JOIN
                         Jegyek ON Tantargyak.TantargyAz = Jegyek.TantargyAz INNER JOIN
                         Hianyzasok INNER JOIN
                         Tanulok ON Hianyzasok.TanuloAz = Tanulok.TanuloAz ON Jegyek.TanuloAz = Tanulok.TanuloAz ON [Tan-Oszt].TanuloAz = Tanulok.TanuloAz
WHERE        (Osztalyok.OsztAz = ?)
ORDER BY Tanulok.TanuloNev, Tantargyak.TantargyAz";
            this.oleDbSelectCommand1.Connection = this.oleDbConnection1;
            this.oleDbSelectCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("osztAz", System.Data.OleDb.OleDbType.Integer, 4, "OsztAz"));
            // 
            // oleDbConnection1
            // 
            this.oleDbConnection1.ConnectionString = "Provider=SQLOLEDB.1;Persist Security Info=False;User ID=sa;Initial Catalog=SuliS" +
                "tat;Data Source=192.168.0.6;Use Procedure for Prepare=1;Auto Translate=True;Pac" +
                "ket Size=4096;Workstation ID=GABOR;Use Encryption for Data=False;Tag with colum" +
                "n collation when possible=False";
            // 
            // dsstat1
            // 
            this.dsstat1.DataSetName = "dsstat";
            this.dsstat1.Locale = new System.Globalization.CultureInfo("hu-HU");
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.panel1.Controls.Add(this.dataGrid1);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.tanev);
            this.panel1.Controls.Add(this.create);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.osztaly);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 493);
            this.panel1.TabIndex = 3;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // dataGrid1
            // 
            this.dataGrid1.DataMember = "";
            this.dataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGrid1.Location = new System.Drawing.Point(8, 216);
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.Size = new System.Drawing.Size(184, 256);
            this.dataGrid1.TabIndex = 13;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(8, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 16);
            this.label3.TabIndex = 12;
            this.label3.Text = "Tanév:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tanev
            // 
            this.tanev.DataSource = this.dsstat1.Tanevek;
            this.tanev.DisplayMember = "Tanev";
            this.tanev.Location = new System.Drawing.Point(8, 32);
            this.tanev.Name = "tanev";
            this.tanev.Size = new System.Drawing.Size(184, 21);
            this.tanev.TabIndex = 11;
            this.tanev.SelectedIndexChanged += new System.EventHandler(this.tanev_SelectedIndexChanged);
            // 
            // create
            // 
            this.create.BackColor = System.Drawing.Color.Green;
            this.create.Location = new System.Drawing.Point(8, 128);
            this.create.Name = "create";
            this.create.Size = new System.Drawing.Size(184, 23);
            this.create.TabIndex = 10;
            this.create.Text = "Megjelenít";
            this.create.Click += new System.EventHandler(this.create_Click);
            this.create.EnabledChanged += new System.EventHandler(this.create_EnabledChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(8, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 16);
            this.label2.TabIndex = 7;
            this.label2.Text = "Osztály:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // osztaly
            // 
            this.osztaly.DataSource = this.dsstat1._Table;
            this.osztaly.DisplayMember = "ONev";
            this.osztaly.Location = new System.Drawing.Point(8, 88);
            this.osztaly.Name = "osztaly";
            this.osztaly.Size = new System.Drawing.Size(184, 21);
            this.osztaly.TabIndex = 6;
            // 
            // tipus
            // 
            this.tipus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.tipus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tipus.Items.AddRange(new object[] {
                                                       "Félévi osztály átlag",
                                                       "Félévi tantárgy átlag  (átlag szerint rendeze)",
                                                       "Félévi tantárgy átlag (név szerint rendeze)",
                                                       "Bukottak félévi statisztikája (név szerint rendezve)",
                                                       "Bukottak félévi statisztikája (osztályonként rendezve)",
                                                       "Bukottak félévi statisztikája (tantárgyak száma szerint rendezve)",
                                                       "Félévi osztály statisztika",
                                                       "Félvégi magatartás-szorgalom jegyek",
                                                       "Év végi osztály átlag",
                                                       "Év végi osztály statisztika",
                                                       "Év végi tantárgy átlag (név szerint rendezve)",
                                                       "Év végi tantárgy átlag  (átlag szerint rendeze)",
                                                       "Év végi magatartás-szorgalom jegyek",
                                                       "Bukottak év végi statisztikája (név szerint rendezve)",
                                                       "Bukottak év végi statisztikája (osztályonként rendezve)",
                                                       "Bukottak év végi statisztikája (tantárgyak száma szerint rendezve)",
                                                       "Hiányzások (osztály/óra - Osztály szerint rendezve)",
                                                       "Hiányzások (osztály/óra - Összesen hiányzott órák szerint)",
                                                       "Hiányzások (osztály/óra - Átlagos hiányzás szerint rendezve)",
                                                       "Hiányzás összesítő",
                                                       "Tantárgyi átlag osztályonként",
                                                       "10. Évfolyam Félév",
                                                       "10. Évfolyam Évvége"});
            this.tipus.Location = new System.Drawing.Point(208, 0);
            this.tipus.Name = "tipus";
            this.tipus.Size = new System.Drawing.Size(584, 21);
            this.tipus.TabIndex = 4;
            this.tipus.Text = "Válassz!";
            // 
            // splitter2
            // 
            this.splitter2.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.splitter2.Location = new System.Drawing.Point(200, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(8, 493);
            this.splitter2.TabIndex = 4;
            this.splitter2.TabStop = false;
            // 
            // oleDbDataAdapter_osztalyok
            // 
            this.oleDbDataAdapter_osztalyok.SelectCommand = this.oleDbSelectCommand2;
            this.oleDbDataAdapter_osztalyok.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                                                                                                                new System.Data.Common.DataTableMapping("Table", "Table", new System.Data.Common.DataColumnMapping[] {
                                                                                                                                                                                                         new System.Data.Common.DataColumnMapping("ONev", "ONev")})});
            // 
            // oleDbSelectCommand2
            // 
            this.oleDbSelectCommand2.CommandText = "SELECT OSzam + \'.\' + OBetu AS ONev, OsztAz FROM Osztalyok WHERE (Tanev = ?)";
            this.oleDbSelectCommand2.Connection = this.oleDbConnection1;
            this.oleDbSelectCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("tanev", System.Data.OleDb.OleDbType.VarWChar, 50, "Tanev"));
            // 
            // oleDbDataAdapter_tanevek
            // 
            this.oleDbDataAdapter_tanevek.SelectCommand = this.oleDbSelectCommand3;
            this.oleDbDataAdapter_tanevek.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                                                                                                               new System.Data.Common.DataTableMapping("Table", "Tanevek", new System.Data.Common.DataColumnMapping[] {
                                                                                                                                                                                                          new System.Data.Common.DataColumnMapping("Tanev", "Tanev")})});
            // 
            // oleDbSelectCommand3
            // 
            this.oleDbSelectCommand3.CommandText = "SELECT Tanev FROM Osztalyok GROUP BY Tanev";
            this.oleDbSelectCommand3.Connection = this.oleDbConnection1;
            // 
            // oleDbDataAdapter_OsztStat
            // 
            this.oleDbDataAdapter_OsztStat.SelectCommand = this.oleDbSelectCommand4;
            this.oleDbDataAdapter_OsztStat.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                                                                                                                new System.Data.Common.DataTableMapping("Table", "OsztStat", new System.Data.Common.DataColumnMapping[] {
                                                                                                                                                                                                           new System.Data.Common.DataColumnMapping("allamigondozott", "allamigondozott"),
                                                                                                                                                                                                           new System.Data.Common.DataColumnMapping("angolalap", "angolalap"),
                                                                                                                                                                                                           new System.Data.Common.DataColumnMapping("angolfelso", "angolfelso"),
                                                                                                                                                                                                           new System.Data.Common.DataColumnMapping("angolkozep", "angolkozep"),
                                                                                                                                                                                                           new System.Data.Common.DataColumnMapping("bejaro", "bejaro"),
                                                                                                                                                                                                           new System.Data.Common.DataColumnMapping("egyebkoros", "egyebkoros"),
                                                                                                                                                                                                           new System.Data.Common.DataColumnMapping("elbiralt", "elbiralt"),
                                                                                                                                                                                                           new System.Data.Common.DataColumnMapping("hatranyos", "hatranyos"),
                                                                                                                                                                                                           new System.Data.Common.DataColumnMapping("helybeli", "helybeli"),
                                                                                                                                                                                                           new System.Data.Common.DataColumnMapping("ismetlo", "ismetlo"),
                                                                                                                                                                                                           new System.Data.Common.DataColumnMapping("kimaradt", "kimaradt"),
                                                                                                                                                                                                           new System.Data.Common.DataColumnMapping("kituno", "kituno"),
                                                                                                                                                                                                           new System.Data.Common.DataColumnMapping("kollegiumban", "kollegiumban"),
                                                                                                                                                                                                           new System.Data.Common.DataColumnMapping("maganhaznal", "maganhaznal"),
                                                                                                                                                                                                           new System.Data.Common.DataColumnMapping("masiskolabol", "masiskolabol"),
                                                                                                                                                                                                           new System.Data.Common.DataColumnMapping("menzas", "menzas"),
                                                                                                                                                                                                           new System.Data.Common.DataColumnMapping("nemetalap", "nemetalap"),
                                                                                                                                                                                                           new System.Data.Common.DataColumnMapping("nemetfelso", "nemetfelso"),
                                                                                                                                                                                                           new System.Data.Common.DataColumnMapping("nemetkozep", "nemetkozep"),
                                                                                                                                                                                                           new System.Data.Common.DataColumnMapping("osztalyozatlan", "osztalyozatlan"),
                                                                                                                                                                                                           new System.Data.Common.DataColumnMapping("sportkoros", "sportkoros"),
                                                                                                                                                                                                           new System.Data.Common.DataColumnMapping("szakkoros", "szakkoros"),
                                                                                                                                                                                                           new System.Data.Common.DataColumnMapping("szeptemberbe", "szeptemberbe"),
                                                                                                                                                                                                           new System.Data.Common.DataColumnMapping("tankonyvsegely", "tankonyvsegely"),
                                                                                                                                                                                                           new System.Data.Common.DataColumnMapping("veszelyeztetett", "veszelyeztetett"),
                                                                                                                                                                                                           new System.Data.Common.DataColumnMapping("TanarNev", "TanarNev"),
                                                                                                                                                                                                           new System.Data.Common.DataColumnMapping("ONev", "ONev"),
                                                                                                                                                                                                           new System.Data.Common.DataColumnMapping("OsztAz", "OsztAz"),
                                                                                                                                                                                                           new System.Data.Common.DataColumnMapping("TanarAz", "TanarAz")})});
            // 
            // oleDbSelectCommand4
            // 
            this.oleDbSelectCommand4.CommandText = @"SELECT  OsztStat.allamigondozott, OsztStat.angolalap, OsztStat.angolfelso, OsztStat.angolkozep, OsztStat.bejaro, OsztStat.egyebkoros, OsztStat.elbiralt, OsztStat.hatranyos, OsztStat.helybeli, 
                  OsztStat.ismetlo, OsztStat.kimaradt, OsztStat.kituno, OsztStat.kollegiumban, OsztStat.maganhaznal, OsztStat.masiskolabol, OsztStat.menzas, OsztStat.nemetalap, OsztStat.nemetfelso, OsztStat.nemetkozep, 
                  OsztStat.osztalyozatlan, OsztStat.sportkoros, OsztStat.szakkoros, OsztStat.szeptemberbe, OsztStat.tankonyvsegely, OsztStat.veszelyeztetett, Tanarok.TanarNev + '  ' + Osztalyok.OSzam + '.' + Osztalyok.OBetu AS TanarNev, 
                  Osztalyok.OSzam + '.' + Osztalyok.OBetu AS ONev, OsztStat.OsztAz, Tanarok.TanarAz, Osztalyok.Tanev
FROM     OsztStat INNER JOIN
                  Osztalyok ON OsztStat.OsztAz = Osztalyok.OsztAz INNER JOIN
                  Tanarok ON Osztalyok.TanarAz = Tanarok.TanarAz
WHERE   (Osztalyok.Tanev = ?)";
            this.oleDbSelectCommand4.Connection = this.oleDbConnection1;
            this.oleDbSelectCommand4.Parameters.Add(new System.Data.OleDb.OleDbParameter("tanev", System.Data.OleDb.OleDbType.VarWChar, 50, "Tanev"));
            // 
            // varj
            // 
            this.varj.BackColor = System.Drawing.Color.White;
            this.varj.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.varj.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.varj.ForeColor = System.Drawing.Color.Red;
            this.varj.Location = new System.Drawing.Point(240, 72);
            this.varj.Name = "varj";
            this.varj.Size = new System.Drawing.Size(96, 32);
            this.varj.TabIndex = 14;
            this.varj.Text = "Várj!...";
            this.varj.Visible = false;
            // 
            // splitter3
            // 
            this.splitter3.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.splitter3.Location = new System.Drawing.Point(208, 0);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(3, 493);
            this.splitter3.TabIndex = 15;
            this.splitter3.TabStop = false;
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalReportViewer1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.crystalReportViewer1.DisplayGroupTree = false;
            this.crystalReportViewer1.Location = new System.Drawing.Point(208, 24);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ReportSource = null;
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowGroupTreeButton = false;
            this.crystalReportViewer1.Size = new System.Drawing.Size(584, 472);
            this.crystalReportViewer1.TabIndex = 16;
            // 
            // stat
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(794, 520);
            this.Controls.Add(this.splitter3);
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.bezaras);
            this.Controls.Add(this.varj);
            this.Controls.Add(this.crystalReportViewer1);
            this.Controls.Add(this.tipus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "stat";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SuliSat";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.stat_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dsstat1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		private void bezaras_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Years must be filled before the class list is loaded, because the class query takes the
		/// year text currently shown in the combo box.
		/// </summary>
		private void stat_Load(object sender, System.EventArgs e)
		{
			oleDbDataAdapter_tanevek.Fill(dsstat1);
			// Called directly so the class list matches the first year on opening, before the user
			// changes the selection.
			tanev_SelectedIndexChanged(sender,e);
		}

		private void create_Click(object sender, System.EventArgs e)
		{
			// Disabling the button shows the waiting label through create_EnabledChanged. DoEvents
			// lets that label paint before the blocking query starts.
			create.Enabled = false;
			Application.DoEvents();
			string fajl = "";
			// A new DataSet for each click, so rows from an earlier report never mix into the new
			// one.
			DataSet ds = new DataSet();
			try
			{
			// Each branch creates its own adapter on the shared connection. OLE DB matches the ?
			// placeholders by position, not by parameter name, so the order of the AddWithValue
			// calls must follow the order of the ? marks in the SQL.
			switch (tipus.SelectedIndex) 
			{ 
				// Index -1 means no report type has been picked yet; only the prompt text is
				// shown.
				case -1:create.Enabled = true;
					MessageBox.Show("Előbb válassz statisztika típust!","Hiba!");return; 
				// Same query as case 8; the two differ only in the report file used.
				case 0: OleDbDataAdapter fel_osztaly = new OleDbDataAdapter("SELECT osztaly_atlag.* FROM osztaly_atlag WHERE tanev = ?",oleDbConnection1);
						fel_osztaly.SelectCommand.Parameters.AddWithValue("tanev", tanev.Text);
						fel_osztaly.Fill(ds);fel_osztaly.Dispose();fajl = "osztavgfelev.rpt"; break;
				// Cases 1 and 2 read the same view into the same report file and differ only in
				// their ORDER BY.
				case 1:	OleDbDataAdapter fel_tatl_atl = new OleDbDataAdapter("SELECT feleviTantargyAtlag.* FROM feleviTantargyAtlag WHERE tanev = ? ORDER BY Atlag",oleDbConnection1);
						fel_tatl_atl.SelectCommand.Parameters.AddWithValue("tanev", tanev.Text);
						fel_tatl_atl.Fill(ds);fel_tatl_atl.Dispose(); fajl = "tantargyavgfel.rpt"; break;
				case 2:	OleDbDataAdapter fel_tatl_nev = new OleDbDataAdapter("SELECT feleviTantargyAtlag.* FROM feleviTantargyAtlag WHERE tanev = ? ORDER BY TantNev",oleDbConnection1);
						fel_tatl_nev.SelectCommand.Parameters.AddWithValue("tanev", tanev.Text);
						fel_tatl_nev.Fill(ds);fel_tatl_nev.Dispose(); fajl = "tantargyavgfel.rpt"; break;
				// Cases 3 to 5 share one view and one report file; only the sort order changes.
				case 3:	OleDbDataAdapter fel_bukott = new OleDbDataAdapter("SELECT bukottak_felev.* FROM bukottak_felev WHERE tanev = ? ORDER BY TanuloNev",oleDbConnection1);
						fel_bukott.SelectCommand.Parameters.AddWithValue("tanev", tanev.Text);
						fel_bukott.Fill(ds); fel_bukott.Dispose(); fajl = "bukottf.rpt"; break;
				case 4:	OleDbDataAdapter fel_bukott_o = new OleDbDataAdapter("SELECT bukottak_felev.* FROM bukottak_felev WHERE tanev = ? ORDER BY ONev, TantBol",oleDbConnection1);
						fel_bukott_o.SelectCommand.Parameters.AddWithValue("tanev", tanev.Text);
						fel_bukott_o.Fill(ds);fel_bukott_o.Dispose();fajl = "bukottf.rpt"; break;
				case 5:	OleDbDataAdapter fel_bukott_tl = new OleDbDataAdapter("SELECT bukottak_felev.* FROM bukottak_felev WHERE tanev = ? ORDER BY TantBol",oleDbConnection1);
						fel_bukott_tl.SelectCommand.Parameters.AddWithValue("tanev", tanev.Text);
						fel_bukott_tl.Fill(ds);fel_bukott_tl.Dispose(); fajl = "bukottf.rpt"; break;
				// The class filter compares the displayed class name, built as OSzam + '.' +
				// OBetu, so number 9 and letter A match "9.A". ONev is added before tanev to match
				// the SQL.
				case 6: OleDbDataAdapter felevi = new OleDbDataAdapter("SELECT felevi.* FROM felevi WHERE ONev = ? and tanev = ?",oleDbConnection1);
						felevi.SelectCommand.Parameters.AddWithValue("ONev", osztaly.Text);
						felevi.SelectCommand.Parameters.AddWithValue("tanev", tanev.Text);
						felevi.Fill(ds);felevi.Dispose();fajl = "felevistat.rpt";break;
				case 7: MessageBox.Show("Ez a lekérdezés még nincs kész!\nVálassz másikat, de valami most lesz...","Fejlesztés alatt!");
						OleDbDataAdapter MagSzorgFelev = new OleDbDataAdapter("SELECT MagSzorgFelev.* FROM MagSzorgFelev WHERE tanev = ? and ONev=?",oleDbConnection1);
						MagSzorgFelev.SelectCommand.Parameters.AddWithValue("tanev", tanev.Text);
						MagSzorgFelev.SelectCommand.Parameters.AddWithValue("ONev", osztaly.Text);
						MagSzorgFelev.Fill(ds);
						MagSzorgFelev.Dispose();
						fajl = "magszorgfelev.rpt";break;
				case 8:	OleDbDataAdapter evvegi_osztaly = new OleDbDataAdapter("SELECT osztaly_atlag.* FROM osztaly_atlag WHERE tanev = ?",oleDbConnection1);
						evvegi_osztaly.SelectCommand.Parameters.AddWithValue("tanev", tanev.Text);
						evvegi_osztaly.Fill(ds);evvegi_osztaly.Dispose();fajl = "osztavgevvege.rpt"; break;
				// Reuses the half-year report file; the heading is switched by the "fel" parameter
				// further down.
				case 9: OleDbDataAdapter evvegi = new OleDbDataAdapter("SELECT evvegi.* FROM evvegi WHERE ONev = ? and tanev = ?",oleDbConnection1);
						evvegi.SelectCommand.Parameters.AddWithValue("ONev", osztaly.Text);
						evvegi.SelectCommand.Parameters.AddWithValue("tanev", tanev.Text);
						evvegi.Fill(ds);evvegi.Dispose();fajl = "felevistat.rpt";break;
				case 10:OleDbDataAdapter evvegi_tatl_nev = new OleDbDataAdapter("SELECT evvegiTantargyAtlag.* FROM evvegiTantargyAtlag WHERE tanev = ? ORDER BY TantNev",oleDbConnection1);
						evvegi_tatl_nev.SelectCommand.Parameters.AddWithValue("tanev", tanev.Text);
						evvegi_tatl_nev.Fill(ds);evvegi_tatl_nev.Dispose(); fajl = "tantargyavgevv.rpt"; break;
				case 11:OleDbDataAdapter evvegi_tatl_atl = new OleDbDataAdapter("SELECT evvegiTantargyAtlag.* FROM evvegiTantargyAtlag WHERE tanev = ? ORDER BY Atlag",oleDbConnection1);
						evvegi_tatl_atl.SelectCommand.Parameters.AddWithValue("tanev", tanev.Text);
						evvegi_tatl_atl.Fill(ds);evvegi_tatl_atl.Dispose(); fajl = "tantargyavgevv.rpt"; break; 
				case 12:	MessageBox.Show("Ez a lekérdezés még nincs kész!\nVálassz másikat!","Fejlesztés alatt!");create.Enabled = true;
							return;
				case 13:OleDbDataAdapter evvegi_bukott = new OleDbDataAdapter("SELECT bukottak_evvege.* FROM bukottak_evvege WHERE tanev = ? ORDER BY TanuloNev",oleDbConnection1);
						evvegi_bukott.SelectCommand.Parameters.AddWithValue("tanev", tanev.Text);
						evvegi_bukott.Fill(ds); evvegi_bukott.Dispose(); fajl = "bukotte.rpt"; break;
				case 14:OleDbDataAdapter evvegi_bukott_o = new OleDbDataAdapter("SELECT bukottak_evvege.* FROM bukottak_evvege WHERE tanev = ? ORDER BY ONev, TantBol",oleDbConnection1);
						evvegi_bukott_o.SelectCommand.Parameters.AddWithValue("tanev", tanev.Text);
						evvegi_bukott_o.Fill(ds);evvegi_bukott_o.Dispose();fajl = "bukotte.rpt"; break;
				case 15:OleDbDataAdapter evvegi_bukott_tl = new OleDbDataAdapter("SELECT bukottak_evvege.* FROM bukottak_evvege WHERE tanev = ? ORDER BY TantBol",oleDbConnection1);
						evvegi_bukott_tl.SelectCommand.Parameters.AddWithValue("tanev", tanev.Text);
						evvegi_bukott_tl.Fill(ds);evvegi_bukott_tl.Dispose(); fajl = "bukotte.rpt"; break;
				case 16:OleDbDataAdapter hianyzas_osztaly = new OleDbDataAdapter("SELECT hianyzas_osztaly.* FROM hianyzas_osztaly WHERE tanev = ? ORDER BY ONev",oleDbConnection1);
						hianyzas_osztaly.SelectCommand.Parameters.AddWithValue("tanev", tanev.Text);
						hianyzas_osztaly.Fill(ds);hianyzas_osztaly.Dispose(); fajl = "ohiavg.rpt"; break;
				// Sorts by total half-year absences, then by total year-end absences. For example,
				// 10 excused plus 2 unexcused hours sort as 12.
				case 17:OleDbDataAdapter hianyzas_osztaly_o = new OleDbDataAdapter("SELECT hianyzas_osztaly.* FROM hianyzas_osztaly WHERE tanev = ? ORDER BY (IgazoltFelev+IgazolatlanFelev), (IgazoltEvvege+IgazolatlanEvvege)",oleDbConnection1);
						hianyzas_osztaly_o.SelectCommand.Parameters.AddWithValue("tanev", tanev.Text);
						hianyzas_osztaly_o.Fill(ds);hianyzas_osztaly_o.Dispose(); fajl = "ohiavg.rpt"; break;
				// Same totals as case 17, each divided by the class headcount, so classes sort by
				// absence per student.
				case 18:OleDbDataAdapter hianyzas_osztaly_a = new OleDbDataAdapter("SELECT hianyzas_osztaly.* FROM hianyzas_osztaly WHERE tanev = ? ORDER BY (IgazoltFelev+IgazolatlanFelev)/TanulokSzama, (IgazoltEvvege+IgazolatlanEvvege)/TanulokSzama",oleDbConnection1);
						hianyzas_osztaly_a.SelectCommand.Parameters.AddWithValue("tanev", tanev.Text);
						hianyzas_osztaly_a.Fill(ds);hianyzas_osztaly_a.Dispose(); fajl = "ohiavg.rpt"; break;
				case 19:OleDbDataAdapter hianymind = new OleDbDataAdapter("SELECT HianyzasOsszesito.* FROM HianyzasOsszesito WHERE Tanev=?", oleDbConnection1);
						hianymind.SelectCommand.Parameters.AddWithValue("Tanev", tanev.Text);
						hianymind.Fill(ds);hianymind.Dispose();fajl = "hianyosszes.rpt";break;
				case 20:OleDbDataAdapter tantavgposzt = new OleDbDataAdapter("SELECT tantavgposzt.* FROM tantavgposzt WHERE tanev = ?",oleDbConnection1);
						tantavgposzt.SelectCommand.Parameters.AddWithValue("tanev", tanev.Text);
						tantavgposzt.Fill(ds);tantavgposzt.Dispose();fajl = "ttavgoszt.rpt";break;
				// The view name begins with a digit, so it is bracketed.
				case 21:OleDbDataAdapter tizevfelev = new OleDbDataAdapter("SELECT * FROM dbo.[10EvfFelevAtlag] WHERE tanev = ?",oleDbConnection1);
						tizevfelev.SelectCommand.Parameters.AddWithValue("tanev", tanev.Text);
						tizevfelev.Fill(ds); tizevfelev.Dispose();fajl = "10EvfAtlagok.rpt";break;
				case 22:OleDbDataAdapter tizevevvege = new OleDbDataAdapter("SELECT * FROM dbo.[10EvfEvvegeAtlag] WHERE tanev = ?",oleDbConnection1);
						tizevevvege.SelectCommand.Parameters.AddWithValue("tanev", tanev.Text);
						tizevevvege.Fill(ds); tizevevvege.Dispose();fajl = "10EvfAtlagok.rpt";break;
			}
				// The grid shows the raw rows that feed the report.
				dataGrid1.DataSource = ds;
				ReportDocument myReportDocument = new ReportDocument();
				// The report file is read from the application's startup folder. If loading fails,
				// the exception goes to the catch block, which closes the form.
				myReportDocument.Load(Application.StartupPath + "\\" + fajl);
				// No table mapping was given to these adapters, so Fill stored the rows in a table
				// with the default name "Table".
				myReportDocument.SetDataSource(ds);
				myReportDocument.SetParameterValue("Copyright", "Készítette: SuliStat v" + Application.ProductVersion + " - Copyrigth © Telmero Prilevik 2005-2006");
				// Indexes 6 and 9 share felevistat.rpt, and this parameter supplies the half-year
				// or year-end heading.
				if (tipus.SelectedIndex == 6) myReportDocument.SetParameterValue("fel",  "Félév");
				if (tipus.SelectedIndex == 9) myReportDocument.SetParameterValue("fel",  "Év vége");
				crystalReportViewer1.ReportSource = myReportDocument;
			}
			catch(Exception x)
			{
				// Any failure of the query or while building the report shows the full exception
				// and then closes the whole screen.
				MessageBox.Show(x.ToString(),"Hiba!\n\n" + x.ToString());
				Close();
			}
			finally
			{
				// Runs after a normal finish, after the early returns in the switch and after the
				// catch, so the button is re-enabled and the waiting label hidden on every path.
				create.Enabled = true;
			}
		}

		/// <summary>
		/// Reloads the class list for the newly shown year.
		/// </summary>
		private void tanev_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Fill adds rows to whatever the table already holds, so without this clear, classes
			// from earlier years would stay in the list.
			dsstat1._Table.Clear();
			// The parameter is looked up by its name "tanev" and set to the displayed year text.
			// The class combo box then rebinds to the refreshed table.
			oleDbDataAdapter_osztalyok.SelectCommand.Parameters["tanev"].Value = tanev.Text;
			oleDbDataAdapter_osztalyok.Fill(dsstat1);
		}

		private void create_EnabledChanged(object sender, System.EventArgs e)
		{
			// Ties the waiting label to the button state, so any code that toggles create.Enabled
			// also shows or hides the label.
			varj.Visible = !create.Enabled;
		}

		private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{

		}

	}
}
