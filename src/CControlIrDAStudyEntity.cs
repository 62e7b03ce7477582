/*
 * Holds one record with a device ID, message text, lock flag, creator and time, and keeps it in
 * step with the database. A new instance starts flagged as new, and DataFromSource fills it from a
 * reader row and flags it as existing. Save reads those two state flags to choose insert, update,
 * delete or nothing. It then calls one of two stored procedures through a CDAL that it either
 * borrows from the caller or opens and closes itself. Copy carries the data and the state flags
 * over, so a copy saves the same way as its source.
 */
using System;
using SecWiboDal;
using System.Data;

namespace WebBLL {
	/// <exclude />
	[Serializable]
	public class CControlIrDAStudyEntity {

		/// <summary>
		/// Class name.
		/// </summary>
		public static readonly string ClassName = "CControlIrDAStudyEntity";
		
		#region Component Designer generated code
		
		/// <summary>
		/// Record key. Zero means unassigned, and Save rejects zero for any update or delete.
		/// </summary>
		private int m_SeqNO;
		private string m_DeviceID;
		private string m_Txt;
		private bool m_ControlLock;
		private string m_CreateUser;
		private DateTime m_CreateDate;
        /// <summary>
        /// Set equal to SeqNO whenever a row is loaded, and sent by Save as the last procedure
        /// argument.
        /// </summary>
        private int m_NewCode;
        /// <summary>
        /// Together with m_IsDeleted this decides what Save does: new and deleted does nothing, new
        /// gives NEW, existing and deleted gives DELETE, and existing otherwise gives EDIT.
        /// </summary>
        private bool m_IsNewAdded;
        private bool m_IsDeleted;
        private int m_AddedOrderNo;
        private string m_CallerLanguage;

        
        
	    /// <summary>
		/// 功能按鈕
		/// </summary>
		public int SeqNO {
			get {return m_SeqNO;}
			set {m_SeqNO = value;}
		}
	    
		/// <summary>
		/// 設備編號
		/// </summary>
		public string DeviceID {
			get {return m_DeviceID;}
			set {m_DeviceID = value;}
		}
	    
		/// <summary>
		/// 訊息
		/// </summary>
		public string Txt {
			get {return m_Txt;}
			set {m_Txt = value;}
		}
	    
		/// <summary>
		/// 控制權
		/// </summary>
		public bool ControlLock {
			get {return m_ControlLock;}
			set {m_ControlLock = value;}
		}
	    
		/// <summary>
		/// 建立人員
		/// </summary>
		public string CreateUser {
			get {return m_CreateUser;}
			set {m_CreateUser = value;}
		}
	    
		/// <summary>
		/// 發生時間
		/// </summary>
		public DateTime CreateDate {
			get {return m_CreateDate;}
			set {m_CreateDate = value;}
		}
		#endregion
		
		/// <summary>
		/// 內碼。
		/// </summary>
		public int NewCode {
			get {return m_NewCode;}
			set {m_NewCode = value;}
		}
		
		/// <summary>
		/// 新增狀態。
		/// </summary>
		public bool IsNewAdded {
			get {return m_IsNewAdded;}
			set {m_IsNewAdded = value;}
		}
		
		/// <summary>
		/// 刪除狀態。
		/// </summary>
		public bool IsDeleted {
			get {return m_IsDeleted;}
			set {m_IsDeleted = value;}
		}
		
		/// <summary>
		/// AddedOrderNo
		/// </summary>
		public int AddedOrderNo {
			get {return m_AddedOrderNo;}
			set {m_AddedOrderNo = value;}
		}
		
		/// <summary>
		/// CallerLanguage
		/// </summary>
		public string CallerLanguage {
			get {return m_CallerLanguage;}
			set {m_CallerLanguage = value;}
		}
			
		/// <summary>
		/// 建構子。
		/// </summary>
		public CControlIrDAStudyEntity() {
			// Starts as a new, undeleted record with empty strings, so saving a fresh instance
			// inserts it.
			SetDefaultValue();
		}
		
		/// <summary>
		/// Copy this CControlIrDAStudyEntity to another one.
		/// </summary>
		/// <returns>A copy of CControlIrDAStudyEntity.</returns>
		public CControlIrDAStudyEntity Copy() {
		    CControlIrDAStudyEntity oNewEntity = new CControlIrDAStudyEntity();
            oNewEntity.SeqNO = this.m_SeqNO;
			oNewEntity.DeviceID = this.m_DeviceID;
			oNewEntity.Txt = this.m_Txt;
			oNewEntity.ControlLock = this.m_ControlLock;
			oNewEntity.CreateUser = this.m_CreateUser;
			oNewEntity.CreateDate = this.m_CreateDate;
			oNewEntity.NewCode = this.m_NewCode;
			oNewEntity.IsNewAdded = this.m_IsNewAdded;
			oNewEntity.IsDeleted = this.m_IsDeleted;
			oNewEntity.AddedOrderNo = this.m_AddedOrderNo;
            return oNewEntity;
		}	
	
