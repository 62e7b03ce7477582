/*
 * Holds one upload record's fields plus the IsNewAdded and IsDeleted flags that decide what Save
 * does. The constructor marks an instance as new, and DataFromSource loads a reader row and marks
 * it as existing. Save then issues NEW, EDIT or DELETE through stored procedures, on either a
 * caller's CDAL or one it opens itself. CUpLoad inherits from this class and adds the loading
 * methods.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SecWiboDal;
using System.Web;

namespace WebBLL
{
	[Serializable]
	public class CUpLoadEntity
	{
		public static readonly string ClassName = "CUpLoadEntity";

		#region Field Declaration
		private int							  m_RecordID;
		private string						  m_CarNo;
		private string						  m_IllegalID;
		private string						  m_Opreator;
		private string						  m_PoliceNo;
		private string						  m_Deomtment;
		private int							  m_LoadType;
		private DateTime						  m_CreatedTime;

		/// <summary>
		/// Last argument to the NEW/EDIT procedure. DataFromSource sets it equal to RecordID, and
		/// it is 0 for a fresh entity.
		/// </summary>
		private int							  m_NewCode;
		private bool						  m_IsNewAdded;
		private bool						  m_IsDeleted;

		/// <summary>
		/// Stamped by CUpLoads when the entity is added and matched by CUpLoads.FindByOrder.
		/// </summary>
		private int							  m_AddedOrderNo;

		private string						  m_CallerLanguage;
		#endregion

		#region Properties
		public int RecordID
		{
			set { m_RecordID = value; }
			get { return m_RecordID; }
		}
		public string CarNo
		{
			set { m_CarNo = value; }
			get { return m_CarNo; }
		}
		public string IllegalID
		{
			set { m_IllegalID = value; }
			get { return m_IllegalID; }
		}
		public string Opreator
		{
			set { m_Opreator = value; }
			get { return m_Opreator; }
		}
		public string PoliceNo
		{
			set { m_PoliceNo = value; }
			get { return m_PoliceNo; }
		}
		public string Deomtment
		{
			set { m_Deomtment = value; }
			get { return m_Deomtment; }
		}
		public int LoadType
		{
			set { m_LoadType = value; }
			get { return m_LoadType; }
		}
		public DateTime CreatedTime
		{
			set { m_CreatedTime = value; }
			get { return m_CreatedTime; }
		}

		public int NewCode
		{
			set { m_NewCode = value; }
			get { return m_NewCode; }
		}

		public bool IsNewAdded
		{
			set { m_IsNewAdded = value; }
			get { return m_IsNewAdded; }
		}
		public bool IsDeleted
		{
			set { m_IsDeleted = value; }
			get { return m_IsDeleted; }
		}

		public int AddedOrderNo
		{
			set { m_AddedOrderNo = value; }
			get { return m_AddedOrderNo; }
		}

		public string CallerLanguage
		{
			set { m_CallerLanguage = value; }
			get { return m_CallerLanguage; }
		}
		#endregion

		public CUpLoadEntity()
		{
			SetDefaultValue();
		}

		public CUpLoadEntity Copy()
		{
			CUpLoadEntity loEntity = new CUpLoadEntity();
			loEntity.RecordID = m_RecordID;
			loEntity.CarNo = m_CarNo;
			loEntity.IllegalID = m_IllegalID;
			loEntity.Opreator = m_Opreator;
			loEntity.PoliceNo = m_PoliceNo;
			loEntity.Deomtment = m_Deomtment;
			loEntity.LoadType = m_LoadType;
			loEntity.CreatedTime = m_CreatedTime;
			loEntity.NewCode = m_NewCode;
			loEntity.IsNewAdded = m_IsNewAdded;
			loEntity.IsDeleted = m_IsDeleted;
			loEntity.AddedOrderNo = m_AddedOrderNo;
			return loEntity;
		}

		public bool Save(CDAL poDAL)
		{
			string lsFlag = "";
			CDAL oDAL;
			// A new entity that is also flagged deleted returns true without touching the
			// database. New alone means NEW, existing plus deleted means DELETE, and existing plus
			// not deleted means EDIT.
			if (IsNewAdded)
			{
				if (IsDeleted){ return true; } lsFlag = "NEW";
			}
			else
			{
				if (IsDeleted)
				{
					lsFlag = "DELETE";
				}
				else
				{
					lsFlag = "EDIT";
				}
			}

			// EDIT and DELETE locate the row by RecordID, so the default 0 is rejected first. For
			// example, an entity loaded with RecordID 12 and then flagged IsDeleted saves as
			// DELETE 12.
			if (lsFlag != "NEW")
			{
				if (m_RecordID == 0)
				{
					throw new Exception(ClassName + ".Save:RecordID can not be empty.");
				}
			}

			// A CDAL passed in is never closed here. One created here is closed after success, and
			// before the exception is rethrown on failure.
			if (poDAL == null)
			{
				oDAL = new CDAL();
			}
			else
			{
				oDAL = poDAL;
			}
			try
			{
				if (lsFlag == "DELETE")
				{
					oDAL.CmdType = CmdType.StoreProcedure;
					oDAL.ExecNonQuery("UpLoadSelDel_sp", "'zh-tw'", "'DELETE'", m_RecordID);
					
				}
				else
				{
					oDAL.CmdType = CmdType.StoreProcedure;
					// RecordID, LoadType and NewCode go in as plain integers, while text and the
					// date go through CUtility.ToSQL. The argument order must match the
					// procedure's parameter list.
					oDAL.ExecNonQuery("UpLoadNewEdt_sp", "'zh-tw'", lsFlag, m_RecordID, CUtility.ToSQL(m_CarNo, "STRING"), CUtility.ToSQL(m_IllegalID, "STRING"), CUtility.ToSQL(m_Opreator, "STRING"), CUtility.ToSQL(m_PoliceNo, "STRING"), CUtility.ToSQL(m_Deomtment, "STRING"), m_LoadType, CUtility.ToSQL(m_CreatedTime, "DATE"), m_NewCode);
					
				}

				if (poDAL == null)
				{
					 oDAL.CloseConn();
				}
				return true;
			}
			catch (Exception ex)
			{
				
				if (poDAL == null)
				{
					 oDAL.CloseConn();
				}
				throw new Exception(ClassName + ".Save:" + ex.Message);
			}
		}

		/// <summary>
		/// RecordID, LoadType and NewCode stay 0, and CreatedTime stays DateTime.MinValue. Text
		/// fields start empty instead of null.
		/// </summary>
		private void SetDefaultValue()
		{
			m_IsNewAdded = true;
			m_IsDeleted = false;
			m_CarNo = "";
			m_IllegalID = "";
			m_Opreator = "";
			m_PoliceNo = "";
			m_Deomtment = "";
		}

		public void DataFromSource(System.Data.IDataReader pdr)
		{
			m_IsNewAdded = false;
			m_IsDeleted = false;

			// Null RecordID and LoadType become 0, and null text becomes an empty string; non-null
			// text is trimmed. A null CreatedTime becomes DateTime.MinValue through
			// Convert.ToDateTime(null).
			m_RecordID = Convert.ToInt32(pdr["RecordID"] == DBNull.Value ? 0 : pdr["RecordID"]);
			m_CarNo = pdr["CarNo"] == DBNull.Value ? string.Empty : pdr["CarNo"].ToString().Trim();
			m_IllegalID = pdr["IllegalID"] == DBNull.Value ? string.Empty : pdr["IllegalID"].ToString().Trim();
			m_Opreator = pdr["Opreator"] == DBNull.Value ? string.Empty : pdr["Opreator"].ToString().Trim();
			m_PoliceNo = pdr["PoliceNo"] == DBNull.Value ? string.Empty : pdr["PoliceNo"].ToString().Trim();
			m_Deomtment = pdr["Deomtment"] == DBNull.Value ? string.Empty : pdr["Deomtment"].ToString().Trim();
			m_LoadType = Convert.ToInt32(pdr["LoadType"] == DBNull.Value ? 0 : pdr["LoadType"]);
			m_CreatedTime = Convert.ToDateTime(pdr["CreatedTime"] == DBNull.Value ? null : pdr["CreatedTime"]);

			// NewCode stays equal to the loaded key unless a caller changes it before Save.
			m_NewCode = m_RecordID;
		}
	}
}
