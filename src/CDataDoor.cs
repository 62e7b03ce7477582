/*
 * Reads and deletes DataDoor records, mostly by calling the stored procedure DataDoorSelDel_sp and
 * choosing the operation with a quoted mode literal such as 'COUNT', 'ONE', 'PAGE' or 'DELETE'
 * placed after a fixed 'zh-tw' argument. Delete(CDAL,int) can reuse and leave open a CDAL passed
 * in by the caller; every other method creates its own CDAL, sets the command type, runs one call
 * and closes the connection in a finally block. Single-row loads fill the current instance through
 * the inherited DataFromSource. List loads build a new CDataDoor for each row and collect them in
 * CDataDoors, which numbers them in arrival order. Each failure is logged through CExceptionWrite
 * and then rethrown as a plain Exception that keeps only the original message.
 */
using System;
using SecWiboDal;

namespace WebBLL
{
    /// <summary>
    /// Serializable so instances, and the CDataDoors lists holding them, can pass through .NET
    /// serialization; DataFromSource and the record's properties come from the base
    /// CDataDoorEntity.
    /// </summary>
    [Serializable]
    public class CDataDoor : CDataDoorEntity
    {
        public CDataDoor()
        {
        }

        /// <summary>
        /// Prefix for the messages of rethrown exceptions, giving for example "CDataDoor.Load:Error
        /// occurred.--&gt;" followed by the original message.
        /// </summary>
        public static readonly string ClassName = "CDataDoor";

        #region Interface Implementation

        public static int GetCount()
        {
            // Returns the integer that ExecInt yields for the 'COUNT' mode; a failure surfaces as
            // an exception, not as the initial 0.
            int rlt = 0;
            CDAL dal = null;
            try
            {
                dal = new CDAL();
                dal.CmdType = CmdType.StoredProcedure;
                // The mode arguments carry their single quotes inside the literal, while numeric
                // keys in other calls are passed bare.
                rlt = dal.ExecInt("DataDoorSelDel_sp","'zh-tw'","'COUNT'");
            }
            catch (Exception ex)
            {
                // Logs the method signature and message before rethrowing; the new Exception has
                // no inner exception, so the original type and stack trace are not carried to the
                // caller.
                CExceptionWrite.WriteException("WebBLL.CDataDoor.GetCount()", ex.Message.ToString() );      
                throw new Exception(ClassName + ".GetCount:Error occurred.-->" + ex.Message);
            }
            finally
            {
                // Runs on success and on failure alike, so each call releases the connection it
                // opened.
                dal.CloseConn();
            }
            return rlt;
        }

        public static bool Exists(int SeqNO)
        {
            // Returns ExecBoolean's answer for the 'EXISTS' mode with this SeqNO unchanged.
            bool rlt = false;
            CDAL dal = null;
            try
            {
                dal = new CDAL();
                dal.CmdType = CmdType.StoredProcedure;
                rlt = dal.ExecBoolean("DataDoorSelDel_sp", "'zh-tw'", "'EXISTS'",SeqNO);
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CDataDoor.Exists(int)", ex.Message.ToString());      
                throw new Exception(ClassName + ".Exists:Error occurred.-->" + ex.Message);
            }
            finally
            {
                dal.CloseConn();
            }
            return rlt;
        }

        /// <param name="SeqNO">SeqNO</param>
        public bool Load(int SeqNO)
        {
            // Fills this instance from the first row of the 'ONE' query for SeqNO and returns
            // true; when no row comes back it returns false, DataFromSource is not called and the
            // object's values stay as they were.
            System.Data.IDataReader iReader = null;
            CDAL dal = null;
            bool rlt = false;
            try
            {
                dal = new CDAL();
                dal.CmdType = CmdType.StoredProcedure;
                iReader = dal.ExecReader("DataDoorSelDel_sp", "'zh-tw'", "'ONE'", SeqNO);
                // Only the first row is used; any further rows the procedure returns are ignored.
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
                CExceptionWrite.WriteException("WebBLL.CDataDoor.Load(int)", ex.Message.ToString());      
                throw new Exception(ClassName + ".Load:Error occurred.-->" + ex.Message);
            }
            finally
            {
                // The reader is null when ExecReader threw, and this check keeps cleanup from
                // replacing that error; the reader is closed and disposed before the connection is
                // closed.
                if (iReader != null)
                {
                    if (!(iReader.IsClosed)) iReader.Close();
                    iReader.Dispose();
                }
                dal.CloseConn();
            }
            return rlt;
        }

