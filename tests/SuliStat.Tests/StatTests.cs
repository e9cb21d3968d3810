/*
 * Builds a fresh test database once, fills it with a small fixed data set, and drives the stat
 * form against it the way a user would. Each test chooses a year and class, picks a statistic
 * type, presses create, and reads back the report the viewer holds. Expected rows are whole result
 * rows joined with '|', so each can be checked by hand against the inserted grades and absences.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Npgsql;
using SuliStat;
using Xunit;

/// <summary>
/// The stat form on a database of the tests' own, made from the program's schema. Year Y:
/// 10.A (Szabó Péter, Nagy Éva) and 9.B (Tóth Gábor); year Z: 11.A (Szabó Péter).
/// </summary>
public class StatTests
{
	const string Y = "2005/2006", Z = "2006/2007";
	/// <summary>
	/// Server, database, user and password, in the same order as the login dialog's fields.
	/// </summary>
	static readonly string[] Database = { "127.0.0.1", "sulistat_test", "sulistat", "sulistat" };
	/// <summary>
	/// Creates the database on first use only; every test reads Value first, so all of them share
	/// one build.
	/// </summary>
	static readonly Lazy<bool> created = new Lazy<bool>(Create);

	static bool Create()
	{
		string login = "Host=127.0.0.1;Username=sulistat;Password=sulistat;Database=";
		using (NpgsqlConnection c = new NpgsqlConnection(login + "postgres"))
		{
			c.Open();
			new NpgsqlCommand("DROP DATABASE IF EXISTS sulistat_test", c).ExecuteNonQuery();
			// Basing the database on template0 lets it be created as UTF8 whatever the default
			// template's encoding, so the accented names below are stored as written.
			new NpgsqlCommand("CREATE DATABASE sulistat_test ENCODING 'UTF8' TEMPLATE template0", c).ExecuteNonQuery();
		}
		using (NpgsqlConnection c = new NpgsqlConnection(login + "sulistat_test"))
		{
			c.Open();
			string folder = AppDomain.CurrentDomain.BaseDirectory;
			new NpgsqlCommand(File.ReadAllText(Path.Combine(folder, "sqlserver.sql")) + File.ReadAllText(Path.Combine(folder, "SuliStat.sql")), c).ExecuteNonQuery();
			Insert(c, "Tanarok", new object[] { 1, "Kiss Anna" });
			Insert(c, "Osztalyok", new object[] { 1, "10", "A", Y, 1 }, new object[] { 2, "9", "B", Y, 1 }, new object[] { 3, "11", "A", Z, 1 });
			Insert(c, "Tanulok", new object[] { 1, "Szabó Péter" }, new object[] { 2, "Nagy Éva" }, new object[] { 3, "Tóth Gábor" });
			// Tan-Oszt needs double quotes because of the hyphen. The last row puts Szabó Péter
			// (1) into 11.A (3) of year Z.
			Insert(c, "\"Tan-Oszt\"", new object[] { 1, 1 }, new object[] { 2, 1 }, new object[] { 3, 2 }, new object[] { 1, 3 });
			Insert(c, "Tantargyak", new object[] { 1, "Matematika" }, new object[] { 2, "Magatartás" }, new object[] { 3, "Szorgalom" }, new object[] { 4, "Történelem" });
			// Azonosito, EJegy, FJegy, Tanev, TantargyAz, TanuloAz
			Insert(c, "Jegyek", new object[] { 1, 1, 1, Y, 1, 1 }, new object[] { 2, 1, 1, Y, 4, 1 }, new object[] { 3, 4, 5, Y, 2, 1 },
				new object[] { 4, 3, 3, Y, 3, 1 }, new object[] { 5, 1, 2, Y, 1, 2 }, new object[] { 6, 5, 4, Y, 4, 2 },
				new object[] { 7, 5, 5, Y, 1, 3 }, new object[] { 8, 4, 1, Y, 4, 3 }, new object[] { 9, 3, 3, Z, 1, 1 });
			// Azonosito, TanuloAz, Tanev, IgazoltFelev, IgazolatlanFelev, IgazoltEvvege, IgazolatlanEvvege
			Insert(c, "Hianyzasok", new object[] { 1, 1, Y, 10, 2, 20, 3 }, new object[] { 2, 2, Y, 5, 0, 8, 1 },
				new object[] { 3, 3, Y, 6, 2, 30, 10 }, new object[] { 4, 1, Z, 1, 1, 1, 1 });
		}
		return true;
	}

	static void Insert(NpgsqlConnection c, string table, params object[][] rows)
	{
		foreach (object[] row in rows)
		{
			NpgsqlCommand command = new NpgsqlCommand("INSERT INTO " + table + " VALUES (" + string.Join(", ", row.Select((v, i) => "$" + (i + 1))) + ")", c);
			foreach (object value in row)
				command.Parameters.Add(new NpgsqlParameter { Value = value });
			command.ExecuteNonQuery();
		}
	}

	/// <summary>Opens the stat form on the test database, hands it to body, then closes it.</summary>
	static List<string> OnForm(Action<stat> body, Action<Form> answer = null)
	{
		Assert.True(created.Value);
		return Ui.WithSettings(Database, () => Ui.Run(() =>
		{
			stat form = new stat("");
			form.Show();
			body(form);
			form.Close();
		}, answer));
	}

	static void Choose(stat form, string year, string osztaly)
	{
		ComboBox tanev = Ui.Field<ComboBox>(form, "tanev");
		// FindStringExact returns -1 for text not in the list, which leaves nothing selected.
		// Choose(form, year, "") relies on this to pick a year only.
		tanev.SelectedIndex = tanev.FindStringExact(year);
		ComboBox osztalyBox = Ui.Field<ComboBox>(form, "osztaly");
		osztalyBox.SelectedIndex = osztalyBox.FindStringExact(osztaly);
	}

	static ReportDocument Press(stat form, int type)
	{
		Ui.Field<ComboBox>(form, "tipus").SelectedIndex = type;
		Ui.Field<Button>(form, "create").PerformClick();
		// Reads the report back from the viewer. The cast lets a null source through, which type
		// 12 needs.
		return (ReportDocument)Ui.Field<CrystalReportViewer>(form, "crystalReportViewer1").ReportSource;
	}

	static string[] Rows(DataTable table)
	{
		// Invariant culture keeps decimals as 2.67 rather than the Hungarian 2,67. A null cell
		// comes out as an empty string.
		return table.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray.Select(v => Convert.ToString(v, CultureInfo.InvariantCulture)))).ToArray();
	}

	static string[] Items(ComboBox box)
	{
		return box.Items.Cast<object>().Select(box.GetItemText).ToArray();
	}

	/// <summary>
	/// Shows statistic type on class 10.A of year Y; the report's rows, which the left grid shows
	/// too. The program looks for its report files in Application.StartupPath, which under the
	/// test host is the host's folder, so the file is put there for the run.
	/// </summary>
	static string[] Statistic(int type, string file, string fel = null, Action<Form> answer = null)
	{
		string[] rows = null;
		string placed = Path.Combine(Application.StartupPath, file);
		File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), placed, true);
		try
		{
			OnForm(form =>
			{
				Choose(form, Y, "10.A");
				ReportDocument report = Press(form, type);
				Assert.EndsWith("\\" + file, report.FileName);
				Assert.StartsWith("Készítette: SuliStat v", (string)report.Parameters["Copyright"]);
				Assert.Equal(fel, report.Parameters.ContainsKey("fel") ? report.Parameters["fel"] : null);
				Assert.Same(report.DataSource, Ui.Field<DataGrid>(form, "dataGrid1").DataSource);
				Assert.False(Ui.Field<Label>(form, "varj").Visible);
				rows = Rows(report.DataSource.Tables[0]);
			}, answer);
		}
		finally { File.Delete(placed); }
		return rows;
	}

	[Fact]
	public void StartShowsTheYearsFromTheDatabaseAndBezarasCloses()
	{
		Assert.True(created.Value);
		string[] years = null;
		Ui.WithSettings(Database, () => Ui.Run(() => Program.Main(), form =>
		{
			years = Items(Ui.Field<ComboBox>(form, "tanev"));
			Ui.Field<Button>(form, "bezaras").PerformClick();
		}));
		Assert.Equal(new[] { Y, Z }, years.OrderBy(y => y));
	}

	[Fact]
	public void ClassListFollowsTheChosenYear()
	{
		string[] first = null, second = null, third = null;
		OnForm(form =>
		{
			ComboBox osztaly = Ui.Field<ComboBox>(form, "osztaly");
			Choose(form, Y, "");
			first = Items(osztaly);
			Choose(form, Z, "");
			second = Items(osztaly);
			Choose(form, Y, "");
			third = Items(osztaly);
		});
		// Ordinal order puts 10.A before 9.B because '1' sorts before '9'.
		Assert.Equal(new[] { "10.A", "9.B" }, first.OrderBy(o => o, StringComparer.Ordinal));
		Assert.Equal(new[] { "11.A" }, second);
		Assert.Equal(first, third);
	}

	[Fact]
	public void ClassAverages()
	{
		// Both types list every class of year Y. For 10.A, FJegy values 1, 1, 5, 3, 2, 4 give 16/6
		// = 2.67 and EJegy values 1, 1, 4, 3, 1, 5 give 15/6 = 2.50. 9.B has only Tóth Gábor:
		// FJegy 5 and 1 give 3.00, and EJegy 5 and 4 give 4.50.
		string[] expected = { "10.A|2005/2006|2.67|2.50", "9.B|2005/2006|3.00|4.50" };
		Assert.Equal(expected, Statistic(0, "osztavgfelev.rpt").OrderBy(r => r, StringComparer.Ordinal));
		Assert.Equal(expected, Statistic(8, "osztavgevvege.rpt").OrderBy(r => r, StringComparer.Ordinal));
	}

	[Fact]
	public void SubjectAveragesByAverageAndByName()
	{
		// Subjects are averaged over the whole year across both classes: Történelem FJegy 1, 4, 1
		// gives 2.00 and EJegy 1, 5, 4 gives 3.33. Types 1 and 11 order by rising average, types 2
		// and 10 by name.
		Assert.Equal(new[] { "Történelem|2005/2006|2.00", "Matematika|2005/2006|2.67", "Szorgalom|2005/2006|3.00", "Magatartás|2005/2006|5.00" }, Statistic(1, "tantargyavgfel.rpt"));
		Assert.Equal(new[] { "Magatartás", "Matematika", "Szorgalom", "Történelem" }, Statistic(2, "tantargyavgfel.rpt").Select(r => r.Split('|')[0]));
		Assert.Equal(new[] { "Magatartás|2005/2006|4.00", "Matematika|2005/2006|2.33", "Szorgalom|2005/2006|3.00", "Történelem|2005/2006|3.33" }, Statistic(10, "tantargyavgevv.rpt"));
		Assert.Equal(new[] { "Matematika", "Szorgalom", "Történelem", "Magatartás" }, Statistic(11, "tantargyavgevv.rpt").Select(r => r.Split('|')[0]));
	}

	[Fact]
	public void FailingStudentsInThreeOrders()
	{
		// An FJegy of 1 counts as a fail: Szabó Péter has two (Matematika and Történelem), Nagy
		// Éva none, and Tóth Gábor one.
		string[] peterFirst = { "Szabó Péter|10.A|2005/2006|2", "Tóth Gábor|9.B|2005/2006|1" };
		Assert.Equal(peterFirst, Statistic(3, "bukottf.rpt"));
		Assert.Equal(peterFirst, Statistic(4, "bukottf.rpt"));
		Assert.Equal(peterFirst.Reverse(), Statistic(5, "bukottf.rpt"));
		// By EJegy, Nagy Éva's Matematika 1 counts and Tóth Gábor has no fail, so he drops out.
		string[] evvege = { "Nagy Éva|10.A|2005/2006|1", "Szabó Péter|10.A|2005/2006|2" };
		Assert.Equal(evvege, Statistic(13, "bukotte.rpt"));
		Assert.Equal(evvege, Statistic(14, "bukotte.rpt"));
		Assert.Equal(evvege, Statistic(15, "bukotte.rpt"));
	}

	[Fact]
	public void ClassStatisticsCountEachGradeWithTheirFelText()
	{
		// Only the chosen class 10.A is counted. Each row holds the number of 5s, 4s, 3s, 2s and
		// 1s, then the average; for example, Matematika FJegy 2 and 1 give 0|0|0|1|1 and 1.50.
		Assert.Equal(new[] { "10.A|2005/2006|Magatartás|1|0|0|0|0|5.00", "10.A|2005/2006|Matematika|0|0|0|1|1|1.50", "10.A|2005/2006|Szorgalom|0|0|1|0|0|3.00", "10.A|2005/2006|Történelem|0|1|0|0|1|2.50" },
			Statistic(6, "felevistat.rpt", "Félév").OrderBy(r => r, StringComparer.Ordinal));
		Assert.Equal(new[] { "10.A|2005/2006|Magatartás|0|1|0|0|0|4.00", "10.A|2005/2006|Matematika|0|0|0|0|2|1.00", "10.A|2005/2006|Szorgalom|0|0|1|0|0|3.00", "10.A|2005/2006|Történelem|1|0|0|0|1|3.00" },
			Statistic(9, "felevistat.rpt", "Év vége").OrderBy(r => r, StringComparer.Ordinal));
	}

	[Fact]
	public void ConductSaysNotReadyThenShowsTheGradesWhileTheWaitLabelShows()
	{
		bool waiting = false;
		List<string> captions = new List<string>();
		string[] rows = Statistic(7, "magszorgfelev.rpt", null, dialog =>
		{
			// Non-modal forms are ignored. For each modal dialog, the test notes whether the wait
			// label shows and the create button is disabled at that moment, records the caption,
			// and closes the dialog.
			if (!dialog.Modal) return;
			stat form = Application.OpenForms.OfType<stat>().Single();
			waiting = Ui.Field<Label>(form, "varj").Visible && !Ui.Field<Button>(form, "create").Enabled;
			captions.Add(dialog.Text);
			dialog.Close();
		});
		Assert.Equal(new[] { "Fejlesztés alatt!" }, captions);
		Assert.True(waiting);
		// Nagy Éva has no Magatartás or Szorgalom grade, so both cells are empty.
		Assert.Equal(new[] { "Nagy Éva|10.A|2005/2006||", "Szabó Péter|10.A|2005/2006|5|3" }, rows.OrderBy(r => r, StringComparer.Ordinal));
	}

	[Fact]
	public void NoTypeOrTypeTwelveOnlySaysSo()
	{
		// Starts non-null so that the final Assert.Null shows the viewer really held no report.
		object report = 0;
		List<string> captions = OnForm(form =>
		{
			Ui.Field<Button>(form, "create").PerformClick();
			Press(form, 12);
			report = Ui.Field<CrystalReportViewer>(form, "crystalReportViewer1").ReportSource;
			Assert.True(Ui.Field<Button>(form, "create").Enabled);
		});
		Assert.Equal(new[] { "Hiba!", "Fejlesztés alatt!" }, captions);
		Assert.Null(report);
	}

	[Fact]
	public void AbsencesByClassInThreeOrdersAndTheirSummary()
	{
		string[] byName = { "10.A|2005/2006|2|15|2|28|4", "9.B|2005/2006|1|6|2|30|10" };
		// The third column counts students and the rest sum the four absence columns; for 10.A,
		// IgazoltFelev 10 + 5 = 15 and IgazoltEvvege 20 + 8 = 28.
		Assert.Equal(byName, Statistic(16, "ohiavg.rpt"));
		Assert.Equal(byName.Reverse(), Statistic(17, "ohiavg.rpt"));
		// Per student 17/2 and 8/1 hours are both 8 in whole numbers, so the year-end hours decide.
		Assert.Equal(byName, Statistic(18, "ohiavg.rpt"));
		// The summary adds up all of year Y across both classes: 3 students, 15 + 6 = 21, 2 + 2 =
		// 4, 28 + 30 = 58 and 4 + 10 = 14. Year Z's row stays out.
		Assert.Equal(new[] { "2005/2006|3|21|4|58|14" }, Statistic(19, "hianyosszes.rpt"));
	}

	[Fact]
	public void SubjectAverageByClassAndGradeTenAverages()
	{
		string[] rows = Statistic(20, "ttavgoszt.rpt");
		// One row per class and subject with grades: four for 10.A and two for 9.B.
		Assert.Equal(6, rows.Length);
		Assert.Contains("10.A|Matematika|2005/2006|1.50|1.00", rows);
		Assert.Contains("9.B|Történelem|2005/2006|1.00|4.00", rows);
		// Only 10.A is in grade ten. Szabó Péter's FJegy 1, 1, 5, 3 give 2.50 and his EJegy 1, 1,
		// 4, 3 give 2.25, while Nagy Éva has 3.00 both ways.
		Assert.Equal(new[] { "Nagy Éva|10.A|2005/2006|3.00", "Szabó Péter|10.A|2005/2006|2.50" }, Statistic(21, "10EvfAtlagok.rpt").OrderBy(r => r, StringComparer.Ordinal));
		Assert.Equal(new[] { "Nagy Éva|10.A|2005/2006|3.00", "Szabó Péter|10.A|2005/2006|2.25" }, Statistic(22, "10EvfAtlagok.rpt").OrderBy(r => r, StringComparer.Ordinal));
	}

	[Fact]
	public void MissingReportFileOrFailingQueryShowsTheErrorAndClosesTheWindow()
	{
		bool closed = false;
		List<string> captions = OnForm(form =>
		{
			// No report file is copied for this press, so loading the report fails.
			Press(form, 3);
			closed = form.IsDisposed;
		});
		Assert.StartsWith("Hiba!", captions.Single());
		Assert.True(closed);

		// The database goes away after the window has loaded, so the query itself fails.
		bool enabled = false;
		captions = OnForm(form =>
		{
			object connection = Ui.Field<object>(form, "oleDbConnection1");
			PropertyInfo text = connection.GetType().GetProperty("ConnectionString");
			// Points the already loaded form at a database name that does not exist, so that only
			// the query fails.
			text.SetValue(connection, ((string)text.GetValue(connection)).Replace(Database[1], "sulistat_gone"));
			Press(form, 0);
			closed = form.IsDisposed;
			enabled = Ui.Field<Button>(form, "create").Enabled && !Ui.Field<Label>(form, "varj").Visible;
		});
		Assert.StartsWith("Hiba!", captions.Single());
		Assert.True(closed);
		Assert.True(enabled);
	}
}
