/*
 * Holds one controlled-computer row and records its pending change through the IsNewAdded and
 * IsDeleted flags. A new instance starts as a new record. DataFromSource fills the instance from
 * the current row of a data reader and marks it as existing. Save turns the two flags into a NEW,
 * EDIT or DELETE stored-procedure call, running it on the caller's CDAL when one is passed and
 * otherwise on one it opens and closes itself.
 */
using System;
using System.Data;
using SecWiboDal;
using System.Xml.Serialization;

namespace WebBLL
{
    #region Entity
    [Serializable]
	public class CControlComputerEntity
	{
        #region Member Variables
		private	int m_SeqNO;
		private	string m_DeviceID;
		private	string m_IPAddr;
		private	bool m_OnOff;
		private	bool m_ControlLock;
		private	string m_CreateUserName;
		private	DateTime m_CreateDate;
		/// <summary>
		/// DataFromSource sets this to the loaded SeqNO. Save passes it as the last argument of the
		/// NEW/EDIT procedure.
		/// </summary>
		private int m_NewCode;
		/// <summary>
		/// Save reads these two flags together: new and deleted means nothing to write, new alone
		/// means NEW, deleted alone means DELETE, and neither means EDIT.
		/// </summary>
		private bool m_IsNewAdded=false;
		private bool m_IsDeleted=false;
		private	int	m_AddedOrderNo;
		private	string	m_CallerLanguage;
		#endregion
		#region Property
		public int SeqNO
		{
			get {	return m_SeqNO;}
			set { m_SeqNO = value;}
		}
		public string DeviceID
		{
			get {	return m_DeviceID;}
			set { m_DeviceID = value;}
		}
		public string IPAddr
		{
			get {	return m_IPAddr;}
			set { m_IPAddr = value;}
		}
		public bool OnOff
		{
			get {	return m_OnOff;}
			set { m_OnOff = value;}
		}
		public bool ControlLock
		{
			get {	return m_ControlLock;}
			set { m_ControlLock = value;}
		}
		public int NewCode
		{
			get { return m_NewCode;}
			set { m_NewCode=value;}
		}
		public string CreateUserName
		{
			get {	return m_CreateUserName;}
			set { m_CreateUserName = value;}
		}
		public DateTime CreateDate
		{
			get {	return m_CreateDate;}
			set { m_CreateDate = value;}
		}
		public bool IsNewAdded
		{ 
			get {	return m_IsNewAdded;}
			set { m_IsNewAdded = value;}
		}
		public bool IsDeleted
		{
			get {	return m_IsDeleted;}
			set { m_IsDeleted = value;}
		}
		public int AddedOrderNo
		{
			get {	return m_AddedOrderNo;}
			set { m_AddedOrderNo = value;}
		}
		public string CallerLanguage
		{
			get {	return m_CallerLanguage;}
			set { m_CallerLanguage = value;}
		}
		#endregion
		#region constructors
		public CControlComputerEntity()
		{
			// Because the defaults set IsNewAdded, Save issues NEW unless DataFromSource or the
			// caller clears that flag.
			SetDefaultValue(); 
		} 

		#endregion

		#region other functions
		/// <summary>
		/// The constructor's defaults are overwritten by this instance's values, including both
		/// flags. CallerLanguage is not assigned and keeps its default.
		/// </summary>
		public CControlComputerEntity Copy()
		{
			CControlComputerEntity loValue = new CControlComputerEntity();
			loValue.SeqNO = this.m_SeqNO;
			loValue.DeviceID = this.m_DeviceID;
			loValue.IPAddr = this.m_IPAddr;
			loValue.OnOff = this.m_OnOff;
			loValue.ControlLock = this.m_ControlLock;
			loValue.CreateUserName = this.m_CreateUserName;
			loValue.m_CreateDate = this.m_CreateDate;
			loValue.NewCode = this.m_NewCode;
			loValue.IsNewAdded = this.m_IsNewAdded;
			loValue.IsDeleted = this.m_IsDeleted;
			loValue.AddedOrderNo = this.m_AddedOrderNo;
			return loValue;
		} 
        public static readonly string ClassName="CControlComputerEntity";

