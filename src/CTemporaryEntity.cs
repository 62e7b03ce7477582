/*
 * Holds one Temporary row and saves it through stored procedures chosen from two flags: IsNewAdded
 * and IsDeleted. A new object starts as an unsaved insert with empty strings, and DataFromSource
 * marks it as an existing row with nulls turned into 0, empty strings or a minimum date. Save maps
 * the flags to NEW, EDIT, DELETE or nothing, and runs on a caller's CDAL or on one it creates and
 * closes itself.
 */
using System;
using System.Data;

using SecWiboDal;

namespace WebBLL
{
	/// <summary>
	/// The base entity class of Temporary table.
	/// </summary>
	[Serializable]
	public class CTemporaryEntity 
	{
		#region Member Variables
		public static readonly string ClassName = "CTemporaryEntity";
		private int m_TemporaryID;
		private string m_CarNo;
		private string m_CarOwner;
		private string m_TemporaryDesc;
		private DateTime m_CreatedTime;
		private int m_NewCode;
		private bool m_IsNewAdded;
		private bool m_IsDeleted;
		int m_AddedOrderNo = 0;
		private string m_CallerLanguage;
		public int TemporaryID { get { return m_TemporaryID; } set { m_TemporaryID = value; } }
		public string CarNo { get { return m_CarNo; } set { m_CarNo = value; } }
		public string CarOwner { get { return m_CarOwner; } set { m_CarOwner = value; } }
		public string TemporaryDesc { get { return m_TemporaryDesc; } set { m_TemporaryDesc = value; } }
		public DateTime CreatedTime { get { return m_CreatedTime; } set { m_CreatedTime = value; } }
		public int NewCode { get { return m_NewCode; } set { m_NewCode = value; } }
		public bool IsNewAdded { get { return m_IsNewAdded; } set { m_IsNewAdded = value; } }
		public bool IsDeleted { get { return m_IsDeleted; } set { m_IsDeleted = value; } }
		public int AddedOrderNo { get { return m_AddedOrderNo; } set { m_AddedOrderNo = value; } }
		public string CallerLanguage { get { return m_CallerLanguage; } set { m_CallerLanguage = value; } }
		#endregion

		#region Constructors
		public CTemporaryEntity()
		{
			SetDefaultValue();
		}
		#endregion

		#region Methods of CTemporaryEntity
		/// <summary>
		/// Carries every field across except CallerLanguage, which the copy leaves unset.
		/// </summary>
		public CTemporaryEntity Copy()
		{
			CTemporaryEntity obj = new CTemporaryEntity();
			obj.TemporaryID = m_TemporaryID;
			obj.CarNo = m_CarNo;
			obj.CarOwner = m_CarOwner;
			obj.TemporaryDesc = m_TemporaryDesc;
			obj.CreatedTime = m_CreatedTime;
			obj.NewCode = m_NewCode;
			obj.IsNewAdded = m_IsNewAdded;
			obj.IsDeleted = m_IsDeleted;
			obj.AddedOrderNo = m_AddedOrderNo;
			return obj;
		}

		/// <summary>
		/// New and deleted does nothing and returns true; new gives NEW, existing and deleted gives
		/// DELETE, otherwise EDIT. DELETE goes to the select/delete procedure, while NEW and EDIT
		/// send every field to the new/edit procedure.
		/// </summary>
		public bool Save(CDAL poDAL)
		{
			string sMode;
			if (IsNewAdded)
			{
				if (IsDeleted) return true;		// null operation
				sMode = "NEW";
			}
			else
			{
				if (IsDeleted) sMode = "DELETE";
				else sMode = "EDIT";
			}
			if (sMode != "NEW")
			{
				// EDIT and DELETE need a real ID; an ID of zero is rejected before any connection
				// is opened.
				if (m_TemporaryID ==0)
				{
					throw new Exception(ClassName + ".Save:TemporaryID can not be empty.");
				}
			}
			CDAL odal;
			if(poDAL == null)
			{
				odal = new CDAL();
			}
			else
			{
				odal = poDAL;
			}
			try
			{
				if(sMode == "DELETE")
				{
					odal.CmdType = CmdType.StoredProcedure;
					odal.ExecNonQuery("TemporarySelDel_sp", "'zh-tw'", "'DELETE'", m_TemporaryID);
				}
				else
				{
					odal.CmdType = CmdType.StoredProcedure;
					odal.ExecNonQuery("TemporaryNewEdt_sp", "'zh-tw'", sMode,m_TemporaryID,CUtility.ToSQL(m_CarNo, "STRING"),CUtility.ToSQL(m_CarOwner, "STRING"),CUtility.ToSQL(m_TemporaryDesc, "STRING"),CUtility.ToSQL(m_CreatedTime, "DATE"),m_NewCode);
				}
				// A caller's CDAL is never closed here; only a locally created one is closed, both
				// on success and before the error is rethrown.
				if(poDAL == null)
				{
					odal.CloseConn();
				}
				return true;
			}
			catch(Exception e)
			{
				if(poDAL == null)
				{
					odal.CloseConn();
				}
				throw new Exception(ClassName + ".Save:" + e.Message);
			}
		}

		private void SetDefaultValue()
		{
			m_IsNewAdded = true;
			m_IsDeleted = false;
			m_CarNo = "";
			m_CarOwner = "";
			m_TemporaryDesc = "";
		}

		/// <summary>
		/// Marks the object as an existing, not deleted row, so a later Save edits it. Null columns
		/// become 0 or an empty string, and text values are trimmed. A null CreatedTime gives
		/// DateTime.MinValue, because Convert.ToDateTime returns it for null. NewCode is set to the
		/// loaded TemporaryID.
		/// </summary>
		public void DataFromSource(IDataReader pdr)
		{ 
			m_IsNewAdded = false;
			m_IsDeleted = false;
			m_TemporaryID = Convert.ToInt32(pdr["TemporaryID"] == DBNull.Value ?0:pdr["TemporaryID"]);
			m_CarNo = pdr["CarNo"] == DBNull.Value ? string.Empty: pdr["CarNo"].ToString().Trim();
			m_CarOwner = pdr["CarOwner"] == DBNull.Value ? string.Empty: pdr["CarOwner"].ToString().Trim();
			m_TemporaryDesc = pdr["TemporaryDesc"] == DBNull.Value ? string.Empty: pdr["TemporaryDesc"].ToString().Trim();
			m_CreatedTime = Convert.ToDateTime( pdr["CreatedTime"] == DBNull.Value ? null :  pdr["CreatedTime"]);
			m_NewCode = m_TemporaryID;
		}

		#endregion
	}
}
