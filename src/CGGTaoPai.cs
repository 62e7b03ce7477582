/*
 * Reads and deletes GGTaoPai records through the GGTaoPaiSelDel_sp stored procedure, which picks
 * its operation from a mode word passed after the fixed 'zh-tw' argument. LoadBySql and
 * GetDataSetBySql instead run caller-supplied SQL text. Every database method opens its own CDAL,
 * runs one command and closes the connection in a finally block; Delete(CDAL, int) is the
 * exception and leaves a caller-supplied CDAL open. Load fills the current instance through
 * DataFromSource, while the list loads build one new CGGTaoPai per row and collect them in a
 * CGGTaoPais, whose Add numbers them in read order. Failures are rethrown as a plain Exception
 * prefixed with the class and method name, except in GetTaoPaiInfoByCarNo, which logs the failure
 * and returns null.
 */
using System;
using System.Data;
using SecWiboDal;
namespace WebBLL
{
    /// <summary>
    /// CGGTaoPai
    /// </summary>
    [Serializable]
    public class CGGTaoPai : CGGTaoPaiEntity
    {
        #region Constructor
        public CGGTaoPai()
        {
        }
        #endregion

        /// <summary>
        /// Prefix for the messages of rethrown exceptions; for example, a GetCount failure yields
        /// "CGGTaoPai.GetCount:Error occurred.--&gt;" followed by the original message.
        /// </summary>
        public static readonly String ClassName = "CGGTaoPai";
        #region Database
        /// <summary>
        /// 取得套牌車資料的記錄數，傳回一整型值。
        /// </summary>
        /// <returns>
        /// 套牌車資料的記錄數
        /// </returns>
        public static int GetCount()
        {
            int iRows = 0;
            CDAL poDAL = null;
            try
            {
                poDAL = new CDAL();
                poDAL.CmdType = CmdType.StoreProcedure;
                // Mode 'COUNT' asks the procedure for the record count, and ExecInt hands it back
                // as an int. The 'zh-tw' and mode arguments are written with their own single
                // quotes.
                iRows = poDAL.ExecInt("GGTaoPaiSelDel_sp", "'zh-tw'", "'COUNT'");
            }
            catch (Exception ex)
            {
                // Only the message text of the caught exception is carried over, so callers see a
                // plain Exception and never the original exception type.
                throw new Exception(ClassName + ".GetCount:Error occurred.-->" + ex.Message);
            }
            finally
            {
                // This runs on success and on failure alike, so the connection is released before
                // the method returns or rethrows.
                poDAL.CloseConn();
            }
            return iRows;
        }

        /// <summary>
        /// 檢查是否有相同的值，傳回一布林值。
        /// </summary>
        /// <param name="pnTaoPaiID">套牌代號</param>
        /// <returns>true 存在;false 不存在</returns>
        public static bool Exists(int pnTaoPaiID)
        {
            bool isExistSame = false;
            CDAL poDAL = null;
            try
            {
                poDAL = new CDAL();
                poDAL.CmdType = CmdType.StoreProcedure;
                // Mode 'EXISTS' with the given ID; the method returns whatever ExecBoolean reports
                // for the procedure's result.
                isExistSame = poDAL.ExecBoolean("GGTaoPaiSelDel_sp", "'zh-tw'", "'EXISTS'", pnTaoPaiID);
            }
            catch (Exception ex)
            {
                throw new Exception(ClassName + ".Exists:Error occurred.-->" + ex.Message);
            }
            finally
            {
                poDAL.CloseConn();
            }
            return isExistSame;
        }

        /// <summary>
        /// 依傳入參數載入一筆記錄。
        /// </summary>
        /// <param name="pnTaoPaiID">套牌代號</param>
        /// <returns>true 成功;false 失敗</returns>
        public bool Load(int pnTaoPaiID)
        {
            IDataReader poRdr = null;
            CDAL poDAL = null;
            bool isExist = false;

            try
            {
                poDAL = new CDAL();
                poDAL.CmdType = CmdType.StoreProcedure;
                // Mode 'ONE' fetches the record for this ID. Only the first row is read, so any
                // further rows are ignored.
                poRdr = poDAL.ExecReader("GGTaoPaiSelDel_sp", "'zh-tw'", "'ONE'", pnTaoPaiID);
                // 存在
                if (poRdr.Read())
                {
                    // DataFromSource, inherited from CGGTaoPaiEntity, copies the current row into
                    // this instance. When no row comes back, the fields keep their previous values
                    // and the method returns false.
                    DataFromSource(poRdr);
                    isExist = true;
                }
                // 不存在
                else
                {
                    isExist = false;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ClassName + ".Load:Error occurred.-->" + ex.Message);
            }
            finally
            {
                // The reader is closed and disposed before the connection is closed. It is still
                // null here if ExecReader failed, hence the check.
                if (poRdr != null)
                {
                    if (!poRdr.IsClosed)
                        poRdr.Close();
                    poRdr.Dispose();
                }
                poDAL.CloseConn();
            }
            return isExist;
        }

