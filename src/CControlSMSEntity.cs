/*
 * Holds one row of message text, phone number and creator details keyed by SeqNO, and writes it
 * back through stored procedures run on a CDAL. A fresh instance is flagged as new. DataFromSource
 * marks a row read from a data reader as existing and sets NewCode to its SeqNO. Save turns the
 * IsNewAdded and IsDeleted flags into an insert, edit, delete or no-op. Copy returns a separate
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
    public class CControlSMSEntity {
        /// <summary>
        /// Every exception message thrown by Save starts with this name.
        /// </summary>
        public static readonly string ClassName = "CControlSMSEntity";

        private int m_SeqNO;
        private string m_SMStxt;
        private string m_MobilPhone;
        private bool m_ControlLock;
        private string m_CreateUser;
        private DateTime m_CreateDate;
        /// <summary>
        /// Sent last to the NEW/EDIT procedure. After DataFromSource it equals SeqNO.
        /// </summary>
        private int m_NewCode;
        /// <summary>
        /// Paired with m_IsDeleted to choose the save action. It is true from the constructor and
        /// false from DataFromSource.
        /// </summary>
        private bool m_IsNewAdded;
        private bool m_IsDeleted;
        private int m_AddedOrderNo;
        private string m_CallerLanguage;

        public int SeqNO {
            get { return m_SeqNO; }
            set { m_SeqNO = value; }
        }

        public string SMStxt {
            get { return m_SMStxt; }
            set { m_SMStxt = value; }
        }

        public string MobilPhone {
            get { return m_MobilPhone; }
            set { m_MobilPhone = value; }
        }

        public bool ControlLock {
            get { return m_ControlLock; }
            set { m_ControlLock = value; }
        }

        public string CreateUser {
            get { return m_CreateUser; }
            set { m_CreateUser = value; }
        }

        public DateTime CreateDate {
            get { return m_CreateDate; }
            set { m_CreateDate = value; }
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

        public CControlSMSEntity() {
            SetDefaultValue();
        }
        public CControlSMSEntity Copy() {
            CControlSMSEntity loEty = new CControlSMSEntity();
            loEty.SeqNO = m_SeqNO;
            loEty.SMStxt = m_SMStxt;
            loEty.MobilPhone = m_MobilPhone;
            loEty.ControlLock = m_ControlLock;
            loEty.CreateUser = m_CreateUser;
            loEty.CreateDate = m_CreateDate;
            loEty.NewCode = m_NewCode;
            loEty.IsNewAdded = m_IsNewAdded;
            loEty.IsDeleted = m_IsDeleted;
            loEty.AddedOrderNo = m_AddedOrderNo;
            return loEty;
        }
        /// <summary>
        /// New and deleted skips the database and returns true. New alone is NEW, existing and
        /// deleted is DELETE, and any other existing row is EDIT. Example: a loaded row with SeqNO
        /// 5 that was then marked deleted runs the delete procedure with 5.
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
            // EDIT and DELETE with SeqNO 0 throw before any DAL is created.
            if (lcSaveType != "NEW") {
                if (m_SeqNO == 0) {
                    throw new Exception(ClassName + ".Save:SeqNO can not be empty.");
                }
            }
            // Save closes the DAL only when it created the DAL itself, on success and on failure.
            // A DAL passed in stays open for the caller.
            if (poDAL == null) {
                loDAL = new CDAL();
            } else {
                loDAL = poDAL;
            }
            try {
                // Deleting sends only the key. NEW and EDIT send every column, with ControlLock as
                // an integer and CreateDate passed through the DATE conversion.
                if (lcSaveType == "DELETE") {
                    loDAL.CmdType = CmdType.Procedure;
                    loDAL.ExecNonQuery("ControlSMSSelDel_sp", "'zh-tw'", "'" + lcSaveType + "'", m_SeqNO);
                }
                else {
                    loDAL.CmdType = CmdType.Procedure;
                    loDAL.ExecNonQuery("ControlSMSNewEdt_sp", "'zh-tw'", lcSaveType, m_SeqNO, "N" + CUtility.ToSQL(m_SMStxt, "STRING"), CUtility.ToSQL(m_MobilPhone, "STRING"),
                CUtility.BoolToInt(m_ControlLock), "N" + CUtility.ToSQL(m_CreateUser, "STRING"), CUtility.ToSQL(m_CreateDate, "DATE"), m_NewCode);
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
        /// A new entity starts out new, not deleted, and with empty text fields. CreateDate keeps
        /// the DateTime default, and that value is sent on save unless a caller sets one.
        /// </summary>
        private void SetDefaultValue() {
            m_IsNewAdded = true;
            m_IsDeleted = false;
            m_SMStxt = "";
            m_MobilPhone = "";
            m_CreateUser = "";
        }
        /// <summary>
        /// Reads the current row of an open reader and marks the entity as existing, so the next
        /// Save edits or deletes it. A database null becomes 0, false or an empty string, and text
        /// columns are trimmed.
        /// </summary>
        public void DataFromSource(System.Data.IDataReader pdr) {
            m_IsNewAdded = false;
            m_IsDeleted = false;
            m_SeqNO = Convert.ToInt32(pdr["SeqNO"] == DBNull.Value ? 0 : pdr["SeqNO"]);
            m_SMStxt = pdr["SMStxt"] == DBNull.Value ? string.Empty : pdr["SMStxt"].ToString().Trim();
            m_MobilPhone = pdr["MobilPhone"] == DBNull.Value ? string.Empty : pdr["MobilPhone"].ToString().Trim();
            m_ControlLock = Convert.ToBoolean(pdr["ControlLock"] == DBNull.Value ? 0 : pdr["ControlLock"]);
            m_CreateUser = pdr["CreateUser"] == DBNull.Value ? string.Empty : pdr["CreateUser"].ToString().Trim();
            // A null CreateDate turns into DateTime.MinValue, because Convert.ToDateTime returns
            // that for a null object.
            m_CreateDate = Convert.ToDateTime(pdr["CreateDate"] == DBNull.Value ? null : pdr["CreateDate"]);
            m_NewCode = m_SeqNO;
        }
    }
    #endregion
}