	    /// <summary>
		/// It is used to save the record to data base.
		/// </summary>
		public bool Save(CDAL poDAL) {
			string strStatus="";
			// A record created and deleted before it was ever saved has nothing in the database,
			// so Save returns true without any call.
			if(IsNewAdded) {
				if(IsDeleted) return(true);
				strStatus="NEW";
			} else {
				if(IsDeleted) strStatus="DELETE";
				else strStatus="EDIT";
			}
			// Updates and deletes need the key. The check runs before a connection is made, so a
			// zero SeqNO throws without touching the database.
			if(strStatus!="NEW") {
			if(m_SeqNO==0) {
					throw new Exception(ClassName+".Save:SeqNO can not be empty.");
				}
			}
			CDAL oDAL;
			// A passed-in CDAL is used as is and left open for the caller. Only a CDAL created
			// here is closed, on both the success path and the failure path.
			if(poDAL==null) {
			   oDAL = new CDAL();
			} else {
			   oDAL = poDAL;
			}

			try {
			if(strStatus=="DELETE") {
			    oDAL.CmdType= CmdType.SPName;
				oDAL.ExecNonQuery("ControlIrDAStudySelDel_sp", "'zh-tw'"
                                ,"'DELETE'"
								,m_SeqNO
							);
			} else {
			    oDAL.CmdType= CmdType.SPName;
				// Txt and CreateUser get an N prefix in front of the ToSQL result, which is the
				// SQL Server marker for a Unicode literal. ControlLock is sent as an integer from
				// BoolToInt.
				oDAL.ExecNonQuery("ControlIrDAStudyNewEdt_sp", "'zh-tw'"
                                ,strStatus
								,m_SeqNO
								,CUtility.ToSQL(m_DeviceID,"STRING")
								,"N"+CUtility.ToSQL(m_Txt,"STRING")
								,CUtility.BoolToInt(m_ControlLock)
								,"N"+CUtility.ToSQL(m_CreateUser,"STRING")
								,CUtility.ToSQL(m_CreateDate,"DATE")
								,m_NewCode
							);
			}
			if (poDAL == null) {
			   oDAL.CloseConn();
			}
			return true;
		}
		catch(Exception ex) {
			if (poDAL == null) {
			   oDAL.CloseConn();
			}
			// The caught exception is replaced by a new one that carries only its message,
			// prefixed with the class and method name.
			throw new Exception(ClassName+".Save:"+ex.Message);
		}
		}
	
	    /// <summary>
		/// 設定預設值
		/// </summary>
		private void SetDefaultValue() {
            m_IsNewAdded = true;
			m_IsDeleted = false;
			m_DeviceID="";
			m_Txt="";
			m_CreateUser="";
		}
		
		/// <summary>
		/// 將資料庫讀取的欄位設定值
		/// </summary>
		/// <param name="pdr">dataReader物件</param>
		public void DataFromSource(IDataReader pdr) {
			// A row read from the database counts as existing, so a later Save issues EDIT, or
			// DELETE once IsDeleted is set.
			m_IsNewAdded = false;
			m_IsDeleted = false;
			// Null columns fall back to 0, an empty string or false. Strings are trimmed, so a
			// stored 'AB  ' becomes 'AB'.
			m_SeqNO= Convert.ToInt32(pdr["SeqNO"]== System.DBNull.Value ? 0 :  pdr["SeqNO"]);
			m_DeviceID= pdr["DeviceID"] == System.DBNull.Value ? string.Empty : pdr["DeviceID"].ToString().Trim();
			m_Txt= pdr["Txt"] == System.DBNull.Value ? string.Empty : pdr["Txt"].ToString().Trim();
			m_ControlLock= Convert.ToBoolean(pdr["ControlLock"]== System.DBNull.Value ? 0 :  pdr["ControlLock"]);
			m_CreateUser= pdr["CreateUser"] == System.DBNull.Value ? string.Empty : pdr["CreateUser"].ToString().Trim();
			// A null date passes null to Convert.ToDateTime, which yields DateTime.MinValue.
			m_CreateDate= Convert.ToDateTime(pdr["CreateDate"] == System.DBNull.Value ? null : pdr["CreateDate"]);
			m_NewCode = this.m_SeqNO;
		}
	}
	
}
