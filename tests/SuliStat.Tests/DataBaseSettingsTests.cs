/*
 * Checks how dataBaseSettings builds the OLE DB connection string: from stored settings with no
 * dialog, and through the login dialog when the settings are missing, which comes back while a
 * field is left empty. The alias picks the connection type from the program's own assembly.
 */
extern alias suli;
using System.Collections.Generic;
using System.Windows.Forms;
using dbSettings;
using Xunit;

public class DataBaseSettingsTests
{
	static string ConnectionString()
	{
		suli::System.Data.OleDb.OleDbConnection connection = new suli::System.Data.OleDb.OleDbConnection();
		new dataBaseSettings().GetConnectionString(connection);
		return connection.ConnectionString;
	}

	/// <summary>
	/// Expects four values and fills the dialog's boxes by control name in server, database,
	/// username, password order, then presses OK.
	/// </summary>
	static void Type(Form form, params string[] values)
	{
		string[] names = { "server", "database", "username", "password" };
		for (int i = 0; i < names.Length; i++)
			form.Controls[names[i]].Text = values[i];
		((Button)form.Controls["ok"]).PerformClick();
	}

	[Fact]
	public void StoredValuesGiveTheConnectionStringWithNoDialog()
	{
		string result = null;
		List<string> dialogs = Ui.WithSettings(new[] { "szerver", "SuliStat", "tanar", "titok" }, () => Ui.Run(() => result = ConnectionString()));
		Assert.Empty(dialogs);
		Assert.Equal("Provider=sqloledb;Data Source=szerver;Network Library=DBMSSOCN;Initial Catalog=SuliStat;User ID=tanar;Password=titok;", result);
	}

	[Fact]
	public void DialogStoresWhatIsTypedAndReturnsWhileAFieldIsEmpty()
	{
		int shown = 0;
		string result = null;
		string[] stored = Ui.WithSettings(new string[4], () =>
		{
			// The first form gets an empty database field. The second must come back showing the
			// server typed the first time, and then gets all four values. Any further form is
			// cancelled.
			Ui.Run(() => result = ConnectionString(), form =>
			{
				Assert.IsType<login>(form);
				if (++shown == 1)
					Type(form, "szerver", "", "tanar", "titok");
				else if (shown == 2 && form.Controls["server"].Text == "szerver")
					Type(form, "szerver", "SuliStat", "tanar", "titok");
				else
					((Button)form.Controls["megse"]).PerformClick();
			});
			return Ui.Settings;
		});
		Assert.Equal(2, shown);
		Assert.Equal(new[] { "szerver", "SuliStat", "tanar", "titok" }, stored);
		Assert.Equal("Provider=sqloledb;Data Source=szerver;Network Library=DBMSSOCN;Initial Catalog=SuliStat;User ID=tanar;Password=titok;", result);
	}
}
