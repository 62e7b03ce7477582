/*
 * Holds one device record's fields as an in-memory entity with change-tracking flags, and writes
 * it to the database through stored procedures. A new instance starts as an unsaved addition with
 * empty strings. DataFromSource refills it from a reader row and marks it as an existing,
 * undeleted record. Save reads IsNewAdded and IsDeleted to choose insert, edit, delete or no
 * action. It uses either the caller's CDAL, so the call joins that transaction, or its own CDAL,
 * which it closes afterwards. Copy produces a second entity carrying the same saved values and
 * flags.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SecWiboDal;

namespace WebBLL
{
    /// <summary>
    /// The Serializable attribute lets instances be serialized by the runtime formatters; all of
    /// its fields are strings, ints and bools.
    /// </summary>
    [Serializable]
    public class CDevExactACEntity
    {
        /// <summary>
        /// ClassName for exception message
        /// </summary>
        public static readonly string ClassName = "CDevExactACEntity";

        private string	m_DeviceID;
        private string	m_DeviceName;
        private string	m_AlarmTypeID;
        private int	    m_DeviceAddr;
        private int     m_Top;
        private int     m_Left;
        private int     m_Width;
        private int     m_Height;
        private string	m_DeviceMemo;
        private int	    m_X;
        private int	    m_Y;
        private string	m_ContinuousID;
        private string	m_SMS;
        private string	m_Voice;
        private string	m_AlarmUserId;
        private int	    m_UpdPort;
        /// <summary>
        /// The constructor sets this true and DataFromSource sets it false. Save combines it with
        /// m_IsDeleted to pick its action, so a loaded record is edited or deleted rather than
        /// inserted unless the flag is set back to true.
        /// </summary>
        private bool	m_IsNewAdded;
        /// <summary>
        /// Marks a pending deletion. Save deletes only when the record is not also new; a record
        /// that is both new and deleted is skipped entirely.
        /// </summary>
        private bool    m_IsDeleted;
        /// <summary>
        /// Copy copies this value, but Save never sends it to the database; it is only a value for
        /// callers that track order.
        /// </summary>
        private int     m_AddedOrderNo;

        //ESmart2 add this for caller language
        private string m_CallerLanguage;
        public string DeviceID
        {
            get 
            {
                return m_DeviceID;
            }
            set 
            {
                m_DeviceID = value;
            }
        }

        public string DeviceName
        {
            get
            {
                return m_DeviceName;
            }
            set
            {
                m_DeviceName = value;
            }
        }

        public string AlarmTypeID
        {
            get
            {
                return m_AlarmTypeID;
            }
            set
            {
                m_AlarmTypeID = value;
            }
        }

        public int DeviceAddr
        {
            get
            {
                return m_DeviceAddr;
            }
            set
            {
                m_DeviceAddr = value;
            }
        }

        public int Top
        {
            get
            {
                return m_Top;
            }
            set
            {
                m_Top = value;
            }
        }

        public int Left
        {
            get
            {
                return m_Left;
            }
            set
            {
                m_Left = value;
            }
        }

        public int Width
        {
            get
            {
                return m_Width;
            }
            set
            {
                m_Width = value;
            }
        }

        public int Height
        {
            get
            {
                return m_Height;
            }
            set
            {
               m_Height = value;
            }
        }

        public string DeviceMemo
        {
            get
            {
                return m_DeviceMemo;
            }
            set
            {
                m_DeviceMemo = value;
            }
        }

        public int X
        {
            get
            {
                return m_X;
            }
            set
            {
                m_X = value;
            }
        }

        public int Y
        {
            get
            {
                return m_Y;
            }
            set
            {
                m_Y = value;
            }
        }

        public string ContinuousID
        {
            get
            {
                return m_ContinuousID;
            }
            set
            {
                m_ContinuousID = value;
            }
        }

        public string SMS
        {
            get
            {
                return m_SMS;
            }
            set
            {
                m_SMS = value;
            }
        }

        public string Voice
        {
            get
            {
                return m_Voice;
            }
            set
            {
                m_Voice = value;
            }
        }

        public string AlarmUserId
        {
            get
            {
                return m_AlarmUserId;
            }
            set
            {
                m_AlarmUserId = value;
            }
        }

        public int UpdPort
        {
            get
            {
                return m_UpdPort;
            }
            set
            {
                m_UpdPort = value;
            }
        }
        #region Is Created, Will be Updated, Will be Deleted
        public bool IsNewAdded
        {
            get
            {
                return m_IsNewAdded;
            }
            set
            {
                m_IsNewAdded = value;
            }
        }

        public bool IsDeleted
        {
            get 
            {
                return m_IsDeleted;
            }
            set 
            {
                m_IsDeleted = value;
            }
        }

        public int AddedOrderNo
        {
            get 
            { 
                return this.m_AddedOrderNo;
            }
            set 
            { 
                this.m_AddedOrderNo = value;
            }
        }
        #endregion Is Created, Will be Updated, Will be Deleted

        //ESmart2 add this for caller language
        public string CallerLanguage
        {
            set
            {
                m_CallerLanguage = value;
            }
            get
            {
                return m_CallerLanguage;
            }
        }
        /// <summary>
        /// Runs SetDefaultValue, so a fresh entity counts as new and not deleted, and Save on it
        /// performs an insert.
        /// </summary>
        public CDevExactACEntity()
        {
            SetDefaultValue();
        }

        /// <summary>
        /// Builds a new entity and copies the values one by one through its properties; the new
        /// entity's SetDefaultValue runs first and is then overwritten. The flags and AddedOrderNo
        /// are copied too, so saving the copy takes the same action as saving this one.
        /// </summary>
        public CDevExactACEntity Copy()
        {
            CDevExactACEntity poCDevExactACEntity = new CDevExactACEntity();

            poCDevExactACEntity.DeviceID = m_DeviceID;
            poCDevExactACEntity.DeviceName = m_DeviceName;
            poCDevExactACEntity.AlarmTypeID = m_AlarmTypeID;
            poCDevExactACEntity.DeviceAddr = m_DeviceAddr;
            poCDevExactACEntity.Top = m_Top;
            poCDevExactACEntity.Left = m_Left;
            poCDevExactACEntity.Width = m_Width;
            poCDevExactACEntity.Height = m_Height;
            poCDevExactACEntity.DeviceMemo = m_DeviceMemo;
            poCDevExactACEntity.X = m_X;
            poCDevExactACEntity.Y = m_Y;
            poCDevExactACEntity.ContinuousID = m_ContinuousID;
            poCDevExactACEntity.SMS = m_SMS;
            poCDevExactACEntity.Voice = m_Voice;
            poCDevExactACEntity.AlarmUserId = m_AlarmUserId;
            poCDevExactACEntity.UpdPort = m_UpdPort;
            poCDevExactACEntity.IsNewAdded = m_IsNewAdded;
            poCDevExactACEntity.IsDeleted = m_IsDeleted;
            poCDevExactACEntity.AddedOrderNo = m_AddedOrderNo;

            return poCDevExactACEntity;
        }

        public bool Save(CDAL poDAL)
        {
            
            // The action comes from the flags: new gives NEW, new and deleted gives nothing,
            // existing and deleted gives DELETE, and existing gives EDIT. Example: after
            // DataFromSource and then IsDeleted set to true, the action is DELETE.
            string sTWaction = "";
            CDAL oDAL;
            if (IsNewAdded)
            {
                // A record added and deleted before any save has no database row, so nothing is
                // executed and the call reports success.
                if (IsDeleted)
                    return true;
                sTWaction = "NEW";
            }
            else
            {
                if (IsDeleted)
                    sTWaction = "DELETE";
                else
                    sTWaction = "EDIT";
            }

            // Only DELETE and EDIT need an existing key; for NEW the DeviceID may still be empty
            // and is sent as it is.
            if(sTWaction != "NEW") //新增狀態時不檢查主鍵值
            {
                if (m_DeviceID.Length == 0)
                {
                    throw new Exception(ClassName + ".Save:DeviceID can not be empty.");
                }
            }
            
            // When the caller passes no CDAL, this method owns the connection and closes it. A
            // passed CDAL is left open so the caller can continue or commit its transaction.
            if(poDAL == null)
            {
                oDAL = new CDAL();//外面若沒有transaction, 就不用外傳CDAL, 而由CDAL來產生
            }
            else
            {
                oDAL = poDAL;
            }
            try
            {
                if(sTWaction == "DELETE")
                {
                    oDAL.CmdType = CmdType.StoreProc;
                    // The delete needs only the key. Text arguments are handed over with their
                    // quotes already in place, as the literals 'zh-tw' and 'DELETE' show.
                    oDAL.ExecNonQuery("DevExactACSelDel_sp", "'zh-tw'", "'DELETE'", CUtility.Quote(m_DeviceID));
                }
                else
                {
                    // The arguments are positional, so their order here is the order the procedure
                    // receives. Text values go through CUtility.ToSQL and ints go raw. DeviceName
                    // and AlarmUserId get the N prefix, which SQL Server uses for Unicode string
                    // literals.
                    oDAL.CmdType = CmdType.StoreProc;
                    //sTWaction是NEW 或 EDIT
                    oDAL.ExecNonQuery("DevExactACNewEdt_sp",
                        "'zh-tw'" ,
                        sTWaction,
                        CUtility.ToSQL(m_DeviceID, "STRING"),
                        "N" + CUtility.ToSQL(m_DeviceName, "STRING"),
                        CUtility.ToSQL(m_AlarmTypeID, "STRING"),
                        m_DeviceAddr,
                        m_Top,
                        m_Left,
                        m_Width,
                        m_Height,
                        CUtility.ToSQL(m_DeviceMemo, "STRING"),
                        m_X,
                        m_Y,
                        CUtility.ToSQL(m_ContinuousID, "STRING"),
                        CUtility.ToSQL(m_SMS, "STRING"),
                        CUtility.ToSQL(m_Voice, "STRING"),
                        "N" + CUtility.ToSQL(m_AlarmUserId, "STRING"),
                        m_UpdPort);
                }
                
                // Closes only a connection this method opened; on the success path, the return
                // happens after closing.
                if(poDAL == null)
                {
                    oDAL.CloseConn();
                }
                return true;
            }
            catch(Exception ex)
            {
                // The same ownership rule applies on failure, so an owned connection is closed
                // before the exception leaves.
                if(poDAL == null)
                {
                    oDAL.CloseConn();
                }
                // Only the message text of the original exception is carried over, prefixed with
                // the class and method name, as a plain Exception.
                throw new Exception(ClassName + ".Save:" + ex.Message);
            }
        }

        
        /// <summary>
        /// Gives the text fields empty strings so the DeviceID length check in Save works on an
        /// entity that was never loaded. SMS, Voice and CallerLanguage are not set here and stay
        /// null, and the ints stay 0.
        /// </summary>
        private  void SetDefaultValue()
        {
//由應用程式端自行決定是否需要預設值
            this.m_IsNewAdded = true;
            this.m_IsDeleted = false;
            m_DeviceID = "";
            m_DeviceName = "";
            m_DeviceMemo = "";
            m_AlarmUserId = "";
            m_AlarmTypeID = "";
            m_ContinuousID = "";
        }

        /// <summary>
        /// Reads the reader's current row, so the caller must have called Read first. Marks the
        /// entity as an existing, undeleted record. DBNull becomes an empty string for text and 0
        /// for numbers, and text is trimmed; for example, " A01 " becomes "A01".
        /// </summary>
        public void DataFromSource(IDataReader pdr)
        {
            this.m_IsNewAdded = false;
            this.m_IsDeleted = false;
            m_DeviceID = (pdr["DeviceID"] == System.DBNull.Value) ? string.Empty : pdr["DeviceID"].ToString().Trim();
            m_DeviceName = (pdr["DeviceName"] == System.DBNull.Value) ? string.Empty : pdr["DeviceName"].ToString().Trim();
            m_AlarmTypeID = (pdr["AlarmTypeID"] == System.DBNull.Value) ? string.Empty : pdr["AlarmTypeID"].ToString().Trim();
            // Convert.ToInt32 accepts numeric values and numeric text. A value outside the Int32
            // range throws OverflowException and non-numeric text throws FormatException, stopping
            // the fill part-way with the earlier fields already replaced.
            m_DeviceAddr = Convert.ToInt32((pdr["DeviceAddr"] == System.DBNull.Value) ? 0 : pdr["DeviceAddr"]);
            m_Top = Convert.ToInt32((pdr["Top"] == System.DBNull.Value) ? 0 : pdr["Top"]);
            m_Left = Convert.ToInt32((pdr["Left"] == System.DBNull.Value) ? 0 : pdr["Left"]);
            m_Width = Convert.ToInt32((pdr["Width"] == System.DBNull.Value) ? 0 : pdr["Width"]);
            m_Height = Convert.ToInt32((pdr["Height"] == System.DBNull.Value) ? 0 : pdr["Height"]);
            m_DeviceMemo = (pdr["DeviceMemo"] == System.DBNull.Value) ? string.Empty : pdr["DeviceMemo"].ToString().Trim();
            m_X = Convert.ToInt32((pdr["X"] == System.DBNull.Value) ? 0 : pdr["X"]);
            m_Y = Convert.ToInt32((pdr["Y"] == System.DBNull.Value) ? 0 : pdr["Y"]);
            m_ContinuousID = (pdr["ContinuousID"] == System.DBNull.Value) ? string.Empty : pdr["ContinuousID"].ToString().Trim();
            m_SMS = (pdr["SMS"] == System.DBNull.Value) ? string.Empty : pdr["SMS"].ToString().Trim();
            m_Voice = (pdr["Voice"] == System.DBNull.Value) ? string.Empty : pdr["Voice"].ToString().Trim();
            m_AlarmUserId = (pdr["AlarmUserId"] == System.DBNull.Value) ? string.Empty : pdr["AlarmUserId"].ToString().Trim();
            m_UpdPort = Convert.ToInt32((pdr["UpdPort"] == System.DBNull.Value) ? 0 : pdr["UpdPort"]);
        }
    }
}
