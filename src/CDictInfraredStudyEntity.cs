/*
 * Holds one record keyed by AssertID, with a logo link, a port number, a code, serial-port
 * settings and a string stored in the _Key column, plus flags that steer saving. The record
 * lifecycle matches the device entity: the constructor gives unsaved empty defaults,
 * DataFromSource loads a reader row as stored, and Save turns the flags into a NEW, EDIT or DELETE
 * call to a stored procedure through CDAL. DataAssert looks up the related CDataAssert from
 * AssertID each time it is read.
 */
using System;
using System.Data;
using SecWiboDal;

namespace WebBLL  {

	[Serializable]
	public class CDictInfraredStudyEntity  {

		private string m_AssertID;
		private string m_LogoLink;
		private int m_UpdPort;
		private string m_AssertCode;
		private string m_ComName;
		private int m_BaudRate;
		private int m_ByteSize;
		private string m_Parity;
		private int m_StopBits;
		private int m_ReadTimeout;
		/// <summary>
		/// Backs the _Key property and maps to the column named "_Key".
		/// </summary>
		private string m__Key;

		private bool m_IsNewAdded;
		private bool m_IsDeleted;
		private int m_AddedOrderNo;
		private string m_CallerLanguage;
		/// <summary>
		/// Overwritten on every read of DataAssert, so it only holds the result of the latest
		/// lookup.
		/// </summary>
		private CDataAssert m_DataAssert;
		#region Properties
		public string AssertID {
			get {return m_AssertID;}
			set {m_AssertID = value;}
		}
		public string LogoLink {
			get {return m_LogoLink;}
			set {m_LogoLink = value;}
		}
		public int UpdPort {
			get {return m_UpdPort;}
			set {m_UpdPort = value;}
		}
		public string AssertCode {
			get {return m_AssertCode;}
			set {m_AssertCode = value;}
		}
		public string ComName {
			get {return m_ComName;}
			set {m_ComName = value;}
		}
		public int BaudRate {
			get {return m_BaudRate;}
			set {m_BaudRate = value;}
		}
		public int ByteSize {
			get {return m_ByteSize;}
			set {m_ByteSize = value;}
		}
		public string Parity {
			get {return m_Parity;}
			set {m_Parity = value;}
		}
		public int StopBits {
			get {return m_StopBits;}
			set {m_StopBits = value;}
		}
		public int ReadTimeout {
			get {return m_ReadTimeout;}
			set {m_ReadTimeout = value;}
		}
		public string _Key {
			get {return m__Key;}
			set {m__Key = value;}
		}

		public bool IsNewAdded {
			get { return m_IsNewAdded; }
			set { m_IsNewAdded = value; }
		}
		public bool IsDeleted {
			/// <summary>
			/// 是否要从 Table 撤消
			/// </summary>
			get { return m_IsDeleted; }
			set { m_IsDeleted = value; }
		}
		public int AddedOrderNo {
			/// <summary>
			/// 新增資料的先後
			/// </summary>
			get { return m_AddedOrderNo; }
			set { m_AddedOrderNo = value; }
		}
		public string CallerLanguage {
			/// <summary>
			/// 呼叫Class時所代的語系
			/// </summary>
			get { return m_CallerLanguage; }
			set { m_CallerLanguage = value; }
		}

		/// <summary>
		/// Each read first checks CDataAssert.Exists and then loads a new CDataAssert. Repeated
		/// reads therefore query again and return different instances. An empty AssertID, or one
		/// that does not exist, gives null.
		/// </summary>
		public CDataAssert DataAssert {
			get {
				if (m_AssertID != "") {
					if (CDataAssert.Exists(AssertID)) {
						m_DataAssert = new CDataAssert();
						m_DataAssert.Load(m_AssertID);
					} else {
						m_DataAssert = null;
					}
				} else {
					m_DataAssert = null;
				}
				return m_DataAssert;
			}
		}

		#endregion
		public CDictInfraredStudyEntity()  {
			// 設定預設值
			SetDefaultValue();
		}

