/*
 * Holds one row of port data (asset ID, port number, port type, connected asset ID, creation date)
 * and writes it back through stored procedures. A new instance starts flagged as an unsaved
 * addition, while DataFromSource marks a loaded row as existing. In Save, the IsNewAdded and
 * IsDeleted flags then decide whether the row is inserted, updated, deleted or skipped. Both Save
 * overloads either use a caller's CDAL and leave it open, or create their own and close it. SeqNO
 * identifies the stored row and must be nonzero for any action except an insert.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SecWiboDal;

namespace WebBLL
{
    #region CDevPortInfoEntity 的摘要说明(系统备注：存放数据库中字段的实体类)

    /// <summary>
    /// Serializable, so the change-tracking flags travel with the field values when an instance is
    /// serialized.
    /// </summary>
    [Serializable()]
    public class CDevPortInfoEntity
    {
        /// <summary>
        /// Prefix for the messages of exceptions thrown by Save, so the failing class can be
        /// identified.
        /// </summary>
        public static readonly string ClassName = "CDevPortInfoEntity";
        
        //private variables
        private int m_SeqNO;
        private string m_AssertID;
        private string m_PortNum;
        private string m_PortType;
        private string m_PortConnAssertID;
        private System.DateTime m_CreateDate;


        /// <summary>
        /// Sent as the last procedure argument on insert and update; DataFromSource sets it equal
        /// to m_SeqNO, otherwise it keeps whatever was assigned (0 by default).
        /// </summary>
        private int m_NewCode;
        /// <summary>
        /// Together with m_IsDeleted this selects the Save action: new and deleted means nothing to
        /// do, new alone means NEW, deleted alone means DELETE, neither means EDIT.
        /// </summary>
        private bool m_IsNewAdded;
        private bool m_IsDeleted;
        /// <summary>
        /// Neither Save nor DataFromSource touches this value; it is only carried along and copied.
        /// </summary>
        private int m_AddedOrderNo;
        private string m_CallerLanguage;
		
		//Public Properties
        public int SeqNO
        {
            get { return m_SeqNO; }
            set { m_SeqNO = value; }
        }
        public string AssertID
        {
            get { return m_AssertID; }
            set { m_AssertID = value; }
        }
        public string PortNum
        {
            get { return m_PortNum; }
            set { m_PortNum = value; }
        }
        public string PortType
        {
            get { return m_PortType; }
            set { m_PortType = value; }
        }
        public string PortConnAssertID
        {
            get { return m_PortConnAssertID; }
            set { m_PortConnAssertID = value; }
        }
        public System.DateTime CreateDate
        {
            get { return m_CreateDate; }
            set { m_CreateDate = value; }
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
        public string CallerLanguage
        {
            get { return m_CallerLanguage; }
            set { m_CallerLanguage = value; }
        }
       
        //Public Methods
        public CDevPortInfoEntity()
        {
            // Ensures a freshly constructed entity is treated as a new addition with empty strings
            // instead of null ones.
            SetDefaultValue();
        }

        /// <summary>
        /// Builds an independent instance with the same persisted fields and change-tracking flags,
        /// so Save on the copy performs the same action as on the original.
        /// </summary>
        public CDevPortInfoEntity Copy()
        {
            CDevPortInfoEntity objTo = new CDevPortInfoEntity();
            objTo.SeqNO = this.m_SeqNO;
            objTo.AssertID = this.m_AssertID;
            objTo.PortNum = this.m_PortNum;
            objTo.PortType = this.m_PortType;
            objTo.PortConnAssertID = this.m_PortConnAssertID;
            objTo.CreateDate = this.m_CreateDate;
            objTo.NewCode = this.m_NewCode;
            objTo.IsNewAdded = this.m_IsNewAdded;
            objTo.IsDeleted = this.m_IsDeleted;
            objTo.AddedOrderNo = this.m_AddedOrderNo;
            return objTo;
        }
        /// <summary>
        /// Returns true once the procedure has run, or at once for an entity added and then deleted
        /// before it was ever saved, because such a row never reached the database.
        /// </summary>
        public bool Save(CDAL poDAL)
        {
            string sAction = "";
            CDAL oDAL;
            if (IsNewAdded)
            {
                if (IsDeleted)
                    return true;
                else
                    sAction = "NEW";
            }
            else
            {
                if(IsDeleted)
                    sAction = "DELETE";
                else
                    sAction = "EDIT";
            }
            // Update and delete locate the row by SeqNO, so 0 is rejected before any connection is
            // opened; for example, a row loaded with a null SeqNO becomes 0 and fails here on
            // EDIT.
            if (sAction != "NEW")
            {
                if (m_SeqNO == 0)
                {
                    throw new Exception(ClassName + ".Save:SeqNO can not be empty.");
                }
            }
            // Ownership rule: a passed CDAL belongs to the caller and stays open, while one
            // created here is closed below on both success and failure.
            if (poDAL == null)
            {
                oDAL = new CDAL();
            }
            else
            {
                oDAL = poDAL;
            }
            try
            {
                if (sAction == "DELETE")
                {
                    oDAL.CmdType = CmdType.SQLATTACH;
                    // Deletion uses the select/delete procedure and needs only the key.
                    oDAL.ExecNonQuery("DevPortInfoSelDel_sp", "'zh-tw'", "'DELETE'",m_SeqNO);
                }
                else
                {
                    oDAL.CmdType = CmdType.SQLATTACH;
						// Insert and update share one procedure, told apart by sAction; strings
						// and the date pass through CUtility.ToSQL with a type tag before being
						// sent.
						oDAL.ExecNonQuery("DevPortInfoNewEdt_sp",
                                        "'zh-tw'",
                                        sAction,
                                        m_SeqNO,
                                        CUtility.ToSQL(m_AssertID,"STRING"),
                                        CUtility.ToSQL(m_PortNum,"STRING"),
                                        CUtility.ToSQL(m_PortType,"STRING"),
                                        CUtility.ToSQL(m_PortConnAssertID,"STRING"),
                                        CUtility.ToSQL(m_CreateDate,"DATE"),
                                        m_NewCode   
                                        );
                }
                if (poDAL == null)
                {
                    oDAL.CloseConn();
                }
                return true;
            }
            catch (Exception ex)
            {
                if (poDAL == null)
                {
                    oDAL.CloseConn();
                }
                // Only the message of the inner exception survives in the new exception, prefixed
                // with the class and method.
                throw new Exception(ClassName + ".Save:" + ex.Message);
            }
        }
        /// <summary>
        /// Same action selection and connection handling as the bool overload, but returns the
        /// integer that ExecInt gives back for NEW or EDIT; it returns 0 for a delete and for a
        /// skipped new-and-deleted entity.
        /// </summary>
        public int Save(CDAL poDAL,bool isReturn)
        {
            int iReturnValue = 0;
            string sAction = "";
            CDAL oDAL;
            if (IsNewAdded)
            {
                if (IsDeleted)
                    return 0;
                else
                    sAction = "NEW";
            }
            else
            {
                if(IsDeleted)
                    sAction = "DELETE";
                else
                    sAction = "EDIT";
            }
            if (sAction != "NEW")
            {
                if (m_SeqNO == 0)
                {
                    throw new Exception(ClassName + ".Save:SeqNO can not be empty.");
                }
            }
            if (poDAL == null)
            {
                oDAL = new CDAL();
            }
            else
            {
                oDAL = poDAL;
            }
            try
            {
                if (sAction == "DELETE")
                {
                    oDAL.CmdType = CmdType.SQLATTACH;
                    oDAL.ExecNonQuery("DevPortInfoSelDel_sp", "'zh-tw'", "'DELETE'",m_SeqNO);
                }
                else
                {
                    oDAL.CmdType = CmdType.SQLATTACH;
						iReturnValue = Convert.ToInt32(oDAL.ExecInt("DevPortInfoNewEdt_sp",
                                        "'zh-tw'",
                                        sAction,
                                        m_SeqNO,
                                        CUtility.ToSQL(m_AssertID,"STRING"),
                                        CUtility.ToSQL(m_PortNum,"STRING"),
                                        CUtility.ToSQL(m_PortType,"STRING"),
                                        CUtility.ToSQL(m_PortConnAssertID,"STRING"),
                                        CUtility.ToSQL(m_CreateDate,"DATE"),
                                        m_NewCode   
                                        ));
                }
                if (poDAL == null)
                {
                    oDAL.CloseConn();
                }

                return iReturnValue;

            }
            catch (Exception ex)
            {
                if (poDAL == null)
                {
                    oDAL.CloseConn();
                }
                throw new Exception(ClassName + ".Save:" + ex.Message);
            }
        }		
        //Attention:Please maintaining this method.
        private void SetDefaultValue()
        {
            // Only the flags and string fields are set here; numeric fields keep 0 and CreateDate
            // keeps DateTime.MinValue until assigned or loaded.
            m_IsNewAdded = true;
            m_IsDeleted = false;
            m_AssertID = "";
            m_PortNum = "";
            m_PortType = "";
            m_PortConnAssertID = "";
        }
        /// <summary>
        /// Fills the entity from the current reader row and marks it as an existing, undeleted
        /// record, so a later Save performs EDIT, or DELETE once IsDeleted is set.
        /// </summary>
        public void DataFromSource(IDataReader pdr)
        {
            m_IsNewAdded = false;
            m_IsDeleted = false;
            // A null key becomes 0, which makes a later EDIT or DELETE throw in Save.
            m_SeqNO = Convert.ToInt32(pdr["SeqNO"] == DBNull.Value ? 0 : pdr["SeqNO"]);
            m_AssertID = pdr["AssertID"] == DBNull.Value ? string.Empty : pdr["AssertID"].ToString().Trim();
            m_PortNum = pdr["PortNum"] == DBNull.Value ? string.Empty : pdr["PortNum"].ToString().Trim();
            m_PortType = pdr["PortType"] == DBNull.Value ? string.Empty : pdr["PortType"].ToString().Trim();
            m_PortConnAssertID = pdr["PortConnAssertID"] == DBNull.Value ? string.Empty : pdr["PortConnAssertID"].ToString().Trim();
            // A null date passes null to Convert.ToDateTime, which yields DateTime.MinValue.
            m_CreateDate = Convert.ToDateTime(pdr["CreateDate"] == DBNull.Value ? null : pdr["CreateDate"]);
            // NewCode starts out equal to the loaded key, so an unchanged EDIT sends the same
            // value twice.
            m_NewCode = m_SeqNO;
        }
    }

    #endregion

}