        /// <summary>
        /// 載入指定頁次的資料。
        /// </summary>
        /// <param name="pnPageIndex">頁次</param>
        /// <param name="pnPageSize">一頁幾筆</param>
        /// <returns></returns>
        public static CGGTaoPais LoadPage(int pnPageIndex, int pnPageSize)
        {
            CGGTaoPai work;
            CGGTaoPais works = null;
            IDataReader poRdr = null;
            CDAL poDAL = null;
            try
            {
                works = new CGGTaoPais();
                poDAL = new CDAL();
                poDAL.CmdType = CmdType.StoreProcedure;

                // Page index and size are passed unchanged to mode 'PAGE'; which rows make up a
                // page is decided by the procedure.
                poRdr = poDAL.ExecReader("GGTaoPaiSelDel_sp", "'zh-tw'", "'PAGE'", pnPageIndex, pnPageSize);

                while (poRdr.Read())
                {
                    work = new CGGTaoPai();
                    work.DataFromSource(poRdr);
                    // Add stamps AddedOrderNo in read order, so the first row gets 1 and the
                    // second gets 2. An empty result gives an empty collection, never null.
                    works.Add(work);
                    work = null;
                }

            }
            catch (Exception ex)
            {
                throw new Exception(ClassName + ".LoadPage:" + ex.Message);
            }
            finally
            {
                if (poRdr != null)
                {
                    if (!poRdr.IsClosed)
                        poRdr.Close();
                    poRdr.Dispose();
                }
                poDAL.CloseConn();
            }
            return works;
        }

        /// <summary>
        /// 依傳入 SQL 語法載入相關資料後傳回 CGGTaoPais 物件。
        /// </summary>
        /// <param name="psSql">SQL 語法</param>
        /// <returns></returns>
        public static CGGTaoPais LoadBySql(string psSql)
        {
            CGGTaoPai work;
            CGGTaoPais works = null;
            IDataReader poRdr = null;
            CDAL poDAL = null;
            try
            {
                works = new CGGTaoPais();
                poDAL = new CDAL();
                // CmdType.Text executes psSql exactly as given, and each returned row goes through
                // DataFromSource just like procedure rows do.
                poDAL.CmdType = CmdType.Text;
                poRdr = poDAL.ExecReader(psSql);

                while (poRdr.Read())
                {
                    work = new CGGTaoPai();
                    work.DataFromSource(poRdr);
                    works.Add(work);
                    work = null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ClassName + ".LoadBySql:" + ex.Message);
            }
            finally
            {
                if (poRdr != null)
                {
                    if (!poRdr.IsClosed)
                        poRdr.Close();
                    poRdr.Dispose();
                }
                poDAL.CloseConn();
            }
            return works;
        }

        /// <summary>
        /// 依傳入 SQL 語法載入相關資料後傳回 DataSet 物件。
        /// </summary>
        /// <param name="psSql">SQL 語法</param>
        /// <returns></returns>
        public static DataSet GetDataSetBySql(string psSql)
        {
            CDAL poDAL = null;
            DataSet poDataSet = null;
            try
            {
                poDAL = new CDAL();
                poDAL.CmdType = CmdType.Text;
                // The whole result of psSql comes back as a DataSet, with no mapping of rows to
                // CGGTaoPai objects.
                poDataSet = poDAL.GetDataSet(psSql);

            }
            catch (Exception ex)
            {
                throw new Exception(ClassName + ".LoadBySql:" + ex.Message);
            }
            finally
            {
                poDAL.CloseConn();
            }
            return poDataSet;
        }

