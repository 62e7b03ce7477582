using System;
using System.Configuration;
using System.Data.Common;
using SecWiboDal;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WebBLL.Tests
{
	/// <summary>
	/// The tests share one database: each clears its tables first.
	/// </summary>
	public static class Db
	{
		/// <summary>Maximum Pool Size of the connection string in App.config.</summary>
		public static readonly int PoolSize = Convert.ToInt32(new DbConnectionStringBuilder
			{ ConnectionString = ConfigurationManager.AppSettings["ConnectionString"] }["Maximum Pool Size"]);

		public static void Clear(params string[] tables)
		{
			CDAL dal = new CDAL();
			try
			{
				foreach (string table in tables)
					dal.ExecNonQuery("DELETE FROM " + table);
			}
			finally
			{
				dal.CloseConn();
			}
		}

		public static void Exec(string sql)
		{
			CDAL dal = new CDAL();
			try
			{
				dal.ExecNonQuery(sql);
			}
			finally
			{
				dal.CloseConn();
			}
		}

		public static int Count(string sql)
		{
			CDAL dal = new CDAL();
			try
			{
				return dal.ExecInt(sql);
			}
			finally
			{
				dal.CloseConn();
			}
		}
	}
}
