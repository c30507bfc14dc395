// Stand-in for System.Data.OleDb (the Jet OLE DB provider), which works only on Windows.
// Off Windows, SASAMSInterfaceCLB references this instead: each .mdb here is a SQLite file,
// opened through Microsoft.Data.Sqlite with the Data Source of the Jet connection string.
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.OleDb
{
	public class OleDbConnection : SqliteConnection
	{
		public OleDbConnection(string connectionString) : base(ToSqlite(connectionString))
		{
		}

		// ReadWrite, not ReadWriteCreate: a missing database fails to open, as with Jet.
		private static string ToSqlite(string jetConnectionString)
		{
			DbConnectionStringBuilder jet = new DbConnectionStringBuilder { ConnectionString = jetConnectionString };
			return new SqliteConnectionStringBuilder { DataSource = (string)jet["Data Source"], Mode = SqliteOpenMode.ReadWrite }.ToString();
		}
	}

	public class OleDbCommand : SqliteCommand
	{
		public OleDbCommand(string commandText, OleDbConnection connection) : base(commandText, connection)
		{
		}
	}
}