        /// <summary>
        /// 載入全部記錄。
        /// </summary>
        /// <returns></returns>
        public static CGGTaoPais LoadAll()
        {
            CGGTaoPai work;
            CGGTaoPais works = null;
            IDataReader poRdr = null;
            CDAL poDAL = null;
            try
            {
                works = new CGGTaoPais();
                poDAL = new CDAL();
                poDAL.CmdType = CmdType.StoreProcedure;

                // Mode 'ALL' reads every record without paging, so the returned collection holds
                // the full result at once.
                poRdr = poDAL.ExecReader("GGTaoPaiSelDel_sp", "'zh-tw'", "'ALL'");

                while (poRdr.Read())
                {
                    work = new CGGTaoPai();
                    work.DataFromSource(poRdr);
                    works.Add(work);
                    work = null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ClassName + ".LoadAll:" + ex.Message);
            }
            finally
            {
                if (poRdr != null)
                {
                    if (!poRdr.IsClosed)
                        poRdr.Close();
                    poRdr.Dispose();
                }
                poDAL.CloseConn();
            }
            return works;
        }

        /// <summary>
        /// 依輸入的車牌號碼取得套牌車的資料
        /// </summary>
        /// <param name="strCarNo">車牌號碼</param>
        /// <returns></returns>
        public static DataSet GetTaoPaiInfoByCarNo(string strCarNo)
        {
            CDAL poDAL = null;
            DataSet ds = null;
            try
            {
                poDAL = new CDAL();
                poDAL.CmdType = CmdType.StoreProcedure;

                // Mode 'TaoPaiInfoByCarNo' with the car number passed through CUtility.Quote; the
                // result stays a DataSet.
                ds = poDAL.GetDataSet("GGTaoPaiSelDel_sp", "'zh-tw'", "'TaoPaiInfoByCarNo'", CUtility.Quote(strCarNo));
            }
            catch (Exception ex)
            {
                // Unlike the other methods, this one records the failure through CExceptionWrite
                // and does not rethrow. In that case ds stays null, so callers have to check for
                // null.
                CExceptionWrite.WriteException("WebBLL.CIllegalInfo.GetTaoPaiInfoByCarNo()", ex.Message.ToString());
            }
            finally
            {
                poDAL.CloseConn();
            }
            return ds;
        }

        /// <summary>
        /// 依傳入參數刪除一筆記錄。
        /// </summary>
        /// <param name="poDAL">資料存取物件，為 null 時自行建立</param>
        /// <param name="pnTaoPaiID">套牌代號</param>
        /// <returns>true 成功;false 失敗</returns>
        public static bool Delete(CDAL poDAL, int pnTaoPaiID)
        {
            // The result is true whenever the call completes; a failed delete surfaces as an
            // exception, never as false.
            bool lbResult = true;
            // lbNew records whether this method created the CDAL, and the connection is closed
            // here only in that case. A caller that passes its own CDAL can keep using it
            // afterwards and has to close it itself.
            bool lbNew = (poDAL == null);
            if (lbNew)
                poDAL = new CDAL();
            try
            {
                poDAL.CmdType = CmdType.StoreProcedure; // 設定為儲存程序			
                // 執行刪除的語法
                poDAL.ExecNonQuery("GGTaoPaiSelDel_sp", "'zh-tw'", "'DELETE'", pnTaoPaiID);
            }
            catch (Exception ex)
            {
                throw new Exception(ClassName + ".Delete:Error occurred.-->" + ex.Message);
            }
            finally
            {
                if (lbNew)
                {
                    poDAL.CloseConn();
                }
            }
            return lbResult;
        }

        /// <summary>
        /// 依車牌號碼刪除記錄。
        /// </summary>
        /// <param name="carNo">車牌號碼</param>
        /// <returns>true 成功;false 失敗</returns>
        public static bool Delete(string carNo)
        {
            bool lbResult = true;
            // This overload takes no CDAL, so it always opens and closes its own connection.
            CDAL poDAL = new CDAL();
            try
            {
                // The procedure is called in mode 'DELETEBYCAENO', with the car number passed
                // through CUtility.Quote.
                poDAL.CmdType = CmdType.StoreProcedure; // 設定為儲存程序			
                // 執行刪除的語法
                poDAL.ExecNonQuery("GGTaoPaiSelDel_sp", "'zh-tw'", "'DELETEBYCAENO'", CUtility.Quote(carNo));
            }
            catch (Exception ex)
            {
                throw new Exception(ClassName + ".Delete:Error occurred.-->" + ex.Message);
            }
            finally
            {
                poDAL.CloseConn();
            }           
            return lbResult;
        }

        #endregion
    }//eoc CGGTaoPai
}//eon WebBLL
