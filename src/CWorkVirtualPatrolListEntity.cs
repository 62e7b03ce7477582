/*
 * Holds one virtual patrol list record (a camera ID, patrol start and end times, notes and creator
 * name) plus state flags that tell Save which database operation to perform. A new instance is
 * flagged as newly added, with empty CamID and Notes; DataFromSource fills the fields from a
 * reader row and marks the object as an existing, undeleted record. Save then picks NEW, EDIT or
 * DELETE from the IsNewAdded and IsDeleted flags and calls the matching stored procedure, either
 * on a caller-supplied CDAL or on one it opens and closes itself.
 */
using System;
using SecWiboDal;
using System.Data;

namespace WebBLL
{
	/// <summary>
	/// CWorkVirtualPatrolListEntity 的摘要描述。
	/// </summary>
	[Serializable]
	public class CWorkVirtualPatrolListEntity
	{
		#region Member variable definition.
		public static readonly string ClassName = "CWorkVirtualPatrolListEntity";
		
		private int m_SeqNO;
		private string m_CamID;
		private DateTime m_PatrolSTime;
		private DateTime m_PatrolETime;
		private string m_Notes;
		private string m_CreateName;

		/// <summary>
		/// Set equal to SeqNO by DataFromSource and sent as the last argument of the insert/edit
		/// procedure.
		/// </summary>
		private int m_NewCode;
		private bool m_IsNewAdded;
		private bool m_IsDeleted;
		/// <summary>
		/// Position assigned by CWorkVirtualPatrolLists when the object is added to it; Save does
		/// not send it to the database.
		/// </summary>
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
		
		public string CamID
		{
			get
			{
				return m_CamID;
			}
			set
			{
				m_CamID = value;
			}
		}

		public DateTime PatrolSTime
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

		public DateTime PatrolETime
		{
			get
			{
				return m_PatrolETime;
			}
			set
			{
				m_PatrolETime = value;
			}
		}

		public string Notes
		{
			get
			{
				return m_Notes;
			}
			set
			{
				m_Notes = value;
			}
		}

		public string CreateName
		{
			get
			{
				return m_CreateName;
			}
			set
			{
				m_CreateName = value;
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
		public CWorkVirtualPatrolListEntity()
		{
			SetDefaultValue();
		}
		#endregion

		#region Interface method
		/// <summary>
		/// Builds a new entity and copies the field values across; the DateTime fields are values
		/// and the strings are immutable, so later changes to the copy do not reach this object.
		/// </summary>
		public CWorkVirtualPatrolListEntity Copy()
		{
			CWorkVirtualPatrolListEntity loEntity = new CWorkVirtualPatrolListEntity();

			loEntity.SeqNO = m_SeqNO;
			loEntity.CamID = m_CamID;
			loEntity.PatrolSTime = m_PatrolSTime;
			loEntity.PatrolETime = m_PatrolETime;
			loEntity.Notes = m_Notes;
			loEntity.CreateName = m_CreateName;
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

			// An object added and then deleted before ever being saved has no row yet, so Save
			// returns true without touching the database.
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
			// EDIT and DELETE need the row key; SeqNO 0 is the default of an object that was never
			// loaded or given a key, and it is rejected before any CDAL is created.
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
					loDAL.ExecNonQuery("WorkVirtualPatrolListSelDel_sp"
						, "'zh-tw'"
						, "'DELETE'"
						, m_SeqNO
						);
				}
				else
				{
					loDAL.CmdType = CmdType.StoredProcedure;
					// CamID, the two times, Notes and CreateName pass through CUtility.ToSQL with
					// a type tag before being sent, while SeqNO and NewCode are passed as plain
					// integers.
					loDAL.ExecNonQuery("WorkVirtualPatrolListNewEdt_sp"	
						, "'zh-tw'"
						, lsOperateType
						, m_SeqNO
						, CUtility.ToSQL(m_CamID, "STRING")
						, CUtility.ToSQL(m_PatrolSTime, "DATE")
						, CUtility.ToSQL(m_PatrolETime, "DATE")
						, CUtility.ToSQL(m_Notes, "STRING")
						, CUtility.ToSQL(m_CreateName, "STRING")
						, m_NewCode
						);
				}

				// A connection opened here is closed on both the success and the failure path; one
				// passed in by the caller stays open.
				if(poDAL == null)
				{
					loDAL.CloseConn();
				}

				return true;
			}
			catch(System.Exception ex)
			{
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

			m_CamID = "";
			m_Notes = "";
		}
		
		public void DataFromSource(IDataReader pdr)
		{
			m_IsNewAdded = false;
			m_IsDeleted = false;

			m_SeqNO = Convert.ToInt32(pdr["SeqNO"] == System.DBNull.Value ? 0 : pdr["SeqNO"]);
			// Text columns have NULL replaced by an empty string and surrounding spaces trimmed.
			m_CamID = pdr["CamID"] == System.DBNull.Value ? string.Empty : pdr["CamID"].ToString().Trim();
			// Convert.ToDateTime(null) returns DateTime.MinValue, so a NULL start or end time
			// becomes DateTime.MinValue rather than an error.
			m_PatrolSTime = Convert.ToDateTime(pdr["PatrolSTime"] == System.DBNull.Value ? null : pdr["PatrolSTime"]);
			m_PatrolETime = Convert.ToDateTime(pdr["PatrolETime"] == System.DBNull.Value ? null : pdr["PatrolETime"]);
			m_Notes = pdr["Notes"] == System.DBNull.Value ? string.Empty : pdr["Notes"].ToString().Trim();
			m_CreateName = pdr["CreateName"] == System.DBNull.Value ? string.Empty : pdr["CreateName"].ToString().Trim();

			m_NewCode = m_SeqNO;
		}
		#endregion
	}
}