		/// <summary>
		/// Copies every field except CallerLanguage and the cached DataAssert. The copy rebuilds
		/// DataAssert from AssertID when it is read.
		/// </summary>
		public CDictInfraredStudyEntity Copy() {
			// Copy() one object and return
			CDictInfraredStudyEntity loObject = new CDictInfraredStudyEntity();

			loObject.AssertID = m_AssertID;
			loObject.LogoLink = m_LogoLink;
			loObject.UpdPort = m_UpdPort;
			loObject.AssertCode = m_AssertCode;
			loObject.ComName = m_ComName;
			loObject.BaudRate = m_BaudRate;
			loObject.ByteSize = m_ByteSize;
			loObject.Parity = m_Parity;
			loObject.StopBits = m_StopBits;
			loObject.ReadTimeout = m_ReadTimeout;
			loObject._Key = m__Key;
			loObject.IsNewAdded = m_IsNewAdded;
			loObject.IsDeleted = m_IsDeleted;
			loObject.AddedOrderNo = m_AddedOrderNo;
			return loObject;
		}
		public static readonly string ClassName = "CDictInfraredStudyEntity";
		/// <summary>
		/// Uses the same flag-to-mode rules as the device entity. A null poDAL makes the method
		/// open and close its own CDAL; a CDAL passed in stays open for the caller. Errors are
		/// rethrown with the class name prefixed to the message.
		/// </summary>
		public bool Save(CDAL poDAL)	{
			//強制將對像寫到 Table
			// add new / update / delete data from table
			string lsSaveMode = "";
			// Created and then deleted before saving means nothing is stored, so the method
			// returns true without any database call.
			if (IsNewAdded) {
				if (m_IsDeleted)  	// 新增後又刪除
					return true;  	// no need to touch db
				lsSaveMode = "NEW";
			} else {
				if (m_IsDeleted)
					lsSaveMode = "DELETE";
				else
					lsSaveMode = "EDIT";
			}
			// EDIT and DELETE locate the row by AssertID, so an empty AssertID throws before any
			// connection is created.
			if (lsSaveMode != "NEW" ) {
				if (m_AssertID.Length == 0) {
					throw new Exception(ClassName + ".Save:" + "AssertID can not be empty.");
				}

			}
			CDAL loDAL;
			if (poDAL == null) {
				loDAL = new CDAL();
			} else {
				loDAL = poDAL;
			}
			try {
				if (lsSaveMode == "DELETE") {
					loDAL.CmdType = CmdType.StoreProcedure;
					loDAL.ExecNonQuery("DictInfraredStudySelDel_sp",
						"'zh-tw'",
						"'DELETE'",
						CUtility.Quote(m_AssertID)
					);
				} else {
					loDAL.CmdType = CmdType.StoreProcedure;
					// The arguments are positional and must stay in step with the procedure's
					// parameters; the integer fields are passed unconverted.
					loDAL.ExecNonQuery("DictInfraredStudyNewEdt_sp",
						"'zh-tw'",
						lsSaveMode,
						CUtility.ToSQL(m_AssertID, "STRING"),
						CUtility.ToSQL(m_LogoLink, "STRING"),
						m_UpdPort,
						CUtility.ToSQL(m_AssertCode, "STRING"),
						CUtility.ToSQL(m_ComName, "STRING"),
						m_BaudRate,
						m_ByteSize,
						CUtility.ToSQL(m_Parity, "STRING"),
						m_StopBits,
						m_ReadTimeout,
						CUtility.ToSQL(m__Key, "STRING")
					);
				}
				// The method closes the connection only when it opened it itself.
				if (poDAL == null) {
					loDAL.CloseConn();
				}
				return true;
			}
			catch (Exception ex) {
				if (poDAL == null) {
					loDAL.CloseConn();
				}
				throw new Exception(ClassName + ".Save:" + ex.Message);
			}
		}
		/// <summary>
		/// String fields start as "" rather than null, which keeps the AssertID.Length check in
		/// Save and the comparison in DataAssert from failing on a new record.
		/// </summary>
		private void SetDefaultValue() 	{
			m_IsNewAdded = true;
			m_IsDeleted = false;
			m_AssertID = "";
			m_LogoLink = "";
			m_AssertCode = "";
			m_ComName = "";
			m_Parity = "";
			m__Key = "";
		}
		/// <summary>
		/// Reads the reader's current row and marks the record as stored, so a later Save gives
		/// EDIT or DELETE. A DBNull becomes "" or 0, and text is trimmed.
		/// </summary>
		public void DataFromSource(IDataReader pdr) {
			m_IsNewAdded = false;
			m_IsDeleted = false;
			m_AssertID = (pdr["AssertID"] == DBNull.Value) ? string.Empty : pdr["AssertID"].ToString().Trim();
			m_LogoLink = (pdr["LogoLink"] == DBNull.Value) ? string.Empty : pdr["LogoLink"].ToString().Trim();
			m_UpdPort = Convert.ToInt32((pdr["UpdPort"] == DBNull.Value) ? 0 : pdr["UpdPort"]);
			m_AssertCode = (pdr["AssertCode"] == DBNull.Value) ? string.Empty : pdr["AssertCode"].ToString().Trim();
			m_ComName = (pdr["ComName"] == DBNull.Value) ? string.Empty : pdr["ComName"].ToString().Trim();
			m_BaudRate = Convert.ToInt32((pdr["BaudRate"] == DBNull.Value) ? 0 : pdr["BaudRate"]);
			m_ByteSize = Convert.ToInt32((pdr["ByteSize"] == DBNull.Value) ? 0 : pdr["ByteSize"]);
			m_Parity = (pdr["Parity"] == DBNull.Value) ? string.Empty : pdr["Parity"].ToString().Trim();
			m_StopBits = Convert.ToInt32((pdr["StopBits"] == DBNull.Value) ? 0 : pdr["StopBits"]);
			m_ReadTimeout = Convert.ToInt32((pdr["ReadTimeout"] == DBNull.Value) ? 0 : pdr["ReadTimeout"]);
			m__Key = (pdr["_Key"] == DBNull.Value) ? string.Empty : pdr["_Key"].ToString().Trim();
		}

	} // CDictInfraredStudyEntity
} // WebBLL
