/*
 * Holds one virtual patrol setting record (a management area, a patrol type, a start time kept as
 * text, a camera ID, a waiting time and a visibility flag) plus state flags that drive Save. New
 * objects start flagged as newly added with empty text fields, and DataFromSource marks an object
 * filled from a reader row as an existing, undeleted record. Save chooses NEW, EDIT or DELETE from
 * IsNewAdded and IsDeleted. Deletes go to WorkVirtualPatrolSettingSelDel_sp and inserts or edits
 * go to WorkVirtualPatrolSettingNewEdt_sp, run either on a caller-supplied CDAL or on one opened
 * and closed inside Save.
 */
using System;
using SecWiboDal;
using System.Data;

namespace WebBLL
{
	/// <summary>
	/// CWorkVirtualPatrolSettingEntity 的摘要描述。
	/// </summary>
	[Serializable]
	public class CWorkVirtualPatrolSettingEntity
	{
		#region Member variable definition.
		public static readonly string ClassName = "CWorkVirtualPatrolSettingEntity";
		
		private int m_SeqNO;
		private string m_ManageArea;
		private string m_PatrolType;
		/// <summary>
		/// Kept as a string, unlike the DateTime start time of the patrol list entity; it is read
		/// and sent as text.
		/// </summary>
		private string m_PatrolSTime;
		private string m_PatrolCamID;
		/// <summary>
		/// Integer read from the WaittingTime column, 0 when that column is NULL.
		/// </summary>
		private int m_WaittingTime;
		private bool m_Visible;

		private int m_NewCode;
		private bool m_IsNewAdded;
		private bool m_IsDeleted;
		private int m_AddedOrderNo;
		private string m_CallerLanguage;
		#endregion
		
		#region Public members
		public int SeqNO
		{
			get
			{
				return m_SeqNO;
			}
			set
			{
				m_SeqNO = value;
			}
		}
		
		public string ManageArea
		{
			get
			{
				return m_ManageArea;
			}
			set
			{
				m_ManageArea = value;
			}
		}

		public string PatrolType
		{
			get
			{
				return m_PatrolType;
			}
			set
			{
				m_PatrolType = value;
			}
		}

		public string PatrolSTime
		{
			get
			{
				return m_PatrolSTime;
			}
			set
			{
				m_PatrolSTime = value;
			}
		}

		public string PatrolCamID
		{
			get
			{
				return m_PatrolCamID;
			}
			set
			{
				m_PatrolCamID = value;
			}
		}

		public int WaittingTime
		{
			get
			{
				return m_WaittingTime;
			}
			set
			{
				m_WaittingTime = value;
			}
		}

		public bool Visible
		{
			get
			{
				return m_Visible;
			}
			set
			{
				m_Visible = value;
			}
		}

		public int NewCode
		{
			get
			{
				return m_NewCode;
			}
			set
			{
				m_NewCode = value;
			}
		}
		
		public bool IsNewAdded
		{
			get
			{
				return m_IsNewAdded;
			}
			set
			{
				m_IsNewAdded = value;
			}
		}
		
		public bool IsDeleted
		{
			get
			{
				return m_IsDeleted;
			}
			set
			{
				m_IsDeleted = value;
			}
		}
		
		public int AddedOrderNo
		{
			get
			{
				return m_AddedOrderNo;
			}
			set
			{
				m_AddedOrderNo = value;
			}
		}

		public string CallerLanguage
		{
			get
			{
				return m_CallerLanguage;
			}
			set
			{
				m_CallerLanguage = value;
			}
		}
		#endregion
		
		#region Constructor
		public CWorkVirtualPatrolSettingEntity()
		{
			SetDefaultValue();
		}
		#endregion

		#region Interface method
		/// <summary>
		/// Copies field by field into a new entity; the copy shares no mutable state with this
		/// object, since every copied field is a value or a string.
		/// </summary>
		public CWorkVirtualPatrolSettingEntity Copy()
		{
			CWorkVirtualPatrolSettingEntity loEntity = new CWorkVirtualPatrolSettingEntity();

			loEntity.SeqNO = m_SeqNO;
			loEntity.ManageArea = m_ManageArea;
			loEntity.PatrolType = m_PatrolType;
			loEntity.PatrolSTime = m_PatrolSTime;
			loEntity.PatrolCamID = m_PatrolCamID;
			loEntity.WaittingTime = m_WaittingTime;
			loEntity.Visible = m_Visible;
			loEntity.NewCode = m_NewCode;
			
			loEntity.IsNewAdded = m_IsNewAdded;
			loEntity.IsDeleted = m_IsDeleted;
			loEntity.AddedOrderNo = m_AddedOrderNo;

			return loEntity;
		}
		
