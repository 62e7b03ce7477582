/*
 * Holds one device record: an address, serial-port settings, a brand and twelve string key slots,
 * plus flags that decide how the record is written back. A new instance starts as unsaved with
 * empty strings. DataFromSource fills it from the current row of a data reader and marks it as
 * already stored. Save then uses the IsNewAdded and IsDeleted flags to choose an insert, edit or
 * delete, and runs one of two stored procedures through CDAL. Copy produces an independent
 * instance that carries the values and flags.
 */
using System;
using System.Data;
using SecWiboDal;

namespace WebBLL  {

	[Serializable]
	public class CDevIrDAStudyEntity  {

		/// <summary>
		/// Save uses this to identify the stored row, so it must be non-empty before an EDIT or
		/// DELETE.
		/// </summary>
		private string m_DeviceID;
		private string m_DeviceName;
		private int m_DeviceAddr;
		private string m_ComName;
		private int m_BaudRate;
		private int m_ByteSize;
		private string m_Parity;
		private int m_StopBits;
		private int m_ReadTimeout;
		private string m_Brand;
		private string m_Key1;
		private string m_Key2;
		private string m_Key3;
		private string m_Key4;
		private string m_Key5;
		private string m_Key6;
		private string m_Key7;
		private string m_Key8;
		private string m_Key9;
		private string m_Key10;
		private string m_Key11;
		private string m_Key12;

