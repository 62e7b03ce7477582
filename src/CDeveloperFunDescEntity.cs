/*
 * Holds one developer function description row and writes it back through stored procedures. A new
 * instance starts flagged as newly added. DataFromSource fills it from a reader and marks it as an
 * existing row. Save then picks NEW, EDIT or DELETE from the IsNewAdded and IsDeleted flags, using
 * either the caller's CDAL or one it opens and closes itself.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SecWiboDal;
using System.Web;

namespace WebBLL
{
	[Serializable]
	public class CDeveloperFunDescEntity
	{
		public static readonly string ClassName = "CDeveloperFunDescEntity";

		#region Field Declaration
		private int							  m_SeqNO;
		private string						  m_AppType;
		private string						  m_FunType;
		private string						  m_FunName;
		private string						  m_FunDesc;
		private string						  m_Param1;
		private string 						  m_Param2;
		private string						  m_Param3;
		private string						  m_Param4;
		private string						  m_Param5;
		private string						  m_ReturnValue;
		private string						  m_CreateName;
		private DateTime					  m_CreateDate;

		/// <summary>
		/// Sent as the last NEW/EDIT argument. DataFromSource sets it equal to SeqNO, and a fresh
		/// entity keeps 0 until a caller sets it.
		/// </summary>
		private int							  m_NewCode;
		/// <summary>
		/// Together with m_IsDeleted this chooses the Save action: true means no row exists yet for
		/// this entity.
		/// </summary>
		private bool						  m_IsNewAdded;
		private bool						  m_IsDeleted;

		private int							  m_AddedOrderNo;

		private string						  m_CallerLanguage;
		#endregion

		#region Properties
		public int SeqNO
		{
			set { m_SeqNO = value; }
			get { return m_SeqNO; }
		}
		public string AppType
		{
			set { m_AppType = value; }
			get { return m_AppType; }
		}
		public string FunType
		{
			set { m_FunType = value; }
			get { return m_FunType; }
		}
		public string FunName
		{
			set { m_FunName = value; }
			get { return m_FunName; }
		}
		public string FunDesc
		{
			set { m_FunDesc = value; }
			get { return m_FunDesc; }
		}
		public string Param1
		{
			set { m_Param1 = value; }
			get { return m_Param1; }
		}
		public string Param2
		{
			set { m_Param2 = value; }
			get { return m_Param2; }
		}
		public string Param3
		{
			set { m_Param3 = value; }
			get { return m_Param3; }
		}
		public string Param4
		{
			set { m_Param4 = value; }
			get { return m_Param4; }
		}
		public string Param5
		{
			set { m_Param5 = value; }
			get { return m_Param5; }
		}
		public string ReturnValue
		{
			set { m_ReturnValue = value; }
			get { return m_ReturnValue; }
		}
		public string CreateName
		{
			set { m_CreateName = value; }
			get { return m_CreateName; }
		}
		public DateTime CreateDate
		{
			set { m_CreateDate = value; }
			get { return m_CreateDate; }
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

		public CDeveloperFunDescEntity()
		{
			SetDefaultValue();
		}

		/// <summary>
		/// Copies field values and both state flags, so Save on the copy takes the same action that
		/// Save on the original would.
		/// </summary>
		public CDeveloperFunDescEntity Copy()
		{
			CDeveloperFunDescEntity loEntity = new CDeveloperFunDescEntity();
			loEntity.SeqNO = m_SeqNO;
			loEntity.AppType = m_AppType;
			loEntity.FunType = m_FunType;
			loEntity.FunName = m_FunName;
			loEntity.FunDesc = m_FunDesc;
			loEntity.Param1 = m_Param1;
			loEntity.Param2 = m_Param2;
			loEntity.Param3 = m_Param3;
			loEntity.Param4 = m_Param4;
			loEntity.Param5 = m_Param5;
			loEntity.ReturnValue = m_ReturnValue;
			loEntity.CreateName = m_CreateName;
			loEntity.CreateDate = m_CreateDate;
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
			// A new entity that is also flagged deleted has no row to remove, so Save returns true
			// without any database call. Otherwise, existing plus deleted gives DELETE and
			// existing plus not deleted gives EDIT.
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

			// EDIT and DELETE find the row by SeqNO, so the default 0 is rejected before any
			// connection is opened. For example, a loaded row with SeqNO 7 that is then flagged
			// IsDeleted saves as DELETE 7.
			if (lsFlag != "NEW")
			{
				if (m_SeqNO == 0)
				{
					throw new Exception(ClassName + ".Save:SeqNO can not be empty.");
				}
			}

			// A CDAL passed in belongs to the caller and is left open, so several saves can share
			// it. Only a CDAL created here is closed, on both the success and the failure path.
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
					oDAL.ExecNonQuery("DeveloperFunDescSelDel_sp", "'zh-tw'", "'DELETE'", m_SeqNO);
					
				}
				else
				{
					oDAL.CmdType = CmdType.StoreProcedure;
					// NEW and EDIT share one procedure, and the flag tells it which to do. Each
					// text field and the date pass through CUtility.ToSQL with a type tag, in the
					// fixed order the procedure expects.
					oDAL.ExecNonQuery("DeveloperFunDescNewEdt_sp", "'zh-tw'", lsFlag, m_SeqNO, CUtility.ToSQL(m_AppType, "STRING"), CUtility.ToSQL(m_FunType, "STRING"), CUtility.ToSQL(m_FunName, "STRING"), CUtility.ToSQL(m_FunDesc, "STRING"), CUtility.ToSQL(m_Param1, "STRING"), CUtility.ToSQL(m_Param2, "STRING"), CUtility.ToSQL(m_Param3, "STRING"), CUtility.ToSQL(m_Param4, "STRING"), CUtility.ToSQL(m_Param5, "STRING"), CUtility.ToSQL(m_ReturnValue, "STRING"), CUtility.ToSQL(m_CreateName, "STRING"), CUtility.ToSQL(m_CreateDate, "DATE"), m_NewCode);
					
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
				// The caught exception is replaced by one whose message starts with the class and
				// method name.
				throw new Exception(ClassName + ".Save:" + ex.Message);
			}
		}

		/// <summary>
		/// Called from the constructor, so a fresh entity saves as NEW and its text fields are
		/// empty instead of null. SeqNO and NewCode stay 0, and CreateDate stays DateTime.MinValue.
		/// </summary>
		private void SetDefaultValue()
		{
			m_IsNewAdded = true;
			m_IsDeleted = false;
			m_AppType = "";
			m_FunType = "";
			m_FunName = "";
			m_FunDesc = "";
			m_Param1 = "";
			m_Param2 = "";
			m_Param3 = "";
			m_Param4 = "";
			m_Param5 = "";
			m_ReturnValue = "";
			m_CreateName = "";
		}

		public void DataFromSource(System.Data.IDataReader pdr)
		{
			// Marks the entity as an existing row, so a later Save runs EDIT, or DELETE if
			// IsDeleted is set afterwards.
			m_IsNewAdded = false;
			m_IsDeleted = false;

			// A null key maps to 0, and each null text column below maps to an empty string.
			// Non-null text is trimmed.
			m_SeqNO = Convert.ToInt32(pdr["SeqNO"] == DBNull.Value ? 0 : pdr["SeqNO"]);
			m_AppType = pdr["AppType"] == DBNull.Value ? string.Empty : pdr["AppType"].ToString().Trim();
			m_FunType = pdr["FunType"] == DBNull.Value ? string.Empty : pdr["FunType"].ToString().Trim();
			m_FunName = pdr["FunName"] == DBNull.Value ? string.Empty : pdr["FunName"].ToString().Trim();
			m_FunDesc = pdr["FunDesc"] == DBNull.Value ? string.Empty : pdr["FunDesc"].ToString().Trim();
			m_Param1 = pdr["Param1"] == DBNull.Value ? string.Empty : pdr["Param1"].ToString().Trim();
			m_Param2 = pdr["Param2"] == DBNull.Value ? string.Empty : pdr["Param2"].ToString().Trim();
			m_Param3 = pdr["Param3"] == DBNull.Value ? string.Empty : pdr["Param3"].ToString().Trim();
			m_Param4 = pdr["Param4"] == DBNull.Value ? string.Empty : pdr["Param4"].ToString().Trim();
			m_Param5 = pdr["Param5"] == DBNull.Value ? string.Empty : pdr["Param5"].ToString().Trim();
			m_ReturnValue = pdr["ReturnValue"] == DBNull.Value ? string.Empty : pdr["ReturnValue"].ToString().Trim();
			m_CreateName = pdr["CreateName"] == DBNull.Value ? string.Empty : pdr["CreateName"].ToString().Trim();
			// A null CreateDate becomes DateTime.MinValue, which is what Convert.ToDateTime(null)
			// returns.
			m_CreateDate = Convert.ToDateTime(pdr["CreateDate"] == DBNull.Value ? null : pdr["CreateDate"]);

			m_NewCode = m_SeqNO;
		}
	}
}
