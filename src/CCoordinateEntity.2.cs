using System;
using System.Data;
using SecWeldezaDal;
using System.Xml.Serialization;

namespace WebBLL
{
    /// <summary>
    /// This is a entity class and it is usually inherited by a business class.
    /// This class is mapping to the table: Coordinate
    /// </summary>
    [Serializable]
    public class CCoordinateEntity
    {
        #region Attributes & Properties

        // Class name constant
        public static readonly string ClassName = "CCoordinateEntity";
        /// <summary>
        /// Field initializers run before the constructor body. SetDefaultValue therefore overrides
        /// the false initializer, and a new object ends up with IsNewAdded true.
        /// </summary>
        private int m_CoordinateID=0;
        /// <summary>
        /// CreateDate starts at ConstantParameter.NULL_DATETIME, the same value a NULL CreateDate
        /// column loads as.
        /// </summary>
        private DateTime m_CreateDate = ConstantParameter.NULL_DATETIME;
        private string m_Longitude = string.Empty;
        private string m_Latitude = string.Empty;
        private string m_CarNo = string.Empty;
        private int m_Direction=0;
        private int m_Speed = 0;
        private int m_Overspeed=0; 
        private int m_NewCode = 0;
        private bool m_isNewAdded = false;
        private bool m_isDeleted = false;
        private int m_AddedOrderNo = 0;
        private string m_callerLanguage = string.Empty;

