/*
 * Reads and deletes door device records, keyed by a string device ID, through the stored procedure
 * DevDoorSelDel_sp, choosing the operation with a pre-quoted mode literal placed after a fixed
 * 'zh-tw' argument. The methods follow the same pattern as CDataDoor: create a CDAL, or reuse a
 * caller's in the two delete methods, then run one call and release the connection. DeleteDetail
 * closes its connection after the call; every other method does so in a finally block. String keys
 * pass through CUtility.Quote first. Unlike CDataDoor, failures here are not logged; each is only
 * rethrown as a new Exception carrying the class name and the original message.
 */
using System;
using SecWiboDal;

namespace WebBLL
{
	[Serializable]
	public class CDevDoor : CDevDoorEntity
	{
		public CDevDoor()
		{
		}

		/// <summary>
		/// Prefix of every rethrown message in this class, so the text before the colon identifies
		/// where the error was wrapped.
		/// </summary>
		public static readonly string ClassName = "CDevDoor";
        #region Interface Implementation

        public static int GetCount()
        {
            // Returns the integer produced by the 'COUNT' mode; any failure surfaces as an
            // exception rather than as 0.
            int rlt = 0;
            CDAL dal = null;
            try
            {
                dal = new CDAL();
                dal.CmdType = CmdType.StoredProcedure;
                rlt = dal.ExecInt("DevDoorSelDel_sp", "'zh-tw'", "'COUNT'");
            }
            catch (Exception ex)
            {
                throw new Exception(ClassName + ".GetCount:Error occurred.-->" + ex.Message);
            }
            finally
            {
                dal.CloseConn();
            }
            return rlt;
        }

        public static bool Exists(string psDeviceID)
        {
            // Reports whether the 'EXISTS' mode finds psDeviceID; the string key is passed through
            // CUtility.Quote first.
            bool rlt = false;
            CDAL dal = null;
            try
            {
                dal = new CDAL();
                dal.CmdType = CmdType.StoredProcedure;
                rlt = dal.ExecBoolean("DevDoorSelDel_sp", "'zh-tw'", "'EXISTS'", CUtility.Quote(psDeviceID));
            }
            catch (Exception ex)
            {
                throw new Exception(ClassName + ".Exists:Error occurred.-->" + ex.Message);
            }
            finally
            {
                dal.CloseConn();
            }
            return rlt;
        }

        /// <param name="psDeviceID">psDeviceID</param>
        public bool Load(string psDeviceID)
        {
            // Fills this object from the first row of the 'ONE' query for the device and returns
            // true; with no row it returns false and leaves the object's values as they were.
            System.Data.IDataReader iReader = null;
            CDAL dal = null;
            bool rlt = false;
            try
            {
                dal = new CDAL();
                dal.CmdType = CmdType.StoredProcedure;
                iReader = dal.ExecReader("DevDoorSelDel_sp", "'zh-tw'", "'ONE'", CUtility.Quote(psDeviceID));
                if (iReader.Read())
                {
                    DataFromSource(iReader);
                    rlt = true;
                }
                else
                {
                    rlt = false;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ClassName + ".Load:Error occurred.-->" + ex.Message);
            }
            finally
            {
                if (iReader != null)
                {
                    if (!(iReader.IsClosed)) iReader.Close();
                    iReader.Dispose();
                }
                dal.CloseConn();
            }
            return rlt;
        }

        public static CDevDoors LoadBySql(string psSql)
        {
            // Runs psSql as a text command and builds one CDevDoor per result row, numbered in
            // reader order by CDevDoors.Add.
            CDevDoor obj;
            CDevDoors rltObjs = null;
            System.Data.IDataReader iReader = null;
            CDAL dal = null;
            try
            {
                rltObjs = new CDevDoors();
                dal = new CDAL();
                dal.CmdType = CmdType.Text;
                iReader = dal.ExecReader(psSql);
                while (iReader.Read())
                {
                    obj = new CDevDoor();
                    obj.DataFromSource(iReader);
                    rltObjs.Add(obj);
                    obj = null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ClassName + ".LoadBySql:" + ex.Message);
            }
            finally
            {
                if (iReader != null)
                {
                    if (!(iReader.IsClosed)) iReader.Close();
                    iReader.Dispose();
                }
                dal.CloseConn();
            }
            return rltObjs;
        }

        public static CDevDoors LoadDetail(string psDeviceID)
        {
            // Unlike Load, this keeps every row of the 'DETAIL' query for the device, each as its
            // own CDevDoor, so one device ID can yield several entries; no rows gives an empty
            // collection.
            CDevDoor obj;
            CDevDoors rltObjs = null;
            System.Data.IDataReader iReader = null;
            CDAL dal = null;
            dal = new CDAL();
            dal.CmdType = CmdType.StoredProcedure;
            try
            {
                rltObjs = new CDevDoors();
                iReader = dal.ExecReader("DevDoorSelDel_sp", "'zh-tw'", "'DETAIL'", CUtility.Quote(psDeviceID));
                while (iReader.Read())
                {
                    obj = new CDevDoor();
                    obj.DataFromSource(iReader);
                    rltObjs.Add(obj);
                    obj = null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ClassName + ".LoadDetail:" + ex.Message);
            }
            finally
            {
                if (iReader != null)
                {
                    if (!(iReader.IsClosed)) iReader.Close();
                    iReader.Dispose();
                }
                dal.CloseConn();
            }
            return rltObjs;
        }

