/*
 * Holds one UPS reading (device id, on/off state, power, battery and charge status, temperatures,
 * per-phase voltages and currents, frequencies, a timestamp) as a serializable object and writes
 * it back through CDAL stored-procedure calls. A new instance starts flagged as new, while
 * DataFromSource fills the fields from a reader row and flags the object as already stored. Save
 * reads the IsNewAdded and IsDeleted flags to choose between inserting, editing and deleting, and
 * sends the fields in a fixed order. Copy duplicates the state into a fresh instance so it can be
 * changed without touching the original.
 */
using System;
using System.Data;
using System.Web;
using SecWiboDal;

namespace WebBLL
{
	/// <summary>
	/// Every field is a primitive, string, decimal or DateTime, so the whole object can be
	/// serialized by the runtime's formatters.
	/// </summary>
	[Serializable]
	public class CDataUPSEntity 
	{
		/// <summary>
		/// Zero means no id; Save refuses to EDIT or DELETE while this is zero.
		/// </summary>
		private int m_UPSID;

		private string m_DeviceID;

		private bool m_OnOffStatus;

		private string m_PowerStatus;

		private decimal m_BatteryTime;

		private string m_BatteryStatus;

		private string m_ChargeStatus;

		private decimal m_BatteryTm;

		private decimal m_EnvironmentTm;

		private decimal m_BatteryVoltage;

		private decimal m_OutputFrequency;

		/// <summary>
		/// SetDefaultValue leaves this alone, so until it is loaded or assigned it holds
		/// DateTime.MinValue.
		/// </summary>
		private DateTime m_UPSDT;

		private decimal m_InputVoltageA;

		private decimal m_InputVoltageB;

		private decimal m_InputVoltageC;

		private decimal m_OutputVoltageA;

		private decimal m_OutputVoltageB;

		private decimal m_OutputVoltageC;

		private decimal m_OutputCurrentA;

		private decimal m_OutputCurrentB;

		private decimal m_OutputCurrentC;

		private decimal m_IntputVoltage;

		private decimal m_OutputVoltage;

		private decimal m_FaultInputVoltage;

		/// <summary>
		/// Kept as text, unlike the numeric readings, and passed to ToSQL as a "STRING" value
		/// without the N prefix.
		/// </summary>
		private string m_LoadFactor;

		private decimal m_IntputFrequency;

		private string m_UPSStatus;
        /// <summary>
        /// Prefix for every exception message Save raises, e.g. "CDataUPSEntity.Save:UPSID can not
        /// be empty.".
        /// </summary>
        public static readonly string ClassName = "CDataUPSEntity";



		public int UPSID {
			get {
				return m_UPSID;
			}
			set {
				m_UPSID = value;
			}
		}


		public string DeviceID {
			get {
				return m_DeviceID;
			}
			set {
				m_DeviceID = value;
			}
		}


		public bool OnOffStatus {
			get {
				return m_OnOffStatus;
			}
			set {
				m_OnOffStatus = value;
			}
		}


		public string PowerStatus {
			get {
				return m_PowerStatus;
			}
			set {
				m_PowerStatus = value;
			}
		}


		public decimal BatteryTime {
			get {
				return m_BatteryTime;
			}
			set {
				m_BatteryTime = value;
			}
		}


		public string BatteryStatus {
			get {
				return m_BatteryStatus;
			}
			set {
				m_BatteryStatus = value;
			}
		}


		public string ChargeStatus {
			get {
				return m_ChargeStatus;
			}
			set {
				m_ChargeStatus = value;
			}
		}


		public decimal BatteryTm {
			get {
				return m_BatteryTm;
			}
			set {
				m_BatteryTm = value;
			}
		}


		public decimal EnvironmentTm {
			get {
				return m_EnvironmentTm;
			}
			set {
				m_EnvironmentTm = value;
			}
		}


		public decimal BatteryVoltage {
			get {
				return m_BatteryVoltage;
			}
			set {
				m_BatteryVoltage = value;
			}
		}