        /// <summary>
        /// Field name: CoordinateID
        /// DB Type: Int
        /// DotNet Type: System.Int32
        /// </summary>
        public int CoordinateID
        {
            get { return m_CoordinateID; }
            set { m_CoordinateID = value; }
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
        /// Field name: Longitude
        /// DB Type: VarChar
        /// DotNet Type: System.String
        /// </summary>
        public string Longitude
        {
            get { return m_Longitude; }
            set { m_Longitude = value; }
        }

        /// <summary>
        /// Field name: Latitude
        /// DB Type: VarChar
        /// DotNet Type: System.String
        /// </summary>
        public string Latitude
        {
            get { return m_Latitude; }
            set { m_Latitude = value; }
        }

        /// <summary>
        /// Field name: CarNo
        /// DB Type: VarChar
        /// DotNet Type: System.String
        /// </summary>
        public string CarNo
        {
            get { return m_CarNo; }
            set { m_CarNo = value; }
        }

        /// <summary>
        /// Field name: Direction
        /// DB Type: Int
        /// DotNet Type: System.Int32
        /// </summary>
        public int Direction
        {
            get { return m_Direction; }
            set { m_Direction = value; }
        }
        /// <summary>
        /// Field name: Speed
        /// DB Type: Int
        /// DotNet Type: System.Int32
        /// </summary>
        public int Speed
        {
            get { return m_Speed; }
            set { m_Speed = value; }
        }

        /// <summary>
        /// Field name: Overspeed
        /// DB Type: Int
        /// DotNet Type: System.Int32
        /// </summary>
        public int Overspeed
        {
            get { return m_Overspeed; }
            set { m_Overspeed = value; }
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
            get { return m_isNewAdded; }
            set { m_isNewAdded = value; }
        }

        /// <summary>
        /// This field if for deletion use. If the value is true, the current object should be deleted.
        /// For web, an object is removed user needs to call update to mark the deleted object from the CollectionBase.
        /// For windows form, an object is removed user needs to call Save to mark the deleted object from the CollectionBase.
        /// </summary>
        public bool IsDeleted
        {
            get { return m_isDeleted; }
            set { m_isDeleted = value; }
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
            get { return m_callerLanguage; }
            set { m_callerLanguage = value; }
        }
        #endregion
        #endregion 


        #region Constructor & some initialization methods.

        /// <summary>
        /// The constructor marks the object as new, so Save on a fresh object inserts.
        /// DataFromSource clears that flag for loaded objects.
        /// </summary>
        public CCoordinateEntity()
        {
            SetDefaultValue();
		}

        /// <summary>
        /// This method is for clone use.
        /// </summary>
        public CCoordinateEntity Copy()
        {
            // The copy is a plain CCoordinateEntity, not a CCoordinate, even when Copy is called
            // on a CCoordinate.
            CCoordinateEntity loEntity = new CCoordinateEntity();
            loEntity.CoordinateID = this.m_CoordinateID;
            loEntity.CreateDate = this.m_CreateDate;
            loEntity.Longitude = this.m_Longitude;
            loEntity.Latitude = this.m_Latitude;
            loEntity.CarNo = this.m_CarNo;
            loEntity.Direction = this.m_Direction;
            loEntity.Speed = this.m_Speed;
            loEntity.Overspeed = this.m_Overspeed;
            loEntity.NewCode = this.m_NewCode;
            loEntity.IsNewAdded = this.m_isNewAdded;
            loEntity.IsDeleted = this.m_isDeleted;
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
                // EDIT and DELETE address an existing row by CoordinateID. A key of 0 is refused
                // here, before any connection is opened.
                if (m_CoordinateID == 0)
                {
                    throw new Exception(ClassName + ".Save:CoordinateID can not be empty.");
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
                    loDAL.ExecNonQuery("CoordinateSelDel_sp",
						"'zh-tw'",
						"'DELETE'",
                        m_CoordinateID
                    );
                }
                else
                {
                    loDAL.CmdType = CmdType.ADOCmd;
                    // The arguments are positional and must follow the procedure's parameter
                    // order. CreateDate and NewCode are not sent. The N prefix is the T-SQL
                    // Unicode literal marker, applied only to Longitude and CarNo.
                    loDAL.ExecNonQuery("CoordinateNewEdt_sp",
						"'zh-tw'",
						lsAction,
                        m_CoordinateID,
                        "N" + CUtility.ToSQL(m_Longitude, "STRING"),
                        CUtility.ToSQL(m_Latitude, "STRING"),
                        "N" + CUtility.ToSQL(m_CarNo, "STRING"),
                        m_Direction, m_Speed, m_Overspeed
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
            m_isNewAdded = true;
            m_isDeleted = false;

            			
            // Strings start as empty rather than null, matching how DataFromSource maps NULL
            // columns.
            m_Longitude = string.Empty;
            m_Latitude = string.Empty;
            m_CarNo = string.Empty;
        }

        /// <summary>
        /// This method is to retrieve the value from a datarow and
        /// set it to its corresponding attributes.
        /// </summary>
        public void DataFromSource(IDataReader pdr)
        {
            m_isNewAdded = false;
            m_isDeleted = false;
            // NULL integer columns load as 0. A CoordinateID of 0 is then refused by Save for EDIT
            // and DELETE.
            m_CoordinateID = Convert.ToInt32(pdr["CoordinateID"] == DBNull.Value ? 0 : pdr["CoordinateID"]);
            // A NULL CreateDate becomes ConstantParameter.NULL_DATETIME here, whereas
            // CAlarmUPSEntity gets DateTime.MinValue for the same case.
            m_CreateDate = Convert.ToDateTime(pdr["CreateDate"] == DBNull.Value ? ConstantParameter.NULL_DATETIME : pdr["CreateDate"]);
            // Coordinates stay as text and are trimmed, so " 121.5 " loads as "121.5". A NULL
            // column becomes an empty string.
            m_Longitude = pdr["Longitude"] == DBNull.Value ? string.Empty : Convert.ToString(pdr["Longitude"]).Trim();
            m_Latitude = pdr["Latitude"] == DBNull.Value ? string.Empty : Convert.ToString(pdr["Latitude"]).Trim();
            m_CarNo = pdr["CarNo"] == DBNull.Value ? string.Empty : Convert.ToString(pdr["CarNo"]).Trim();
            m_Direction = Convert.ToInt32(pdr["Direction"] == DBNull.Value ? 0 : pdr["Direction"]);
            m_Speed = Convert.ToInt32(pdr["Speed"] == DBNull.Value ? 0 : pdr["Speed"]);
            m_Overspeed = Convert.ToInt32(pdr["Overspeed"] == DBNull.Value ? 0 : pdr["Overspeed"]);
            
            // A loaded object uses its CoordinateID as NewCode, so its collection key equals its
            // database key.
            m_NewCode = m_CoordinateID;
        }

        #endregion

    }
}
