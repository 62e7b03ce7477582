/*
 * Holds one event record in memory and writes it back through stored procedures. A new instance
 * starts flagged as a new row with empty strings. DataFromSource loads a reader row, maps DBNull
 * to 0, empty text, false or DateTime.MinValue, and flags the record as stored. Save turns the
 * IsNewAdded and IsDeleted flags into NEW, EDIT or DELETE and requires an EventID for the last
 * two. It then runs either the delete procedure or one insert/update procedure that takes every
 * stored column as a positional argument. Save returns true on success and wraps any failure in a
 * new exception that carries the class name.
 */
using System;

namespace WebBLL
{   /// <summary>
    /// Entity class of Event, Machine Generated Source Code.
    /// </summary>
    [Serializable]
    public class CEventEntity
    {        public static readonly string ClassName = "CEventEntity";
        #region "Private Variable"
        /// <summary>
        /// Key of the event row. A value of 0 means the record is not stored yet, and Save throws
        /// for EDIT or DELETE while it is 0.
        /// </summary>
        private int m_EventID;
        private DateTime m_EventTime;
        private string m_ComputerName;
        private int m_AlarmAreaNo;
        private int m_DetectAreaNo;
        private int m_EventX;
        private int m_EventY;
        private string m_DataFilePath;
        /// <summary>
        /// Held as a bool here, sent to the procedure as an int through BoolToInt, and read back
        /// through Convert.ToBoolean; m_HaveProcess works the same way.
        /// </summary>
        private bool m_HaveDownLoadData;
        private string m_EventTypeCode;
        private bool m_HaveProcess;
        private int m_UserID;
        /// <summary>
        /// Like m_EventTime, this keeps DateTime.MinValue until a value is set or loaded, and
        /// DataFromSource also gives DateTime.MinValue for a DBNull column.
        /// </summary>
        private DateTime m_ProcessTime;
        private string m_ProcessEventTypeCode;
        private int m_PredictionSchemeID;
        private string m_ProcessNote;
        private string m_PreMethodID;
        private string m_PreDegree;
        private int m_DetectorID;
        private int m_CameraID;
        private int m_FluxID;
        private int m_EventTypeID;
        private int m_FluxStatus;
        private int m_ConfirmStatusID;
        /// <summary>
        /// DataFromSource sets this from EventID, and Save passes it as the last argument of the
        /// insert/update procedure.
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
        /// EventID, Manual add.
        /// </summary>
        public int  EventID
        {
            get
            {
                return m_EventID;
            }
            set
            {
                // Setting the key does not clear IsNewAdded, so a new instance given an EventID is
                // still saved in NEW mode, with that EventID as the third argument.
                m_EventID = value;
            }
        }
        
        /// <summary>
        /// EventTime, Manual add.
        /// </summary>
        public DateTime  EventTime
        {
            get
            {
                return m_EventTime;
            }
            set
            {
                m_EventTime = value;
            }
        }
        
        /// <summary>
        /// ComputerName, Manual add.
        /// </summary>
        public string  ComputerName
        {
            get
            {
                return m_ComputerName;
            }
            set
            {
                m_ComputerName = value;
            }
        }
        
        /// <summary>
        /// AlarmAreaNo, Manual add.
        /// </summary>
        public int  AlarmAreaNo
        {
            get
            {
                return m_AlarmAreaNo;
            }
            set
            {
                m_AlarmAreaNo = value;
            }
        }
        
        /// <summary>
        /// DetectAreaNo, Manual add.
        /// </summary>
        public int  DetectAreaNo
        {
            get
            {
                return m_DetectAreaNo;
            }
            set
            {
                m_DetectAreaNo = value;
            }
        }
        
        /// <summary>
        /// EventX, Manual add.
        /// </summary>
        public int  EventX
        {
            // No range check is made here or in EventY; any int, including a negative one, is
            // stored and passed to the procedure unchanged.
            get
            {
                return m_EventX;
            }
            set
            {
                m_EventX = value;
            }
        }
        
        /// <summary>
        /// EventY, Manual add.
        /// </summary>
        public int  EventY
        {
            get
            {
                return m_EventY;
            }
            set
            {
                m_EventY = value;
            }
        }
        
        /// <summary>
        /// DataFilePath, Manual add.
        /// </summary>
        public string  DataFilePath
        {
            get
            {
                return m_DataFilePath;
            }
            set
            {
                m_DataFilePath = value;
            }
        }
        
        /// <summary>
        /// HaveDownLoadData, Manual add.
        /// </summary>
        public bool  HaveDownLoadData
        {
            get
            {
                return m_HaveDownLoadData;
            }
            set
            {
                m_HaveDownLoadData = value;
            }
        }
        
