/*
 * Holds one event alarm record in memory and writes it back through stored procedures. A new
 * instance starts flagged as a new row with empty strings. DataFromSource fills it from a reader
 * row and flags it as already stored. Save turns the IsNewAdded and IsDeleted flags into a mode,
 * checks the key, and runs either the delete procedure or the insert/update procedure. It closes
 * the data-access object only when it created that object itself. Copy returns a separate instance
 * with the same values and flags.
 */
using System;

namespace WebBLL
{   /// <summary>
    /// Entity class of EventAlarm, Machine Generated Source Code.
    /// </summary>
    [Serializable]
    public class CEventAlarmEntity
    {        public static readonly string ClassName = "CEventAlarmEntity";
        #region "Private Variable"
        /// <summary>
        /// Key of the alarm row. A value of 0 means the record is not stored yet, and Save throws
        /// for EDIT or DELETE while it is 0.
        /// </summary>
        private int m_AlarmID;
        private string m_AssertID;
        private string m_AlarmCode;
        private string m_AlarmValue;
        private string m_AlarmStatus;
        private string m_AlarmNote;
        private DateTime m_CreatedTime;
        private DateTime m_EditTime;
        private bool m_IsTST;
        /// <summary>
        /// DataFromSource sets this from AlarmID, and Save passes it as the second-to-last argument
        /// of the insert/update procedure.
        /// </summary>
        private int m_NewCode;
        /// <summary>
        /// Together with m_IsDeleted this decides Save's mode: true/false gives NEW, true/true
        /// skips the write, false/true gives DELETE, and false/false gives EDIT.
        /// </summary>
        private bool m_IsNewAdded;
        private bool m_IsDeleted;
        /// <summary>
        /// Copy copies this value, but Save never reads it and DataFromSource never sets it.
        /// </summary>
        private int m_AddedOrderNo;

        /// <summary>
        /// SetDefaultValue does not set it, Copy does not copy it, and Save does not read it; both
        /// procedure calls pass the fixed 'zh-tw' argument instead.
        /// </summary>
        private string m_CallerLanguage;
        #endregion


        /// <summary>
        /// AlarmID, Manual add.
        /// </summary>
        public int  AlarmID
        {
            get
            {
                return m_AlarmID;
            }
            set
            {
                m_AlarmID = value;
            }
        }
        
        /// <summary>
        /// AssertID, Manual add.
        /// </summary>
        public string  AssertID
        {
            get
            {
                return m_AssertID;
            }
            set
            {
                m_AssertID = value;
            }
        }
        
        /// <summary>
        /// AlarmCode, Manual add.
        /// </summary>
        public string  AlarmCode
        {
            get
            {
                return m_AlarmCode;
            }
            set
            {
                m_AlarmCode = value;
            }
        }
        
        /// <summary>
        /// AlarmValue, Manual add.
        /// </summary>
        public string  AlarmValue
        {
            get
            {
                return m_AlarmValue;
            }
            set
            {
                m_AlarmValue = value;
            }
        }
        
        /// <summary>
        /// AlarmNote, Manual add.
        /// </summary>
        public string AlarmNote
        {
            get
            {
                return m_AlarmNote;
            }
            set
            {
                m_AlarmNote = value;
            }
        }
        
        /// <summary>
        /// AlarmStatus, Manual add.
        /// </summary>
        public string AlarmStatus
        {
            get
            {
                return m_AlarmStatus;
            }
            set
            {
                m_AlarmStatus = value;
            }
        }
        
        /// <summary>
        /// CreatedTime, Manual add.
        /// </summary>
        public DateTime CreatedTime
        {
            get
            {
                return m_CreatedTime;
            }
            set
            {
                m_CreatedTime = value;
            }
        }
        
        /// <summary>
        /// EditTime, Manual add.
        /// </summary>
        public DateTime EditTime
        {
            get
            {
                return m_EditTime;
            }
            set
            {
                m_EditTime = value;
            }
        }
        
        /// <summary>
        /// IsTST, Manual add.
        /// </summary>
        public bool IsTST
        {
            get
            {
                return m_IsTST;
            }
            set
            {
                m_IsTST = value;
            }
        }
        
        /// <summary>
        /// NewCode, Manual add.
        /// </summary>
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