		public decimal OutputFrequency {
			get {
				return m_OutputFrequency;
			}
			set {
				m_OutputFrequency = value;
			}
		}


		public DateTime UPSDT {
			get {
				return m_UPSDT;
			}
			set {
				m_UPSDT = value;
			}
		}


		public decimal InputVoltageA {
			get {
				return m_InputVoltageA;
			}
			set {
				m_InputVoltageA = value;
			}
		}


		public decimal InputVoltageB {
			get {
				return m_InputVoltageB;
			}
			set {
				m_InputVoltageB = value;
			}
		}


		public decimal InputVoltageC {
			get {
				return m_InputVoltageC;
			}
			set {
				m_InputVoltageC = value;
			}
		}


		public decimal OutputVoltageA {
			get {
				return m_OutputVoltageA;
			}
			set {
				m_OutputVoltageA = value;
			}
		}


		public decimal OutputVoltageB {
			get {
				return m_OutputVoltageB;
			}
			set {
				m_OutputVoltageB = value;
			}
		}


		public decimal OutputVoltageC {
			get {
				return m_OutputVoltageC;
			}
			set {
				m_OutputVoltageC = value;
			}
		}


		public decimal OutputCurrentA {
			get {
				return m_OutputCurrentA;
			}
			set {
				m_OutputCurrentA = value;
			}
		}


		public decimal OutputCurrentB {
			get {
				return m_OutputCurrentB;
			}
			set {
				m_OutputCurrentB = value;
			}
		}


		public decimal OutputCurrentC {
			get {
				return m_OutputCurrentC;
			}
			set {
				m_OutputCurrentC = value;
			}
		}


		public decimal IntputVoltage {
			get {
				return m_IntputVoltage;
			}
			set {
				m_IntputVoltage = value;
			}
		}


		public decimal OutputVoltage {
			get {
				return m_OutputVoltage;
			}
			set {
				m_OutputVoltage = value;
			}
		}


		public decimal FaultInputVoltage {
			get {
				return m_FaultInputVoltage;
			}
			set {
				m_FaultInputVoltage = value;
			}
		}


		public string LoadFactor {
			get {
				return m_LoadFactor;
			}
			set {
				m_LoadFactor = value;
			}
		}


		public decimal IntputFrequency {
			get {
				return m_IntputFrequency;
			}
			set {
				m_IntputFrequency = value;
			}
		}


		public string UPSStatus {
			get {
				return m_UPSStatus;
			}
			set {
				m_UPSStatus = value;
			}
		}

		/// <summary>
		/// Sent as the last argument of DataUPSNewEdt_sp; DataFromSource sets it to the loaded
		/// UPSID.
		/// </summary>
		private int m_NewCode;
		
		/// <summary>
		/// Together with m_IsDeleted this decides what Save does; the constructor sets it true and
		/// DataFromSource sets it false.
		/// </summary>
		private bool m_IsNewAdded;
		
		private bool m_IsDeleted;

        private int m_AddedOrderNo;

        private string m_CallerLanguage;

        public int NewCode
        {
            get { return m_NewCode; }
            set { m_NewCode = value; }
        }

        
		public bool IsNewAdded
		{
			get { return m_IsNewAdded; }
			set { m_IsNewAdded = value; }
		}

		public bool IsDeleted
		{
			get { return m_IsDeleted; }
			set { m_IsDeleted = value; }
		}

        public int AddedOrderNo
        {
            get { return m_AddedOrderNo; }
            set { m_AddedOrderNo = value; }
        }
        public string CallerLanguage
        {
            get { return m_CallerLanguage; }
            set { m_CallerLanguage = value; }
        }


        /// <summary>
        /// Runs SetDefaultValue so a fresh object counts as new and not deleted and holds empty
        /// strings; numeric fields stay zero.
        /// </summary>
        public CDataUPSEntity()
		{
			SetDefaultValue();
		}


