/*
 * Holds one device-status time record and saves it through two stored procedures, choosing the
 * action from its IsNewAdded and IsDeleted flags. A new object starts flagged as new, so its first
 * Save inserts it. DataFromSource marks an object loaded from a reader as existing, so a later
 * Save edits it, or deletes it once IsDeleted is set. Save can join a caller's CDAL or open and
 * close its own.
 */
namespace WebBLL
{
	using System;
	using WebBLL;
	using System.Data;
	using SecWiboDal;

	[Serializable]
	public class CDeviceStatusDateTimeEntity
	{
		#region Class Initialization

		public CDeviceStatusDateTimeEntity()
		{
			SetDefaultValue();
		}

		#endregion

		#region Public Method

		/// <summary>
		/// Copies every field except CallerLanguage, which the copy leaves unset. The flags and
		/// AddedOrderNo are kept, so the copy saves the same way as the source.
		/// </summary>
		public CDeviceStatusDateTimeEntity Copy()
		{
			CDeviceStatusDateTimeEntity theCopy = new CDeviceStatusDateTimeEntity();
		    theCopy.SeqNO = m_SeqNO;
			theCopy.DeviceID = m_DeviceID;
			theCopy.DeviceDate = m_DeviceDate;
			theCopy.DevoceTimeStar = m_DevoceTimeStar;
			theCopy.DevoceTimeEnd = m_DevoceTimeEnd;
			theCopy.NewCode = m_NewCode;
			theCopy.IsNewAdded = m_IsNewAdded;
			theCopy.IsDeleted = m_IsDeleted;
			theCopy.AddedOrderNo = m_AddedOrderNo;
			return theCopy;
		}

		/// <summary>
		/// Decision table: new and deleted does nothing and returns true; new alone runs NEW;
		/// existing and deleted runs DELETE; existing alone runs EDIT. EDIT and DELETE need a
		/// nonzero SeqNO and throw before any connection is opened.
		/// </summary>
		public bool Save(CDAL poDAL)
		{
			string lsCMD = "";
			if (IsNewAdded == true)
			{
				if (IsDeleted == true)
					return true;
				else
					lsCMD = "NEW";
			}
			else
			{
				if (IsDeleted == true)
					lsCMD = "DELETE";
				else
					lsCMD = "EDIT";
			}
			if (lsCMD != "NEW")
			{
				if (m_SeqNO == 0)
				{
					throw new Exception(ClassName + ".Save:SeqNO can not be empty.");
				}
			}

			CDAL loDAL;
			// A caller-supplied CDAL is used and left open. Only a connection created here is
			// closed, on success and on failure alike.
			if (poDAL == null)
			{
				loDAL = new CDAL();
			}
			else
			{
				loDAL = poDAL;
			}

			try
			{
				if (lsCMD == "DELETE")
				{
					loDAL.CmdType =  CmdType.StoreProcedure;
					loDAL.ExecNonQuery(
						"DeviceStatusDateTimeSelDel_sp",
						"'zh-tw'", //CallerLanguage
						"'DELETE'",
						m_SeqNO
						);
				}
				else
				{
					loDAL.CmdType = CmdType.StoreProcedure;
					loDAL.ExecNonQuery(
						"DeviceStatusDateTimeNewEdt_sp",
						"'zh-tw'", //CallerLanguage
						 lsCMD,
			            m_SeqNO,
						CUtility.ToSQL(m_DeviceID, "STRING"),
						"N" + CUtility.ToSQL(m_DeviceDate, "STRING"),
						CUtility.ToSQL(m_DevoceTimeStar, "STRING"),
						CUtility.ToSQL(m_DevoceTimeEnd, "STRING"),
						m_NewCode
						);
				}

				if (poDAL == null)
				{
					loDAL.CloseConn();
				}
				return true;
			}
			catch(Exception ex)
			{
				if (poDAL == null)
				{
					loDAL.CloseConn();
				}
				// Unlike CDataElectricity, the failure is not logged here; it is only wrapped with
				// ClassName.
				throw new Exception(ClassName + ".Save:" + ex.Message);
			}
		}

		#endregion
		
		#region Member Variables


		private int    m_SeqNO;
		private string m_DeviceID;
		private string m_DeviceDate;
		private string m_DevoceTimeStar;
		private string m_DevoceTimeEnd;
		private int    m_NewCode;
		private bool   m_IsNewAdded;
		private bool   m_IsDeleted;
		private int    m_AddedOrderNo;
		private string m_CallerLanguage;
	
		#endregion
		
		#region Public Properties
		
		public int SeqNO 
		{
			get { return m_SeqNO;}
			set { m_SeqNO = value;}
		}
		public string DeviceID 
		{
			get { return m_DeviceID;}
			set { m_DeviceID = value;}
		}
		public string DeviceDate
		{
			get { return m_DeviceDate;}
			set { m_DeviceDate = value;}
		}
		public string DevoceTimeStar
		{
			get { return m_DevoceTimeStar;}
			set { m_DevoceTimeStar = value;}
		}
		public string DevoceTimeEnd
		{
			get { return m_DevoceTimeEnd;}
			set { m_DevoceTimeEnd = value;}
		}
		public int NewCode
		{
			get { return m_NewCode;}
			set { m_NewCode = value;}
		}
		public bool IsNewAdded
		{
			get { return m_IsNewAdded;}
			set { m_IsNewAdded = value;}
		}
		public bool IsDeleted
		{
			get { return m_IsDeleted;}
			set { m_IsDeleted = value;}
		}
		public int AddedOrderNo 
		{
			get { return m_AddedOrderNo;}
			set { m_AddedOrderNo = value;}
		}	
		public string CallerLanguage 
		{
			get { return m_CallerLanguage;}
			set { m_CallerLanguage = value;}
		}	
		public static readonly string ClassName = "CDeviceStatusDateTimeEntity";
		
		#endregion
		
		#region Private Method

		/// <summary>
		/// A fresh object counts as new and undeleted, so SeqNO may stay 0 for its first Save. Its
		/// text fields start as empty strings rather than null.
		/// </summary>
		private void SetDefaultValue()
		{
			m_IsNewAdded  = true;
			m_IsDeleted = false;

			// Other fields:
			m_DeviceID = "";
			m_DeviceDate = "";
			m_DevoceTimeStar = "";
			m_DevoceTimeEnd = "";
		}

		public void DataFromSource(IDataReader pdr)
		{
			// Loaded rows count as existing, so the next Save issues EDIT instead of NEW.
			m_IsNewAdded = false;
			m_IsDeleted  = false;
				
			// DBNull becomes 0 here and an empty string for the text columns; text values are
			// trimmed.
			m_SeqNO = Convert.ToInt32(pdr["SeqNO"]==DBNull.Value?(object)0:pdr["SeqNO"]);
		    m_DeviceID = pdr["DeviceID"]== DBNull.Value? string.Empty : pdr["DeviceID"].ToString().Trim();
			m_DeviceDate = pdr["DeviceDate"]== DBNull.Value? string.Empty : pdr["DeviceDate"].ToString().Trim();
			m_DevoceTimeStar = pdr["DevoceTimeStar"]== DBNull.Value? string.Empty : pdr["DevoceTimeStar"].ToString().Trim();
			m_DevoceTimeEnd = pdr["DevoceTimeEnd"]== DBNull.Value? string.Empty : pdr["DevoceTimeEnd"].ToString().Trim();
			// NewCode is taken from SeqNO, so a loaded record sends the same value in both of
			// those arguments when saved, unless NewCode is changed first.
			m_NewCode = m_SeqNO;
		}
		#endregion
	}
}
