/*
 * Provides the database access for hygrothermograph records on top of the entity base class.
 * Static methods count, test, list and delete records and fetch display datasets, while the
 * instance method Load fills the current object. Every call uses DevHygrothermographSelDel_sp with
 * the 'zh-tw' tag and an action word, except LoadBySql and GetHItems, which run SQL text. Read
 * methods open their own CDAL and close the reader and connection in finally. The two delete
 * methods can instead run on a caller's CDAL, which they leave open. Errors are rethrown as plain
 * exceptions prefixed with the class name.
 */
using System;
using System.Web;
using System.Web.Caching;
using System.Data;
using SecWiboDal;

namespace WebBLL
{
    /// <summary>
    /// 溫溼度計控制程式
    /// </summary>
    [Serializable()]
    public class CDevHygrothermograph : CDevHygrothermographEntity
    {
        //物件你可自己取喔～～
        public static readonly string ClassName = "CDevHygrothermograph";

        /// <summary>
        /// Adds nothing of its own; any initial values come from the base class constructor, which
        /// C# runs implicitly.
        /// </summary>
        public CDevHygrothermograph() //建構式...
        {
        }

        /// <summary>
        /// 取得資料數量
        /// </summary>
        public static int GetCount()
        {
            int pnCount = 0;
            CDAL loDAL = null;
            try
            {
                loDAL = new CDAL();
                loDAL.CmdType = CmdType.StoreProcedure;
                // The COUNT action returns a single integer, read through ExecInt.
                pnCount = loDAL.ExecInt("DevHygrothermographSelDel_sp", "'" + "zh-tw" + "'", "'" + "COUNT" + "'");
            }
            catch (Exception ex)
            {
                throw new Exception(CDevHygrothermograph.ClassName + ".GetCount:Error occurred.-->" + ex.Message);
            }
            finally
            {
                // CloseConn runs on both success and failure, so this method does not leave its
                // connection open after a query error.
                loDAL.CloseConn();
            }
            return pnCount;
        }

        /// <summary>
        /// 資料存在否
        /// </summary>
        public static bool Exists(string psDeviceID)
        {
            bool pbExists = false;
            CDAL loDAL = null;
            try
            {
                loDAL = new CDAL();
                loDAL.CmdType = CmdType.StoreProcedure;
                // The EXISTS action's result is read directly as a bool for the quoted DeviceID.
                pbExists = loDAL.ExecBoolean("DevHygrothermographSelDel_sp", "'" + "zh-tw" + "'", "'" + "EXISTS" + "'", CUtility.Quote(psDeviceID));
            }
            catch (Exception ex)
            {
                throw new Exception(CDevHygrothermograph.ClassName + ".Exists:Error occurred.-->" + ex.Message);
            }
            finally
            {
                loDAL.CloseConn();
            }
            return pbExists;
        }


