using System;
using System.Data;
using SecWiboDal;
using System.Xml.Serialization;

namespace WebBLL
{
    /// <summary>
    /// This is a entity class and it is usually inherited by a business class.
    /// This class is mapping to the table: AlarmUPS
    /// </summary>
    [Serializable]
    public class CAlarmUPSEntity
    {
        #region Attributes & Properties

        // Class name constant
        public static readonly string ClassName = "CAlarmUPSEntity";
        /// <summary>
        /// SeqNo 0 means the object has no database key. It is the default for a new object and the
        /// value a NULL SeqNo column loads as.
        /// </summary>
        private int m_SeqNo;
        private string m_DeviceID;
        private string m_AlarmID;
        private string m_AlarmName;
        private string m_AlarmValue;
        private DateTime m_CreateDate;
        private string m_AlarmStatus;
        private int m_NewCode;
        private bool m_IsNewAdded;
        private bool m_IsDeleted;
        private int m_AddedOrderNo;
        private string m_CallerLanguage;

        /// <summary>
        /// Field name: SeqNo
        /// DB Type: Int
        /// DotNet Type: System.Int32
        /// </summary>
        public int SeqNo
        {
            get { return m_SeqNo; }
            set { m_SeqNo = value; }
        }

        /// <summary>
        /// Field name: DeviceID
        /// DB Type: VarChar
        /// DotNet Type: System.String
        /// </summary>
        public string DeviceID
        {
            get { return m_DeviceID; }
            set { m_DeviceID = value; }
        }

        /// <summary>
        /// Field name: AlarmID
        /// DB Type: VarChar
        /// DotNet Type: System.String
        /// </summary>
        public string AlarmID
        {
            get { return m_AlarmID; }
            set { m_AlarmID = value; }
        }

        /// <summary>
        /// Field name: AlarmName
        /// DB Type: VarChar
        /// DotNet Type: System.String
        /// </summary>
        public string AlarmName
        {
            get { return m_AlarmName; }
            set { m_AlarmName = value; }
        }

        /// <summary>
        /// Field name: AlarmValue
        /// DB Type: VarChar
        /// DotNet Type: System.String
        /// </summary>
        public string AlarmValue
        {
            get { return m_AlarmValue; }
            set { m_AlarmValue = value; }
        }

        /// <summary>
        /// Field name: CreateDate
        /// DB Type: DateTime
        /// DotNet Type: System.DateTime
        /// </summary>
        public DateTime CreateDate
        {
            get { return m_CreateDate; }
            set { m_CreateDate = value; }
        }

        /// <summary>
        /// Field name: AlarmStatus
        /// DB Type: VarChar
        /// DotNet Type: System.String
        /// </summary>
        public string AlarmStatus
        {
            get { return m_AlarmStatus; }
            set { m_AlarmStatus = value; }
        }

        #region Extended Attributes

        /// <summary>
        /// This field is used to be inserted as key value of a collection.
        /// </summary>
        public int NewCode
        {
            get { return m_NewCode; }
            set { m_NewCode = value; }
        }

        /// <summary>
        /// This field is used to identify if the current object is newly added.
        /// </summary>
        public bool IsNewAdded
        {
            get { return m_IsNewAdded; }
            set { m_IsNewAdded = value; }
        }

        /// <summary>
        /// This field if for deletion use. If the value is true, the current object should be deleted.
        /// For web, an object is removed user needs to call update to mark the deleted object from the CollectionBase.
        /// For windows form, an object is removed user needs to call Save to mark the deleted object from the CollectionBase.
        /// </summary>
        public bool IsDeleted
        {
            get { return m_IsDeleted; }
            set { m_IsDeleted = value; }
        }

        /// <summary>
        /// This field is used to record the inserted order in a collection.
        /// It is used to find the sequence of the entities without key value.
        /// For example, if there are 10 new added entities added to this collection, the no of 1, 3, 5,
        /// 7 is deleted by users, so as a result, the no of the other 6 might be 1, 3, 5, 6,  8, 10.
        /// In this case, if there user wants to find the new entity no of 4, it might have a
        /// unpredictable result. The only way to get the correct collection is to use this field to find the sequence.
        /// </summary>
        public int AddedOrderNo
        {
            get { return m_AddedOrderNo; }
            set { m_AddedOrderNo = value; }
        }

        /// <summary>
        /// This field is for Web to record the caller's language so that when calling Save method
        /// the insertion can use the correct language.
        /// </summary>
        public string CallerLanguage
        {
            get { return m_CallerLanguage; }
            set { m_CallerLanguage = value; }
        }
        #endregion
        #endregion 


        #region Constructor & some initialization methods.

        public CAlarmUPSEntity()
        {
            // The constructor marks the object as new, so Save on a fresh object inserts.
            // DataFromSource clears that flag for loaded objects.
            SetDefaultValue();
		}

        /// <summary>
        /// This method is for clone use.
        /// </summary>
        public CAlarmUPSEntity Copy()
        {
            // The copy is a plain CAlarmUPSEntity, not a CAlarmUPS, even when Copy is called on a
            // CAlarmUPS.
            CAlarmUPSEntity loEntity = new CAlarmUPSEntity();
            loEntity.SeqNo = this.m_SeqNo;
            loEntity.DeviceID = this.m_DeviceID;
            loEntity.AlarmID = this.m_AlarmID;
            loEntity.AlarmName = this.m_AlarmName;
            loEntity.AlarmValue = this.m_AlarmValue;
            loEntity.CreateDate = this.m_CreateDate;
            loEntity.AlarmStatus = this.m_AlarmStatus;
            loEntity.NewCode = this.m_NewCode;
            loEntity.IsNewAdded = this.m_IsNewAdded;
            loEntity.IsDeleted = this.m_IsDeleted;
            loEntity.AddedOrderNo = this.m_AddedOrderNo;
            return loEntity;
        }