        /// <summary>
        ///		刪除門禁設備的明細//
        /// </summary>
        /// <param name="poDAL">poDAL</param>
        public static bool DeleteDetail(CDAL poDAL, string psDeviceID)
        {
            // Runs the 'DELETE_DETAIL' mode for the device and returns true once ExecNonQuery
            // completes; a null poDAL makes this method create its own CDAL, while a passed one
            // has its CmdType overwritten and is used as is.
            bool rlt = false;
            CDAL dal;
            if (poDAL == null)
            {
                dal = new CDAL();
            }
            else
            {
                dal = poDAL;
            }
            dal.CmdType = CmdType.StoredProcedure;
            try
            {
                dal.ExecNonQuery("DevDoorSelDel_sp", "'zh-tw'", "'DELETE_DETAIL'", CUtility.Quote(psDeviceID));
                rlt = true;
            }
            catch (Exception ex)
            {
                throw new Exception(ClassName + ".DeleteDetail:" + ex.Message);
            }
            // Only a CDAL made by this method is closed here; a caller's stays open for its owner.
            if (poDAL == null)
            {
                dal.CloseConn();
            }
            return rlt;
        }

        /// <summary>
        ///		根據主鍵刪除一條數據
        /// </summary>
        /// <param name="poDAL">poDAL</param>
        public static bool Delete(CDAL poDAL, string psDeviceID)
        {
            // Deletes the device row through the 'DELETE' mode; the result stays true, because a
            // failure throws instead of returning false.
            bool rlt = true;
            CDAL dal;
            if (poDAL == null)
            {
                dal = new CDAL();
            }
            else
            {
                dal = poDAL;
            }
            try
            {
                dal.CmdType = CmdType.StoredProcedure;
                dal.ExecNonQuery("DevDoorSelDel_sp", "'zh-tw'", "'DELETE'", CUtility.Quote(psDeviceID));
            }
            catch (Exception ex)
            {
                throw new Exception(ClassName + ".Delete:Error occurred.-->" + ex.Message);
            }
            finally
            {
                // Only a connection created above is closed; a CDAL supplied by the caller remains
                // open.
                if (poDAL == null)
                {
                    dal.CloseConn();
                }
            }
            return rlt;
        }
        public static System.Data.DataSet LoadDoorvw()
        {
            // Static form returning the 'EACVW' result for no filter; the instance methods below
            // take a filter value and use the 'VWWHERE', 'VWWHERE2' and 'VWWHERENAME' modes
            // instead.
            CDAL dal = null;
            System.Data.DataSet rltDS;
            try
            {
                dal = new CDAL();
                dal.CmdType = CmdType.StoredProcedure;
                rltDS = dal.GetDataSet("DevDoorSelDel_sp", "'zh-tw'", "'EACVW'");
            }
            catch (Exception ex)
            {
                throw new Exception(ClassName + ".LoadInfraredRayvw:" + ex.Message);
            }
            finally
            {
                dal.CloseConn();
            }
            return rltDS;
        }
        public System.Data.DataSet LoadDoorvwByAddr(string psDeviceAddr)
        {
            // Filters by device address through 'VWWHERE2'; it is an instance method but reads no
            // instance state.
            CDAL dal = null;
            System.Data.DataSet rltDS;
            try
            {
                dal = new CDAL();
                dal.CmdType = CmdType.StoredProcedure;
                rltDS = dal.GetDataSet("DevDoorSelDel_sp", "'zh-tw'", "'VWWHERE2'", CUtility.Quote(psDeviceAddr));
            }
            catch (Exception ex)
            {
                throw new Exception(ClassName + ".LoadInfraredRayvw:" + ex.Message);
            }
            finally
            {
                dal.CloseConn();
            }
            return rltDS;
        }
        public System.Data.DataSet LoadDoorvw(string psDeviceID)
        {
            // Instance overload of LoadDoorvw that passes a quoted device ID to the 'VWWHERE'
            // mode.
            CDAL dal = null;
            System.Data.DataSet rltDS;
            try
            {
                dal = new CDAL();
                dal.CmdType = CmdType.StoredProcedure;
                rltDS = dal.GetDataSet("DevDoorSelDel_sp", "'zh-tw'", "'VWWHERE'", CUtility.Quote(psDeviceID));
            }
            catch (Exception ex)
            {
                throw new Exception(ClassName + ".LoadInfraredRayvw:" + ex.Message);
            }
            finally
            {
                dal.CloseConn();
            }
            return rltDS;
        }
        public System.Data.DataSet LoadDoorvwByDoorName(string psDoorName)
        {
            // Filters by door name through 'VWWHERENAME', with the name quoted by CUtility.Quote
            // before the call.
            CDAL dal = null;
            System.Data.DataSet rltDS;
            try
            {
                dal = new CDAL();
                dal.CmdType = CmdType.StoredProcedure;
                rltDS = dal.GetDataSet("DevDoorSelDel_sp", "'zh-tw'", "'VWWHERENAME'", CUtility.Quote(psDoorName));
            }
            catch (Exception ex)
            {
                throw new Exception(ClassName + ".LoadInfraredRayvw:" + ex.Message);
            }
            finally
            {
                dal.CloseConn();
            }
            return rltDS;
        }
        #endregion


    }
}
