// Stand-in for the OLE DB provider and SQL Server: only the members that stat.cs and
// dataBaseSettings.cs call. Fill hands the command on to PostgreSQL through Npgsql.
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Npgsql;

namespace System.Data.OleDb
{
	public enum OleDbType { Integer, VarWChar }

	public class OleDbConnection
	{
		public string ConnectionString { get; set; }
	}

	public class OleDbParameter
	{
		public string ParameterName { get; set; }
		public object Value { get; set; }

		public OleDbParameter(string name, OleDbType dataType, int size, string sourceColumn)
		{
			ParameterName = name;
		}
	}

	public class OleDbParameterCollection : List<OleDbParameter>
	{
		public OleDbParameter AddWithValue(string parameterName, object value)
		{
			OleDbParameter p = new OleDbParameter(parameterName, OleDbType.VarWChar, 0, null);
			p.Value = value;
			Add(p);
			return p;
		}

		public OleDbParameter this[string parameterName]
		{
			get { return Find(p => p.ParameterName == parameterName); }
		}
	}

	public class OleDbCommand
	{
		public string CommandText { get; set; }
		public OleDbConnection Connection { get; set; }
		public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();
	}

	public class OleDbDataAdapter : DataAdapter
	{
		public OleDbCommand SelectCommand { get; set; }

		public OleDbDataAdapter()
		{
		}

		public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
		{
			SelectCommand = new OleDbCommand { CommandText = selectCommandText, Connection = selectConnection };
		}

		public override int Fill(DataSet dataSet)
		{
			// Data Source, Initial Catalog, User ID and Password carry over; Provider and Network Library are dropped.
			DbConnectionStringBuilder oledb = new DbConnectionStringBuilder { ConnectionString = SelectCommand.Connection.ConnectionString };
			NpgsqlConnectionStringBuilder npgsql = new NpgsqlConnectionStringBuilder
			{
				Host = (string)oledb["Data Source"],
				Database = (string)oledb["Initial Catalog"],
				Username = (string)oledb["User ID"],
				Password = (string)oledb["Password"]
			};
			using (NpgsqlConnection connection = new NpgsqlConnection(npgsql.ConnectionString))
			using (NpgsqlCommand command = connection.CreateCommand())
			{
				// [name] becomes "name", and each ? the next parameter in order.
				string sql = Regex.Replace(SelectCommand.CommandText, @"\[([^\]]*)\]", "\"$1\"");
				int next = 0;
				command.CommandText = Regex.Replace(sql, @"\?", m => "$" + ++next);
				foreach (OleDbParameter p in SelectCommand.Parameters)
					command.Parameters.Add(new NpgsqlParameter { Value = p.Value });
				connection.Open();
				using (IDataReader reader = command.ExecuteReader())
					return Fill(dataSet, "Table", reader, 0, 0);
			}
		}
	}
}