		/// <summary>
		/// Builds the new instance through the constructor, then overwrites each value, including
		/// the new/deleted flags, so the copy saves the same way as the source would.
		/// </summary>
		public CDataUPSEntity Copy()
		{
			CDataUPSEntity dbObj = new CDataUPSEntity ();
			dbObj.UPSID = m_UPSID;
			dbObj.DeviceID = m_DeviceID;
			dbObj.OnOffStatus = m_OnOffStatus;
			dbObj.PowerStatus = m_PowerStatus;
			dbObj.BatteryTime = m_BatteryTime;
			dbObj.BatteryStatus = m_BatteryStatus;
			dbObj.ChargeStatus = m_ChargeStatus;
			dbObj.BatteryTm = m_BatteryTm;
			dbObj.EnvironmentTm = m_EnvironmentTm;
			dbObj.BatteryVoltage = m_BatteryVoltage;
			dbObj.OutputFrequency = m_OutputFrequency;
			dbObj.UPSDT = m_UPSDT;
			dbObj.InputVoltageA = m_InputVoltageA;
			dbObj.InputVoltageB = m_InputVoltageB;
			dbObj.InputVoltageC = m_InputVoltageC;
			dbObj.OutputVoltageA = m_OutputVoltageA;
			dbObj.OutputVoltageB = m_OutputVoltageB;
			dbObj.OutputVoltageC = m_OutputVoltageC;
			dbObj.OutputCurrentA = m_OutputCurrentA;
			dbObj.OutputCurrentB = m_OutputCurrentB;
			dbObj.OutputCurrentC = m_OutputCurrentC;
			dbObj.IntputVoltage = m_IntputVoltage;
			dbObj.OutputVoltage = m_OutputVoltage;
			dbObj.FaultInputVoltage = m_FaultInputVoltage;
			dbObj.LoadFactor = m_LoadFactor;
			dbObj.IntputFrequency = m_IntputFrequency;
			dbObj.UPSStatus = m_UPSStatus;
			dbObj.NewCode = m_NewCode;
			dbObj.IsNewAdded = m_IsNewAdded;
			dbObj.IsDeleted = m_IsDeleted;
			dbObj.AddedOrderNo = m_AddedOrderNo;

			return dbObj;
		}

