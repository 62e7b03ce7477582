/*
 * Holds one row of settings keyed by AirConfigID and writes it back through stored procedures run
 * on a CDAL. A fresh instance starts out flagged as new, while one filled by DataFromSource from a
 * data reader is flagged as existing. In Save, the IsNewAdded and IsDeleted flags decide whether
 * the row is inserted, edited, deleted or skipped. Copy returns a separate instance with the same
 * values and flags, so a caller can change and save the copy without touching the original.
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
    public class CControlExactACEntity {
        /// <summary>
        /// Every exception message thrown by Save starts with this name, which tells callers which
        /// entity class failed.
        /// </summary>
        public static readonly string ClassName = "CControlExactACEntity";

        private int m_AirConfigID;
        private string m_DeviceID;
        private decimal m_SetTm;
        private decimal m_SetHm;
        private int m_OnOff;
        private int m_UpdPort;
        private int m_DeviceAddr;
        private int m_SetConfig;
        private bool m_ControlLock;
        /// <summary>
        /// Together with m_IsDeleted this picks the save action. It is true after the constructor
        /// and false after DataFromSource.
        /// </summary>
        private bool m_IsNewAdded;
        private bool m_IsDeleted;
        private int m_AddedOrderNo;
        private string m_CallerLanguage;

        public int AirConfigID {
            get { return m_AirConfigID; }
            set { m_AirConfigID = value; }
        }

        public string DeviceID {
            get { return m_DeviceID; }
            set { m_DeviceID = value; }
        }

        public decimal SetTm {
            get { return m_SetTm; }
            set { m_SetTm = value; }
        }

        public decimal SetHm {
            get { return m_SetHm; }
            set { m_SetHm = value; }
        }

        public int OnOff {
            get { return m_OnOff; }
            set { m_OnOff = value; }
        }

        public int UpdPort {
            get { return m_UpdPort; }
            set { m_UpdPort = value; }
        }

        public int DeviceAddr {
            get { return m_DeviceAddr; }
            set { m_DeviceAddr = value; }
        }

        public int SetConfig {
            get { return m_SetConfig; }
            set { m_SetConfig = value; }
        }

        public bool ControlLock {
            get { return m_ControlLock; }
            set { m_ControlLock = value; }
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

        public CControlExactACEntity() {
            SetDefaultValue();
        }
        public CControlExactACEntity Copy() {
            CControlExactACEntity loEty = new CControlExactACEntity();
            loEty.AirConfigID = m_AirConfigID;
            loEty.DeviceID = m_DeviceID;
            loEty.SetTm = m_SetTm;
            loEty.SetHm = m_SetHm;
            loEty.OnOff = m_OnOff;
            loEty.UpdPort = m_UpdPort;
            loEty.DeviceAddr = m_DeviceAddr;
            loEty.SetConfig = m_SetConfig;
            loEty.ControlLock = m_ControlLock;
            loEty.IsNewAdded = m_IsNewAdded;
            loEty.IsDeleted = m_IsDeleted;
            loEty.AddedOrderNo = m_AddedOrderNo;
            return loEty;
        }
        /// <summary>
        /// Maps the two flags to an action. New and deleted has nothing to write and returns true
        /// at once. New alone is NEW, existing and deleted is DELETE, and any other existing row is
        /// EDIT. Example: IsNewAdded false, IsDeleted true and AirConfigID 7 runs the delete
        /// procedure with key 7.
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
            // EDIT and DELETE need the key. An AirConfigID of 0 therefore throws before any DAL is
            // created, with the message CControlExactACEntity.Save:AirConfigID can not be empty.
            if (lcSaveType != "NEW") {
                if (m_AirConfigID == 0) {
                    throw new Exception(ClassName + ".Save:AirConfigID can not be empty.");
                }
            }
            // With no DAL passed in, Save creates its own and closes it on both the success and
            // the failure path. A DAL supplied by the caller is never closed here, so the caller
            // can run further work on it and must close it itself.
            if (poDAL == null) {
                loDAL = new CDAL();
            } else {
                loDAL = poDAL;
            }
            try {
                // Deleting needs only the key. NEW and EDIT share one procedure that gets the save
                // type along with every column value.
                if (lcSaveType == "DELETE") {
                    loDAL.CmdType = CmdType.Procedure;
                    loDAL.ExecNonQuery("ControlExactACSelDel_sp", "'zh-tw'", "'" + lcSaveType + "'", m_AirConfigID);
                }
                else {
                    loDAL.CmdType = CmdType.Procedure;
                    loDAL.ExecNonQuery("ControlExactACNewEdt_sp", "'zh-tw'", lcSaveType, m_AirConfigID, CUtility.ToSQL(m_DeviceID, "STRING"), m_SetTm, m_SetHm,
                m_OnOff, m_UpdPort, m_DeviceAddr, m_SetConfig, CUtility.BoolToInt(m_ControlLock));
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
        /// A new entity starts out new, not deleted, and with an empty DeviceID. The numeric fields
        /// keep their zero defaults, so AirConfigID is 0, which Save accepts only for NEW.
        /// </summary>
        private void SetDefaultValue() {
            m_IsNewAdded = true;
            m_IsDeleted = false;
            m_DeviceID = "";
        }
        /// <summary>
        /// Reads the reader's current row and marks the entity as existing, so its next Save is an
        /// EDIT or a DELETE. Every named column must be in the reader. A database null becomes 0,
        /// false or an empty string, and DeviceID is trimmed.
        /// </summary>
        public void DataFromSource(System.Data.IDataReader pdr) {
            m_IsNewAdded = false;
            m_IsDeleted = false;
            m_AirConfigID = Convert.ToInt32(pdr["AirConfigID"] == DBNull.Value ? 0 : pdr["AirConfigID"]);
            m_DeviceID = pdr["DeviceID"] == DBNull.Value ? string.Empty : pdr["DeviceID"].ToString().Trim();
            m_SetTm = Convert.ToDecimal(pdr["SetTm"] == DBNull.Value ? 0 : pdr["SetTm"]);
            m_SetHm = Convert.ToDecimal(pdr["SetHm"] == DBNull.Value ? 0 : pdr["SetHm"]);
            m_OnOff = Convert.ToInt32(pdr["OnOff"] == DBNull.Value ? 0 : pdr["OnOff"]);
            m_UpdPort = Convert.ToInt32(pdr["UpdPort"] == DBNull.Value ? 0 : pdr["UpdPort"]);
            m_DeviceAddr = Convert.ToInt32(pdr["DeviceAddr"] == DBNull.Value ? 0 : pdr["DeviceAddr"]);
            m_SetConfig = Convert.ToInt32(pdr["SetConfig"] == DBNull.Value ? 0 : pdr["SetConfig"]);
            // ControlLock takes any value Convert.ToBoolean accepts, such as a bit or a 0/1
            // integer. Null becomes false through the 0 fallback.
            m_ControlLock = Convert.ToBoolean(pdr["ControlLock"] == DBNull.Value ? 0 : pdr["ControlLock"]);
        }
    }

    #endregion
}
