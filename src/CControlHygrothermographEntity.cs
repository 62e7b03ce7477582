/*
 * Holds one row of settings keyed by ConfigID, including upper and lower values and a UDP port,
 * and writes it back through stored procedures run on a CDAL. A fresh instance is flagged as new,
 * while one loaded by DataFromSource is flagged as existing. Save uses those flags to insert,
 * edit, delete or skip the row. DataFromSource also copies the loaded ConfigID into NewCode, and
 * Save sends both the key and NewCode to the insert and edit procedure. Copy returns a separate
 * instance with the same values and flags.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SecWiboDal;
using SystemBase;

namespace WebBLL {
    #region AirConfig
    [Serializable()]
    public class CControlHygrothermographEntity {
        /// <summary>
        /// Every exception message thrown by Save starts with this name.
        /// </summary>
        public static readonly string ClassName = "CControlHygrothermographEntity";

        private int m_ConfigID;
        private string m_DeviceID;
        private decimal m_TmUpValue;
        private decimal m_TmDownValue;
        private decimal m_HumidtyUpValue;
        private decimal m_HumidtyDownVlaue;
        private int m_UdpServerPort;
        private bool m_ControlLock;
        /// <summary>
        /// Sent as the last argument of the NEW/EDIT procedure. DataFromSource sets it equal to
        /// ConfigID. On a new instance it stays 0 unless a caller sets it.
        /// </summary>
        private int m_NewCode;
        /// <summary>
        /// Together with m_IsDeleted this picks the save action. The constructor sets it true and
        /// DataFromSource sets it false.
        /// </summary>
        private bool m_IsNewAdded;
        private bool m_IsDeleted;
        private int m_AddedOrderNo;
        private string m_CallerLanguage;

        public int ConfigID {
            get { return m_ConfigID; }
            set { m_ConfigID = value; }
        }

        public string DeviceID {
            get { return m_DeviceID; }
            set { m_DeviceID = value; }
        }

        public decimal TmUpValue {
            get { return m_TmUpValue; }
            set { m_TmUpValue = value; }
        }

        public decimal TmDownValue {
            get { return m_TmDownValue; }
            set { m_TmDownValue = value; }
        }

        public decimal HumidtyUpValue {
            get { return m_HumidtyUpValue; }
            set { m_HumidtyUpValue = value; }
        }

        public decimal HumidtyDownVlaue {
            get { return m_HumidtyDownVlaue; }
            set { m_HumidtyDownVlaue = value; }
        }

        public int UdpServerPort {
            get { return m_UdpServerPort; }
            set { m_UdpServerPort = value; }
        }

        public bool ControlLock {
            get { return m_ControlLock; }
            set { m_ControlLock = value; }
        }

        public int NewCode {
            get { return m_NewCode; }
            set { m_NewCode = value; }
        }

        public bool IsNewAdded {
            get { return m_IsNewAdded; }
            set { m_IsNewAdded = value; }
        }

        public bool IsDeleted {
            get { return m_IsDeleted; }
            set { m_IsDeleted = value; }
        }

        public int AddedOrderNo {
            get { return m_AddedOrderNo; }
            set { m_AddedOrderNo = value; }
        }

        public string CallerLanguage {
            get { return m_CallerLanguage; }
            set { m_CallerLanguage = value; }
        }
        public CControlHygrothermographEntity() {
            SetDefaultValue();
        }
        public CControlHygrothermographEntity Copy() {
            CControlHygrothermographEntity loEty = new CControlHygrothermographEntity();
            loEty.ConfigID = m_ConfigID;
            loEty.DeviceID = m_DeviceID;
            loEty.TmUpValue = m_TmUpValue;
            loEty.TmDownValue = m_TmDownValue;
            loEty.HumidtyUpValue = m_HumidtyUpValue;
            loEty.HumidtyDownVlaue = m_HumidtyDownVlaue;
            loEty.UdpServerPort = m_UdpServerPort;
            loEty.ControlLock = m_ControlLock;
            loEty.NewCode = m_NewCode;
            loEty.IsNewAdded = m_IsNewAdded;
            loEty.IsDeleted = m_IsDeleted;
            loEty.AddedOrderNo = m_AddedOrderNo;
            return loEty;
        }
        /// <summary>
        /// New and deleted means the row never reached the database, so Save returns true without a
        /// DAL. New alone is NEW, existing and deleted is DELETE, and any other existing row is
        /// EDIT. Example: a loaded row with ConfigID 12 and no delete flag is saved as EDIT with
        /// ConfigID 12.
        /// </summary>
        public bool Save(CDAL poDAL) {
            string lcSaveType = "";
            CDAL loDAL;
            if (IsNewAdded) {
                if (IsDeleted) return true;
                lcSaveType = "NEW";
            } else {
                if (IsDeleted) lcSaveType = "DELETE"; else lcSaveType = "EDIT";
            }
            // Only NEW may run without a key. For EDIT or DELETE, a ConfigID of 0 throws before a
            // connection is set up.
            if (lcSaveType != "NEW") {
                if (m_ConfigID == 0) {
                    throw new Exception(ClassName + ".Save:ConfigID can not be empty.");
                }
            }
            // A DAL created here belongs to Save and is closed on both the success and the failure
            // path. A DAL passed in stays open for the caller, who can run more saves on it.
            if (poDAL == null) {
                loDAL = new CDAL();
            } else {
                loDAL = poDAL;
            }
            try {
                // The delete procedure needs only the key. Inserts and edits share the other
                // procedure, which gets every column, ControlLock converted to an integer, and
                // NewCode last.
                if (lcSaveType == "DELETE") {
                    loDAL.CmdType = CmdType.Procedure;
                    loDAL.ExecNonQuery("ControlHygrothermographSelDel_sp", "'zh-tw'", "'" + lcSaveType + "'", m_ConfigID);
                }
                else {
                    loDAL.CmdType = CmdType.Procedure;
                    loDAL.ExecNonQuery("ControlHygrothermographNewEdt_sp", "'zh-tw'", lcSaveType, m_ConfigID, CUtility.ToSQL(m_DeviceID, "STRING"), m_TmUpValue, m_TmDownValue,
                m_HumidtyUpValue, m_HumidtyDownVlaue, m_UdpServerPort, CUtility.BoolToInt(m_ControlLock), m_NewCode);
                }
                if (poDAL == null) {
                    loDAL.CloseConn();
                }
                return true;
            } catch (Exception loEx) {
                if (poDAL == null) {
                    loDAL.CloseConn();
                }
                throw new Exception(ClassName + ".Save:" + loEx.Message);
            }
        }
        /// <summary>
        /// A new entity starts out new, not deleted, and with an empty DeviceID. ConfigID and
        /// NewCode keep their default of 0.
        /// </summary>
        private void SetDefaultValue() {
            m_IsNewAdded = true;
            m_IsDeleted = false;
            m_DeviceID = "";
        }
        /// <summary>
        /// Reads the reader's current row and marks the entity as existing, so the next Save edits
        /// or deletes it. A database null becomes 0, false or an empty string, and DeviceID is
        /// trimmed.
        /// </summary>
        public void DataFromSource(System.Data.IDataReader pdr) {
            m_IsNewAdded = false;
            m_IsDeleted = false;
            m_ConfigID = Convert.ToInt32(pdr["ConfigID"] == DBNull.Value ? 0 : pdr["ConfigID"]);
            m_DeviceID = pdr["DeviceID"] == DBNull.Value ? string.Empty : pdr["DeviceID"].ToString().Trim();
            m_TmUpValue = Convert.ToDecimal(pdr["TmUpValue"] == DBNull.Value ? 0 : pdr["TmUpValue"]);
            m_TmDownValue = Convert.ToDecimal(pdr["TmDownValue"] == DBNull.Value ? 0 : pdr["TmDownValue"]);
            m_HumidtyUpValue = Convert.ToDecimal(pdr["HumidtyUpValue"] == DBNull.Value ? 0 : pdr["HumidtyUpValue"]);
            m_HumidtyDownVlaue = Convert.ToDecimal(pdr["HumidtyDownVlaue"] == DBNull.Value ? 0 : pdr["HumidtyDownVlaue"]);
            m_UdpServerPort = Convert.ToInt32(pdr["UdpServerPort"] == DBNull.Value ? 0 : pdr["UdpServerPort"]);
            m_ControlLock = Convert.ToBoolean(pdr["ControlLock"] == DBNull.Value ? 0 : pdr["ControlLock"]);
            // A loaded row therefore sends its own ConfigID as NewCode when saved, unless the
            // caller changes NewCode first. For example, ConfigID 12 gives NewCode 12.
            m_NewCode = m_ConfigID;
        }
    }
    #endregion
}
