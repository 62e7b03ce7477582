using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using SqlServerStandIn;

namespace SecWiboDal
{
	/// <summary>
	/// The one data-access class: reads its connection string from the config file's appSettings
	/// ("ConnectionString" by default, or the key it is given) and runs each call on one connection,
	/// inside a transaction while one is open. A call with arguments is a procedure call, one
	/// without is SQL text.
	/// </summary>
	public class CDAL
	{
		private string m_ConnectionString;
		private DbConnection m_Conn;
		private DbTransaction m_Tran;
		private CmdType m_CmdType = CmdType.StoredProcedure;

		public CDAL() : this("ConnectionString")
		{
		}

		public CDAL(string psName)
		{
			m_ConnectionString = ConfigurationManager.AppSettings[psName];
		}

		public CmdType CmdType
		{
			get { return m_CmdType; }
			set { m_CmdType = value; }
		}

		private DbConnection Connection()
		{
			if (m_Conn == null)
				m_Conn = SqlServer.Open(m_ConnectionString);
			return m_Conn;
		}

		private DbCommand Command(string psSql, object[] paArgs)
		{
			return SqlServer.Command(Connection(), m_Tran, psSql, paArgs);
		}

		public DataSet GetDataSet(string psSql, params object[] paArgs)
		{
			DataSet ds = new DataSet();
			using (DbCommand cmd = Command(psSql, paArgs))
			{
				DbDataAdapter adapter = SqlServer.Adapter(cmd);
				adapter.Fill(ds);
			}
			return ds;
		}

		/// <summary>
		/// The rows read whole, so that the connection is free for the next call while the caller reads.
		/// </summary>
		public IDataReader ExecReader(string psSql, params object[] paArgs)
		{
			return GetDataSet(psSql, paArgs).CreateDataReader();
		}

		/// <summary>
		/// The number of rows affected, as a string.
		/// </summary>
		public string ExecNonQuery(string psSql, params object[] paArgs)
		{
			using (DbCommand cmd = Command(psSql, paArgs))
			{
				return cmd.ExecuteNonQuery().ToString();
			}
		}

		/// <summary>
		/// The first column of the first row, or null when there is no row.
		/// </summary>
		public object ExecScalar(string psSql, params object[] paArgs)
		{
			using (DbCommand cmd = Command(psSql, paArgs))
			{
				return cmd.ExecuteScalar();
			}
		}

		public int ExecInt(string psSql, params object[] paArgs)
		{
			object loValue = ExecScalar(psSql, paArgs);
			return (loValue == null || loValue == DBNull.Value) ? 0 : Convert.ToInt32(loValue);
		}

		public string ExecString(string psSql, params object[] paArgs)
		{
			object loValue = ExecScalar(psSql, paArgs);
			return (loValue == null || loValue == DBNull.Value) ? "" : loValue.ToString();
		}

		public bool ExecBoolean(string psSql, params object[] paArgs)
		{
			object loValue = ExecScalar(psSql, paArgs);
			return (loValue == null || loValue == DBNull.Value) ? false : Convert.ToInt32(loValue) != 0;
		}

		public void BeginTrans()
		{
			m_Tran = Connection().BeginTransaction();
		}

		public void CommitTrans()
		{
			m_Tran.Commit();
			m_Tran = null;
		}

		public void RollbackTrans()
		{
			m_Tran.Rollback();
			m_Tran = null;
		}

		/// <summary>
		/// Closes the connection; an open transaction is rolled back with it.
		/// </summary>
		public void CloseConn()
		{
			if (m_Tran != null)
			{
				m_Tran.Dispose();
				m_Tran = null;
			}
			if (m_Conn != null)
			{
				m_Conn.Dispose();
				m_Conn = null;
			}
		}
	}
}