		/// <summary>
		/// Flag table: new and deleted returns true with no database call; new only gives NEW;
		/// stored and deleted gives DELETE; stored only gives EDIT. Returns true on success and
		/// throws on failure, so the result is never false.
		/// </summary>
		public bool Save(CDAL poDAL)
		{

			string sSave	= "";

			if(IsNewAdded == true)
			{
				if(IsDeleted == true)
					return true;
				else
					sSave = "NEW";
			}
			else
			{
				if(IsDeleted == true)
					sSave = "DELETE";
				else
					sSave = "EDIT";
			}

			// This check runs before any CDAL is created, so a failure here leaves no connection
			// to close.
			if(sSave != "NEW")
			{
  				if(m_UPSID == 0)
				{
					throw new Exception(ClassName + ".Save:UPSID can not be empty.");
				}
			}

		
			CDAL loDAL;
			
			// With no DAL passed in, Save makes its own and closes it on both the success and
			// failure paths; a caller-supplied DAL is left open, so several saves can share one.
			if(poDAL == null)
			{
				loDAL = new CDAL();
			}
			else
			{
				loDAL = poDAL;
			}

			try
			{

				if( sSave == "DELETE") 
				{
					loDAL.CmdType = CmdType.SP;
					// DELETE goes to a separate procedure and sends only the id after the two
					// fixed leading arguments.
					loDAL.ExecNonQuery("DataUPSSelDel_sp", "'zh-tw'", "'DELETE'", m_UPSID);

				}
				else
				{

					loDAL.CmdType = CmdType.SP;
					// Arguments are positional and must match the procedure's parameter order
					// exactly. Strings and the date go through CUtility.ToSQL, the three status
					// strings get an N prefix, the bool becomes an int through BoolToInt, and
					// decimals pass through as they are. Adding or moving a field means changing
					// this list and the procedure together.
					loDAL.ExecNonQuery("DataUPSNewEdt_sp", "'zh-tw'", sSave, m_UPSID, CUtility.ToSQL(m_DeviceID, "STRING"), CUtility.BoolToInt(m_OnOffStatus), "N" + CUtility.ToSQL(m_PowerStatus, "STRING"), m_BatteryTime, "N" + CUtility.ToSQL(m_BatteryStatus, "STRING"), "N" + CUtility.ToSQL(m_ChargeStatus, "STRING"), m_BatteryTm, m_EnvironmentTm, m_BatteryVoltage, m_OutputFrequency, CUtility.ToSQL(m_UPSDT,"DATE"), m_InputVoltageA, m_InputVoltageB, m_InputVoltageC, m_OutputVoltageA, m_OutputVoltageB, m_OutputVoltageC, m_OutputCurrentA, m_OutputCurrentB, m_OutputCurrentC, m_IntputVoltage, m_OutputVoltage, m_FaultInputVoltage, CUtility.ToSQL(m_LoadFactor, "STRING"), m_IntputFrequency, CUtility.ToSQL(m_UPSStatus, "STRING"), m_NewCode);
					
				}


				// Closing runs only for a DAL this method created.
				if(poDAL == null)
				{
					loDAL.CloseConn();				
				}

				return true;
			}
			catch (Exception e)
			{
				if(poDAL == null)
				{
					loDAL.CloseConn();				
				}

				// Callers receive a plain Exception carrying only the inner message behind the
				// "CDataUPSEntity.Save:" prefix; the original exception is not attached.
				throw new Exception(ClassName + ".Save:" +  e.Message);

			}

			

		}

		/// <summary>
		/// Gives a fresh object empty strings instead of null and marks it as an unsaved new row.
		/// </summary>
		private void SetDefaultValue()
		{

		
			m_IsNewAdded = true;
			m_IsDeleted = false;

			m_DeviceID = "";			
			m_PowerStatus = "";			
			m_BatteryStatus = "";		
			m_ChargeStatus = "";		
			m_LoadFactor = "";			
			m_UPSStatus = "";			

    	}