		public bool Save(CDAL poDAL)
		{
			string lsOperateType = "";
			CDAL loDAL;

			// Flag combinations: new and not deleted gives NEW, existing and not deleted gives
			// EDIT, existing and deleted gives DELETE, and new and deleted returns true with no
			// database call.
			if (IsNewAdded)
			{
				if (IsDeleted) return true;
				lsOperateType = "NEW";
			}
			else
			{
				if (IsDeleted)
					lsOperateType = "DELETE";
				else
					lsOperateType = "EDIT";
			}
			// Only NEW may run with SeqNO 0; for example, an EDIT on a freshly constructed object
			// whose SeqNO was never set throws before a CDAL is created.
			if (lsOperateType != "NEW")
			{
				if (m_SeqNO == 0)
				{
					throw new System.Exception(ClassName + ".Save:SeqNO can not be empty.");
				}
			}
			if(poDAL == null)
			{
				//建立CDAL
				loDAL = new CDAL();
			}
			else
			{
				loDAL = poDAL;
			}

			try
			{
				if (lsOperateType == "DELETE")
				{
					loDAL.CmdType = CmdType.StoredProcedure;
					loDAL.ExecNonQuery("WorkVirtualPatrolSettingSelDel_sp"
						, "'zh-tw'"
						, "'DELETE'"
						, m_SeqNO
						);
				}
				else
				{
					loDAL.CmdType = CmdType.StoredProcedure;
					// Text fields go through CUtility.ToSQL with the STRING tag, WaittingTime,
					// SeqNO and NewCode go as plain integers, and Visible is converted by
					// CUtility.BoolToInt.
					loDAL.ExecNonQuery("WorkVirtualPatrolSettingNewEdt_sp"	
						, "'zh-tw'"
						, lsOperateType
						, m_SeqNO
						, CUtility.ToSQL(m_ManageArea, "STRING")
						, CUtility.ToSQL(m_PatrolType, "STRING")
						, CUtility.ToSQL(m_PatrolSTime, "STRING")
						, CUtility.ToSQL(m_PatrolCamID, "STRING")
						, m_WaittingTime
						, CUtility.BoolToInt(m_Visible)
						, m_NewCode
						);
				}

				if(poDAL == null)
				{
					loDAL.CloseConn();
				}

				return true;
			}
			catch(System.Exception ex)
			{
				// A CDAL created in this method is closed before the wrapped exception is thrown;
				// a caller's CDAL is left open for the caller to handle.
				if(poDAL == null)
				{
					loDAL.CloseConn();
				}

				throw new System.Exception(ClassName + ".Save:" + ex.Message);
			}
		}
		#endregion

		#region Private method
		private void SetDefaultValue()
		{
			m_IsNewAdded = true;
			m_IsDeleted = false;

			m_ManageArea = "";
			m_PatrolType = "";
			m_PatrolSTime = "";
			m_PatrolCamID = "";
		}
		
		public void DataFromSource(IDataReader pdr)
		{
			m_IsNewAdded = false;
			m_IsDeleted = false;

			m_SeqNO = Convert.ToInt32(pdr["SeqNO"] == System.DBNull.Value ? 0 : pdr["SeqNO"]);
			m_ManageArea = pdr["ManageArea"] == System.DBNull.Value ? string.Empty : pdr["ManageArea"].ToString().Trim();
			m_PatrolType = pdr["PatrolType"] == System.DBNull.Value ? string.Empty : pdr["PatrolType"].ToString().Trim();
			// Copied as trimmed text, so its format is whatever the column holds.
			m_PatrolSTime = pdr["PatrolSTime"] == System.DBNull.Value ? string.Empty : pdr["PatrolSTime"].ToString().Trim();
			m_PatrolCamID = pdr["PatrolCamID"] == System.DBNull.Value ? string.Empty : pdr["PatrolCamID"].ToString().Trim();
			m_WaittingTime = Convert.ToInt32(pdr["WaittingTime"] == System.DBNull.Value ? 0 : pdr["WaittingTime"]);
			// Convert.ToBoolean turns 0 into false and any other number into true; a NULL Visible
			// is replaced by 0 and so reads as false.
			m_Visible = Convert.ToBoolean(pdr["Visible"] == System.DBNull.Value ? 0 : pdr["Visible"]);

			// NewCode mirrors the loaded key, so an EDIT sends the same value in both positions.
			m_NewCode = m_SeqNO;
		}
		#endregion
	}
}
