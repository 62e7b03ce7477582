/*
 * Holds one electricity-device record in memory and writes it to the database through stored
 * procedures. An instance starts as a new record with empty strings, or is marked as an existing
 * record when DataFromSource fills it from a reader row. Save reads the IsNewAdded and IsDeleted
 * flags to choose NEW, EDIT or DELETE, or to skip the database entirely. Save either borrows a
 * caller's CDAL and leaves it open, or opens and closes its own. Copy produces a separate instance
 * with the same field values and flags.
 */
using System;
using System.Web;
using System.Data;
using SecWiboDal;

namespace WebBLL
{
    /// <summary>
    /// Marked serializable so the runtime can serialize every field of an instance, all of which
    /// are strings, ints or bools.
    /// </summary>
    [Serializable()]
    public class CDevElectricityEntity
    {
        //物件你可自己取喔～～
        public static readonly string ClassName = "CDevElectricityEntity";

        /// <summary>
        /// Key passed to both stored procedures; Save rejects an empty value for EDIT and DELETE,
        /// while a NEW record may be saved with it empty.
        /// </summary>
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
        private int m_UpdPort;   //接收UDP發出監控狀態之通訊埠
        /// <summary>
        /// True from the constructor until DataFromSource clears it; together with m_IsDeleted it
        /// selects the Save action.
        /// </summary>
        private bool m_IsNewAdded;
        /// <summary>
        /// Marks the record for removal: Save turns it into a DELETE for an existing record and
        /// into a no-op for a record that was never stored.
        /// </summary>
        private bool m_IsDeleted;
        /// <summary>
        /// Neither Save nor DataFromSource reads or writes this; only the property and Copy use it
        /// here.
        /// </summary>
        private int m_AddedOrderNo;
        private string m_CallerLanguage;

        /// <summary>
        /// DeviceID(表格主鍵欄位)
        /// </summary>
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
        /// <summary>
        /// DeviceName
        /// </summary>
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
        /// <summary>
        /// 警報類別
        /// </summary>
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
        /// <summary>
        /// 裝置位址
        /// </summary>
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
        /// <summary>
        /// Top
        /// </summary>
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

        /// <summary>
        /// Left
        /// </summary>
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


        /// <summary>
        /// Width
        /// </summary>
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
        /// <summary>
        /// Height
        /// </summary>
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

        /// <summary>
        /// 備註
        /// </summary>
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
        /// <summary>
        /// X
        /// </summary>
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
        /// <summary>
        /// Y
        /// </summary>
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
        /// <summary>
        /// 連續警報
        /// </summary>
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
        /// <summary>
        /// 簡訊
        /// </summary>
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
        /// <summary>
        /// 語音
        /// </summary>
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
        /// <summary>
        /// AlarmUserId
        /// </summary>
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

        /// <summary>
        /// DataFromSource sets this to false; a caller that builds an existing record by hand must
        /// clear it, or Save will send NEW.
        /// </summary>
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

