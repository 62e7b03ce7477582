/*
 * Holds one device record, with its identity, name, position and size, and its alarm and
 * notification settings, and writes changes back through two stored procedures. The constructor
 * marks a new object as added, with empty strings. DataFromSource fills the object from a reader
 * row and marks it as existing. The IsNewAdded and IsDeleted flags then decide in Save whether the
 * record is inserted, updated, deleted or left alone. Save either opens its own connection or
 * works on a caller's CDAL, which it leaves open.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace WebBLL
{
	[Serializable]
	public class CDevDoorEntity
	{
        /// <summary>
        /// Used as the prefix of Save's error messages.
        /// </summary>
        public static readonly string ClassName = "CDevDoorEntity";

        #region private fields

        private string m_DeviceID;
        private string m_DeviceName;
        private string m_AlarmTypeID;
        private int m_DeviceAddr;
        private int m_Top;
        private int m_Left;
        private int m_Width;
        private int m_Height;
        private string m_DeviceMemo;
        private int m_X;
        private int m_Y;
        private string m_ContinuousID;
        private string m_SMS;
        private string m_Voice;
        private string m_AlarmUserId;
        private int m_UpdPort;

        /// <summary>
        /// m_IsNewAdded is true after the constructor and false after DataFromSource. m_IsDeleted
        /// is false in both cases and changes only through the IsDeleted setter.
        /// </summary>
        private bool m_IsNewAdded;
        private bool m_IsDeleted;
        private int m_AddedOrderNo; //紀錄物件被加入的流水號
        private string m_CallerLanguage;
        #endregion

        #region public properties

        public string DeviceID
        {
            get { return m_DeviceID; }
            set { m_DeviceID = value; }
        }

        public string DeviceName
        {
            get { return m_DeviceName; }
            set { m_DeviceName = value; }
        }

        public string AlarmTypeID
        {
            get { return m_AlarmTypeID; }
            set { m_AlarmTypeID = value; }
        }

        public int DeviceAddr
        {
            get { return m_DeviceAddr; }
            set { m_DeviceAddr = value; }
        }

        public int Top
        {
            get { return m_Top; }
            set { m_Top = value; }
        }

        public int Left
        {
            get { return m_Left; }
            set { m_Left = value; }
        }

        public int Width
        {
            get { return m_Width; }
            set { m_Width = value; }
        }

        public int Height
        {
            get { return m_Height; }
            set { m_Height = value; }
        }

        public string DeviceMemo
        {
            get { return m_DeviceMemo; }
            set { m_DeviceMemo = value; }
        }

        public int X
        {
            get { return m_X; }
            set { m_X = value; }
        }

        public int Y
        {
            get { return m_Y; }
            set { m_Y = value; }
        }

        public string ContinuousID
        {
            get { return m_ContinuousID; }
            set { m_ContinuousID = value; }
        }

        public string SMS
        {
            get { return m_SMS; }
            set { m_SMS = value; }
        }

        public string Voice
        {
            get { return m_Voice; }
            set { m_Voice = value; }
        }

        public string AlarmUserId
        {
            get { return m_AlarmUserId; }
            set { m_AlarmUserId = value; }
        }

        public int UpdPort
        {
            get { return m_UpdPort; }
            set { m_UpdPort = value; }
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
        #endregion

        #region constructor

		public CDevDoorEntity()
		{
            // The defaults make a fresh object count as new, so Save inserts it unless it has been
            // marked deleted.
            SetDefaultValue();
		}
        #endregion

        public CDevDoorEntity Copy()
        {
            // The copy keeps IsNewAdded, IsDeleted and AddedOrderNo, so saving it takes the same
            // path through Save as saving the source would.
            CDevDoorEntity loObj = new CDevDoorEntity();
            loObj.DeviceID = m_DeviceID;
            loObj.DeviceName = m_DeviceName;
            loObj.AlarmTypeID = m_AlarmTypeID;
            loObj.DeviceAddr = m_DeviceAddr;
            loObj.Top = m_Top;
            loObj.Left = m_Left;
            loObj.Width = m_Width;
            loObj.Height = m_Height;
            loObj.DeviceMemo = m_DeviceMemo;
            loObj.X = m_X;
            loObj.Y = m_Y;
            loObj.ContinuousID = m_ContinuousID;
            loObj.SMS = m_SMS;
            loObj.Voice = m_Voice;
            loObj.AlarmUserId = m_AlarmUserId;
            loObj.UpdPort = m_UpdPort;

            loObj.IsNewAdded = m_IsNewAdded;
            loObj.IsDeleted = m_IsDeleted;
            loObj.AddedOrderNo = m_AddedOrderNo;
            return loObj;
        }

        #region public methods

        /// <summary>
        /// 存檔
        /// </summary>
        public bool Save(SecWiboDal.CDAL poDAL)
        {

            // Save picks its action from the flags. An object that is new and deleted returns true
            // with no database call. A new object gives NEW. An existing, deleted object gives
            // DELETE, and any other existing object gives EDIT. For example, an object loaded by
            // DataFromSource and then marked IsDeleted runs DevDoorSelDel_sp with 'DELETE' and its
            // DeviceID.
            string strTag = "";
            if (IsNewAdded)
            {
                if (IsDeleted) return true; //新增後又刪除者,不做任何資料庫異動
                strTag = "NEW";
            }
            else
            {
                if (IsDeleted)
                    strTag = "DELETE";
                else
                    strTag = "EDIT";
            }

            //非新增時,DeviceID不可為空字串
            if (strTag != "NEW")
            {
                // Only EDIT and DELETE need the key here, because they act on an existing row; a
                // NEW record gets past this check even with an empty DeviceID.
                if (m_DeviceID.Length == 0)
                {
                    throw new Exception(CDevDoorEntity.ClassName + ".Save:DeviceID can not be empty.");
                }
            }
            SecWiboDal.CDAL loDAL;
            // A null poDAL means this call owns a new connection and must close it; a given CDAL
            // is reused and left open.
            if (poDAL == null)
            {
                loDAL = new SecWiboDal.CDAL();
            }
            else
            {
                loDAL = poDAL;
            }

            try
            {
                if (strTag == "DELETE")
                {
                    loDAL.CmdType = SecWiboDal.CmdType.StoredProcedure;
                    loDAL.ExecNonQuery("DevDoorSelDel_sp", "'zh-tw'", "'DELETE'", SecWiboDal.CUtility.Quote(m_DeviceID));
                }
                else
                {
                    loDAL.CmdType = SecWiboDal.CmdType.StoredProcedure;
                    // The values are passed in a fixed order after the action tag, so adding or
                    // moving a field means changing this list and the procedure together. String
                    // fields go through CUtility.ToSQL. DeviceName and AlarmUserId also get an N
                    // prefix, which in SQL Server marks a string literal as Unicode.
                    loDAL.ExecNonQuery("DevDoorNewEdt_sp", "'zh-tw'",
                        strTag,
                        "" + SecWiboDal.CUtility.ToSQL(m_DeviceID, "STRING"),
                        "N" + SecWiboDal.CUtility.ToSQL(m_DeviceName, "STRING"),
                        "" + SecWiboDal.CUtility.ToSQL(m_AlarmTypeID, "STRING"),
                        m_DeviceAddr,
                        m_Top,
                        m_Left,
                        m_Width,
                        m_Height,
                        "" + SecWiboDal.CUtility.ToSQL(m_DeviceMemo, "STRING"),
                        m_X,
                        m_Y,
                        "" + SecWiboDal.CUtility.ToSQL(m_ContinuousID, "STRING"),
                        "" + SecWiboDal.CUtility.ToSQL(m_SMS, "STRING"), 
                        "" + SecWiboDal.CUtility.ToSQL(m_Voice, "STRING"),
                        "N" + SecWiboDal.CUtility.ToSQL(m_AlarmUserId, "STRING"),
                        m_UpdPort);
                }
               

                // With no finally block, the owned connection is closed here on success and again
                // in the catch block on failure.
                if (poDAL == null)
                {
                    loDAL.CloseConn();
                }
                return true;
            }
            catch (Exception ex)
            {
                if (poDAL == null)
                {
                    loDAL.CloseConn();
                }
                // The new exception keeps only the inner message, prefixed with the class and
                // method name.
                throw new Exception(CDevDoorEntity.ClassName + ".Save:" + ex.Message);
            }
        }

        #endregion
      
        #region private methods

        /// <summary>
        /// Strings start empty rather than null, so the Length check in Save does not meet a null
        /// DeviceID that was never set. Integer fields keep their default of 0.
        /// </summary>
        private void SetDefaultValue()
        {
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

        public void DataFromSource(IDataReader pdr)
        {
            // Marks the object as an existing, undeleted row, so a later Save runs EDIT, or DELETE
            // if IsDeleted is set afterwards.
            m_IsNewAdded = false;
            m_IsDeleted = false;
            // A DBNull string column becomes an empty string, and other values are trimmed, so "
            // D01  " becomes "D01".
            m_DeviceID = pdr["DeviceID"] == DBNull.Value ? string.Empty : pdr["DeviceID"].ToString().Trim();
            m_DeviceName = pdr["DeviceName"] == DBNull.Value ? string.Empty : pdr["DeviceName"].ToString().Trim();
            m_AlarmTypeID = pdr["AlarmTypeID"] == DBNull.Value ? string.Empty : pdr["AlarmTypeID"].ToString().Trim();
            // A DBNull numeric column becomes 0. Otherwise Convert.ToInt32 converts the value, so
            // a non-numeric or out-of-range value throws.
            m_DeviceAddr = Convert.ToInt32(pdr["DeviceAddr"] == DBNull.Value ? 0 : pdr["DeviceAddr"]);
            m_Top = Convert.ToInt32(pdr["Top"] == DBNull.Value ? 0 : pdr["Top"]);
            m_Left = Convert.ToInt32(pdr["Left"] == DBNull.Value ? 0 : pdr["Left"]);
            m_Width = Convert.ToInt32(pdr["Width"] == DBNull.Value ? 0 : pdr["Width"]);
            m_Height = Convert.ToInt32(pdr["Height"] == DBNull.Value ? 0 : pdr["Height"]);
            m_DeviceMemo = pdr["DeviceMemo"] == DBNull.Value ? string.Empty : pdr["DeviceMemo"].ToString().Trim();
            m_X = Convert.ToInt32(pdr["X"] == DBNull.Value ? 0 : pdr["X"]);
            m_Y = Convert.ToInt32(pdr["Y"] == DBNull.Value ? 0 : pdr["Y"]);
            m_ContinuousID = pdr["ContinuousID"] == DBNull.Value ? string.Empty : pdr["ContinuousID"].ToString().Trim();
            m_SMS = pdr["SMS"] == DBNull.Value ? string.Empty : pdr["SMS"].ToString().Trim();
            m_Voice = pdr["Voice"] == DBNull.Value ? string.Empty : pdr["Voice"].ToString().Trim();
            m_AlarmUserId = pdr["AlarmUserId"] == DBNull.Value ? string.Empty : pdr["AlarmUserId"].ToString().Trim();
            m_UpdPort = Convert.ToInt32(pdr["UpdPort"] == DBNull.Value ? 0 : pdr["UpdPort"]);
        }
        #endregion
    }
}
