// Stand-in for the Ini.IniFile class that dataBaseSettings.ReadFromFile uses: reads and writes
// an INI file through the package ini-parser-netstandard.
using System;
using System.IO;
using IniParser;
using IniParser.Model;

namespace Ini
{
	public class IniFile
	{
		private readonly string path;

		public IniFile(string INIPath)
		{
			path = INIPath;
		}

		public void IniWriteValue(string Section, string Key, string Value)
		{
			FileIniDataParser parser = new FileIniDataParser();
			IniData data = File.Exists(path) ? parser.ReadFile(path) : new IniData();
			data.Sections.AddSection(Section);
			data[Section][Key] = Value;
			parser.WriteFile(path, data);
		}

		public string IniReadValue(string Section, string Key)
		{
			if (!File.Exists(path))
				return String.Empty;
			return new FileIniDataParser().ReadFile(path)[Section]?[Key] ?? String.Empty;
		}
	}
}