        /// <summary>
        /// Setting this has no immediate effect; the deletion happens only on the next Save.
        /// </summary>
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
                return m_AddedOrderNo;
            }
            set
            {
                m_AddedOrderNo = value;
            }
        }

        public string CallerLanguage
        {
            get
            {
                return m_CallerLanguage;
            }
            set
            {
                m_CallerLanguage = value;
            }
        }

        /// <summary>
        /// 建構式 
        /// </summary>
        public CDevElectricityEntity()
        {
            // Defaults must be in place before Save runs, because Save reads m_DeviceID.Length and
            // passes the string fields to CUtility.ToSQL.
            SetDefaultValue();
        }

        /// <summary>
        /// 實作複製
        /// </summary>
        public CDevElectricityEntity Copy()
        {
            // The copy starts from constructor defaults and then takes each listed field; strings
            // are immutable, so the copy and the source cannot change each other through them.
            CDevElectricityEntity entityCopy = new CDevElectricityEntity();
            entityCopy.DeviceID = m_DeviceID;
            entityCopy.DeviceName = m_DeviceName;
            entityCopy.AlarmTypeID = m_AlarmTypeID;
            entityCopy.DeviceAddr = m_DeviceAddr;
            entityCopy.Top = m_Top;
            entityCopy.Left = m_Left;
            entityCopy.Width = m_Width;
            entityCopy.Height = m_Height;
            entityCopy.DeviceMemo = m_DeviceMemo;
            entityCopy.X = m_X;
            entityCopy.Y = m_Y;
            entityCopy.ContinuousID = m_ContinuousID;
            entityCopy.SMS = m_SMS;
            entityCopy.Voice = m_Voice;
            entityCopy.AlarmUserId = m_AlarmUserId;
            entityCopy.UpdPort = m_UpdPort;
            entityCopy.IsNewAdded = m_IsNewAdded;
            entityCopy.IsDeleted = m_IsDeleted;
            entityCopy.AddedOrderNo = m_AddedOrderNo;
            return entityCopy;
        }

        /// <summary>
        /// 儲存資料
        /// </summary>
        public bool Save(CDAL poDAL)
        {
            // Action table: new and deleted returns true at once; new gives NEW; existing and
            // deleted gives DELETE; existing gives EDIT. For example, a record loaded by
            // DataFromSource whose IsDeleted is then set becomes DELETE.
            string lsNewEdtDel;
            CDAL loDAL;

            //判斷新/舊/刪除，設定儲存型態
            if (IsNewAdded == true)
            {
                // A record created and deleted before it was ever saved has no row to remove, so
                // Save reports success without opening a DAL.
                if (IsDeleted == true)
                    return true;
                lsNewEdtDel = "NEW";
            }
            else
            {
                if (IsDeleted == true)
                    lsNewEdtDel = "DELETE";
                else
                    lsNewEdtDel = "EDIT";
            }
            if (lsNewEdtDel != "NEW")
            {
                // EDIT and DELETE find the row by DeviceID, so an empty key is rejected before any
                // connection is opened.
                if (m_DeviceID.Length == 0)
                {
                    throw new Exception(CDevElectricityEntity.ClassName + ".Save:DeviceID can not be empty.");
                }
            }
            // Passing a DAL lets several saves share one connection. With null, Save owns a new
            // DAL and closes it on both success and failure.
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
                if (lsNewEdtDel == "DELETE")
                {
                    loDAL.CmdType = CmdType.StoreProcedure;
                    // The delete goes to a separate procedure, which takes the language tag, the
                    // action word and the quoted DeviceID.
                    loDAL.ExecNonQuery("DevElectricitySelDel_sp", "'" + "zh-tw" + "'", "'" + "DELETE" + "'", CUtility.Quote(m_DeviceID));
                }
                else
                {
                    loDAL.CmdType = CmdType.StoreProcedure;
                    // NEW and EDIT share one procedure. The arguments are positional, so their
                    // order must match its parameters: language tag, action word, then each field,
                    // ending with the UDP port. DeviceName and AlarmUserId get an N in front of
                    // the ToSQL result, which in T-SQL marks a Unicode literal when that result is
                    // quoted.
                    loDAL.ExecNonQuery("DevElectricityNewEdt_sp",
                            "'" + "zh-tw" + "'",
                            lsNewEdtDel,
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
                            m_UpdPort
                            );
                }
                // Only a DAL created here is closed; a borrowed one stays open for the caller's
                // further work.
                if (poDAL == null)
                {
                    loDAL.CloseConn();
                }
                // Returns true whenever no exception occurred; failures are reported only by
                // throwing.
                return true;
            }
            catch (Exception ex)
            {
                if (poDAL == null)
                {
                    loDAL.CloseConn();
                }
                // Throws a plain Exception with the class and method name plus the inner message;
                // the original exception object and its type are not kept.
                throw new Exception(CDevElectricityEntity.ClassName + ".Save:" + ex.Message);
            }
        }

        /// <summary>
        /// 設定實體初始值
        /// </summary>
        private void SetDefaultValue()
        {
            // New instances count as unsaved, so a fresh entity saved without loading takes the
            // NEW path.
            m_IsNewAdded = true;
            m_IsDeleted = false;
            // Strings start empty rather than null, so the Length check in Save has a value to
            // work on. The int fields keep their default of 0.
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
        /// 從 IDataReader 取資料
        /// </summary>
        /// <param name="pdr"></param>
        public void DataFromSource(IDataReader pdr)
        {
            // A row read from the source is an existing record, so a later Save issues EDIT, or
            // DELETE if IsDeleted is set afterwards.
            m_IsNewAdded = false;
            m_IsDeleted = false;
            // Each named column must exist in the reader. Null text becomes an empty string and
            // other text is trimmed, so " A1 " is stored as "A1".
            m_DeviceID = (pdr["DeviceID"] == DBNull.Value) ? string.Empty : pdr["DeviceID"].ToString().Trim();
            m_DeviceName = (pdr["DeviceName"] == DBNull.Value) ? string.Empty : pdr["DeviceName"].ToString().Trim();
            m_AlarmTypeID = (pdr["AlarmTypeID"] == DBNull.Value) ? string.Empty : pdr["AlarmTypeID"].ToString().Trim();
            // Null numeric columns become 0, and any other value goes through Convert.ToInt32. For
            // example, a decimal 12.5 rounds to 12 under banker's rounding, and a value that
            // cannot be converted throws.
            m_DeviceAddr = Convert.ToInt32((pdr["DeviceAddr"] == DBNull.Value) ? 0 : pdr["DeviceAddr"]);
            m_Top = Convert.ToInt32((pdr["Top"] == DBNull.Value) ? 0 : pdr["Top"]);
            m_Left = Convert.ToInt32((pdr["Left"] == DBNull.Value) ? 0 : pdr["Left"]);
            m_Width = Convert.ToInt32((pdr["Width"] == DBNull.Value) ? 0 : pdr["Width"]);
            m_Height = Convert.ToInt32((pdr["Height"] == DBNull.Value) ? 0 : pdr["Height"]);
            m_DeviceMemo = (pdr["DeviceMemo"] == DBNull.Value) ? string.Empty : pdr["DeviceMemo"].ToString().Trim();
            m_X = Convert.ToInt32((pdr["X"] == DBNull.Value) ? 0 : pdr["X"]);
            m_Y = Convert.ToInt32((pdr["Y"] == DBNull.Value) ? 0 : pdr["Y"]);
            m_ContinuousID = (pdr["ContinuousID"] == DBNull.Value) ? string.Empty : pdr["ContinuousID"].ToString().Trim();
            m_SMS = (pdr["SMS"] == DBNull.Value) ? string.Empty : pdr["SMS"].ToString().Trim();
            m_Voice = (pdr["Voice"] == DBNull.Value) ? string.Empty : pdr["Voice"].ToString().Trim();
            m_AlarmUserId = (pdr["AlarmUserId"] == DBNull.Value) ? string.Empty : pdr["AlarmUserId"].ToString().Trim();
            // CallerLanguage and AddedOrderNo are not read from the row and keep their current
            // values.
            m_UpdPort = Convert.ToInt32((pdr["UpdPort"] == DBNull.Value) ? 0 : pdr["UpdPort"]);
        }
    }
}
