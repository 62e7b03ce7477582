/*
 * Holds one device record (identity, alarm settings, on-screen placement and a port) and saves it
 * through CDAL stored procedures. A new instance starts as a pending insert with empty strings.
 * DataFromSource fills it from a reader row and marks it as an existing record. Save reads the
 * IsNewAdded and IsDeleted flags together to choose whether to skip, insert, update or delete,
 * then calls one of two procedures. Copy builds a fresh entity through the constructor and
 * transfers values through the public setters.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using SecWiboDal;

namespace WebBLL
{
    [Serializable()]
    public class CDevHygrothermographEntity
    {
        private String m_DeviceID;
        private String m_DeviceName;
        private String m_AlarmTypeID;
        private Int32 m_DeviceAddr;
        private Int32 m_Top;
        private Int32 m_Left;
        private Int32 m_Width;
        private Int32 m_Height;
        private String m_DeviceMemo;
        private Int32 m_X;
        private Int32 m_Y;
        private String m_ContinuousID;
        private String m_SMS;
        private String m_Voice;
        private String m_AlarmUserId;
        /// <summary>
        /// Save passes this as the last argument to the insert/update procedure; DataFromSource
        /// reads it from the UpdPort column, with null becoming 0.
        /// </summary>
        private Int32 m_UpdPort;       
        /// <summary>
        /// True after construction and false after DataFromSource; Save combines it with
        /// m_IsDeleted to pick the database action.
        /// </summary>
        private bool m_IsNewAdded;
        private bool m_IsDeleted;
        /// <summary>
        /// Neither Save nor DataFromSource reads or writes this field; only the property and Copy
        /// touch it.
        /// </summary>
        private int m_AddedOrderNo;
        /// <summary>
        /// Neither Save nor DataFromSource reads or writes this field.
        /// </summary>
        private string m_CallerLanguage;

        #region Properties
        public String DeviceID
        {
            get { return m_DeviceID; }
            set { m_DeviceID = value; }
        }

        public String DeviceName
        {
            get { return m_DeviceName; }
            set { m_DeviceName = value; }
        }

        public String AlarmTypeID
        {
            get { return m_AlarmTypeID; }
            set { m_AlarmTypeID = value; }
        }

        public Int32 DeviceAddr
        {
            get { return m_DeviceAddr; }
            set { m_DeviceAddr = value; }
        }

        public Int32 Top
        {
            get { return m_Top; }
            set { m_Top = value; }
        }

        public Int32 Left
        {
            get { return m_Left; }
            set { m_Left = value; }
        }

        public Int32 Width
        {
            get { return m_Width; }
            set { m_Width = value; }
        }

        public Int32 Height
        {
            get { return m_Height; }
            set { m_Height = value; }
        }

        public String DeviceMemo
        {
            get { return m_DeviceMemo; }
            set { m_DeviceMemo = value; }
        }

        public Int32 X
        {
            get { return m_X; }
            set { m_X = value; }
        }

        public Int32 Y
        {
            get { return m_Y; }
            set { m_Y = value; }
        }

        public String ContinuousID
        {
            get { return m_ContinuousID; }
            set { m_ContinuousID = value; }
        }

        public String SMS
        {
            get { return m_SMS; }
            set { m_SMS = value; }
        }

        public String Voice
        {
            get { return m_Voice; }
            set { m_Voice = value; }
        }

        public String AlarmUserId
        {
            get { return m_AlarmUserId; }
            set { m_AlarmUserId = value; }
        }

        public Int32 UpdPort
        {
            get { return m_UpdPort; }
            set { m_UpdPort = value; }
        }
        public bool IsNewAdded {
            get { return m_IsNewAdded; }
            set { m_IsNewAdded = value; }
        }
        /// <summary>
        /// Whether the record should be deleted from database
        /// </summary>
        public bool IsDeleted {
            get { return m_IsDeleted; }
            set { m_IsDeleted = value; }
        }
        /// <summary>
        /// Record num order. For unique index of arraylist structure array
        /// </summary>
        public int AddedOrderNo {
            get { return m_AddedOrderNo; }
            set { m_AddedOrderNo = value; }
        }
        public string CallerLanguage {
            get { return m_CallerLanguage; }
            set { m_CallerLanguage = value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Sets the string fields to empty rather than null, so the Length check in Save and the
        /// ToSQL calls get real strings; integer fields keep their default of 0.
        /// </summary>
        public CDevHygrothermographEntity() {
            SetDefaultValue();
        }
        /// <summary>
        /// The constructor first applies the defaults, and the assignments below then overwrite
        /// them. The two flags are carried over, so saving the copy picks the same action as saving
        /// the original.
        /// </summary>
        public CDevHygrothermographEntity Copy() {
            CDevHygrothermographEntity obj = new CDevHygrothermographEntity();
            obj.DeviceID = m_DeviceID;
            obj.DeviceName = m_DeviceName;
            obj.AlarmTypeID = m_AlarmTypeID;
            obj.DeviceAddr = m_DeviceAddr;
            obj.Top = m_Top;
            obj.Left = m_Left;
            obj.Width = m_Width;
            obj.Height = m_Height;
            obj.DeviceMemo = m_DeviceMemo;
            obj.X = m_X;
            obj.Y = m_Y;
            obj.ContinuousID = m_ContinuousID;
            obj.SMS = m_SMS;
            obj.Voice = m_Voice;
            obj.AlarmUserId = m_AlarmUserId;
            obj.UpdPort = m_UpdPort;                     
            obj.IsNewAdded = m_IsNewAdded;
            obj.IsDeleted = m_IsDeleted;
            obj.AddedOrderNo = m_AddedOrderNo;
            return obj;
        }
        #endregion
         /// <summary>
         /// When poDAL is null, a private CDAL is created and closed on both success and failure; a
         /// supplied one is left open for the caller. Returns true or throws, never false.
         /// </summary>
         public bool Save(CDAL poDAL) {
            string sAction;
            CDAL pcdal;

            // New+deleted does nothing, new becomes NEW, existing+deleted becomes DELETE, and
            // existing becomes EDIT.
            if (m_IsNewAdded)//新增
            {
                // A record added and then removed before saving has no row to remove, so this
                // returns before any connection is created.
                if (m_IsDeleted) return true;
                else sAction = "NEW";
            } else {
                if (m_IsDeleted) sAction = "DELETE";
                else sAction = "EDIT";
            }
            //Validate
            if (sAction != "NEW") {
                // EDIT and DELETE need the ID to find the row, while NEW may leave it empty. A
                // null DeviceID set through the property would throw on Length here; defaults and
                // DataFromSource store empty strings instead.
                if (m_DeviceID.Length == 0) {
                    throw (new Exception(ClassName + ".Save:DeviceID can not be empty."));
                }
            }

            if (poDAL == null) {
                pcdal = new CDAL();
            } else {
                pcdal = poDAL;
            }
            
            try {
                if (sAction == "DELETE") {
                    pcdal.CmdType = CmdType.StoredProcedure;
                    // Delete goes to its own procedure with the action as a quoted literal; the ID
                    // goes through CUtility.Quote.
                    pcdal.ExecNonQuery("DevHygrothermographSelDel_sp", "'zh-tw'", "'DELETE'", CUtility.Quote(m_DeviceID));
                } else {
                    pcdal.CmdType = CmdType.StoredProcedure;
                    
                    // NEW and EDIT share one procedure, and the argument order must follow its
                    // parameter list. DeviceName and AlarmUserId get an "N" in front of their
                    // ToSQL text, which is the SQL marker for a national-character (Unicode)
                    // string literal.
                    pcdal.ExecNonQuery("DevHygrothermographNewEdt_sp",
                                        "'zh-tw'",
                                        sAction, 
                                        CUtility.ToSQL(m_DeviceID, "STRING"),
                                        "N"+CUtility.ToSQL(m_DeviceName, "STRING"),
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
                                        m_UpdPort                                        
                                        );
                }
                // Only a connection this method opened is closed; a caller's CDAL stays open for
                // further work.
                if (poDAL == null) {
                    pcdal.CloseConn();
                }
                return true;
            } catch (Exception ex) {
                if (poDAL == null) {
                    pcdal.CloseConn();
                }
                // Only the inner message is kept, with the class name and method as a prefix; the
                // original exception is not attached as InnerException.
                throw (new Exception(ClassName + ".Save:" + ex.Message));
            }           
        }

        /// <summary>
        /// Set default values of certain fields
        /// </summary>
        private void SetDefaultValue() {
            // Makes a fresh entity save as NEW unless it is later loaded from a row or flagged
            // deleted.
            m_IsNewAdded = true;
            m_IsDeleted = false;
            m_DeviceID = "";
            m_DeviceName = "";
            m_AlarmTypeID = "";
            m_DeviceMemo = "";
            m_ContinuousID = "";
            m_SMS = "";
            m_Voice = "";
            m_AlarmUserId = "";
        }
        /// <summary>
        /// Marks the entity as an existing, undeleted record, so a later Save issues EDIT or
        /// DELETE. The reader must already be on a row that holds every column named below. Null
        /// string columns become empty and others are trimmed; null numeric columns become 0.
        /// </summary>
        public void DataFromSource(IDataReader pdr)
        {
            m_IsNewAdded = false;
            m_IsDeleted = false;

            m_DeviceID = (pdr["DeviceID"] == System.DBNull.Value) ? string.Empty : (String)pdr["DeviceID"].ToString().Trim();
            m_DeviceName = (pdr["DeviceName"] == System.DBNull.Value) ? string.Empty : (String)pdr["DeviceName"].ToString().Trim();
            m_AlarmTypeID = (pdr["AlarmTypeID"] == System.DBNull.Value) ? string.Empty : (String)pdr["AlarmTypeID"].ToString().Trim();
            // The (object)0 cast gives both branches of the conditional the type object. A stored
            // 25 yields 25, and a DBNull yields 0.
            m_DeviceAddr = Convert.ToInt32(pdr["DeviceAddr"] == System.DBNull.Value ? (object)0 : pdr["DeviceAddr"]);
            m_Top = Convert.ToInt32(pdr["Top"] == System.DBNull.Value ? (object)0 : pdr["Top"]);
            m_Left = Convert.ToInt32(pdr["Left"] == System.DBNull.Value ? (object)0 : pdr["Left"]);
            m_Width = Convert.ToInt32(pdr["Width"] == System.DBNull.Value ? (object)0 : pdr["Width"]);
            m_Height = Convert.ToInt32(pdr["Height"] == System.DBNull.Value ? (object)0 : pdr["Height"]);
            m_DeviceMemo = (pdr["DeviceMemo"] == System.DBNull.Value) ? string.Empty : (String)pdr["DeviceMemo"].ToString().Trim();
            m_X = Convert.ToInt32(pdr["X"] == System.DBNull.Value ? (object)0 : pdr["X"]);
            m_Y = Convert.ToInt32(pdr["Y"] == System.DBNull.Value ? (object)0 : pdr["Y"]);
            m_ContinuousID = (pdr["ContinuousID"] == System.DBNull.Value) ? string.Empty : (String)pdr["ContinuousID"].ToString().Trim();
            m_SMS = (pdr["SMS"] == System.DBNull.Value) ? string.Empty : (String)pdr["SMS"].ToString().Trim();
            m_Voice = (pdr["Voice"] == System.DBNull.Value) ? string.Empty : (String)pdr["Voice"].ToString().Trim();
            m_AlarmUserId = (pdr["AlarmUserId"] == System.DBNull.Value) ? string.Empty : (String)pdr["AlarmUserId"].ToString().Trim();
            m_UpdPort = Convert.ToInt32(pdr["UpdPort"] == System.DBNull.Value ? (object)0 : pdr["UpdPort"]);
            
        }     
        #region Public Static Fields
        /// <summary>
        /// Prefix for the exception messages built in Save.
        /// </summary>
        public static readonly string ClassName = "CDevHygrothermographEntity";
        #endregion
    }
}
