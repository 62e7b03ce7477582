using System;
using System.Data;
using SecWiboDal;

namespace WebBLL
{
	/// <summary>
	/// All the <c>DataHygrothermographEntity</c> variables 
	/// are defined and get or set their property definitions.
	/// </summary>
	[Serializable]
	public class CDataHygrothermographEntity
	{
		/// <summary>
		/// Prefixed to the messages of exceptions thrown by Save.
		/// </summary>
		public static readonly string ClassName = "CDataHygrothermographEntity";
		#region "Attributes & Properties"


		private int m_RecordID ;
		private string m_DeviceID ;
		private decimal m_Temperature ;
		private decimal m_Hunidty ;
		private DateTime m_TmRecordDT ;
		private int m_NewCode ;
		private bool m_IsNewAdded;
		private bool m_IsDeleted;
		private int m_AddedOrderNo;
		private string m_CallerLanguage;
	
		/// <summary>
		/// RecordID
		/// </summary>	
		public int RecordID
		{
			get { return m_RecordID;}
			set {  m_RecordID = value ;}
		}		
		/// <summary>
		/// DeviceID
		/// </summary>	
		public string DeviceID
		{
			get { return m_DeviceID;}
			set {  m_DeviceID = value ;}
		}		
		/// <summary>
		/// Temperature
		/// </summary>	
		public decimal Temperature
		{
			get { return m_Temperature;}
			set {  m_Temperature = value ;}
		}		
		/// <summary>
		/// Hunidty
		/// </summary>	
		public decimal Hunidty
		{
			get { return m_Hunidty;}
			set {  m_Hunidty = value ;}
		}		
		/// <summary>
		/// TmRecordDT
		/// </summary>	
		public DateTime TmRecordDT
		{
			get { return m_TmRecordDT;}
			set {  m_TmRecordDT = value ;}
		}		
		/// <summary>
		/// NewCode
		/// </summary>	
		public int NewCode
		{
			get { return m_NewCode;}
			set {  m_NewCode = value ;}
		}		

		/// <summary>
		/// Keeps track of the new record status.
		/// </summary>
		public bool IsNewAdded
		{
			get { return m_IsNewAdded; }
			set { m_IsNewAdded = value;	}
		}

		/// <summary>
		/// Keeps track of deleted record.
		/// </summary>
		public bool IsDeleted
		{
			get { return m_IsDeleted; }
			set { m_IsDeleted = value;	}
		}

		/// <summary>
		/// Enable to track the order of the object been added.
		/// </summary>
		public int AddedOrderNo
		{
			get { return m_AddedOrderNo; }
			set { m_AddedOrderNo = value;	}
		}

		/// <summary>
		/// CallerLanguage is for multi-language connectivity.
		/// </summary>
		public string CallerLanguage
		{
			get { return m_CallerLanguage; }
			set { m_CallerLanguage = value;	}
		}

		#endregion
		/// <summary>
		/// CDataHygrothermographEntity is the constructor.
		/// </summary>
		public CDataHygrothermographEntity()
		{
			SetDefaultValue();
		}

		public CDataHygrothermographEntity Copy()
		{
			CDataHygrothermographEntity newEnt = new CDataHygrothermographEntity();
			newEnt.RecordID = m_RecordID;
			newEnt.DeviceID = m_DeviceID;
			newEnt.Temperature = m_Temperature;
			newEnt.Hunidty = m_Hunidty;
			newEnt.TmRecordDT = m_TmRecordDT;
			newEnt.NewCode = m_NewCode;
			newEnt.IsNewAdded = m_IsNewAdded;
			newEnt.IsDeleted = m_IsDeleted;
			newEnt.AddedOrderNo = m_AddedOrderNo;
			return newEnt;
		}


