/*
 * Holds one record with CarNo, Driver, BelongToUnit, a creation time and an IsShow flag, and keeps
 * it in step with the database. New instances are flagged as new, and rows loaded by
 * DataFromSource are flagged as existing. Save turns those two flags into NEW, EDIT, DELETE or no
 * action against WhiteCarNewEdt_sp or WhiteCarSelDel_sp. The CDAL given to Save is borrowed and
 * left open, while a null one makes Save open and close its own. Copy carries the data and state
 * flags over, so the copy saves the same way.
 */
using System;
using SecWiboDal;
using System.Data;

namespace WebBLL {
	/// <exclude />
	[Serializable]
	public class CWhiteCarEntity {

		/// <summary>
		/// Class name.
		/// </summary>
		public static readonly string ClassName = "CWhiteCarEntity";
		
		#region Component Designer generated code
		
		/// <summary>
		/// Record key. Zero means unassigned, and Save refuses to update or delete while it is
		/// zero.
		/// </summary>
		private int m_WhiteCarID;
		private string m_CarNo;
		private string m_Driver;
		private string m_BelongToUnit;
		private DateTime m_CreatedTime;
		/// <summary>
		/// Mirrors WhiteCarID after a load and is sent as the last argument to WhiteCarNewEdt_sp.
		/// </summary>
		private int m_NewCode;
        private bool m_IsShow;
        /// <summary>
        /// With m_IsDeleted this picks Save's action: new and deleted does nothing, new inserts,
        /// existing and deleted deletes, and existing otherwise edits.
        /// </summary>
        private bool m_IsNewAdded;
        private bool m_IsDeleted;
        private int m_AddedOrderNo;
        private string m_CallerLanguage;

        
        
	    /// <summary>
		/// 流水號
		/// </summary>
		public int WhiteCarID {
			get {return m_WhiteCarID;}
			set {m_WhiteCarID = value;}
		}
	    
		/// <summary>
		/// 車牌號碼
		/// </summary>
		public string CarNo {
			get {return m_CarNo;}
			set {m_CarNo = value;}
		}
	    
		/// <summary>
		/// 車主
		/// </summary>
		public string Driver {
			get {return m_Driver;}
			set {m_Driver = value;}
		}
	    
		/// <summary>
		/// 所屬單位
		/// </summary>
		public string BelongToUnit {
			get {return m_BelongToUnit;}
			set {m_BelongToUnit = value;}
		}
	    
		/// <summary>
		/// 建立日期
		/// </summary>
		public DateTime CreatedTime {
			get {return m_CreatedTime;}
			set {m_CreatedTime = value;}
		}
        /// <summary>
        /// 啟用
        /// </summary>
        public bool IsShow {
            get {return m_IsShow;}
            set {m_IsShow = value;}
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
		public CWhiteCarEntity() {
			// A fresh instance is new and undeleted with empty strings, so saving it issues NEW.
			SetDefaultValue();
		}
		
		/// <summary>
		/// Copy this CWhiteCarEntity to another one.
		/// </summary>
		/// <returns>A copy of CWhiteCarEntity.</returns>
		public CWhiteCarEntity Copy() {
		    CWhiteCarEntity oNewEntity = new CWhiteCarEntity();
		    oNewEntity.WhiteCarID = this.m_WhiteCarID;
			oNewEntity.CarNo = this.m_CarNo;
			oNewEntity.Driver = this.m_Driver;
			oNewEntity.BelongToUnit = this.m_BelongToUnit;
			oNewEntity.CreatedTime = this.m_CreatedTime;
			oNewEntity.IsShow = this.m_IsShow;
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
			if(IsNewAdded) {
				// Nothing was ever stored for a record that is both new and deleted, so true is
				// returned with no database call.
				if(IsDeleted) return(true);
				strStatus="NEW";
			} else {
				if(IsDeleted) strStatus="DELETE";
				else strStatus="EDIT";
			}
			// The key check happens before any connection is opened, so a zero WhiteCarID throws
			// without a database call.
			if(strStatus!="NEW") {
			if(m_WhiteCarID==0) {
					throw new Exception(ClassName+".Save:WhiteCarID can not be empty.");
				}
			}
			CDAL oDAL;
			// Only a CDAL created here is closed below, on both the success path and the failure
			// path. A caller's CDAL remains open.
			if(poDAL==null) {
			   oDAL = new CDAL();
			} else {
			   oDAL = poDAL;
			}

			try {
			if(strStatus=="DELETE") {
			    oDAL.CmdType= CmdType.SPName;
				oDAL.ExecNonQuery("WhiteCarSelDel_sp", "'zh-tw'"
                                ,"'DELETE'"
								,m_WhiteCarID
							);
			} else {
			    oDAL.CmdType= CmdType.SPName;
				// strStatus is NEW or EDIT at this point, and IsShow is sent as an integer through
				// BoolToInt.
				oDAL.ExecNonQuery("WhiteCarNewEdt_sp", "'zh-tw'"
								,strStatus
								,m_WhiteCarID
								,CUtility.ToSQL(m_CarNo,"STRING")
								,CUtility.ToSQL(m_Driver,"STRING")
								,CUtility.ToSQL(m_BelongToUnit,"STRING")
								,CUtility.ToSQL(m_CreatedTime,"DATE")
								,CUtility.BoolToInt(m_IsShow)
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
			// Only the inner message is kept, prefixed with the class and method name.
			throw new Exception(ClassName+".Save:"+ex.Message);
		}
		}
	
	    /// <summary>
		/// 設定預設值
		/// </summary>
		private void SetDefaultValue() {
            m_IsNewAdded = true;
			m_IsDeleted = false;
			m_CarNo="";
			m_Driver="";
			m_BelongToUnit="";
		}
		
		/// <summary>
		/// 將資料庫讀取的欄位設定值
		/// </summary>
		/// <param name="pdr">dataReader物件</param>
		public void DataFromSource(IDataReader pdr) {
			// Loaded rows count as existing, so a later Save issues EDIT, or DELETE once IsDeleted
			// is set.
			m_IsNewAdded = false;
			m_IsDeleted = false;
			// Null columns become 0 or an empty string. Strings are trimmed, so 'AB  ' becomes
			// 'AB'.
			m_WhiteCarID= Convert.ToInt32(pdr["WhiteCarID"]== System.DBNull.Value ? 0 :  pdr["WhiteCarID"]);
			m_CarNo= pdr["CarNo"] == System.DBNull.Value ? string.Empty : pdr["CarNo"].ToString().Trim();
			m_Driver= pdr["Driver"] == System.DBNull.Value ? string.Empty : pdr["Driver"].ToString().Trim();
			m_BelongToUnit= pdr["BelongToUnit"] == System.DBNull.Value ? string.Empty : pdr["BelongToUnit"].ToString().Trim();
			// A null date gives Convert.ToDateTime a null, which returns DateTime.MinValue.
			m_CreatedTime= Convert.ToDateTime(pdr["CreatedTime"] == System.DBNull.Value ? null : pdr["CreatedTime"]);
			// A null IsShow gives Convert.ToBoolean a null, which returns false.
			m_IsShow= Convert.ToBoolean(pdr["IsShow"] == System.DBNull.Value ? null : pdr["IsShow"]);
			m_NewCode = this.m_WhiteCarID;
		}
	}
	
}