        /// <summary>
        /// EventTypeCode, Manual add.
        /// </summary>
        public string  EventTypeCode
        {
            get
            {
                return m_EventTypeCode;
            }
            set
            {
                m_EventTypeCode = value;
            }
        }
        
        /// <summary>
        /// HaveProcess, Manual add.
        /// </summary>
        public bool  HaveProcess
        {
            get
            {
                return m_HaveProcess;
            }
            set
            {
                m_HaveProcess = value;
            }
        }
        
        /// <summary>
        /// UserID, Manual add.
        /// </summary>
        public int  UserID
        {
            get
            {
                return m_UserID;
            }
            set
            {
                m_UserID = value;
            }
        }
        
        /// <summary>
        /// ProcessTime, Manual add.
        /// </summary>
        public DateTime  ProcessTime
        {
            get
            {
                return m_ProcessTime;
            }
            set
            {
                m_ProcessTime = value;
            }
        }
        
        /// <summary>
        /// ProcessEventTypeCode, Manual add.
        /// </summary>
        public string  ProcessEventTypeCode
        {
            get
            {
                return m_ProcessEventTypeCode;
            }
            set
            {
                m_ProcessEventTypeCode = value;
            }
        }
        
        /// <summary>
        /// PredictionSchemeID, Manual add.
        /// </summary>
        public int  PredictionSchemeID
        {
            get
            {
                return m_PredictionSchemeID;
            }
            set
            {
                m_PredictionSchemeID = value;
            }
        }
        
        /// <summary>
        /// ProcessNote, Manual add.
        /// </summary>
        public string  ProcessNote
        {
            get
            {
                return m_ProcessNote;
            }
            set
            {
                m_ProcessNote = value;
            }
        }
        
        /// <summary>
        /// PreMethodID, Manual add.
        /// </summary>
        public string  PreMethodID
        {
            get
            {
                return m_PreMethodID;
            }
            set
            {
                m_PreMethodID = value;
            }
        }
        
        /// <summary>
        /// PreDegree, Manual add.
        /// </summary>
        public string  PreDegree
        {
            get
            {
                return m_PreDegree;
            }
            set
            {
                m_PreDegree = value;
            }
        }
        
        /// <summary>
        /// DetectorID, Manual add.
        /// </summary>
        public int  DetectorID
        {
            get
            {
                return m_DetectorID;
            }
            set
            {
                m_DetectorID = value;
            }
        }
        
        /// <summary>
        /// CameraID, Manual add.
        /// </summary>
        public int  CameraID
        {
            get
            {
                return m_CameraID;
            }
            set
            {
                m_CameraID = value;
            }
        }
        
        /// <summary>
        /// FluxID, Manual add.
        /// </summary>
        public int  FluxID
        {
            get
            {
                return m_FluxID;
            }
            set
            {
                m_FluxID = value;
            }
        }
        
        /// <summary>
        /// EventTypeID, Manual add.
        /// </summary>
        public int  EventTypeID
        {
            get
            {
                return m_EventTypeID;
            }
            set
            {
                m_EventTypeID = value;
            }
        }
        
        /// <summary>
        /// FluxStatus, Manual add.
        /// </summary>
        public int  FluxStatus
        {
            get
            {
                return m_FluxStatus;
            }
            set
            {
                m_FluxStatus = value;
            }
        }
        
