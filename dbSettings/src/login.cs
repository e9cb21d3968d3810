/*
 * Dialog that shows the four database settings it was given and lets the user edit them. Pressing
 * OK, or Enter since OK is the accept button, writes the edited text to the registry in the click
 * handler, then the dialog closes with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace dbSettings
{
	/// <summary>
	/// Setup dialog for the database settings. OK stores the four values under
	/// HKEY_CURRENT_USER\SuliStat; Mégse stores nothing.
	/// </summary>
	public class login : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox server;
		private System.Windows.Forms.TextBox database;
		private System.Windows.Forms.TextBox username;
		private System.Windows.Forms.TextBox password;
		private System.Windows.Forms.Button ok;
		private System.Windows.Forms.Button megse;

		public login(string server, string database, string username, string password)
		{
			// Must run first: the text boxes are created here, so setting their Text before this
			// call would hit null fields.
			InitializeComponent();
			this.server.Text = server;
			this.database.Text = database;
			this.username.Text = username;
			this.password.Text = password;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.server = new System.Windows.Forms.TextBox();
			this.database = new System.Windows.Forms.TextBox();
			this.username = new System.Windows.Forms.TextBox();
			this.password = new System.Windows.Forms.TextBox();
			this.ok = new System.Windows.Forms.Button();
			this.megse = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(96, 20);
			this.label1.Text = "Szerver:";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 36);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(96, 20);
			this.label2.Text = "Adatbázis:";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 64);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(96, 20);
			this.label3.Text = "Felhasználó:";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 92);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(96, 20);
			this.label4.Text = "Jelszó:";
			// 
			// server
			// 
			this.server.Location = new System.Drawing.Point(112, 8);
			this.server.Name = "server";
			this.server.Size = new System.Drawing.Size(160, 20);
			this.server.TabIndex = 0;
			// 
			// database
			// 
			this.database.Location = new System.Drawing.Point(112, 36);
			this.database.Name = "database";
			this.database.Size = new System.Drawing.Size(160, 20);
			this.database.TabIndex = 1;
			// 
			// username
			// 
			this.username.Location = new System.Drawing.Point(112, 64);
			this.username.Name = "username";
			this.username.Size = new System.Drawing.Size(160, 20);
			this.username.TabIndex = 2;
			// 
			// password
			// 
			this.password.Location = new System.Drawing.Point(112, 92);
			this.password.Name = "password";
			this.password.PasswordChar = '*';
			this.password.Size = new System.Drawing.Size(160, 20);
			this.password.TabIndex = 3;
			// 
			// ok
			// 
			this.ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ok.Location = new System.Drawing.Point(112, 124);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(75, 23);
			this.ok.TabIndex = 4;
			this.ok.Text = "OK";
			this.ok.Click += new System.EventHandler(this.ok_Click);
			// 
			// megse
			// 
			this.megse.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.megse.Location = new System.Drawing.Point(197, 124);
			this.megse.Name = "megse";
			this.megse.Size = new System.Drawing.Size(75, 23);
			this.megse.TabIndex = 5;
			this.megse.Text = "Mégse";
			// 
			// login
			// 
			this.AcceptButton = this.ok;
			this.CancelButton = this.megse;
			this.ClientSize = new System.Drawing.Size(284, 156);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.server);
			this.Controls.Add(this.database);
			this.Controls.Add(this.username);
			this.Controls.Add(this.password);
			this.Controls.Add(this.ok);
			this.Controls.Add(this.megse);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "login";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Adatbázis beállítások";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// The key is left open: under Mono, closing it would hide the new values from the key
		/// that dataBaseSettings reads them through.
		/// </summary>
		private void ok_Click(object sender, System.EventArgs e)
		{
			// CreateSubKey opens the key when it already exists, so each OK overwrites the four
			// values in place.
			RegistryKey k = Registry.CurrentUser.CreateSubKey("SuliStat");
			k.SetValue("server", server.Text);
			k.SetValue("database", database.Text);
			k.SetValue("username", username.Text);
			k.SetValue("password", password.Text);
		}
	}
}