        /// <summary>
        /// Flag : New Added
        /// </summary>
        public bool IsNewAdded
        {
            get { return m_IsNewAdded; }
            set { m_IsNewAdded = value; }
        }
        /// <summary>
        /// Flag : To delete if IsNewAdded is false.
        /// </summary>
        public bool IsDeleted
        {
            get { return m_IsDeleted; }
            set { m_IsDeleted = value; }
        }

        /// <summary>
        /// AddedOrderNo
        /// </summary>
        public int AddedOrderNo
        {
            get { return m_AddedOrderNo; }
            set { m_AddedOrderNo = value; }
        }

        /// <summary>
        /// CallerLanguage
        /// </summary>
        public string CallerLanguage
        {
            get { return m_CallerLanguage; }
            set { m_CallerLanguage = value; }
        }

        #region "Constructor"
        /// <summary>
        /// Constructor
        /// </summary>
        public CEventAlarmEntity()
        {
            // Without the defaults, IsNewAdded would start false and the strings null, so a first
            // Save would take the EDIT path with AlarmID 0 and throw.
            SetDefaultValue();
        }        
        #endregion

        /// <summary>
        /// Copy current entity to a new entity
        /// </summary>
        public CEventAlarmEntity Copy()
        {
            // The copy is built through the constructor, then every value except CallerLanguage is
            // assigned, so the copy keeps the source's flags and saves in the same mode.
            CEventAlarmEntity loNew = new CEventAlarmEntity();
            loNew.AlarmID = this.AlarmID;
            loNew.AssertID = this.AssertID;
            loNew.AlarmCode = this.AlarmCode;
            loNew.AlarmValue = this.AlarmValue;
            loNew.AlarmNote = this.AlarmNote;
            loNew.AlarmStatus = this.AlarmStatus;
            loNew.CreatedTime = this.CreatedTime;
            loNew.EditTime = this.EditTime;
            loNew.IsTST = this.IsTST;
            loNew.NewCode = this.NewCode;
            loNew.IsNewAdded = this.IsNewAdded;
            loNew.IsDeleted = this.IsDeleted;
            loNew.AddedOrderNo = this.AddedOrderNo;

            return loNew;
        }

        /// <summary>
        /// Save Object to database.
        /// </summary>
        /// <param name="poDAL"></param>
        public int Save(SecWiboDal.CDAL poDAL)
        {
            string lstrStatus = "";
            SecWiboDal.CDAL loDAL;
            int liRetVal;

            // Setup DAO operation mode.
            if (IsNewAdded)
            {
                // A record that was added and then deleted before any save never reached the
                // database, so Save returns 0 without creating or touching a data-access object.
                if (IsDeleted)
                    return 0;    // Special Case

                lstrStatus = "NEW";
            }
            else
            {
                if (IsDeleted)  
                    lstrStatus = "DELETE";  //直接刪除資料
                else
                    lstrStatus = "EDIT";
            }

            // Only EDIT and DELETE need an existing key. The check runs before any CDAL is
            // created, so a throw here leaves nothing open.
            if (lstrStatus != "NEW")
            {
                if (m_AlarmID == 0)
                {
                    throw new Exception(ClassName + ".Save:AlarmID can not be empty.");				
                }                 
            }

            // When the caller passes null, this method owns the CDAL it creates and closes it on
            // both the success and the failure path. A caller-supplied CDAL is left open for the
            // caller.
            if (poDAL == null)
                loDAL = new SecWiboDal.CDAL();
            else
                loDAL = poDAL; 


            // Only ExecInt assigns a result, so the DELETE path returns this -1. Save therefore
            // returns 0 for a skipped record, -1 after a delete, and the procedure's integer after
            // NEW or EDIT.
            liRetVal = -1;
            try
            {
                if (lstrStatus == "DELETE")
                {
                    //---Execute sp
                    loDAL.CmdType = SecWiboDal.CmdType.Spn;
                    loDAL.ExecNonQuery("EventAlarmSelDel_sp", "'zh-tw'", "'DELETE'", m_AlarmID);
                }
                else
                {                
                
                    //---execute sp
                    loDAL.CmdType = SecWiboDal.CmdType.Spn;
                    // Arguments are positional: language, mode, key, four strings, two dates,
                    // IsTST as an int, NewCode, then the note last. Any change here must keep the
                    // procedure's parameter order.
                    liRetVal = loDAL.ExecInt("EventAlarmNewEdt_sp",
                        "'zh-tw'",
                        lstrStatus,
                        m_AlarmID, 
                        SecWiboDal.CUtility.ToSQL(m_AssertID, "STRING"),
                        SecWiboDal.CUtility.ToSQL(m_AlarmCode, "STRING"),
                        SecWiboDal.CUtility.ToSQL(m_AlarmValue, "STRING"),
                        SecWiboDal.CUtility.ToSQL(m_AlarmStatus, "STRING"),
                        SecWiboDal.CUtility.ToSQL(m_CreatedTime,"DATE"),
                        SecWiboDal.CUtility.ToSQL(m_EditTime,"DATE"),
                        SecWiboDal.CUtility.BoolToInt(m_IsTST),
                        m_NewCode,
                        SecWiboDal.CUtility.ToSQL(m_AlarmNote, "STRING")
                    );
                }
                // This close is for the owned CDAL only; the catch block repeats it so an owned
                // connection is closed on failure too.
                if (poDAL == null)
                {
                    loDAL.CloseConn();
                }


                return liRetVal;
            }
            catch (Exception ex)
            {
                if (poDAL == null)
                {
                    loDAL.CloseConn();
                }
                // The new exception carries only the caught exception's message, prefixed with the
                // class name and ".Save:".
                throw new Exception(ClassName + ".Save:" + ex.Message);
            }
        }

