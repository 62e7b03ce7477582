using System;
using SecWiboDal;

namespace SystemBase
{
	/// <summary>
	/// One row of the exception log (table PubExceptionLog), written by CExceptionWrite.
	/// </summary>
	public class CPubExceptionLog
	{
		private string m_Class = "";
		private string m_Exception = "";
		private string m_Type = "";
		private string m_CreateUser = "";
		private DateTime m_CreateTime = DateTime.Now;

		public string Class { get { return m_Class; } set { m_Class = value; } }
		public string Exception { get { return m_Exception; } set { m_Exception = value; } }
		public string Type { get { return m_Type; } set { m_Type = value; } }
		public string CreateUser { get { return m_CreateUser; } set { m_CreateUser = value; } }
		public DateTime CreateTime { get { return m_CreateTime; } set { m_CreateTime = value; } }

		/// <summary>
		/// Writes the row, on the given DAL or on one of its own when it is null.
		/// </summary>
		public bool Save(CDAL poDAL)
		{
			CDAL loDAL = (poDAL == null) ? new CDAL() : poDAL;
			try
			{
				loDAL.CmdType = CmdType.StoredProcedure;
				loDAL.ExecNonQuery("PubExceptionLogNewEdt_sp", "'zh-tw'", "NEW", 0,
					CUtility.ToSQL(m_Class, "STRING"), CUtility.ToSQL(m_Exception, "STRING"),
					CUtility.ToSQL(m_Type, "STRING"), CUtility.ToSQL(m_CreateUser, "STRING"),
					CUtility.ToSQL(m_CreateTime, "DATE"));
			}
			finally
			{
				if (poDAL == null)
					loDAL.CloseConn();
			}
			return true;
		}
	}
}
