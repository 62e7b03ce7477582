/*
 * Holds one system-monitor sample (IP, connection state, ping, CPU, memory and disk readings as
 * strings, plus a MonitorDate) and writes it back through two stored procedures. IsNewAdded and
 * IsDeleted drive Save. An object from the constructor is marked new and inserted, while one
 * filled by DataFromSource is marked existing and updated. Setting IsDeleted turns either case
 * into a delete or into no action. NewCode is set equal to ID on load and is sent along on save.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using SecWiboDal;

/// <summary>
/// CSystemMonitor 的摘要描述
/// </summary>
namespace WebBLL
{
	[Serializable]
	public class CSystemMonitorEntity 
	{
        public static readonly String ClassName = "CSystemMonitorEntity";
        #region "Member Variables Implementation"


        /// <summary>
        /// Zero until it is loaded or set. Save treats 0 as having no ID and refuses to edit or
        /// delete such an object.
        /// </summary>
        private int m_ID;
        private String m_IP;
        private String m_ConnectState;
        private String m_PingValue;
        private String m_CPUUse;
        private String m_MemoryUse;
        private String m_HardDisk;
        private DateTime m_MonitorDate;

        private int m_NewCode;
        private bool m_IsNewAdded;
        private bool m_IsDeleted;
        private int m_AddedOrderNo;
        /// <summary>
        /// Not set by SetDefaultValue, DataFromSource or Copy, so it stays null unless a caller
        /// assigns it. Save sends the fixed 'zh-tw' regardless.
        /// </summary>
        private String m_CallerLanguage;

        #endregion

        #region "Public Properties Implementation"


        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        
        public String IP
        {
            get { return m_IP; }
            set { m_IP = value; }
        }
        
        public String ConnectState
        {
            get { return m_ConnectState; }
            set { m_ConnectState = value; }
        }

        public String PingValue
        {
            get { return m_PingValue; }
            set { m_PingValue = value; }
        }

        public String CPUUse
        {
            get { return m_CPUUse; }
            set { m_CPUUse = value; }
        }

        public String MemoryUse
        {
            get { return m_MemoryUse; }
            set { m_MemoryUse = value; }
        }

        public String HardDisk
        {
            get { return m_HardDisk; }
            set { m_HardDisk = value; }
        }
        
        public DateTime MonitorDate
        {
            get { return m_MonitorDate; }
            set { m_MonitorDate = value; }
        }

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

        public String CallerLanguage
        {
            get { return m_CallerLanguage; }
            set { m_CallerLanguage = value; }
        }

        #endregion

        /// <summary>
        /// Constructor 
        /// </summary>
        public CSystemMonitorEntity()
        {
            // Sets the new, not-deleted state, so a constructed object is saved with mode NEW.
            SetDefaultValue();
        }

        /// <summary>
        /// Copy()
        /// </summary>
        /// <returns></returns>
        public CSystemMonitorEntity Copy()
        {
            // Goes through the constructor, then overwrites every field except CallerLanguage. The
            // copy therefore keeps the source's new and deleted flags and will save in the same
            // mode.
            CSystemMonitorEntity moData = new CSystemMonitorEntity();
            moData.ID = m_ID;
            moData.IP = m_IP;
            moData.ConnectState = m_ConnectState;
            moData.PingValue=m_PingValue;
            moData.CPUUse=m_CPUUse;
            moData.MemoryUse=m_MemoryUse;
            moData.HardDisk=m_HardDisk;
            moData.MonitorDate=m_MonitorDate;
            moData.NewCode=m_NewCode;
            moData.IsNewAdded=m_IsNewAdded;
            moData.IsDeleted=m_IsDeleted;
            moData.AddedOrderNo=m_AddedOrderNo;
            return moData;
        }

        /// <summary>
        /// save 
        /// </summary>
        /// <returns></returns>
        public bool Save(CDAL poDAL)
        {
            string lsMode = "";
            CDAL loDAL;

            // Chooses the mode from the two flags. New and deleted returns true at once with no
            // database call, new alone gives NEW, deleted alone gives DELETE, and neither gives
            // EDIT.
            if (IsNewAdded)
            {
                if (IsDeleted)
                    return true;
                else
                    lsMode = "NEW";
            }
            else
            {
                if (IsDeleted)
                    lsMode = "DELETE";
                else
                    lsMode = "EDIT";
            }

            if (lsMode != "NEW")
            {
                // Checked before any CDAL is created, so a rejected save opens no connection.
                if (m_ID == 0)
                {
                    throw (new Exception(ClassName+".Save:ID can not be empty."));
                }

            }
            
            // A caller's CDAL shares its connection. Only a CDAL created here is closed below,
            // both on success and in the catch.
            if ((poDAL == null))
            {
                loDAL = new CDAL();
            }
            else
            {
                loDAL = poDAL;
            }

            try
            {
                if (lsMode == "DELETE")
                {
                    loDAL.CmdType=CmdType.StoredProcedure;
                    loDAL.ExecNonQuery("SystemMonitorSelDel_sp", "'zh-tw'", "'DELETE'", m_ID);
                }
                else
                {
                    loDAL.CmdType=CmdType.StoredProcedure;
                    // Insert and update share one procedure and are told apart by lsMode. Each
                    // field goes through CUtility.ToSQL with a type tag, and the ID is sent even
                    // for NEW, where it is 0 unless it was set.
                    loDAL.ExecNonQuery("SystemMonitorNewEdt_sp", "'zh-tw'", lsMode,m_ID,CUtility.ToSQL(m_IP,"STRING"),CUtility.ToSQL(m_ConnectState,"STRING"),
                        CUtility.ToSQL(m_PingValue,"STRING"),CUtility.ToSQL(m_CPUUse,"STRING"),CUtility.ToSQL(m_MemoryUse,"STRING"),CUtility.ToSQL(m_HardDisk,"STRING"),
                        CUtility.ToSQL(m_MonitorDate,"DATE"),m_NewCode);
                }
                if ((poDAL == null))
                {
                    loDAL.CloseConn();
                }
                return true;
            }
            catch (Exception ex)
            {
                // The owned connection is closed before rethrowing, because this method has no
                // finally block. The new exception keeps only the original message.
                if ((poDAL == null))
                {
                    loDAL.CloseConn();
                }
                throw (new Exception(ClassName+".Save:" + ex.Message));
            }
        }


        /// <summary>
        /// SetDefaultValue
        /// </summary>
        private void SetDefaultValue()
        {
            m_IsNewAdded = true;
            m_IsDeleted = false;
            m_IP = "";
            m_ConnectState = "";
            m_PingValue = "";
            m_CPUUse = "";
            m_MemoryUse = "";
            m_HardDisk = "";
        }
        #region "Methods Implementation"


        /// <summary>
        /// DataFromSource
        /// </summary>
        public void DataFromSource(IDataReader pdr)
        {
            // Marks the object as existing, so a later Save with no flag changes runs EDIT.
            m_IsNewAdded = false;
            m_IsDeleted = false;

            // NULL columns become 0 or an empty string, and text is trimmed, so the string fields
            // are never null after a load.
            m_ID= Convert.ToInt32(pdr["ID"] == DBNull.Value ? 0 : pdr["ID"]);
            m_IP = pdr["IP"] == DBNull.Value ? string.Empty : pdr["IP"].ToString().Trim();
            m_ConnectState = pdr["ConnectState"] == DBNull.Value ? string.Empty : pdr["ConnectState"].ToString().Trim();
            m_PingValue = pdr["PingValue"] == DBNull.Value ? string.Empty : pdr["PingValue"].ToString().Trim();
            m_CPUUse = pdr["CPUUse"] == DBNull.Value ? string.Empty : pdr["CPUUse"].ToString().Trim();
            m_MemoryUse = pdr["MemoryUse"] == DBNull.Value ? string.Empty : pdr["MemoryUse"].ToString().Trim();
            m_HardDisk = pdr["HardDisk"] == DBNull.Value ? string.Empty : pdr["HardDisk"].ToString().Trim();
            // A NULL date goes through Convert.ToDateTime(null), which returns DateTime.MinValue
            // instead of throwing.
            m_MonitorDate = Convert.ToDateTime(pdr["MonitorDate"] == DBNull.Value ? null : pdr["MonitorDate"]);
            // NewCode mirrors the loaded ID and is sent as the last Save argument.
            m_NewCode = m_ID;


        }

        #endregion
    } //*** End of "CSystemMonitorEntity" Class
}//*** End of Namespace WebBLL