        /// <summary>
        /// This method is to insert or update a record.
        /// </summary>
        public bool Save(CDAL poDAL)
        {
            string lsAction = "";
            // The two flags map to actions: new and deleted sends nothing; new sends NEW; loaded
            // and deleted sends DELETE; loaded sends EDIT.
            if (IsNewAdded == true)
            {
                if (IsDeleted == true)
                {
                    // Add operation denied.
                    return true;
                }
                lsAction = "NEW";
            }
            else
            {
                if (IsDeleted == true)
                    lsAction = "DELETE";
                else
                    lsAction = "EDIT";
            }

            if (lsAction != "NEW")
            {
                // EDIT and DELETE address an existing row by SeqNo. A key of 0 is refused here,
                // before any connection is opened.
                if (m_SeqNo == 0)
                {
                    throw new Exception(ClassName + ".Save:SeqNo can not be empty.");
                }
            }
            
            CDAL loDAL;
            // A CDAL supplied by the caller is never closed here. Only a CDAL created by this call
            // is closed, on both the success and the failure path.
            if (poDAL == null)
            {
                loDAL = new CDAL();
            }
            else
            {
                loDAL = poDAL;
            }

            try
            {
                if (lsAction == "DELETE")
                {
                    loDAL.CmdType = CmdType.ADOCmd;
                    loDAL.ExecNonQuery("AlarmUPSSelDel_sp",
						"'zh-tw'",
						"'DELETE'",
                        m_SeqNo
                    );
                }
                else
                {
                    loDAL.CmdType = CmdType.ADOCmd;
                    // The arguments are positional and must follow the procedure's parameter
                    // order, with NewCode last. The leading N is the T-SQL Unicode literal prefix,
                    // applied only to DeviceID and AlarmName.
                    loDAL.ExecNonQuery("AlarmUPSNewEdt_sp",
						"'zh-tw'",
						lsAction,
                        m_SeqNo,
                        "N" + CUtility.ToSQL(m_DeviceID, "STRING"),
                        CUtility.ToSQL(m_AlarmID, "STRING"),
                        "N" + CUtility.ToSQL(m_AlarmName, "STRING"),
                        CUtility.ToSQL(m_AlarmValue, "STRING"),
                        CUtility.ToSQL(m_CreateDate, "DATE"),
                        CUtility.ToSQL(m_AlarmStatus, "STRING"),
                        m_NewCode
					);
                }

                if (poDAL == null)
                {
                    loDAL.CloseConn();
                }
                return true;
            }
            catch(Exception e)
            {
                if (poDAL == null)
                {
                    loDAL.CloseConn();
                }
                throw new Exception(ClassName + ".Save:" + e.Message);
            }
        }

        /// <summary>
        /// This method is to set all the attribute's Initial value.
        /// The value should be according to the design logic.
        /// </summary>
        private void SetDefaultValue()
        {
            m_IsNewAdded = true;
            m_IsDeleted = false;

            
            // Strings start as empty rather than null, matching how DataFromSource maps NULL
            // columns.
            m_DeviceID = String.Empty;
            m_AlarmID = String.Empty;
            m_AlarmName = String.Empty;
            m_AlarmValue = String.Empty;
            m_AlarmStatus = String.Empty;
        }

        /// <summary>
        /// This method is to retrieve the value from a datarow and
        /// set it to its corresponding attributes.
        /// </summary>
        public void DataFromSource(IDataReader pdr)
        {
            m_IsNewAdded = false;
            m_IsDeleted = false;
            // Every one of these column names must exist in the result set. A NULL SeqNo loads as
            // 0, which Save then refuses for EDIT and DELETE.
            m_SeqNo = Convert.ToInt32(pdr["SeqNo"] == DBNull.Value ? 0 : pdr["SeqNo"]);
            // Strings are trimmed and NULL becomes an empty string. For example, "UPS1  " loads as
            // "UPS1", so a value saved back can differ from the row that was read.
            m_DeviceID = pdr["DeviceID"] == DBNull.Value ? String.Empty : Convert.ToString(pdr["DeviceID"]).Trim();
            m_AlarmID = pdr["AlarmID"] == DBNull.Value ? String.Empty : Convert.ToString(pdr["AlarmID"]).Trim();
            m_AlarmName = pdr["AlarmName"] == DBNull.Value ? String.Empty : Convert.ToString(pdr["AlarmName"]).Trim();
            m_AlarmValue = pdr["AlarmValue"] == DBNull.Value ? String.Empty : Convert.ToString(pdr["AlarmValue"]).Trim();
            // For a NULL CreateDate, null is passed to Convert.ToDateTime, which yields
            // DateTime.MinValue.
            m_CreateDate = Convert.ToDateTime(pdr["CreateDate"] == DBNull.Value ? null : pdr["CreateDate"]);
            m_AlarmStatus = pdr["AlarmStatus"] == DBNull.Value ? String.Empty : Convert.ToString(pdr["AlarmStatus"]).Trim();
            // A loaded object uses its SeqNo as NewCode, so its collection key equals its database
            // key.
            m_NewCode = m_SeqNo;
        }

        #endregion

    }
}