        public bool Load()
        {
            // Same flow as Load(int) but with the 'TOP1' mode and no key, so the procedure decides
            // which row fills the object.
            System.Data.IDataReader iReader = null;
            CDAL dal = null;
            bool rlt = false;
            try
            {
                dal = new CDAL();
                dal.CmdType = CmdType.StoredProcedure;
                iReader = dal.ExecReader("DataDoorSelDel_sp", "'zh-tw'", "'TOP1'");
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
                CExceptionWrite.WriteException("WebBLL.CDataDoor.Load()", ex.Message.ToString());      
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

        /// <summary>
        /// 根據SQL語句從DataDoor中取得數據集(page)
        /// </summary>
        public static CDataDoors LoadPage(int pnPageIndex,int pnPageSize)
        {
            // Returns one page from the 'PAGE' mode. pnPageIndex and pnPageSize are passed through
            // unchecked, so the index base and the handling of zero or negative sizes depend on
            // the procedure; an empty page gives an empty, non-null collection.
            CDataDoor obj;
            CDataDoors rltObjs = null;
            System.Data.IDataReader iReader = null;
            CDAL dal = null;
            try
            {
                rltObjs = new CDataDoors();
                dal = new CDAL();
                dal.CmdType = CmdType.StoredProcedure;
                iReader = dal.ExecReader("DataDoorSelDel_sp","'zh-tw'","'PAGE'",pnPageIndex,pnPageSize);
                while (iReader.Read())
                {
                    // A new object is needed for each row because every one is kept in the
                    // collection; reusing one instance would leave all entries pointing at the
                    // last row.
                    obj = new CDataDoor();
                    obj.DataFromSource(iReader);
                    // Add stamps the next AddedOrderNo, so entries from a fresh collection get
                    // increasing numbers in reader order.
                    rltObjs.Add(obj);
                    obj = null;
                }
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CDataDoor.LoadPage(int,int)", ex.Message.ToString());      
                // Unlike the single-row methods, this message has no "Error occurred.-->" between
                // the prefix and the original message.
                throw new Exception(ClassName + ".LoadPage:" + ex.Message);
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
        /// 根據SQL語句從DataDoor中取得數據集
        /// </summary>
        /// <param name="psSql">psSql</param>
        public static CDataDoors LoadBySql(string psSql)
        {
            // Passes psSql to ExecReader as the whole text command rather than a stored procedure
            // name, and maps every returned row onto a new CDataDoor.
            CDataDoor obj;
            CDataDoors rltObjs = null;
            System.Data.IDataReader iReader = null;
            CDAL dal = null;
            try
            {
                rltObjs = new CDataDoors();
                dal = new CDAL();
                dal.CmdType = CmdType.Text;
                iReader = dal.ExecReader(psSql);
                while (iReader.Read())
                {
                    obj = new CDataDoor();
                    obj.DataFromSource(iReader);
                    rltObjs.Add(obj);
                    obj = null;
                }
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CDataDoor.LoadBySql(string)", ex.Message.ToString());      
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

        /// <summary>
        /// 根據SQL語句從DataDoor中取得數據集
        /// </summary>
        public static CDataDoors LoadAll()
        {
            // Loads every row the 'ALL' mode returns into a fresh collection, in the order the
            // reader yields them; no rows gives an empty collection.
            CDataDoor obj;
            CDataDoors rltObjs = null;
            System.Data.IDataReader iReader = null;
            CDAL dal = null;
            try
            {
                rltObjs = new CDataDoors();
                dal = new CDAL();
                dal.CmdType = CmdType.StoredProcedure;
                iReader = dal.ExecReader("DataDoorSelDel_sp", "'zh-tw'", "'ALL'");
                while (iReader.Read())
                {
                    obj = new CDataDoor();
                    obj.DataFromSource(iReader);
                    rltObjs.Add(obj);
                    obj = null;
                }
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CDataDoor.LoadAll()", ex.Message.ToString());      
                throw new Exception(ClassName + ".LoadAll:" + ex.Message);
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
        ///		根據主鍵刪除一條數據
        /// </summary>
        /// <param name="poDAL">poDAL</param>
        public static bool Delete(CDAL poDAL, int SeqNO)
        {
            // Deletes the row with SeqNO through the 'DELETE' mode. If poDAL is null, a CDAL is
            // created and closed here; otherwise the caller's CDAL is used, its CmdType is
            // overwritten to StoredProcedure, and it is left open.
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
                dal.ExecNonQuery("DataDoorSelDel_sp", "'zh-tw'", "'DELETE'", SeqNO);
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CDataDoor.Delete(CDAL,int)", ex.Message.ToString());      
                throw new Exception(ClassName + ".Delete:Error occurred.-->" + ex.Message);
            }
            finally
            {
                // Only a connection made by this method is closed; a caller's CDAL stays open so
                // the caller can run further commands on it.
                if (poDAL == null)
                {
                    dal.CloseConn();
                }
            }
            // The result is never changed from true; a failed delete shows up as an exception, not
            // as false.
            return rlt;
        }

        /// <summary>
        /// 條件刪除表內數據
        /// </summary>
        /// <param name="strWhere">SQL Where condition, such as Select * from table1 Where Column='value' 'Where Column='value''</param>
        /// <returns>count rows affected</returns>
        public static string Delete(string strWhere)
        {
            // Returns as a string whatever ExecNonQuery returns for the built text command.
            CDAL dal = null;
            string Strrlt = "";
            try
            {
                dal = new CDAL();
                dal.CmdType = CmdType.Text;
                // strWhere is appended after "where 1=1 ", so it must begin with a connector: "
                // AND SeqNO=5" gives "DELETE DataDoor where 1=1  AND SeqNO=5", while an empty
                // string matches, and so deletes, every row.
                string strSql = "DELETE DataDoor where 1=1 " + strWhere ;
                Strrlt = dal.ExecNonQuery(strSql);
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CDataDoor.Delete(string)", ex.Message.ToString());      
                throw new Exception(ClassName + ".Delete:Error occurred.-->" + ex.Message);
            }
            finally
            {
                dal.CloseConn();
            }

            return Strrlt;
        }

        /// <summary>
        /// Instance method that returns the 'TOP1' result as a DataSet instead of filling this
        /// object; it reads and changes no instance state.
        /// </summary>
        public System.Data.DataSet LoadDataDoorTop1()
        {
            CDAL dal = null;
            System.Data.DataSet rltDS;
            try
            {
                dal = new CDAL();
                dal.CmdType = CmdType.StoredProcedure;
                rltDS = dal.GetDataSet("DataDoorSelDel_sp", "'zh-tw'", "'TOP1'");
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CDataDoor.LoadDataDoorTop1()", ex.Message.ToString());      
                throw new Exception(ClassName + ".LoadDataDoorTop1:" + ex.Message);
            }
            finally
            {
                dal.CloseConn();
            }
            return rltDS;
        }

        /// <summary>
        /// Returns the 'TOP10' DataSet for one device; the device ID is passed through
        /// CUtility.Quote first, while the mode literal already carries its quotes.
        /// </summary>
        public static System.Data.DataSet LoadDataDoorTop10(string strDeviceId)
        {
            CDAL dal = null;
            System.Data.DataSet rltDS;
            try
            {
                dal = new CDAL();
                dal.CmdType = CmdType.StoredProcedure;
                rltDS = dal.GetDataSet("DataDoorSelDel_sp", "'zh-tw'", "'TOP10'",   CUtility.Quote(strDeviceId));
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CDataDoor.LoadDataDoorTop10(string)", ex.Message.ToString());      
                throw new Exception(ClassName + ".LoadDataDoorTop10:" + ex.Message);
            }
            finally
            {
                dal.CloseConn();
            }
            return rltDS;
        }

        /// <summary>
        /// Both time bounds stay strings and pass through CUtility.Quote, so their format is
        /// whatever the procedure parses; no date checking happens here.
        /// </summary>
        public static System.Data.DataSet DataDoorStatusGet(string beginTime, string endTime)
        {
            CDAL dal = null;
            System.Data.DataSet rltDS;
            try
            {
                dal = new CDAL();
                dal.CmdType = CmdType.StoredProcedure;
                rltDS = dal.GetDataSet("DataDoorSelDel_sp", "'zh-tw'", "'DATADOORSTATUS'", CUtility.Quote(beginTime), CUtility.Quote(endTime));
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CDataDoor.DataDoorStatusGet(string,string)", ex.Message.ToString());      
                throw new Exception(ClassName + ".DataDoorStatusGet:" + ex.Message);
            }
            finally
            {
                dal.CloseConn();
            }
            return rltDS;
        }

        /// <summary>
        /// Overload of LoadDataDoorTop1 that narrows the query to one device ID through the
        /// 'TOP1BYDID' mode; like the parameterless form it leaves this object untouched.
        /// </summary>
        public System.Data.DataSet LoadDataDoorTop1(string strDeviceID)
        {
            CDAL dal = null;
            System.Data.DataSet rltDS;
            try
            {
                dal = new CDAL();
                dal.CmdType = CmdType.StoredProcedure;
                rltDS = dal.GetDataSet("DataDoorSelDel_sp", "'zh-tw'", "'TOP1BYDID'", CUtility.Quote(strDeviceID));
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CDataDoor.LoadDataDoorTop1(string)", ex.Message.ToString());      
                throw new Exception(ClassName + ".LoadDataDoorTop1:" + ex.Message);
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