        #endregion 
        #region database operation
		/// <summary>
		/// 保存Edit的數據。
		/// </summary>
		public bool Save(CDAL	poDAL)
		{
			string			lsCmdType="";		//儲存命令類型
			CDAL			loDAL=null;	//資料處理層對象
            
            if(this.IsNewAdded == true)		//增加的記錄。
			{
				if(this.IsDeleted == true)	//增加後又刪除的，不用處理
				{
					return true;
				}
				lsCmdType="NEW";			//資料處理層命令類型  為NEW
			}
			else 
			{
				if(this.IsDeleted == true)	//刪除的記錄。
				{
					lsCmdType="DELETE";		//資料處理層命令類型  為 DELETE
				}
				else						//修改的記錄。
				{
					lsCmdType="EDIT";		//資料處理層命令類型  為 EDIT
				}
			}
			
			// A SeqNO of 0 counts as no key, so EDIT and DELETE throw here before any connection
			// is opened.
			if(lsCmdType!="NEW")			//不是增加時檢查是否有索引欄位
			{
				if(this.m_SeqNO==0)
				{
					throw(new Exception(ClassName + ".Save:SeqNO can not be empty."));
				}
			}
			
             
			// This method closes only a connection it created itself. A CDAL passed in stays open,
			// so the caller can run several saves on the same connection.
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
				if(lsCmdType=="DELETE")
				{
					loDAL.CmdType = CmdType.StoreProcedure;
					loDAL.ExecNonQuery("ControlComputerSelDel_sp",
										"'zh-tw'",
										"'DELETE'",
										this.m_SeqNO
										);
				}
				else
				{
					loDAL.CmdType = CmdType.StoreProcedure;
					// The DELETE branch passes the quoted "'DELETE'", but here lsCmdType is passed
					// without quotes. Only DeviceID gets an "N" in front of its ToSQL output.
					loDAL.ExecNonQuery("ControlComputerNewEdt_sp",
										"'zh-tw'",
										lsCmdType,
										this.m_SeqNO,
										"N" + CUtility.ToSQL(this.m_DeviceID,"STRING"),
										CUtility.ToSQL(this.m_IPAddr,"STRING"),
										CUtility.BoolToInt(this.m_OnOff),
										CUtility.BoolToInt(this.m_ControlLock),
										CUtility.ToSQL(this.m_CreateUserName,"STRING"),
										CUtility.ToSQL(this.m_CreateDate,"DATE"),
										this.m_NewCode
										);
				}

				if (poDAL == null)
				{
					loDAL.CloseConn();
				}
				return true;
			}
			catch(System.Exception err)
			{
				if (poDAL == null)
				{
					loDAL.CloseConn();
				}
				// Only the message of the original exception is kept, prefixed with the class and
				// method name.
				throw (new Exception(ClassName + ".Save:" + err.Message ));
			}
		}
		#endregion
		#region private member functions
		/// <summary>
		/// The strings start empty rather than null, so Save and Copy work on a fresh instance.
		/// </summary>
		private void SetDefaultValue()
		{
			m_IsNewAdded=true;
			m_IsDeleted=false;
			m_DeviceID="";
			m_IPAddr="";
			m_CreateUserName="";
		}

		public void DataFromSource(IDataReader		pdr)
		{
			m_IsNewAdded=false;
			m_IsDeleted=false;
			// A DBNull column becomes 0, false or an empty string. For example, a null OnOff reads
			// as Convert.ToBoolean(0), which is false.
			m_SeqNO = Convert.ToInt32(pdr["SeqNO"]==DBNull.Value?0:pdr["SeqNO"]);
			m_DeviceID = pdr["DeviceID"]==DBNull.Value?string.Empty:pdr["DeviceID"].ToString().Trim();
			m_IPAddr = pdr["IPAddr"]==DBNull.Value?string.Empty:pdr["IPAddr"].ToString().Trim();
			m_OnOff = Convert.ToBoolean(pdr["OnOff"]==DBNull.Value?0:pdr["OnOff"]);
			m_ControlLock = Convert.ToBoolean(pdr["ControlLock"]==DBNull.Value?0:pdr["ControlLock"]);
			m_CreateUserName = pdr["CreateUserName"]==DBNull.Value?string.Empty:pdr["CreateUserName"].ToString().Trim();
			// A null CreateDate is passed as null, which Convert.ToDateTime turns into
			// DateTime.MinValue.
			m_CreateDate = Convert.ToDateTime(pdr["CreateDate"]==DBNull.Value?null:pdr["CreateDate"]);
			// For a loaded row, EDIT sends the same key both as SeqNO and as NewCode.
			m_NewCode = this.m_SeqNO;
		}
		#endregion
	}
    #endregion 
}
