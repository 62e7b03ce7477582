/*
 * Counts, checks, loads and deletes infrared-ray device records. All calls except LoadBySql go
 * through the stored procedure DevInfraredRaySelDel_sp, with an action word as its second
 * argument. Rows fill CDevInfraredRay objects through the inherited DataFromSource and are
 * gathered into a CDevInfraredRays collection, which numbers them in read order; the view methods
 * return a DataSet instead. Methods that take a CDAL use the caller's one so the call can join its
 * transaction, and otherwise create their own and close it. The rest always create and close their
 * own.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SecWiboDal;

namespace WebBLL
{
    /// <summary>
    /// Adds database access methods to CDevInfraredRayEntity, whose fields it fills through
    /// DataFromSource.
    /// </summary>
    [Serializable]
    public class CDevInfraredRay : CDevInfraredRayEntity
    {
        /// <summary>
        /// ClassName for exception message
        /// </summary>
        public static readonly string ClassName = "CDevInfraredRay";

        public CDevInfraredRay()
        {
        }

        /// <summary>
        /// Returns the number the procedure produces for the COUNT action. The finally block closes
        /// the connection on success and failure alike.
        /// </summary>
        static public int GetCount()
        {
            CDAL oDAL = null;
            int nCnt = 0;

            try
            {
                oDAL = new CDAL();//不使用transaction時, 可以這樣用, 呼叫CDAL.CloseConn()時自動關閉connection
                oDAL.CmdType = CmdType.StoreProc;
                nCnt = oDAL.ExecInt("DevInfraredRaySelDel_sp", "'zh-tw'", "'COUNT'");

                return nCnt;
            }
            catch(Exception ex)
            {
                throw new Exception(ClassName + ".GetCount:Error occurred.-->" + ex.Message);
            }
            finally
            {
                oDAL.CloseConn();
            }
        }

        /// <summary>
        /// Asks the procedure whether a record with this DeviceID exists. The ID is wrapped by
        /// CUtility.Quote, matching the other arguments, which carry their own quotes.
        /// </summary>
        static public bool Exists(string psDeviceID)
        {
            CDAL oDAL = null;
            bool _bExists = false;

            try
            {
                oDAL = new CDAL();//不使用transaction時, 可以這樣用, 呼叫CDAL.CloseConn()時自動關閉connection
                oDAL.CmdType = CmdType.StoreProc;
                _bExists = oDAL.ExecBoolean("DevInfraredRaySelDel_sp", "'zh-tw'", "'EXISTS'", CUtility.Quote(psDeviceID));

                return _bExists;
            }
            catch(Exception ex)
            {
                throw new Exception(ClassName + ".Exists:Error occurred.-->" + ex.Message);
            }
            finally
            {
                oDAL.CloseConn();
            }
        }

        /// <summary>
        /// Fills this instance from the first row returned for the ONE action and returns true.
        /// With no row, it returns false and leaves the fields as they were. Any further rows are
        /// not read.
        /// </summary>
        public bool Load(string psDeviceID)
        {
            IDataReader dr = null;
            CDAL oDAL = null;
            bool flag = false;

            try
            {
                oDAL = new CDAL();//不使用transaction時, 可以這樣用, 呼叫CDAL.CloseConn()時自動關閉connection
                oDAL.CmdType = CmdType.StoreProc;
                dr = oDAL.ExecReader("DevInfraredRaySelDel_sp", "'zh-tw'", "'ONE'", CUtility.Quote(psDeviceID));

                if (dr.Read())
                {
                    ////update the data fileds with the data read from db
                    DataFromSource(dr);
                    flag = true;
                }
                else
                {
                    flag = false;
                }

                return flag;
            }
            catch(Exception ex)
            {
                throw new Exception(ClassName + ".Load:Error occurred.-->" + ex.Message);
            }
            finally
            {
                // The reader is closed and disposed before CloseConn, so the connection is
                // released only after the reader that uses it.
                if (dr != null)
                {
                    if (!dr.IsClosed) dr.Close();
                    dr.Dispose();
                }
                oDAL.CloseConn();
            }
        }

        /// <summary>
        /// Runs psSql unchanged as plain query text and turns each row into a new object, in row
        /// order. With no rows it returns an empty collection, not null. The query has to return
        /// the columns DataFromSource reads.
        /// </summary>
        static public CDevInfraredRays LoadBySql(string psSql)
        {
            CDevInfraredRays oCDevInfraredRays = null;
            CDevInfraredRay oDevInfraredRay;
            IDataReader dr = null;
            CDAL oDAL = null;

            try
            {
                oCDevInfraredRays = new CDevInfraredRays();
                oDAL = new CDAL();//不使用transaction時, 可以這樣用, 呼叫CDAL.CloseConn()時自動關閉connection
                oDAL.CmdType = CmdType.QueryText;
                dr = oDAL.ExecReader(psSql);
                while (dr.Read())
                {
                    oDevInfraredRay = new CDevInfraredRay();
                    oDevInfraredRay.DataFromSource(dr);
                    // Add stamps AddedOrderNo, so on this fresh collection the rows get 1, 2, 3 in
                    // read order.
                    oCDevInfraredRays.Add(oDevInfraredRay);
                    oDevInfraredRay = null;
                }

                return oCDevInfraredRays;
            }
            catch(Exception ex)
            {
                throw new Exception(ClassName + ".LoadBySql:" + ex.Message);
            }
            finally
            {
                if (dr != null)
                {
                    if (!dr.IsClosed) dr.Close();
                    dr.Dispose();
                }
                oDAL.CloseConn();
            }
        }

        static public CDevInfraredRays LoadDetail(string psDeviceID)
        {
            CDevInfraredRays oCDevInfraredRays = null;
            CDevInfraredRay oDevInfraredRay;
            IDataReader dr = null;
            CDAL oDAL = null;

            // The CDAL is created before the try, so an error while creating it leaves the method
            // without the class-name prefix added below.
            oDAL = new CDAL();//不使用transaction時, 可以這樣用, 呼叫CDAL.CloseConn()時自動關閉connection
            oDAL.CmdType = CmdType.StoreProc;
            try
            {
                oCDevInfraredRays = new CDevInfraredRays();
                // The DETAIL action may return several rows for one DeviceID, and all of them are
                // loaded into the returned collection.
                dr = oDAL.ExecReader("DevInfraredRaySelDel_sp", "'zh-tw'", "'DETAIL'", CUtility.Quote(psDeviceID));
                while (dr.Read())
                {
                    oDevInfraredRay = new CDevInfraredRay();
                    oDevInfraredRay.DataFromSource(dr);
                    oCDevInfraredRays.Add(oDevInfraredRay);
                    oDevInfraredRay = null;
                }

                return oCDevInfraredRays;
            }
            catch(Exception ex)
            {
                throw new Exception(ClassName + ".LoadDetail:" + ex.Message);
            }
            finally
            {
                if (dr != null)
                {
                    if (!dr.IsClosed) dr.Close();
                    dr.Dispose();
                }
                oDAL.CloseConn();
            }
        }

        /// <summary>
        /// Removes the DETAIL rows for a DeviceID. It either returns true or throws, since the
        /// catch always rethrows.
        /// </summary>
        static public bool DeleteDetail(CDAL poDAL, string psDeviceID)
        {
            CDAL oDAL;
            bool _result = false;
            
            if(poDAL == null)
            {
                oDAL = new CDAL();//外面若沒有transaction, 就不用外傳CDAL, 而由CDAL來產生
            }
            else
            {
                oDAL = poDAL;
            }
            oDAL.CmdType = CmdType.StoreProc;
            try
            {
                oDAL.ExecNonQuery("DevInfraredRaySelDel_sp", "'zh-tw'", "'DELETE_DETAIL'", CUtility.Quote(psDeviceID));
                _result = true;
            }
            catch(Exception ex)
            {
                throw new Exception(ClassName + ".DeleteDetail:" + ex.Message);
            }
            
            // Only a connection made here is closed; a caller's CDAL stays open for its
            // transaction.
            if(poDAL == null)
            {
                oDAL.CloseConn();
            }
            return _result;
        }
        /// <summary>
        /// Deletes the record through the DELETE action. The result is always true when the method
        /// returns, because failures throw.
        /// </summary>
        static public bool Delete(CDAL poDAL, string psDeviceID)
        {
            CDAL oDAL;
            bool _result = true;

            if (poDAL == null)
            {
                oDAL = new CDAL();//外面若沒有transaction, 就不用外傳CDAL, 而由CDAL來產生
            }
            else
            {
                oDAL = poDAL;
            }
            try
            {
                oDAL.CmdType = CmdType.StoreProc;
                oDAL.ExecNonQuery("DevInfraredRaySelDel_sp", "'zh-tw'", "'DELETE'", CUtility.Quote(psDeviceID));
            }
            catch(Exception ex)
            {
                throw new Exception(ClassName + ".Delete:Error occurred.-->" + ex.Message);
            }
            finally
            {
                // The finally block closes an owned connection on both paths and leaves a passed
                // CDAL open.
                if (poDAL == null)
                {
                    oDAL.CloseConn();
                }
            }
            return _result;
        }


        /// <summary>
        /// 取得紅外線偵測器基本資料
        /// </summary>
        static public DataSet LoadInfraredRayvw()
        {
            // Returns the whole EACVW result as a DataSet, which stays usable after the connection
            // is closed in finally.
            CDAL oDAL = null;
            DataSet oDS;

            try
            {
                oDAL = new CDAL();//不使用transaction時, 可以這樣用, 呼叫CDAL.CloseConn()時自動關閉connection
                oDAL.CmdType = CmdType.StoreProc;
                oDS = oDAL.GetDataSet("DevInfraredRaySelDel_sp", "'zh-tw'", "'EACVW'");

                return oDS;
            }
            catch(Exception ex)
            {
                throw new Exception(ClassName + ".LoadInfraredRayvw:" + ex.Message);
            }
            finally
            {
                oDAL.CloseConn();
            }
        }

        /// <summary>
        /// 依where取得紅外線偵測器基本資料
        /// </summary>
        public DataSet LoadInfraredRayvwByAddr(string psDeviceAddr)
        {
            // Uses no instance state. It passes the address as quoted text under the VWWHERE2
            // action, even though the entity holds DeviceAddr as an int.
            CDAL oDAL = null;
            DataSet oDS;

            try
            {
                oDAL = new CDAL();//不使用transaction時, 可以這樣用, 呼叫CDAL.CloseConn()時自動關閉connection
                oDAL.CmdType = CmdType.StoreProc;
                oDS = oDAL.GetDataSet("DevInfraredRaySelDel_sp", "'zh-tw'", "'VWWHERE2'", CUtility.Quote(psDeviceAddr));

                return oDS;
            }
            catch(Exception ex)
            {
                throw new Exception(ClassName + ".LoadInfraredRayvw:" + ex.Message);
            }
            finally
            {
                oDAL.CloseConn();
            }
        }
        /// <summary>
        /// 依where取得紅外線偵測器基本資料
        /// </summary>
        public DataSet LoadInfraredRayvw(string psDeviceID)
        {
            // Runs the same kind of query as LoadInfraredRayvwByAddr, but keyed on DeviceID under
            // the VWWHERE action; it also uses no instance state.
            CDAL oDAL = null;
            DataSet oDS;

            try
            {
                oDAL = new CDAL();//不使用transaction時, 可以這樣用, 呼叫CDAL.CloseConn()時自動關閉connection
                oDAL.CmdType = CmdType.StoreProc;
                oDS = oDAL.GetDataSet("DevInfraredRaySelDel_sp", "'zh-tw'", "'VWWHERE'", CUtility.Quote(psDeviceID));

                return oDS;
            }
            catch(Exception ex)
            {
                throw new Exception(ClassName + ".LoadInfraredRayvw:" + ex.Message);
            }
            finally
            {
                oDAL.CloseConn();
            }
        }

    }
}
