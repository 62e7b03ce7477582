/*
 * Business-layer access to virtual patrol setting records, built the same way as the other entity
 * classes. Most methods create a CDAL and call WorkVirtualPatrolSettingSelDel_sp with 'zh-tw'
 * first and an operation word second. The operation words are 'COUNT', 'EXISTS', 'ONE', 'PAGE',
 * 'ALL', 'DELETE', 'AREA', 'AREAANDTIME' and 'TIMELIST'. Object loads fill instances through the
 * inherited DataFromSource and gather them into a CWorkVirtualPatrolSettings collection, while the
 * area queries return raw DataSets. Every method except Delete with a supplied CDAL closes its own
 * connection in finally. The area queries also log failures through CExceptionWrite, and
 * GetWorkVirtualPatrolTimeByArea returns null instead of rethrowing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SecWiboDal;


namespace WebBLL
{
    #region CWorkVirtualPatrolSetting 业务逻辑层

    [Serializable]
    public class CWorkVirtualPatrolSetting : CWorkVirtualPatrolSettingEntity
    {
        #region Members and constructor functions

        /// <summary>
        /// Prefix for every rethrown message in this class, e.g.
        /// "CWorkVirtualPatrolSetting.Load:Error occurred.--&gt;" followed by the inner message.
        /// </summary>
        public static readonly string ClassName = "CWorkVirtualPatrolSetting";
        public CWorkVirtualPatrolSetting()
        { }

        #endregion

        #region Methods

        #region GetCount()

        /// <summary>
        /// Get the number of the row
        /// <returns>The number of the row</returns>
        /// </summary>
        public static int GetCount()
        {

            int vnResult = 0;
            CDAL loDAL = null;

            try
            {
                loDAL = new CDAL();
                loDAL.CmdType = CmdType.StoreProcedure;
                // The procedure's scalar for the 'COUNT' operation is returned unchanged as the
                // number of rows.
                vnResult = loDAL.ExecInt("WorkVirtualPatrolSettingSelDel_sp",
                    "'zh-tw'",
                    "'COUNT'");

            }
            catch (Exception theException)
            {
                throw new Exception(ClassName + ".GetCount:Error occurred.-->" + theException.Message);
            }
            finally
            {
                // Always runs, so the connection opened above is closed before the count or the
                // wrapped exception leaves the method.
                loDAL.CloseConn();
            }

            return vnResult;
        }

        #endregion

        #region Exists(int pnSeqNO)

        /// <summary>
        /// Find whether the row exist or not
        /// <param name="pnSeqNO">SeqNO</param>
        /// <returns>Whether the row exist or not</returns>
        /// </summary>
        public static bool Exists(int pnSeqNO)
        {

            bool vbResult = false;
            CDAL loDAL = null;

            try
            {
                loDAL = new CDAL();
                loDAL.CmdType = CmdType.StoreProcedure;
                // Sends only pnSeqNO as the key. The result is whatever boolean the 'EXISTS'
                // branch returns.
                vbResult = loDAL.ExecBoolean("WorkVirtualPatrolSettingSelDel_sp",
                    "'zh-tw'",
                    "'EXISTS'",
                    pnSeqNO);
            }
            catch (Exception theException)
            {
                throw new Exception(ClassName + ".Exists:Error occurred.-->" + theException.Message);
            }
            finally
            {
                loDAL.CloseConn();
            }

            return vbResult;
        }
        #endregion

        #region Load Functions

        #region Load(int pnSeqNO)
        /// <summary>
        /// Loads the row with the given SeqNO into this instance and returns true. If no row comes
        /// back it returns false and leaves the fields untouched. Only the first row of the result
        /// is read.
        /// </summary>
        public bool Load(int pnSeqNO)
        {
            IDataReader loReader = null;
            CDAL loDAL = null;
            bool vbResult = false;

            try
            {
                loDAL = new CDAL();
                loDAL.CmdType = CmdType.StoreProcedure;
                loReader = loDAL.ExecReader("WorkVirtualPatrolSettingSelDel_sp",
                    "'zh-tw'",
                    "'ONE'",
                    pnSeqNO);

                if (loReader.Read())
                {
                    DataFromSource(loReader);
                    vbResult = true;
                }
                else
                {
                    vbResult = false;
                }
            }
            catch (Exception theException)
            {
                throw new Exception(ClassName + ".Load:Error occurred.-->" + theException.Message);
            }
            finally
            {
                // Reader first, then connection: the reader is closed and disposed before
                // CloseConn. The null check handles an ExecReader call that failed before
                // assigning it.
                if (loReader != null)
                {
                    if (!loReader.IsClosed)
                        loReader.Close();

                    loReader.Dispose();
                }
                loDAL.CloseConn();
            }

            return vbResult;
        }
        #endregion

        #region LoadPage(int pnPageIndex, int pnPageSize)
        /// <summary>
        /// Builds a new collection from one page of rows, in the procedure's order; the 'PAGE'
        /// branch decides which rows pnPageIndex and pnPageSize select. An empty page gives an
        /// empty collection rather than null.
        /// </summary>
        public static CWorkVirtualPatrolSettings LoadPage(int pnPageIndex, int pnPageSize)
        {
            CWorkVirtualPatrolSettings loCWorkVirtualPatrolSettings = null;
            CWorkVirtualPatrolSetting loCWorkVirtualPatrolSetting;
            IDataReader loReader = null;
            CDAL loDAL = null;

            try
            {
                loCWorkVirtualPatrolSettings = new CWorkVirtualPatrolSettings();
                loDAL = new CDAL();
                loDAL.CmdType = CmdType.StoreProcedure;
                loReader = loDAL.ExecReader("WorkVirtualPatrolSettingSelDel_sp",
                    "'zh-tw'",
                    "'PAGE'",
                    pnPageIndex,
                    pnPageSize);
                while (loReader.Read())
                {
                    loCWorkVirtualPatrolSetting = new CWorkVirtualPatrolSetting();
                    loCWorkVirtualPatrolSetting.DataFromSource(loReader);
                    // Add stamps AddedOrderNo 1, 2, 3 and so on in the order the rows are read.
                    loCWorkVirtualPatrolSettings.Add(loCWorkVirtualPatrolSetting);
                    loCWorkVirtualPatrolSetting = null;
                }
            }
            catch (Exception theException)
            {
                throw new Exception(ClassName + ".LoadPage:" + theException.Message);
            }
            finally
            {
                if (loReader != null)
                {
                    if (!loReader.IsClosed)
                        loReader.Close();

                    loReader.Dispose();
                }
                loDAL.CloseConn();
            }

            return loCWorkVirtualPatrolSettings;
        }

        #endregion

        #region LoadBySql(string psSql)
        /// <summary>
        /// Executes psSql as a text command rather than the procedure, and maps each returned row
        /// through DataFromSource like any other load.
        /// </summary>
        public static CWorkVirtualPatrolSettings LoadBySql(string psSql)
        {
            CWorkVirtualPatrolSettings loCWorkVirtualPatrolSettings = null;
            CWorkVirtualPatrolSetting loCWorkVirtualPatrolSetting;
            IDataReader loReader = null;
            CDAL loDAL = null;

            try
            {
                loCWorkVirtualPatrolSettings = new CWorkVirtualPatrolSettings();
                loDAL = new CDAL();
                loDAL.CmdType = CmdType.Text;
                loReader = loDAL.ExecReader(psSql);
                while (loReader.Read())
                {
                    loCWorkVirtualPatrolSetting = new CWorkVirtualPatrolSetting();
                    loCWorkVirtualPatrolSetting.DataFromSource(loReader);
                    loCWorkVirtualPatrolSettings.Add(loCWorkVirtualPatrolSetting);
                    loCWorkVirtualPatrolSetting = null;
                }
            }
            catch (Exception theException)
            {
                throw new Exception(ClassName + ".LoadBySql:" + theException.Message);
            }
            finally
            {
                if (loReader != null)
                {
                    if (!loReader.IsClosed)
                        loReader.Close();
                    loReader.Dispose();
                }
                loDAL.CloseConn();
            }

            return loCWorkVirtualPatrolSettings;
        }

        #endregion


        #region LoadAll()
        /// <summary>
        /// Same loop as LoadPage, using the 'ALL' operation without paging arguments.
        /// </summary>
        public static CWorkVirtualPatrolSettings LoadAll()
        {
            CWorkVirtualPatrolSettings loCWorkVirtualPatrolSettings = null;
            CWorkVirtualPatrolSetting loCWorkVirtualPatrolSetting;
            IDataReader loReader = null;
            CDAL loDAL = null;

            try
            {
                loCWorkVirtualPatrolSettings = new CWorkVirtualPatrolSettings();
                loDAL = new CDAL();
                loDAL.CmdType = CmdType.StoreProcedure;
                loReader = loDAL.ExecReader("WorkVirtualPatrolSettingSelDel_sp",
                    "'zh-tw'",
                    "'ALL'");

                while (loReader.Read())
                {
                    loCWorkVirtualPatrolSetting = new CWorkVirtualPatrolSetting();
                    loCWorkVirtualPatrolSetting.DataFromSource(loReader);
                    loCWorkVirtualPatrolSettings.Add(loCWorkVirtualPatrolSetting);
                    loCWorkVirtualPatrolSetting = null;
                }
            }
            catch (Exception theException)
            {
                throw new Exception(ClassName + ".LoadAll:" + theException.Message);
            }
            finally
            {
                if (loReader != null)
                {
                    if (!loReader.IsClosed)
                        loReader.Close();

                    loReader.Dispose();
                }
                loDAL.CloseConn();
            }

            return loCWorkVirtualPatrolSettings;
        }
        #endregion
        #endregion


        #region Delete


        #region Delete(CDAL poDAL, int pnSeqNO)

        /// <summary>
        /// Delete the record
        /// </summary>
        /// <param name="poDAL">DAL instance</param>
        /// <param name="pnSeqNO">SeqNO</param>

        public static bool Delete(CDAL poDAL, int pnSeqNO)
        {
            // Not reassigned anywhere, so the method returns true or throws.
            bool vbResult = true;
            CDAL loDAL;

            // If the caller passes no CDAL, one is created here and closed at the end. A supplied
            // CDAL is used as is and left open, so the caller keeps ownership of that connection.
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
                loDAL.CmdType = CmdType.StoreProcedure;
                loDAL.ExecNonQuery("WorkVirtualPatrolSettingSelDel_sp",
                    "'zh-tw'",
                    "'DELETE'",
                    pnSeqNO);
            }
            catch (Exception theException)
            {
                throw new Exception(ClassName + ".Delete:Error occurred.-->" + theException.Message);
            }
            finally
            {
                // Closes only a CDAL this method created, matching the choice made above.
                if (poDAL == null)
                {
                    loDAL.CloseConn();
                }
            }

            return vbResult;
        }
        #endregion
        #endregion
        #region GetWorkVirtualPatrolSettingByArea

        /// <summary>
        /// GetWorkVirtualPatrolSettingByArea  设置时间和巡检任务选择
        /// <param name="ManageArea">对应区域</param>
        /// </summary>
        public static DataSet GetWorkVirtualPatrolSettingByArea(string ManageArea)
        {
            CDAL loDAL = null;
            DataSet loDs;

            try
            {
                loDAL = new CDAL();
                loDAL.CmdType = CmdType.StoreProcedure;
                // ManageArea is passed through CUtility.Quote, and the whole 'AREA' result is
                // returned as a DataSet.
                loDs = loDAL.GetDataSet("WorkVirtualPatrolSettingSelDel_sp",
                    "'zh-tw'",
                    "'AREA'",
                    CUtility.Quote(ManageArea));

            }
            catch (Exception theException)
            {
                // The failure is logged before being rethrown, so it is recorded even if the
                // caller handles the wrapped exception.
                CExceptionWrite.WriteException("WebBLL.CWorkVirtualPatrolSetting.GetWorkVirtualPatrolSettingByArea(string ManageArea)", theException.Message.ToString());
                throw new Exception(ClassName + ".GetWorkVirtualPatrolSettingByArea:" + theException.Message);
            }
            finally
            {
                loDAL.CloseConn();
            }

            return loDs;
        }

        #endregion

        #region GetWorkVirtualPatrolSettingByArea(string ManageArea, string Time)

        /// <summary>
        /// GetWorkVirtualPatrolSettingByArea  设置时间和巡检任务选择
        /// <param name="ManageArea">对应区域</param>
        /// <param name="Time">时间</param>
        /// </summary>
        public static DataSet GetWorkVirtualPatrolSettingByArea(string ManageArea, string Time)
        {
            CDAL loDAL = null;
            DataSet loDs;

            try
            {
                loDAL = new CDAL();
                loDAL.CmdType = CmdType.StoreProcedure;
                // Same as the one-argument overload, but uses the 'AREAANDTIME' operation and also
                // sends Time through CUtility.Quote. Time is passed as a string and is not parsed
                // here.
                loDs = loDAL.GetDataSet("WorkVirtualPatrolSettingSelDel_sp",
                    "'zh-tw'",
                    "'AREAANDTIME'",
                    CUtility.Quote(ManageArea),
                    CUtility.Quote(Time));

            }
            catch (Exception theException)
            {
                CExceptionWrite.WriteException("WebBLL.CWorkVirtualPatrolSetting.GetWorkVirtualPatrolSettingByArea(string ManageArea)", theException.Message.ToString());
                throw new Exception(ClassName + ".GetWorkVirtualPatrolSettingByArea:" + theException.Message);
            }
            finally
            {
                loDAL.CloseConn();
            }

            return loDs;
        }

        #endregion

        #region 动态添加设置时间大类
        /// <summary>
        /// 动态添加设置时间大类
        /// </summary>
        public static DataSet GetWorkVirtualPatrolTimeByArea(string ManageArea)
        {
            CDAL loDAL = null;
            // Starts as null so the method has a defined result when the catch below handles an
            // error.
            DataSet loDs = null;
            try
            {
                loDAL = new CDAL();
                loDAL.CmdType = CmdType.StoreProcedure;
                // The where-clause fragment starts as the always-true 1=1, so each condition can
                // be appended with " and ..." without checking whether it is the first.
                string strWhere = "1=1";
                if (ManageArea != null && ManageArea != string.Empty)
                {
                    // The area is wrapped in single quotes with any embedded quotes doubled. For
                    // example, A'1 produces 1=1 and ManageArea='A''1'. A null or empty area leaves
                    // plain 1=1, which adds no area filter.
                    strWhere = strWhere + " and ManageArea='" + ManageArea.Replace("'", "''") + "'";
                }
                // The whole fragment goes through CUtility.Quote as one argument to the 'TIMELIST'
                // operation, rather than as separate values.
                loDs = loDAL.GetDataSet("WorkVirtualPatrolSettingSelDel_sp", "'zh-tw'", "'TIMELIST'", CUtility.Quote(strWhere));
            }
            catch (Exception ex)
            {
                // The error is logged but not rethrown, so on failure the method returns the null
                // that loDs started with, and callers must check for it.
                CExceptionWrite.WriteException("WebBLL.CWorkVirtualPatrolSetting.GetWorkVirtualPatrolTimeByArea(string ManageArea)", ex.Message.ToString());
            }
            finally
            {
                loDAL.CloseConn();
            }

            return loDs;
        }
        #endregion
        #endregion
    }
    #endregion
}
