/*
 * Reads and deletes DataUPS records through the stored procedure DataUPSSelDel_sp, with the
 * operation chosen by a mode argument such as 'COUNT', 'EXISTS', 'ONE', 'PAGE', 'ALL', 'DELETE',
 * 'VW' or a TOP variant, sent after the 'zh-tw' language argument. LoadBySql and Delete(string)
 * run text commands instead. Each method sets the command type on its CDAL before executing. Each
 * method closes a CDAL it created itself, but Delete(CDAL,int) leaves a caller-supplied CDAL open.
 * Reader-based loaders turn each row into a CDataUPS through the inherited DataFromSource and
 * collect the results in a CDataUPSs. Failures are logged through CExceptionWrite and rethrown as
 * a new Exception whose message starts with the class name.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using SecWiboDal;

/// <summary>
/// CDataUPS 的摘要描述
/// </summary>
namespace WebBLL
{
	/// <summary>
	/// Adds data-access methods to the DataFromSource mapping inherited from CDataUPSEntity. The
	/// static methods return new objects, while Load fills the instance it is called on.
	/// </summary>
	[Serializable]
	public class CDataUPS : CDataUPSEntity
	{
        /// <summary>
        /// Name placed at the start of the messages of the exceptions rethrown below, so a caller
        /// can tell which class failed.
        /// </summary>
        public static readonly String ClassName = "CDataUPS";
        #region"Constructors"
        /// <summary>
		/// 構造方法
		/// </summary>
		public CDataUPS()
		{
		}
		#endregion

        #region"Methods"

        /// <summary>
        /// 獲取記錄總數
        /// </summary>
        public static int GetCount()
        {
            int lnCount=0;
            CDAL loDAL = null;
            try
            {
                loDAL = new CDAL();
                loDAL.CmdType = CmdType.StoredProcedure;
                // Mode 'COUNT' asks the procedure for a single integer. The literal carries its
                // own single quotes, as every mode and language literal in this file does.
                lnCount = loDAL.ExecInt("DataUPSSelDel_sp", "'zh-tw'" , "'COUNT'");
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CDataUPS.GetCount()", ex.Message.ToString());
                // Only the original message text survives in the rethrown exception, because the
                // caught exception is not kept as an inner exception.
                throw (new Exception(ClassName + ".GetCount:Error occurred.-->" + ex.Message));
            }
            finally
            {
                // Runs on success and on failure alike, so the connection of the CDAL created
                // above is released before the count or the wrapped exception leaves the method.
                loDAL.CloseConn();
            }
            return lnCount;
        }

        /// <summary>
        /// 判斷是否存在某記錄
        /// </summary>
        public static bool Exists(int pnUPSID)
        {
            bool lbCount=false;
            CDAL loDAL = null;
            try
            {
                loDAL = new CDAL();
                loDAL.CmdType = CmdType.StoredProcedure;
                // Mode 'EXISTS' takes the ID as its only extra argument, and the boolean comes
                // straight from ExecBoolean.
                lbCount = loDAL.ExecBoolean("DataUPSSelDel_sp", "'zh-tw'" , "'EXISTS'", pnUPSID);
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CDataUPS.Exists(int)", ex.Message.ToString());
                throw (new Exception(ClassName + ".Exists:Error occurred.-->" + ex.Message));
            }
            finally
            {
                loDAL.CloseConn();
            }
            return lbCount;

        }

        /// <summary>
        /// Load
        /// </summary>
        /// <returns></returns>
        public bool Load(int pnUPSID)
        {
            IDataReader oDataReader = null;
            CDAL loDAL = null;
            bool lbResult = false;
            try
            {
                loDAL = new CDAL();
                loDAL.CmdType = CmdType.StoredProcedure;
                oDataReader = loDAL.ExecReader("DataUPSSelDel_sp", "'zh-tw'" , "'ONE'", pnUPSID);

                // Fills this instance rather than returning a new one. The first row returned for
                // mode 'ONE' is copied in by DataFromSource and true is returned. If there is no
                // row, the fields are left as they were and false is returned.
                if (oDataReader.Read())
                {
                    DataFromSource(oDataReader);
                    lbResult = true;
                }
                else
                {
                    lbResult = false;
                }
                return lbResult;
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CDataUPS.Load(int)", ex.Message.ToString());
                throw (new Exception(ClassName + ".Load:Error occurred.-->" + ex.Message));
            }
            finally
            {
                // The reader is closed and disposed before the connection is closed, the reverse
                // of the order in which they were opened.
                if ((oDataReader != null))
                {
                    if (!oDataReader.IsClosed) oDataReader.Close();
                    oDataReader.Dispose();
                }

                loDAL.CloseConn();
            }
        }

        /// <summary>
        /// LoadPage
        /// </summary>
        /// <returns></returns>
        public static CDataUPSs LoadPage(int pnPageIndex, int pnPageSize)
        {

            CDataUPS moDataUPS;
            CDataUPSs moDataUPSs = null;
            IDataReader oDataReader = null;
            CDAL loDAL = null;

            try
            {
                moDataUPSs = new CDataUPSs();
                loDAL = new CDAL();

                loDAL.CmdType=CmdType.StoredProcedure;
                // Page index and page size are passed unchanged with mode 'PAGE'. Which rows make
                // up a page is decided by the procedure.
                oDataReader = loDAL.ExecReader("DataUPSSelDel_sp", "'zh-tw'" , "'PAGE'", pnPageIndex , pnPageSize);

                // Each row becomes a new CDataUPS. CDataUPSs.Add stamps AddedOrderNo 1, 2, 3 and
                // so on in read order, so FindByOrder(1) later returns the first row read.
                while (oDataReader.Read())
                {
                    moDataUPS = new CDataUPS();
                    moDataUPS.DataFromSource(oDataReader);
                    moDataUPSs.Add(moDataUPS);
                    moDataUPS = null;
                }
                // Returning inside try still runs the finally block, so the reader and connection
                // are closed before the caller gets the list. A query with no rows gives an empty
                // collection, not null.
                return moDataUPSs;
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CDataUPS.LoadPage(int,int)", ex.Message.ToString());
                throw (new Exception(ClassName + ".LoadPage:" + ex.Message));
            }
            finally
            {
                if ((oDataReader != null))
                {
                    if (!oDataReader.IsClosed) oDataReader.Close();
                    oDataReader.Dispose();
                }
                loDAL.CloseConn();
            }
        }

        /// <summary>
        /// LoadBySql
        /// </summary>
        /// <returns></returns>
        public static CDataUPSs LoadBySql(string psSql)
        {
            CDataUPS moDataUPS;
            CDataUPSs moDataUPSs = null;
            IDataReader oDataReader = null;
            CDAL loDAL = null;

            try
            {
                moDataUPSs = new CDataUPSs();
                loDAL = new CDAL();
                // CmdType.Text runs psSql as a complete statement. The rows it returns are mapped
                // by the same DataFromSource as the stored-procedure loaders.
                loDAL.CmdType = CmdType.Text;
                oDataReader = loDAL.ExecReader(psSql);

                while (oDataReader.Read())
                {
                    moDataUPS = new CDataUPS();
                    moDataUPS.DataFromSource(oDataReader);
                    moDataUPSs.Add(moDataUPS);
                    moDataUPS = null;
                }
                return moDataUPSs;
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CDataUPS.LoadBySql(string)", ex.Message.ToString());
                throw (new Exception(ClassName + ".LoadBySql:" + ex.Message));
            }
            finally
            {
                if ((oDataReader != null))
                {
                    if (!oDataReader.IsClosed) oDataReader.Close();
                    oDataReader.Dispose();
                }
                loDAL.CloseConn();
            }
        }

        /// <summary>
        /// LoadAll
        /// </summary>
        /// <returns></returns>
        public static CDataUPSs LoadAll()
        {

            CDataUPS moDataUPS;
            CDataUPSs moDataUPSs = null;
            IDataReader oDataReader = null;
            CDAL loDAL = null;

            try
            {
                moDataUPSs = new CDataUPSs();
                loDAL = new CDAL();

                loDAL.CmdType = CmdType.StoredProcedure;
                // Mode 'ALL' takes no further arguments. Rows are gathered in the same way as in
                // LoadPage.
                oDataReader = loDAL.ExecReader("DataUPSSelDel_sp", "'zh-tw'" , "'ALL'");

                while (oDataReader.Read())
                {
                    moDataUPS = new CDataUPS();
                    moDataUPS.DataFromSource(oDataReader);
                    moDataUPSs.Add(moDataUPS);
                    moDataUPS = null;
                }
                return moDataUPSs;
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CDataUPS.LoadAll()", ex.Message.ToString());
                throw (new Exception(ClassName + ".LoadAll:" + ex.Message));
            }
            finally
            {
                if ((oDataReader != null))
                {
                    if (!oDataReader.IsClosed) oDataReader.Close();
                    oDataReader.Dispose();
                }
                loDAL.CloseConn();
            }
        }

        /// <summary>
        /// Delete
        /// </summary>
        public static bool Delete(CDAL poDAL , int pnUPSID)
        {
            // Stays true on every path that returns, because a failure leaves only by exception.
            // The result therefore says nothing beyond success.
            bool lbResult=true;
            CDAL loDAL;
            // A caller-supplied CDAL makes this delete use that caller's connection. Passing null
            // makes the method create and own its own CDAL.
            if ((poDAL == null))
            {
                loDAL = new CDAL();
            }
            else
            {
                loDAL = poDAL;
            }

            try
            {
				loDAL.CmdType=CmdType.StoredProcedure;
                loDAL.ExecNonQuery("DataUPSSelDel_sp","'zh-tw'","'DELETE'",pnUPSID);
            }
            catch (Exception ex)
            {
               CExceptionWrite.WriteException("WebBLL.CDataUPS.Delete(CDAL,int)", ex.Message.ToString());
                throw (new Exception(ClassName + ".Delete:Error occurred.-->" + ex.Message));
            }
            finally
            {
                // Closes only a connection this method created. A passed-in CDAL stays open, and
                // the caller remains responsible for closing it.
                if ((poDAL == null))
                {
                    loDAL.CloseConn();
                }
            }
            return lbResult;
        }

        /// <summary>
        /// Builds a text command by appending strWhere after 'where 1=1 ', so strWhere must begin
        /// with a connector. For example, "AND UPSID=5" gives "DELETE DataUPS where 1=1 AND
        /// UPSID=5", while an empty string leaves a condition that matches every row.
        /// </summary>
        public static string Delete( string strWhere)
        {
            CDAL loDAL = null;
            string lsSql = "";
            try
            {
                loDAL = new CDAL();
                loDAL.CmdType = CmdType.Text;
                string strSql = "DELETE DataUPS where 1=1 " + strWhere;
                // Whatever ExecNonQuery returns is handed back as this method's string result.
                lsSql = loDAL.ExecNonQuery(strSql);
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CDataUPS.Delete(string)", ex.Message.ToString());
                throw (new Exception(ClassName + ".Delete:Error occurred.-->" + ex.Message));
            }
            finally
            {
                loDAL.CloseConn();
            }
            return lsSql;
        }

        /// <summary>
        /// An instance method that uses no instance state. psWhere goes through CUtility.Quote
        /// before being passed with mode 'VW', and the result comes back as a DataSet rather than
        /// CDataUPS objects.
        /// </summary>
        public DataSet LoadDataUPSvw(string psWhere)
        {
            CDAL loDAL = null;
            try
            {
                loDAL = new CDAL();
                loDAL.CmdType = CmdType.StoredProcedure;
                return loDAL.GetDataSet("DataUPSSelDel_sp", "'zh-tw'" , "'VW'", CUtility.Quote(psWhere));
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CDataUPS.LoadDataUPSvw(string)", ex.Message.ToString());
                // The rethrown message carries the label LoadEACvw, while the log entry names
                // LoadDataUPSvw, so look for both texts when tracing a failure from this method.
                throw (new Exception(ClassName + ".LoadEACvw:" + ex.Message));
            }
            finally
            {
                loDAL.CloseConn();
            }
        }

        /// <summary>
        /// The TOP loaders share one shape: an ID string is quoted by CUtility.Quote and sent with
        /// a mode literal ('TOP1', 'TOP20', 'TOP10' or 'NEWTOP10'), and the result sets come back
        /// as a DataSet.
        /// </summary>
        public static DataSet LoadDataUPSTop1(string strDeviceID)
        {
            CDAL loDAL = null;
            try
            {
                loDAL = new CDAL();
                loDAL.CmdType = CmdType.StoredProcedure;
                return loDAL.GetDataSet("DataUPSSelDel_sp", "'zh-tw'", "'TOP1'", CUtility.Quote(strDeviceID));
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CDataUPS.LoadDataUPSTop1(string)", ex.Message.ToString());
                throw (new Exception(ClassName + ".LoadDataUPSTop1:" + ex.Message));
            }
            finally
            {
                loDAL.CloseConn();
            }
        }

        /// <summary>
        /// Same shape as LoadDataUPSTop1, but keyed by a room ID and sent with mode 'TOP20'.
        /// </summary>
        public static DataSet LoadDataUPSTop20(string strRoomID)
        {
            CDAL loDAL = null;
            try
            {
                loDAL = new CDAL();
                loDAL.CmdType = CmdType.StoredProcedure;
                return loDAL.GetDataSet("DataUPSSelDel_sp", "'zh-tw'", "'TOP20'", CUtility.Quote(strRoomID));
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CDataUPS.LoadDataUPSTop20(string)", ex.Message.ToString());
                throw (new Exception(ClassName + ".LoadDataUPSTop20:" + ex.Message));
            }
            finally
            {
                loDAL.CloseConn();
            }
        }

        public static DataSet LoadDataUPSTop10(string strDeviceID)
        {
            CDAL loDAL = null;
            try
            {
                loDAL = new CDAL();
                loDAL.CmdType = CmdType.StoredProcedure;
                return loDAL.GetDataSet("DataUPSSelDel_sp", "'zh-tw'", "'TOP10'", CUtility.Quote(strDeviceID));
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CDataUPS.LoadDataUPSTop10(string)", ex.Message.ToString());
                throw (new Exception(ClassName + ".LoadDataUPSTop10:" + ex.Message));
            }
            finally
            {
                loDAL.CloseConn();
            }
        }

        /// <summary>
        /// Sends a room ID with mode 'NEWTOP10', whereas LoadDataUPSTop10 sends a device ID with
        /// 'TOP10'.
        /// </summary>
        public static DataSet LoadDataUPSByRoomIdTop10(string RoomId)
        {
            CDAL loDAL = null;
            try
            {
                loDAL = new CDAL();
                loDAL.CmdType = CmdType.StoredProcedure;
                return loDAL.GetDataSet("DataUPSSelDel_sp", "'zh-tw'", "'NEWTOP10'", CUtility.Quote(RoomId));
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CDataUPS.LoadDataUPSByRoomIdTop10(string)", ex.Message.ToString());
                // Rethrown under the LoadDataUPSTop10 label, the same as the 'TOP10' method, while
                // the log entry names this method.
                throw (new Exception(ClassName + ".LoadDataUPSTop10:" + ex.Message));
            }
            finally
            {
                loDAL.CloseConn();
            }
        }

        #endregion
    } //*** End of "CDataUPS" Class
}//*** End of Namespace WebBLL
