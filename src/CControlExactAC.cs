/*
 * Loads, counts and deletes CControlExactAC rows through the ControlExactACSelDel_sp stored
 * procedure. Each call passes a fixed leading argument and then a quoted action tag such as
 * 'COUNT', 'ONE' or 'DELETE', which selects what the procedure does. Most methods create a
 * SecWiboDal.CDAL, set it to stored-procedure mode (LoadBySql uses text mode), run one call and
 * close the connection in a finally block. The instance Load methods fill the current object from
 * the first returned row through DataFromSource. The static list methods instead build a new
 * object per row and add it to a CControlExactACs, which stamps each one with its AddedOrderNo.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace WebBLL
{
    [Serializable]
    public class CControlExactAC: CControlExactACEntity
    {
        /// <summary>
        /// Used as the prefix of every error message this class throws, for example
        /// "CControlExactAC.GetCount:Error occurred.--&gt;" followed by the inner exception's
        /// message.
        /// </summary>
        public static readonly string ClassName = "CControlExactAC";

        public CControlExactAC()
        {

        }

        #region CRUD

        /// <summary>
        /// Returns the integer that ExecInt gives for the 'COUNT' action. Any failure is rethrown
        /// as a plain Exception that carries only the inner message, so callers cannot catch the
        /// original exception type.
        /// </summary>
        public static int GetCount()
        {
            int nCount = 0;
            SecWiboDal.CDAL loDAL = null;
            try
            {
                loDAL = new SecWiboDal.CDAL();
                loDAL.CmdType = SecWiboDal.CmdType.StoredProcedure;
                nCount = loDAL.ExecInt("ControlExactACSelDel_sp", "'zh-tw'", "'COUNT'");
            }
            catch (Exception ex)
            {

                throw new Exception(CControlExactAC.ClassName + ".GetCount:Error occurred.-->" + ex.Message);
            }
            finally
            {
                loDAL.CloseConn();
            }
            return nCount;
        }

        /// <summary>
        /// Asks the procedure's 'EXISTS' action about one AirConfigID and returns ExecBoolean's
        /// result; the ID is passed as an unquoted integer.
        /// </summary>
        public static bool Exists(int pnAirConfigID)
        {
            bool blnRtn = false;
            SecWiboDal.CDAL loDAL = null;
            try
            {
                loDAL = new SecWiboDal.CDAL();
                loDAL.CmdType = SecWiboDal.CmdType.StoredProcedure;
                blnRtn = loDAL.ExecBoolean("ControlExactACSelDel_sp", "'zh-tw'", "'EXISTS'", pnAirConfigID);
            }
            catch (Exception ex)
            {
                throw new Exception(CControlExactAC.ClassName + ".Exists:Error occurred.-->" + ex.Message);
            }
            finally
            {
                loDAL.CloseConn();
            }
            return blnRtn;
        }
        /// <summary>
        /// 讀取單一筆資料
        /// </summary>
        /// <param name="pnAirConfigID">AirConfigID</param>

        public bool Load(int pnAirConfigID)
        {
            // Fills this object from the first row of the 'ONE' action for the given AirConfigID
            // and returns true. With no row it returns false and leaves the fields as they were.
            // Any further rows are never read.
            IDataReader loIDR = null;
            SecWiboDal.CDAL loDAL = null;
            bool blRtn = false;

            try
            {
                loDAL = new SecWiboDal.CDAL();
                loDAL.CmdType = SecWiboDal.CmdType.StoredProcedure;
                loIDR = loDAL.ExecReader("ControlExactACSelDel_sp", "'zh-tw'", "'ONE'", pnAirConfigID);
                if (loIDR.Read())
                {
                    DataFromSource(loIDR);
                    blRtn = true;
                }
                else
                {
                    blRtn = false;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(CControlExactAC.ClassName + ".Load:Error occurred.-->" + ex.Message);
            }
            finally
            {
              // The reader is closed and disposed before CloseConn, so the connection is not
              // closed while a reader is still open on it.
              if (loIDR != null)
              {
                  if (!loIDR.IsClosed) loIDR.Close();
                  loIDR.Dispose();
              }
                loDAL.CloseConn();
            }
            return blRtn;
        }

        /// <summary>
        /// 讀取單一筆資料
        /// </summary>
        /// <param name="strDeviceID">DeviceID</param>

        public bool Load(string strDeviceID)
        {
            // Works like the AirConfigID overload but selects by DeviceID through the 'ONE2'
            // action. The string key goes through CUtility.Quote, while the integer key in the
            // other overload is passed as is.
            IDataReader loIDR = null;
            SecWiboDal.CDAL loDAL = null;
            bool blRtn = false;

            try
            {
                loDAL = new SecWiboDal.CDAL();
                loDAL.CmdType = SecWiboDal.CmdType.StoredProcedure;
                loIDR = loDAL.ExecReader("ControlExactACSelDel_sp", "'zh-tw'", "'ONE2'", SecWiboDal.CUtility.Quote(strDeviceID));
                if (loIDR.Read())
                {
                    DataFromSource(loIDR);
                    blRtn = true;
                }
                else
                {
                    blRtn = false;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(CControlExactAC.ClassName + ".Load:Error occurred.-->" + ex.Message);
            }
            finally
            {
                if (loIDR != null)
                {
                    if (!loIDR.IsClosed) loIDR.Close();
                    loIDR.Dispose();
                }
                loDAL.CloseConn();
            }
            return blRtn;
        }

        #endregion

        #region work methods

        /// <summary>
        /// Returns the whole DataSet from the 'ONE3' action without mapping rows to objects.
        /// Although it is an instance method, it reads no instance state.
        /// </summary>
        public DataSet LoadControlList()
        {
            SecWiboDal.CDAL loDAL = null;
            DataSet loDataSet;
            try
            {
                loDAL = new SecWiboDal.CDAL();
                loDAL.CmdType = SecWiboDal.CmdType.StoredProcedure;
                loDataSet = loDAL.GetDataSet("ControlExactACSelDel_sp", "'zh-tw'", "'ONE3'");
            }
            catch (Exception ex)
            {
                throw new Exception(CControlExactAC.ClassName + ".LoadInfraredRayvw:" + ex.Message);
            }
            finally
            {
                loDAL.CloseConn();
            }
            return loDataSet;
        }
        
        /// <summary>
        /// 依指定的 SQL 讀取 drControlExactAC 資料，可以自行撰寫 SQL 指令
        /// </summary>
        /// <param name="psSql">要執行的 SQL 指令</param>
        /// <returns>drControlExactAC 物件(collection)</returns>
        public static CControlExactACs LoadBySql(string psSql)
        {
            // Runs psSql as a text command on a new connection and turns every row into a new
            // CControlExactAC, added in read order: the first row gets AddedOrderNo 1, the second
            // 2, and so on. The SQL must return the columns that DataFromSource expects. A query
            // with no rows gives an empty collection, not null.
            CControlExactAC loEntity;
            CControlExactACs loEntities = null;
            IDataReader loIDR = null;
            SecWiboDal.CDAL loDAL = null;


            try
            {
                loEntities = new CControlExactACs();
                loDAL = new SecWiboDal.CDAL();
                loDAL.CmdType = SecWiboDal.CmdType.Text;
                loIDR = loDAL.ExecReader(psSql);
                while (loIDR.Read())
                {
                    loEntity = new CControlExactAC();
                    loEntity.DataFromSource(loIDR);
                    loEntities.Add(loEntity);
                    loEntity = null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(CControlExactAC.ClassName + ".LoadBySql:" + ex.Message);
            }
            finally
            {
                if (loIDR != null)
                {
                    if (!loIDR.IsClosed) loIDR.Close();
                    loIDR.Dispose();
                }
                loDAL.CloseConn();
            }
            return loEntities;
        }

        public static CControlExactACs LoadDetail(string psDeviceID)
        {
            CControlExactAC loEntity;
            CControlExactACs loEntities = null;
            IDataReader loIDR = null;
            SecWiboDal.CDAL loDAL = null;
            // Builds a collection from the 'DETAIL' rows for one DeviceID in the same way as
            // LoadBySql. The CDAL is created before the try, so the finally block always has a
            // connection to close.
            loDAL = new SecWiboDal.CDAL();
            loDAL.CmdType = SecWiboDal.CmdType.StoredProcedure;
            try
            {
                loEntities = new CControlExactACs();
                loIDR = loDAL.ExecReader("ControlExactACSelDel_sp", "'zh-tw'", "'DETAIL'", SecWiboDal.CUtility.Quote(psDeviceID));
                while (loIDR.Read())
                {
                    loEntity = new CControlExactAC();
                    loEntity.DataFromSource(loIDR);
                    loEntities.Add(loEntity);
                    loEntity = null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(CControlExactAC.ClassName + ".LoadDetail:" + ex.Message);
            }
            finally
            {
                if (loIDR != null)
                {
                    if (!loIDR.IsClosed) loIDR.Close();
                    loIDR.Dispose();
                }
                loDAL.CloseConn();
            }
            return loEntities;
        }
        
        public static bool DeleteDetail(SecWiboDal.CDAL poDAL, string psDeviceID)
        {

            // Runs the 'DELETE_DETAIL' action for one DeviceID. When poDAL is null, it opens its
            // own connection and closes it. When a CDAL is given, it reuses it, switches its
            // CmdType to StoredProcedure and leaves it open, so the caller can run more statements
            // and close it afterwards.
            bool blnRtn = false;
            SecWiboDal.CDAL loDAL;
            if (poDAL == null)
            {
                loDAL = new SecWiboDal.CDAL();
            }
            else
            {
                loDAL = poDAL;
            }
            loDAL.CmdType = SecWiboDal.CmdType.StoredProcedure;
            try
            {
                loDAL.ExecNonQuery("ControlExactACSelDel_sp", "'zh-tw'", "'DELETE_DETAIL'", SecWiboDal.CUtility.Quote(psDeviceID));
                blnRtn = true;
            }
            catch (Exception ex)
            {
                throw new Exception(CControlExactAC.ClassName + ".DeleteDetail:" + ex.Message);
            }

            // Only a connection this method created is closed here; a caller's connection stays
            // open.
            if (poDAL == null)
            {
                loDAL.CloseConn();
            }

            return blnRtn;
        }

        public static bool Delete(SecWiboDal.CDAL poDAL, int pnAirConfigID)
        {
            // Deletes one row by AirConfigID through the 'DELETE' action, with the same connection
            // ownership as DeleteDetail. blnRtn starts as true and every failure throws, so any
            // value this method returns is true.
            bool blnRtn = true;
            SecWiboDal.CDAL loDAL;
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
                loDAL.CmdType = SecWiboDal.CmdType.StoredProcedure;
                loDAL.ExecNonQuery("ControlExactACSelDel_sp", "'zh-tw'", "'DELETE'", pnAirConfigID);
            }
            catch (Exception ex)
            {
                throw new Exception(CControlExactAC.ClassName + ".Delete:Error occurred.-->" + ex.Message);
            }
            finally
            {
                // Because the close sits in finally here, a connection owned by this method is
                // closed even when the call fails.
                if (poDAL == null)
                {
                    loDAL.CloseConn();
                }
            }

            return blnRtn;
        }

        #endregion

    }
}