		/// <summary>
		/// Writes this record according to its flags: new records are inserted, loaded records are
		/// edited, and deleted ones are removed. A record that is both new and deleted was never
		/// stored, so nothing is sent and true is returned. Pass a CDAL to run inside the caller's
		/// connection; the caller then owns it and must close it.
		/// </summary>
		public bool Save(CDAL poDAL)
		{
			string sFlagForNewEdtDel = "";
			if (IsNewAdded) 
			{
				if(IsDeleted)
				{
					return true;
				}
				sFlagForNewEdtDel = "NEW";
			}
			else
			{
				if(IsDeleted)
					sFlagForNewEdtDel = "DELETE";
				else
					sFlagForNewEdtDel = "EDIT";
			}

			// Edit and delete address an existing row, so a RecordID of zero is refused before any
			// connection is opened.
			if(sFlagForNewEdtDel!="NEW")
			{
				if(m_RecordID==0)
				{
					throw new Exception(ClassName + ".Save:RecordID can not be empty.");
				}
			}

			// Tracks whether the connection was opened here, because only such a connection is
			// closed by this method.
			bool blnIsPoDALNull = false;
			CDAL oDAL;
			if (poDAL==null)
			{
				blnIsPoDALNull = true;
				oDAL = new CDAL();
			}
			else
			{
				oDAL = poDAL;
			} 

			try
			{
				if(sFlagForNewEdtDel=="DELETE")
				{
					oDAL.CmdType = CmdType.Parameterized;
					oDAL.ExecNonQuery("DataHygrothermographSelDel_sp",
						"'zh-tw'",
						"'DELETE'",
						m_RecordID);
				}
				else
				{
					oDAL.CmdType = CmdType.Parameterized;
					oDAL.ExecNonQuery("DataHygrothermographNewEdt_sp",
						"'zh-tw'",
						sFlagForNewEdtDel,
						m_RecordID,
						CUtility.ToSQL(m_DeviceID,"STRING"),
						m_Temperature,
						m_Hunidty,
						CUtility.ToSQL(m_TmRecordDT,"DATE"),
						m_NewCode);
				}
				if (blnIsPoDALNull)
				{
					oDAL.CloseConn();
				}
				return true;
			}
			catch(Exception ex)
			{
				if (blnIsPoDALNull)
				{
					oDAL.CloseConn();
				}
				// The rethrown exception carries the class and method name ahead of the original
				// message.
				throw new Exception(ClassName + ".Save:" + ex.Message);
			}
		}
		/// <summary>
		/// Set the variables to Default Values
		/// </summary>
		private void SetDefaultValue()
		{			
			// A freshly constructed entity counts as a new, live record, so Save inserts it unless
			// it is loaded or flagged first.
			m_IsNewAdded = true;
			m_IsDeleted = false;			
			// DeviceID starts empty rather than null.
			m_DeviceID = "";
		}

		/// <summary>
		/// Convert data source into this class' attributes.
		/// </summary>
		public void DataFromSource(System.Data.IDataReader pdr)
		{
			// A row read from the database already exists, so a later Save edits it instead of
			// inserting it.
			m_IsNewAdded = false;
			m_IsDeleted = false;
			
			// DBNull columns become 0 or an empty string. DeviceID is trimmed.
			m_RecordID = Convert.ToInt32(pdr["RecordID"]==System.DBNull.Value?0:pdr["RecordID"]);
			m_DeviceID = pdr["DeviceID"]==System.DBNull.Value?string.Empty:pdr["DeviceID"].ToString().Trim();
			m_Temperature = Convert.ToDecimal(pdr["Temperature"]==System.DBNull.Value?0:pdr["Temperature"]);
			m_Hunidty = Convert.ToDecimal(pdr["Hunidty"]==System.DBNull.Value?0:pdr["Hunidty"]);
			// Convert.ToDateTime of null yields DateTime.MinValue, so a missing TmRecordDT reads
			// back as that value.
			m_TmRecordDT = Convert.ToDateTime(pdr["TmRecordDT"]==System.DBNull.Value?null:pdr["TmRecordDT"]);
			// NewCode is reset to the loaded RecordID.
			m_NewCode = m_RecordID;
		}
	} //end of data structure CDataHygrothermographEntity
}