        #region "Private Method"
        /// <summary>
        /// Set Default Value
        /// </summary>
        private void SetDefaultValue()
        {
            // Ints and dates keep their type defaults (0 and DateTime.MinValue), so AlarmID 0
            // marks the record as not yet stored.
            m_IsNewAdded = true;
            m_IsDeleted = false;
            m_AssertID = "";
            m_AlarmCode = "";
            m_AlarmValue = "";
            m_AlarmNote = "";
            m_AlarmStatus = "";
        }

        #endregion

        /// <summary>
        /// DataFromSource
        /// </summary>
        /// <param name="pdr"></param>
        public void DataFromSource(System.Data.IDataReader pdr)
        {
            // Flags the record as loaded, so a later Save runs EDIT, or DELETE once IsDeleted is
            // set to true.
            m_IsNewAdded = false;
            m_IsDeleted = false;
            
            // Columns are read by name, so a missing column makes the reader's indexer throw.
            // DBNull becomes 0 or an empty string, and text is trimmed, so a stored " A1 " loads
            // as "A1".
            m_AlarmID = Convert.ToInt32(pdr["AlarmID"] == DBNull.Value ? 0 : pdr["AlarmID"]);
            m_AssertID = pdr["AssertID"] == DBNull.Value ? String.Empty : pdr["AssertID"].ToString().Trim();
            m_AlarmCode = pdr["AlarmCode"] == DBNull.Value ? String.Empty : pdr["AlarmCode"].ToString().Trim();
            m_AlarmValue = pdr["AlarmValue"] == DBNull.Value ? String.Empty : pdr["AlarmValue"].ToString().Trim();
            m_AlarmNote = pdr["AlarmNote"] == DBNull.Value ? String.Empty : pdr["AlarmNote"].ToString().Trim();
            m_AlarmStatus = pdr["AlarmStatus"] == DBNull.Value ? String.Empty : pdr["AlarmStatus"].ToString().Trim();
            // For a DBNull column null is passed, and Convert.ToDateTime and Convert.ToBoolean
            // turn null into DateTime.MinValue and false.
            m_CreatedTime = Convert.ToDateTime(pdr["CreatedTime"] == DBNull.Value ? null : pdr["CreatedTime"]);
            m_EditTime = Convert.ToDateTime(pdr["EditTime"] == DBNull.Value ? null : pdr["EditTime"]);
            m_IsTST = Convert.ToBoolean(pdr["IsTST"] == DBNull.Value ? null : pdr["IsTST"]);
            // NewCode is seeded from the key just read, so a reloaded alarm with AlarmID 17 also
            // sends 17 as NewCode on its next Save.
            m_NewCode = this.AlarmID;
        }
    }
}