        /// <summary>
        /// ConfirmStatusID, Manual add.
        /// </summary>
        public int  ConfirmStatusID
        {
            get
            {
                return m_ConfirmStatusID;
            }
            set
            {
                m_ConfirmStatusID = value;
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
            // On a loaded record, setting this to true makes the next Save delete the row. On a
            // record still flagged new, it makes Save skip the write.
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
        public CEventEntity()
        {
            // Without the defaults, IsNewAdded would start false, so a first Save would take the
            // EDIT path with EventID 0 and throw.
            SetDefaultValue();
        }        
        #endregion

        /// <summary>
        /// Copy current entity to a new entity
        /// </summary>
        public CEventEntity Copy()
        {
            // Every value except CallerLanguage is copied, including both flags, so the copy saves
            // in the same mode as the source. All copied members are ints, bools, DateTimes or
            // strings, so later changes to one instance do not show in the other.
            CEventEntity loNew = new CEventEntity();
            loNew.EventID = this.EventID;
            loNew.EventTime = this.EventTime;
            loNew.ComputerName = this.ComputerName;
            loNew.AlarmAreaNo = this.AlarmAreaNo;
            loNew.DetectAreaNo = this.DetectAreaNo;
            loNew.EventX = this.EventX;
            loNew.EventY = this.EventY;
            loNew.DataFilePath = this.DataFilePath;
            loNew.HaveDownLoadData = this.HaveDownLoadData;
            loNew.EventTypeCode = this.EventTypeCode;
            loNew.HaveProcess = this.HaveProcess;
            loNew.UserID = this.UserID;
            loNew.ProcessTime = this.ProcessTime;
            loNew.ProcessEventTypeCode = this.ProcessEventTypeCode;
            loNew.PredictionSchemeID = this.PredictionSchemeID;
            loNew.ProcessNote = this.ProcessNote;
            loNew.PreMethodID = this.PreMethodID;
            loNew.PreDegree = this.PreDegree;
            loNew.DetectorID = this.DetectorID;
            loNew.CameraID = this.CameraID;
            loNew.FluxID = this.FluxID;
            loNew.EventTypeID = this.EventTypeID;
            loNew.FluxStatus = this.FluxStatus;
            loNew.ConfirmStatusID = this.ConfirmStatusID;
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
        public bool Save(SecWiboDal.CDAL poDAL)
        {
            string lstrStatus = "";
            SecWiboDal.CDAL loDAL;

            // Setup DAO operation mode.
            if (IsNewAdded)
            {
                // A record added and then deleted before any save never reached the database. Save
                // returns true without creating or touching a data-access object.
                if (IsDeleted)
                    return true;    // Special Case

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
            // created, so a throw here leaves nothing to close.
            if (lstrStatus != "NEW")
            {
                if (m_EventID == 0)
                {
                    throw new Exception(ClassName + ".Save:EventID can not be empty.");				
                }                 
            }

            // The owned CDAL is created with "TMS_DB" and closed on both exits. A caller-supplied
            // CDAL is used as given and is never closed here, so several saves can share it.
            if (poDAL == null)
                loDAL = new SecWiboDal.CDAL("TMS_DB");
            else
                loDAL = poDAL; 


            try
            {
                if (lstrStatus == "DELETE")
                {
                    //---Execute sp
                    loDAL.CmdType = SecWiboDal.CmdType.Spn;
                    // The delete procedure gets only the language, the quoted DELETE mode and the
                    // key; none of the other fields are sent.
                    loDAL.ExecNonQuery("EventSelDel_sp", "'zh-tw'", "'DELETE'", m_EventID);
                }
                else
                {                
                
                    //---execute sp
                    loDAL.CmdType = SecWiboDal.CmdType.Spn;
                    // The arguments follow the procedure's parameter order, from language, mode
                    // and key through every column to NewCode last. Text values get an "N" placed
                    // in front of the ToSQL result, dates go through ToSQL with "DATE", the two
                    // flags go through BoolToInt, and ints are passed unchanged. For an EDIT of
                    // event 42 the call begins 'zh-tw', EDIT, 42.
                    loDAL.ExecNonQuery("EventNewEdt_sp",
                        "'zh-tw'",
                        lstrStatus,
                        m_EventID, 
                        SecWiboDal.CUtility.ToSQL(m_EventTime,"DATE"),
                        "N" + SecWiboDal.CUtility.ToSQL(m_ComputerName, "STRING"),
                        m_AlarmAreaNo, 
                        m_DetectAreaNo, 
                        m_EventX, 
                        m_EventY, 
                        "N" + SecWiboDal.CUtility.ToSQL(m_DataFilePath, "STRING"),
                        SecWiboDal.CUtility.BoolToInt(m_HaveDownLoadData), 
                        "N" + SecWiboDal.CUtility.ToSQL(m_EventTypeCode, "STRING"),
                        SecWiboDal.CUtility.BoolToInt(m_HaveProcess), 
                        m_UserID, 
                        SecWiboDal.CUtility.ToSQL(m_ProcessTime, "DATE"),
                        "N" + SecWiboDal.CUtility.ToSQL(m_ProcessEventTypeCode, "STRING"),
                        m_PredictionSchemeID, 
                        "N" + SecWiboDal.CUtility.ToSQL(m_ProcessNote, "STRING"),
                        "N" + SecWiboDal.CUtility.ToSQL(m_PreMethodID, "STRING"),
                        "N" + SecWiboDal.CUtility.ToSQL(m_PreDegree, "STRING"),
                        m_DetectorID, 
                        m_CameraID, 
                        m_FluxID, 
                        m_EventTypeID, 
                        m_FluxStatus, 
                        m_ConfirmStatusID,
                        m_NewCode
                    );
                }
                // This close is for the owned CDAL only; the catch block repeats it so an owned
                // connection is closed on failure too.
                if (poDAL == null)
                {
                    loDAL.CloseConn();
                }


                // Every path that does not throw returns true, including the skipped
                // new-and-deleted case, so true does not show whether a row was written.
                return true;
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
            // Strings start empty rather than null. Ints stay 0 and dates stay DateTime.MinValue,
            // so EventID 0 marks the record as not yet stored.
            m_IsNewAdded = true;
            m_IsDeleted = false;
            m_ComputerName = "";
            m_DataFilePath = "";
            m_EventTypeCode = "";
            m_ProcessEventTypeCode = "";
            m_ProcessNote = "";
            m_PreMethodID = "";
            m_PreDegree = "";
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
            // DBNull becomes 0 for ints, and a non-DBNull value goes through Convert.ToInt32.
            m_EventID = Convert.ToInt32(pdr["EventID"] == DBNull.Value ? 0 : pdr["EventID"]);
            // For a DBNull column null is passed, and Convert.ToDateTime turns null into
            // DateTime.MinValue.
            m_EventTime = Convert.ToDateTime(pdr["EventTime"] == DBNull.Value ? null : pdr["EventTime"]);
            // DBNull becomes an empty string, and other text is trimmed, so a stored " PC1 " loads
            // as "PC1".
            m_ComputerName = pdr["ComputerName"] == DBNull.Value ? String.Empty : pdr["ComputerName"].ToString().Trim();
            m_AlarmAreaNo = Convert.ToInt32(pdr["AlarmAreaNo"] == DBNull.Value ? 0 : pdr["AlarmAreaNo"]);
            m_DetectAreaNo = Convert.ToInt32(pdr["DetectAreaNo"] == DBNull.Value ? 0 : pdr["DetectAreaNo"]);
            m_EventX = Convert.ToInt32(pdr["EventX"] == DBNull.Value ? 0 : pdr["EventX"]);
            m_EventY = Convert.ToInt32(pdr["EventY"] == DBNull.Value ? 0 : pdr["EventY"]);
            m_DataFilePath = pdr["DataFilePath"] == DBNull.Value ? String.Empty : pdr["DataFilePath"].ToString().Trim();
            // DBNull is replaced by 0 before Convert.ToBoolean. For a numeric column, 0 loads as
            // false and any other number, such as 2, loads as true.
            m_HaveDownLoadData = Convert.ToBoolean(pdr["HaveDownLoadData"] == DBNull.Value ? 0 : pdr["HaveDownLoadData"]);
            m_EventTypeCode = pdr["EventTypeCode"] == DBNull.Value ? String.Empty : pdr["EventTypeCode"].ToString().Trim();
            m_HaveProcess = Convert.ToBoolean(pdr["HaveProcess"] == DBNull.Value ? 0 : pdr["HaveProcess"]);
            m_UserID = Convert.ToInt32(pdr["UserID"] == DBNull.Value ? 0 : pdr["UserID"]);
            m_ProcessTime = Convert.ToDateTime(pdr["ProcessTime"] == DBNull.Value ? null : pdr["ProcessTime"]);
            m_ProcessEventTypeCode = pdr["ProcessEventTypeCode"] == DBNull.Value ? String.Empty : pdr["ProcessEventTypeCode"].ToString().Trim();
            m_PredictionSchemeID = Convert.ToInt32(pdr["PredictionSchemeID"] == DBNull.Value ? 0 : pdr["PredictionSchemeID"]);
            m_ProcessNote = pdr["ProcessNote"] == DBNull.Value ? String.Empty : pdr["ProcessNote"].ToString().Trim();
            m_PreMethodID = pdr["PreMethodID"] == DBNull.Value ? String.Empty : pdr["PreMethodID"].ToString().Trim();
            m_PreDegree = pdr["PreDegree"] == DBNull.Value ? String.Empty : pdr["PreDegree"].ToString().Trim();
            m_DetectorID = Convert.ToInt32(pdr["DetectorID"] == DBNull.Value ? 0 : pdr["DetectorID"]);
            m_CameraID = Convert.ToInt32(pdr["CameraID"] == DBNull.Value ? 0 : pdr["CameraID"]);
            m_FluxID = Convert.ToInt32(pdr["FluxID"] == DBNull.Value ? 0 : pdr["FluxID"]);
            m_EventTypeID = Convert.ToInt32(pdr["EventTypeID"] == DBNull.Value ? 0 : pdr["EventTypeID"]);
            m_FluxStatus = Convert.ToInt32(pdr["FluxStatus"] == DBNull.Value ? 0 : pdr["FluxStatus"]);
            m_ConfirmStatusID = Convert.ToInt32(pdr["ConfirmStatusID"] == DBNull.Value ? 0 : pdr["ConfirmStatusID"]);
            // NewCode is seeded from the key just read, so a reloaded event with EventID 42 also
            // sends 42 as NewCode on its next Save.
            m_NewCode = this.EventID;
        }
    }
}