		/// <summary>
		/// Together with m_IsDeleted this picks the save mode: new and deleted skips the database,
		/// new alone gives NEW, stored and deleted gives DELETE, and stored and not deleted gives
		/// EDIT.
		/// </summary>
		private bool m_IsNewAdded;
		private bool m_IsDeleted;
		/// <summary>
		/// SetDefaultValue, Save and DataFromSource never set or read this, so it stays 0 unless a
		/// caller assigns it; Copy carries it over.
		/// </summary>
		private int m_AddedOrderNo;
		/// <summary>
		/// Save does not read this, and Copy does not carry it, so a copy starts with null here.
		/// </summary>
		private string m_CallerLanguage;
		#region Properties
		public string DeviceID {
			get {return m_DeviceID;}
			set {m_DeviceID = value;}
		}
		public string DeviceName {
			get {return m_DeviceName;}
			set {m_DeviceName = value;}
		}
		public int DeviceAddr {
			get {return m_DeviceAddr;}
			set {m_DeviceAddr = value;}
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
		public string Brand {
			get {return m_Brand;}
			set {m_Brand = value;}
		}
		public string Key1 {
			get {return m_Key1;}
			set {m_Key1 = value;}
		}
		public string Key2 {
			get {return m_Key2;}
			set {m_Key2 = value;}
		}
		public string Key3 {
			get {return m_Key3;}
			set {m_Key3 = value;}
		}
		public string Key4 {
			get {return m_Key4;}
			set {m_Key4 = value;}
		}
		public string Key5 {
			get {return m_Key5;}
			set {m_Key5 = value;}
		}
		public string Key6 {
			get {return m_Key6;}
			set {m_Key6 = value;}
		}
		public string Key7 {
			get {return m_Key7;}
			set {m_Key7 = value;}
		}
		public string Key8 {
			get {return m_Key8;}
			set {m_Key8 = value;}
		}
		public string Key9 {
			get {return m_Key9;}
			set {m_Key9 = value;}
		}
		public string Key10 {
			get {return m_Key10;}
			set {m_Key10 = value;}
		}
		public string Key11 {
			get {return m_Key11;}
			set {m_Key11 = value;}
		}
		public string Key12 {
			get {return m_Key12;}
			set {m_Key12 = value;}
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

		#endregion
		/// <summary>
		/// Starting every string field as empty rather than null lets Save read m_DeviceID.Length
		/// safely. Numeric fields keep the language default of 0.
		/// </summary>
		public CDevIrDAStudyEntity()  {
			// 設定預設值
			SetDefaultValue();
		}

		/// <summary>
		/// Assigns every field except CallerLanguage to a fresh instance. The copy's flags match
		/// the source, so saving the copy does the same NEW, EDIT or DELETE as saving the original
		/// would.
		/// </summary>
		public CDevIrDAStudyEntity Copy() {
			// Copy() one object and return
			CDevIrDAStudyEntity loObject = new CDevIrDAStudyEntity();

			loObject.DeviceID = m_DeviceID;
			loObject.DeviceName = m_DeviceName;
			loObject.DeviceAddr = m_DeviceAddr;
			loObject.ComName = m_ComName;
			loObject.BaudRate = m_BaudRate;
			loObject.ByteSize = m_ByteSize;
			loObject.Parity = m_Parity;
			loObject.StopBits = m_StopBits;
			loObject.ReadTimeout = m_ReadTimeout;
			loObject.Brand = m_Brand;
			loObject.Key1 = m_Key1;
			loObject.Key2 = m_Key2;
			loObject.Key3 = m_Key3;
			loObject.Key4 = m_Key4;
			loObject.Key5 = m_Key5;
			loObject.Key6 = m_Key6;
			loObject.Key7 = m_Key7;
			loObject.Key8 = m_Key8;
			loObject.Key9 = m_Key9;
			loObject.Key10 = m_Key10;
			loObject.Key11 = m_Key11;
			loObject.Key12 = m_Key12;
			loObject.IsNewAdded = m_IsNewAdded;
			loObject.IsDeleted = m_IsDeleted;
			loObject.AddedOrderNo = m_AddedOrderNo;
			return loObject;
		}
		public static readonly string ClassName = "CDevIrDAStudyEntity";
		/// <summary>
		/// When poDAL is null, the method opens its own CDAL and closes it on both success and
		/// failure. A CDAL passed in by the caller is left open, so several saves can share one
		/// connection. Returns true on success; any failure is rethrown as a new Exception whose
		/// message starts with the class name.
		/// </summary>
		public bool Save(CDAL poDAL)	{
			//強制將對像寫到 Table
			// add new / update / delete data from table
			string lsSaveMode = "";
			if (IsNewAdded) {
				// A record that is created and then deleted before any save was never stored, so
				// the method returns true without opening a connection.
				if (m_IsDeleted)  	// 新增後又刪除
					return true;  	// no need to touch db
				lsSaveMode = "NEW";
			} else {
				if (m_IsDeleted)
					lsSaveMode = "DELETE";
				else
					lsSaveMode = "EDIT";
			}
			// Only EDIT and DELETE need an existing key; for example, a record loaded with an
			// empty DeviceID and then marked deleted throws here before any connection is created.
			if (lsSaveMode != "NEW" ) {
				if (m_DeviceID.Length == 0) {
					throw new Exception(ClassName + ".Save:" + "DeviceID can not be empty.");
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
					// A delete needs only the language literal, the mode and the quoted key.
					loDAL.ExecNonQuery("DevIrDAStudySelDel_sp",
						"'zh-tw'",
						"'DELETE'",
						CUtility.Quote(m_DeviceID)
					);
				} else {
					loDAL.CmdType = CmdType.StoreProcedure;
					// NEW and EDIT share one procedure, and the arguments are positional, so their
					// order must stay in step with the procedure's parameters. DeviceName gets the
					// N prefix, which makes it a Unicode string literal in SQL Server. Integer
					// fields are passed as they are.
					loDAL.ExecNonQuery("DevIrDAStudyNewEdt_sp",
						"'zh-tw'",
						lsSaveMode,
						CUtility.ToSQL(m_DeviceID, "STRING"),
						"N" + CUtility.ToSQL(m_DeviceName, "STRING"),
						m_DeviceAddr,
						CUtility.ToSQL(m_ComName, "STRING"),
						m_BaudRate,
						m_ByteSize,
						CUtility.ToSQL(m_Parity, "STRING"),
						m_StopBits,
						m_ReadTimeout,
						CUtility.ToSQL(m_Brand, "STRING"),
						CUtility.ToSQL(m_Key1, "STRING"),
						CUtility.ToSQL(m_Key2, "STRING"),
						CUtility.ToSQL(m_Key3, "STRING"),
						CUtility.ToSQL(m_Key4, "STRING"),
						CUtility.ToSQL(m_Key5, "STRING"),
						CUtility.ToSQL(m_Key6, "STRING"),
						CUtility.ToSQL(m_Key7, "STRING"),
						CUtility.ToSQL(m_Key8, "STRING"),
						CUtility.ToSQL(m_Key9, "STRING"),
						CUtility.ToSQL(m_Key10, "STRING"),
						CUtility.ToSQL(m_Key11, "STRING"),
						CUtility.ToSQL(m_Key12, "STRING")
					);
				}
				// The connection is closed here only when this method created it.
				if (poDAL == null) {
					loDAL.CloseConn();
				}
				return true;
			}
			catch (Exception ex) {
				// The method closes its own connection before rethrowing, so a failed save does
				// not leave that connection open.
				if (poDAL == null) {
					loDAL.CloseConn();
				}
				throw new Exception(ClassName + ".Save:" + ex.Message);
			}
		}
		/// <summary>
		/// Sets the state of an unsaved record, which Save treats as NEW.
		/// </summary>
		private void SetDefaultValue() 	{
			m_IsNewAdded = true;
			m_IsDeleted = false;
			m_DeviceID = "";
			m_DeviceName = "";
			m_Parity = "";
			m_ComName = "";
			m_Brand = "";
			m_Key1 = "";
			m_Key2 = "";
			m_Key3 = "";
			m_Key4 = "";
			m_Key5 = "";
			m_Key6 = "";
			m_Key7 = "";
			m_Key8 = "";
			m_Key9 = "";
			m_Key10 = "";
			m_Key11 = "";
			m_Key12 = "";
		}
		/// <summary>
		/// Reads the reader's current row, so the caller must already have advanced the reader onto
		/// a row. The record is then treated as stored, so the next Save does an EDIT, or a DELETE
		/// if it is marked deleted. A DBNull becomes "" for text or 0 for numbers, and text is
		/// trimmed; for example, " COM1 " becomes "COM1".
		/// </summary>
		public void DataFromSource(IDataReader pdr) {
			m_IsNewAdded = false;
			m_IsDeleted = false;
			m_DeviceID = (pdr["DeviceID"] == DBNull.Value) ? string.Empty : pdr["DeviceID"].ToString().Trim();
			m_DeviceName = (pdr["DeviceName"] == DBNull.Value) ? string.Empty : pdr["DeviceName"].ToString().Trim();
			// Convert.ToInt32 accepts any boxed numeric type or a numeric string; for example, a
			// stored "9600" becomes 9600, and a DBNull becomes 0 through the ternary.
			m_DeviceAddr = Convert.ToInt32((pdr["DeviceAddr"] == DBNull.Value) ? 0 : pdr["DeviceAddr"]);
			m_ComName = (pdr["ComName"] == DBNull.Value) ? string.Empty : pdr["ComName"].ToString().Trim();
			m_BaudRate = Convert.ToInt32((pdr["BaudRate"] == DBNull.Value) ? 0 : pdr["BaudRate"]);
			m_ByteSize = Convert.ToInt32((pdr["ByteSize"] == DBNull.Value) ? 0 : pdr["ByteSize"]);
			m_Parity = (pdr["Parity"] == DBNull.Value) ? string.Empty : pdr["Parity"].ToString().Trim();
			m_StopBits = Convert.ToInt32((pdr["StopBits"] == DBNull.Value) ? 0 : pdr["StopBits"]);
			m_ReadTimeout = Convert.ToInt32((pdr["ReadTimeout"] == DBNull.Value) ? 0 : pdr["ReadTimeout"]);
			m_Brand = (pdr["Brand"] == DBNull.Value) ? string.Empty : pdr["Brand"].ToString().Trim();
			m_Key1 = (pdr["Key1"] == DBNull.Value) ? string.Empty : pdr["Key1"].ToString().Trim();
			m_Key2 = (pdr["Key2"] == DBNull.Value) ? string.Empty : pdr["Key2"].ToString().Trim();
			m_Key3 = (pdr["Key3"] == DBNull.Value) ? string.Empty : pdr["Key3"].ToString().Trim();
			m_Key4 = (pdr["Key4"] == DBNull.Value) ? string.Empty : pdr["Key4"].ToString().Trim();
			m_Key5 = (pdr["Key5"] == DBNull.Value) ? string.Empty : pdr["Key5"].ToString().Trim();
			m_Key6 = (pdr["Key6"] == DBNull.Value) ? string.Empty : pdr["Key6"].ToString().Trim();
			m_Key7 = (pdr["Key7"] == DBNull.Value) ? string.Empty : pdr["Key7"].ToString().Trim();
			m_Key8 = (pdr["Key8"] == DBNull.Value) ? string.Empty : pdr["Key8"].ToString().Trim();
			m_Key9 = (pdr["Key9"] == DBNull.Value) ? string.Empty : pdr["Key9"].ToString().Trim();
			m_Key10 = (pdr["Key10"] == DBNull.Value) ? string.Empty : pdr["Key10"].ToString().Trim();
			m_Key11 = (pdr["Key11"] == DBNull.Value) ? string.Empty : pdr["Key11"].ToString().Trim();
			m_Key12 = (pdr["Key12"] == DBNull.Value) ? string.Empty : pdr["Key12"].ToString().Trim();
		}

	} // CDevIrDAStudyEntity
} // WebBLL
