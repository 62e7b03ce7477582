// Stand-in for SQL Server, which cannot run here: MariaDB does the work, through MySqlConnector.
// It takes what CDAL would send SQL Server and hands MariaDB the same in MariaDB's dialect, only
// for the forms the given code sends:
// - a procedure name with arguments becomes CALL name(args); the trailing parameters that the call
//   leaves out are passed as NULL, as T-SQL's parameter defaults do; a string argument is SQL text
//   (a literal the caller formatted), except a bare word such as NEW, which is a string as in
//   T-SQL; any other value is sent as a parameter;
// - SQL text (a call with no arguments) runs as it is, with "dbo." and "(nolock)" dropped and
//   "DELETE t where" read as "DELETE FROM t where".
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace SqlServerStandIn
{
	public static class SqlServer
	{
		private static readonly Regex BareWord = new Regex(@"^[A-Za-z_][A-Za-z0-9_]*$");
		private static readonly Regex Owner = new Regex(@"\bdbo\.", RegexOptions.IgnoreCase);
		private static readonly Regex NoLock = new Regex(@"\(\s*nolock\s*\)", RegexOptions.IgnoreCase);
		private static readonly Regex DeleteWhere = new Regex(@"^\s*DELETE\s+(?!FROM\b)(\S+)\s+where\b", RegexOptions.IgnoreCase);
		private static readonly Dictionary<string, int> ParameterCounts = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

		public static DbConnection Open(string connectionString)
		{
			MySqlConnection conn = new MySqlConnection(connectionString);
			conn.Open();
			return conn;
		}

		public static DbCommand Command(DbConnection conn, DbTransaction tran, string sql, object[] args)
		{
			MySqlCommand cmd = new MySqlCommand();
			cmd.Connection = (MySqlConnection)conn;
			cmd.Transaction = (MySqlTransaction)tran;
			if (args == null || args.Length == 0)
			{
				cmd.CommandText = DeleteWhere.Replace(NoLock.Replace(Owner.Replace(sql, ""), ""), "DELETE FROM $1 where");
				return cmd;
			}
			string name = Owner.Replace(sql.Trim(), "");
			List<string> values = new List<string>();
			for (int i = 0; i < args.Length; i++)
			{
				string text = args[i] as string;
				if (text == null)
				{
					cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
					values.Add("@p" + i);
				}
				else if (BareWord.IsMatch(text) && !text.Equals("NULL", StringComparison.OrdinalIgnoreCase))
					values.Add("'" + text + "'");
				else
					values.Add(text);
			}
			for (int n = ParameterCount(cmd, name); values.Count < n; )
				values.Add("NULL");
			cmd.CommandText = "CALL " + name + "(" + string.Join(", ", values) + ")";
			return cmd;
		}

		public static DbDataAdapter Adapter(DbCommand cmd)
		{
			return new MySqlDataAdapter((MySqlCommand)cmd);
		}

		private static int ParameterCount(MySqlCommand cmd, string name)
		{
			string key = cmd.Connection.Database + "." + name;
			lock (ParameterCounts)
			{
				int count;
				if (ParameterCounts.TryGetValue(key, out count))
					return count;
			}
			using (MySqlCommand query = new MySqlCommand("SELECT COUNT(*) FROM information_schema.PARAMETERS WHERE SPECIFIC_SCHEMA = DATABASE() AND SPECIFIC_NAME = @name AND ROUTINE_TYPE = 'PROCEDURE'", cmd.Connection, cmd.Transaction))
			{
				query.Parameters.AddWithValue("@name", name);
				int count = Convert.ToInt32(query.ExecuteScalar());
				lock (ParameterCounts)
					ParameterCounts[key] = count;
				return count;
			}
		}
	}
}