        /// <summary>
        /// 載入
        /// </summary>
        public bool Load(string psDeviceID)
        {
            IDataReader loIDR = null;
            CDAL loDAL = null;
            bool pbLoaded = false;
            try
            {
                loDAL = new CDAL();
                loDAL.CmdType = CmdType.StoreProcedure;
                loIDR = loDAL.ExecReader("DevHygrothermographSelDel_sp", "'" + "zh-tw" + "'", "'" + "ONE" + "'", CUtility.Quote(psDeviceID));
                // Only the first row is used. If the key matches no row, the method returns false
                // and leaves this instance's fields unchanged.
                if (loIDR.Read())
                {
                    // The inherited DataFromSource copies the current row into this instance.
                    DataFromSource(loIDR);
                    pbLoaded = true;
                }
                else
                {
                    pbLoaded = false;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(CDevHygrothermograph.ClassName + ".Load:Error occurred.-->" + ex.Message);
            }
            finally
            {
                // The reader is closed and disposed before the connection, and only if ExecReader
                // returned one.
                if (loIDR != null)
                {
                    if (!loIDR.IsClosed)
                        loIDR.Close();
                    loIDR.Dispose();
                }
                loDAL.CloseConn();
            }
            return pbLoaded;
        }

        /// <summary>
        /// 依Sql載入
        /// </summary>
        public static CDevHygrothermographs LoadBySql(string psSql)
        {
            CDevHygrothermograph loEn;
            CDevHygrothermographs loObjs = null;
            IDataReader loIDR = null;
            CDAL loDAL = null;
            try
            {
                loObjs = new CDevHygrothermographs();
                loDAL = new CDAL();
                loDAL.CmdType = CmdType.Text;
                // psSql runs verbatim as command text, so the caller builds the whole statement,
                // including any values embedded in it.
                loIDR = loDAL.ExecReader(psSql);
                while (loIDR.Read())
                {
                    // Each row gets a fresh entity, and adding it to the collection stamps
                    // AddedOrderNo in row order, so three rows get 1, 2 and 3.
                    loEn = new CDevHygrothermograph();
                    loEn.DataFromSource(loIDR);
                    loObjs.Add(loEn);
                    loEn = null;
                }
                // Returning inside try still runs finally, so the reader and connection are closed
                // before the caller gets the list. An empty result gives an empty collection, not
                // null.
                return loObjs;
            }
            catch (Exception ex)
            {
                throw new Exception(CDevHygrothermograph.ClassName + ".LoadBySql:" + ex.Message);
            }
            finally
            {
                if (loIDR != null)
                {
                    if (!loIDR.IsClosed)
                        loIDR.Close();
                    loIDR.Dispose();
                }
                loDAL.CloseConn();
            }
        }

        /// <summary>
        /// 取得明細資料
        /// </summary>
        public static CDevHygrothermographs LoadDetail(string psDeviceID)
        {
            CDevHygrothermograph loEn;
            CDevHygrothermographs loObjs = null;
            IDataReader loIDR = null;
            // The DAL is created before try here, so the finally block always has a DAL to close;
            // an exception from its constructor escapes without the class-name prefix.
            CDAL loDAL = null; loDAL = new CDAL(); loDAL.CmdType = CmdType.StoreProcedure;
            try
            {
                loObjs = new CDevHygrothermographs();
                // The loop turns every row returned for the DETAIL action into its own entity.
                loIDR = loDAL.ExecReader("DevHygrothermographSelDel_sp", "'" + "zh-tw" + "'", "'" + "DETAIL" + "'", CUtility.Quote(psDeviceID));
                while (loIDR.Read())
                {
                    loEn = new CDevHygrothermograph();
                    loEn.DataFromSource(loIDR);
                    loObjs.Add(loEn);
                    loEn = null;
                }
                return loObjs;
            }
            catch (Exception ex)
            {
                throw new Exception(CDevHygrothermograph.ClassName + ".LoadDetail:" + ex.Message);
            }
            finally
            {
                if (loIDR != null)
                {
                    if (!loIDR.IsClosed)
                        loIDR.Close();
                    loIDR.Dispose();
                }
                loDAL.CloseConn();
            }
        }

        #region "刪除動作"

        /// <summary>
        /// 刪除明細
        /// </summary>
        public static bool DeleteDetail(CDAL poDAL, string psDeviceID)
        {
            bool pbDeleted = false;
            //建立tmpDAL以利刪除明細之用
            CDAL loDAL;

            // A borrowed DAL lets this delete run on the caller's connection alongside other work;
            // with null, a private DAL is used and closed afterwards.
            if (poDAL == null)
            {
                loDAL = new CDAL();
            }
            else
            {
                loDAL = poDAL;
            }
            // CmdType is set even on a borrowed DAL, so the caller's DAL is left in
            // stored-procedure mode.
            loDAL.CmdType = CmdType.StoreProcedure;
            try
            {
                loDAL.ExecNonQuery("DevHygrothermographSelDel_sp", "'" + "zh-tw" + "'", "'" + "DELETE_DETAIL" + "'", CUtility.Quote(psDeviceID));
                pbDeleted = true;
            }
            catch (Exception ex)
            {
                throw new Exception(CDevHygrothermograph.ClassName + ".DeleteDetail:" + ex.Message);
            }
            if (poDAL == null)
            {
                loDAL.CloseConn();
            }
            // True only when the procedure call returned without throwing; a failure throws rather
            // than returning false.
            return pbDeleted;
        }

        /// <summary>
        /// 刪除
        /// </summary>
        public static bool Delete(CDAL poDAL, string psDeviceID)
        {
            //跑完若是沒有出錯就回傳 true
            bool pbDeleted = true;
            //建立tmpDAL以利刪除之用
            CDAL loDAL;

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
                loDAL.ExecNonQuery("DevHygrothermographSelDel_sp", "'" + "zh-tw" + "'", "'" + "DELETE" + "'", CUtility.Quote(psDeviceID));
            }
            catch (Exception ex)
            {
                throw new Exception(CDevHygrothermograph.ClassName + ".Delete:Error occurred.-->" + ex.Message);
            }
            finally
            {
                // Closes only a DAL this method created, and does so in finally, on both outcomes.
                if (poDAL == null)
                {
                    loDAL.CloseConn();
                }
            }
            // pbDeleted starts true and is never changed; errors are signalled only by the
            // exception from the catch block.
            return pbDeleted;

        }
        #endregion

