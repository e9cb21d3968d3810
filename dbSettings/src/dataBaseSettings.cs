/*
 * Builds a SQL Server OLE DB connection string from the server, database, user and password values
 * in the current user's registry key, showing a login dialog until all four values are non-empty.
 * A separate helper builds a database file path in the executable's folder from an INI setting.
 * When that setting is empty, it writes the default file name back to the INI file.
 */
using System;
using System.Windows.Forms;
using Ini;
using Microsoft.Win32;

namespace dbSettings
{
	public class dataBaseSettings
	{
		public string fileName = "SuliStat.mdb";

		public dataBaseSettings()
		{
		}

		private string ReadFromFile()
		{
			IniFile ini = new IniFile("AppConfig.ini");
			string retString = ini.IniReadValue("SuliStat", "DataBaseFile");
			if(retString == String.Empty)
			{
				try{ini.IniWriteValue("SuliStat", "DataBaseFile", fileName);}catch{}
			}
			string appPath = Application.ExecutablePath;
			int len = appPath.Length;
			// This counts the executable name plus its leading backslash, e.g. "C:\app\x.exe"
			// gives 12 - 6 = 6, so Remove leaves "C:\app".
			int appNameLen = len - appPath.LastIndexOf('\\');
			appPath = appPath.Remove(len - appNameLen, appNameLen) + "\\";
			return retString == ""? appPath + fileName:appPath + retString;	// appc dll is always in Release dir
		}

		private struct host
		{
			public string server;
			public string database;
			public string username;
			public string password;
		}

		private host IPFromFile()
		{
			RegistryKey k = Registry.CurrentUser.CreateSubKey("SuliStat");
			string retServer = "";
			string retUserName = "";
			string retPassword = "";
			string retDatabase = "";
			DialogResult r = DialogResult.OK;
			
			// Values are re-read from the registry on each pass, so the loop ends only once all
			// four are non-empty there; Cancel aborts the current thread.
			do
			{
				retServer   = k.GetValue("server", "") as string;
				retUserName = k.GetValue("username", "") as string;
				retPassword = k.GetValue("password", "") as string;
				retDatabase = k.GetValue("database", "") as string;

				r = DialogResult.OK;
				if(retServer == "" || retUserName == "" || retPassword == "" || retDatabase == "")	// show setup dialog
				{
					login l = new login(retServer, retDatabase, retUserName, retPassword);
					r = l.ShowDialog();
					l.Dispose();
				}
				if(r == DialogResult.Cancel)
					System.Threading.Thread.CurrentThread.Abort();
			} while(retServer == "" || retUserName == "" || retPassword == "" || retDatabase == "");
			k.Close();

			host returnVal;
			returnVal.database = retDatabase;
			returnVal.password = retPassword;
			returnVal.server = retServer;
			returnVal.username = retUserName;

			return returnVal;
		}

		public void GetConnectionString(System.Data.OleDb.OleDbConnection connection)
		{
			host t = IPFromFile();
			// Sets the string on the caller's connection object rather than returning it.
			connection.ConnectionString = @"Provider=sqloledb;Data Source="+t.server+@";Network Library=DBMSSOCN;Initial Catalog="+t.database+";User ID="+t.username+";Password="+t.password+";";	// sql server 2005
		}
	}
}