		/// <summary>
		/// Reads the reader's current row, so the caller must have advanced it with Read first, and
		/// every named column must be present in the result. Flags the object as stored and not
		/// deleted, so its next Save is EDIT unless IsDeleted is set. DBNull becomes 0, an empty
		/// string or DateTime.MinValue, and text values are trimmed.
		/// </summary>
		public void DataFromSource(IDataReader pdr)
		{
			m_IsNewAdded = false;
			m_IsDeleted = false;

			m_UPSID =  Convert.ToInt32 ( pdr["UPSID"] == DBNull.Value  ? 0 :  pdr["UPSID"]  );
			m_DeviceID =  (	pdr["DeviceID"] == DBNull.Value ? string.Empty : pdr["DeviceID"].ToString().Trim())  ;
			// A null column turns into 0, which Convert.ToBoolean reads as false; any non-zero
			// number or true reads as true.
			m_OnOffStatus =  Convert.ToBoolean ( pdr["OnOffStatus"] == DBNull.Value  ? 0 :  pdr["OnOffStatus"]  );
			m_PowerStatus =  (	pdr["PowerStatus"] == DBNull.Value ? string.Empty : pdr["PowerStatus"].ToString().Trim())  ;
			m_BatteryTime =  Convert.ToDecimal ( pdr["BatteryTime"] == DBNull.Value  ? 0 :  pdr["BatteryTime"]  );
			m_BatteryStatus =  (	pdr["BatteryStatus"] == DBNull.Value ? string.Empty : pdr["BatteryStatus"].ToString().Trim())  ;
			m_ChargeStatus =  (	pdr["ChargeStatus"] == DBNull.Value ? string.Empty : pdr["ChargeStatus"].ToString().Trim())  ;
			m_BatteryTm =  Convert.ToDecimal ( pdr["BatteryTm"] == DBNull.Value  ? 0 :  pdr["BatteryTm"]  );
			m_EnvironmentTm =  Convert.ToDecimal ( pdr["EnvironmentTm"] == DBNull.Value  ? 0 :  pdr["EnvironmentTm"]  );
			m_BatteryVoltage =  Convert.ToDecimal ( pdr["BatteryVoltage"] == DBNull.Value  ? 0 :  pdr["BatteryVoltage"]  );
			m_OutputFrequency =  Convert.ToDecimal ( pdr["OutputFrequency"] == DBNull.Value  ? 0 :  pdr["OutputFrequency"]  );
			// The null is boxed as a null object, and Convert.ToDateTime returns DateTime.MinValue
			// for it, matching the value an unloaded object has.
			m_UPSDT =  Convert.ToDateTime ( pdr["UPSDT"] == DBNull.Value  ? (DateTime?)null :  pdr["UPSDT"]  );
			m_InputVoltageA =  Convert.ToDecimal ( pdr["InputVoltageA"] == DBNull.Value  ? 0 :  pdr["InputVoltageA"]  );
			m_InputVoltageB =  Convert.ToDecimal ( pdr["InputVoltageB"] == DBNull.Value  ? 0 :  pdr["InputVoltageB"]  );
			m_InputVoltageC =  Convert.ToDecimal ( pdr["InputVoltageC"] == DBNull.Value  ? 0 :  pdr["InputVoltageC"]  );
			m_OutputVoltageA =  Convert.ToDecimal ( pdr["OutputVoltageA"] == DBNull.Value  ? 0 :  pdr["OutputVoltageA"]  );
			m_OutputVoltageB =  Convert.ToDecimal ( pdr["OutputVoltageB"] == DBNull.Value  ? 0 :  pdr["OutputVoltageB"]  );
			m_OutputVoltageC =  Convert.ToDecimal ( pdr["OutputVoltageC"] == DBNull.Value  ? 0 :  pdr["OutputVoltageC"]  );
			m_OutputCurrentA =  Convert.ToDecimal ( pdr["OutputCurrentA"] == DBNull.Value  ? 0 :  pdr["OutputCurrentA"]  );
			m_OutputCurrentB =  Convert.ToDecimal ( pdr["OutputCurrentB"] == DBNull.Value  ? 0 :  pdr["OutputCurrentB"]  );
			m_OutputCurrentC =  Convert.ToDecimal ( pdr["OutputCurrentC"] == DBNull.Value  ? 0 :  pdr["OutputCurrentC"]  );
			m_IntputVoltage =  Convert.ToDecimal ( pdr["IntputVoltage"] == DBNull.Value  ? 0 :  pdr["IntputVoltage"]  );
			m_OutputVoltage =  Convert.ToDecimal ( pdr["OutputVoltage"] == DBNull.Value  ? 0 :  pdr["OutputVoltage"]  );
			m_FaultInputVoltage =  Convert.ToDecimal ( pdr["FaultInputVoltage"] == DBNull.Value  ? 0 :  pdr["FaultInputVoltage"]  );
			m_LoadFactor =  (	pdr["LoadFactor"] == DBNull.Value ? string.Empty : pdr["LoadFactor"].ToString().Trim())  ;
			m_IntputFrequency =  Convert.ToDecimal ( pdr["IntputFrequency"] == DBNull.Value  ? 0 :  pdr["IntputFrequency"]  );
			m_UPSStatus =  (	pdr["UPSStatus"] == DBNull.Value ? string.Empty : pdr["UPSStatus"].ToString().Trim())  ;
			// NewCode starts out equal to the loaded id, so an EDIT sends the same value in both
			// positions unless NewCode is changed first.
			m_NewCode = m_UPSID;

		}
	
		
    }
}