        /// <summary>
        /// 載入溫溼度計顯示視窗
        /// </summary>
        public static System.Data.DataSet LoadDHvw()
        {
            CDAL loDAL = null;
            System.Data.DataSet loDS;
            try
            {
                loDAL = new CDAL();
                loDAL.CmdType = CmdType.StoreProcedure;
                // The EACVW action takes no filter argument, unlike the VWWHERE actions used by
                // the overloads below.
                loDS = loDAL.GetDataSet("DevHygrothermographSelDel_sp", "'" + "zh-tw" + "'", "'" + "EACVW" + "'");
            }
            catch (Exception ex)
            {
                throw new Exception(CDevHygrothermograph.ClassName + ".LoadDHvw:" + ex.Message);
            }
            finally
            {
                loDAL.CloseConn();
            }
            return loDS;
        }

        /// <summary>
        /// 取得溫溼度計Item(DeviceName+DeviceAddr)
        /// </summary>
        public static System.Web.UI.WebControls.ListItem[] GetHItems()
        {
            CDAL loDAL = null;
            System.Web.UI.WebControls.ListItem[] rHItems = null;
            try
            {
                loDAL = new CDAL();
                loDAL.CmdType = CmdType.Text;
                // Runs plain SQL rather than the procedure; the nolock table hint reads without
                // taking shared locks, and rows come back ordered by DeviceID.
                string lsSQL = "select DeviceAddr,DeviceName from DevHygrothermograph(nolock) order by DeviceID";
                System.Data.DataSet loDS = loDAL.GetDataSet(lsSQL);
                int pnAlarmLocationCount = loDS.Tables[0].Rows.Count;
                // The array is sized to the row count, so an empty table gives a zero-length array
                // rather than null. Each item shows DeviceName and carries DeviceAddr as its
                // value.
                rHItems = new System.Web.UI.WebControls.ListItem[pnAlarmLocationCount];
                for (int i = 0; i < pnAlarmLocationCount; i++)
                {
                    System.Web.UI.WebControls.ListItem loItem = new System.Web.UI.WebControls.ListItem();
                    loItem.Text = loDS.Tables[0].Rows[i]["DeviceName"].ToString();
                    loItem.Value = loDS.Tables[0].Rows[i]["DeviceAddr"].ToString();
                    rHItems[i] = loItem;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(CDevHygrothermograph.ClassName + "GetHItems:" + ex.Message);
            }
            finally
            {
                loDAL.CloseConn();
            }
            return rHItems;
        }

        /// <summary>
        /// 載入溫溼度計顯示視窗with where DeviceAddr
        /// </summary>
        public DataSet LoadDHvwByAddr(string psDeviceAddr)
        {
            CDAL loDAL = null;
            System.Data.DataSet loDS;
            try
            {
                loDAL = new CDAL();
                loDAL.CmdType = CmdType.StoreProcedure;
                // Uses the VWWHERE2 action with the quoted address. It reads no instance state, so
                // even an unloaded instance can call it.
                loDS = loDAL.GetDataSet("DevHygrothermographSelDel_sp", "'" + "zh-tw" + "'", "'" + "VWWHERE2" + "'", CUtility.Quote(psDeviceAddr));
            }
            catch (Exception ex)
            {
                throw new Exception(CDevHygrothermograph.ClassName + ".LoadDHvw:" + ex.Message);
            }
            finally
            {
                loDAL.CloseConn();
            }
            return loDS;
        }

        /// <summary>
        /// 載入溫溼度計顯示視窗with where
        /// </summary>
        public DataSet LoadDHvw(string psDeviceID)
        {
            CDAL loDAL = null;
            System.Data.DataSet loDS;
            try
            {
                loDAL = new CDAL();
                loDAL.CmdType = CmdType.StoreProcedure;
                // Uses the VWWHERE action filtered by the quoted DeviceID. This overload is an
                // instance method, while the parameterless LoadDHvw is static.
                loDS = loDAL.GetDataSet("DevHygrothermographSelDel_sp", "'" + "zh-tw" + "'", "'" + "VWWHERE" + "'", CUtility.Quote(psDeviceID));
            }
            catch (Exception ex)
            {
                throw new Exception(CDevHygrothermograph.ClassName + ".LoadEACvw:" + ex.Message);
            }
            finally
            {
                loDAL.CloseConn();
            }
            return loDS;
        }
    }
}
