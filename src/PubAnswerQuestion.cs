/*
 * Reads and deletes question-and-answer records by calling the stored procedure
 * usp_PubAnswerQuestionSelDel with a fixed 'zh-tw' literal and an action keyword such as 'COUNT',
 * 'ONE', 'PAGE' or 'DELETE', which picks what the call does; LoadBySql alone runs command text the
 * caller supplies. Each method creates its own CDAL, sets CmdType, makes one call and closes the
 * connection in finally. Delete is the exception when the caller lends a connection. Rows from a
 * reader are mapped through the inherited DataFromSource, either into this instance or into new
 * PubAnswerQuestion objects gathered in a PubAnswerQuestions collection. Failures are rethrown as
 * a plain Exception carrying the class name, a method label and the original message.
 */
using System;
using System.Data;
using SecWiboDal;

namespace WebBLL
{
    /// <summary>
    /// PubAnswerQuestion
    ///</summary>
    [Serializable]
    public class PubAnswerQuestion : PubAnswerQuestionEntity
    {
        /// <summary>
        /// Prefix for errors thrown by this class. It hides the base class's static field of the
        /// same name, so methods declared here report PubAnswerQuestion. Save, which is declared in
        /// the base class, still binds to the base field and reports PubAnswerQuestionEntity.
        /// </summary>
        public static readonly string ClassName = "PubAnswerQuestion";
        #region 建構式
        /// <summary>
        /// 建構式
        /// </summary>
        public PubAnswerQuestion()
            : base()
        { }

        #endregion

        #region public method

        /// <summary>
        /// 取得資料表數量
        /// </summary>
        /// <returns>數量</returns>
        public static int GetCount()
        {
            int theResult = 0;
            CDAL oCDAL = null;
            try
            {
                oCDAL = new CDAL();
                oCDAL.CmdType = CmdType.StoredProcedure;
                // String arguments are passed with their single quotes already in place, while
                // numeric arguments in the other calls are passed bare. The result is the integer
                // that ExecInt returns for the 'COUNT' action.
                theResult = oCDAL.ExecInt("usp_PubAnswerQuestionSelDel", "'zh-tw'", "'COUNT'");
            }
            catch (Exception ex)
            {
                // Only ex.Message is carried over; the original exception and its stack trace are
                // not attached as an inner exception. The same holds for every catch in this
                // class.
                throw (new Exception(ClassName + ".GetCount:Error occurred.-->" + ex.Message));
            }
            finally { oCDAL.CloseConn(); }
            return (theResult);
        }

        /// <summary>
        /// 測試資料是否存在
        /// </summary>
        /// <param name="pnSEQ"></param>
        /// <returns></returns>
        public static bool Exists(Int32 pnSEQ)
        {
            bool theResult = false;
            CDAL oCDAL = null;
            try
            {
                oCDAL = new CDAL();
                oCDAL.CmdType = CmdType.StoredProcedure;
                theResult = oCDAL.ExecBoolean("usp_PubAnswerQuestionSelDel", "'zh-tw'", "'EXISTS'", pnSEQ);
            }
            catch (Exception ex)
            {
                throw (new Exception(ClassName + ".Exists:Error occurred.-->" + ex.Message));
            }
            finally { oCDAL.CloseConn(); }
            return (theResult);
        }
        /// <summary>
        /// 透過 Pri 讀取物件,一個Pri只會有一筆資料！
        /// </summary>
        /// <param name="pnSEQ"></param>
        /// <returns></returns>
        public bool Load(Int32 pnSEQ)
        {
            IDataReader dr = null;
            CDAL MySql = null;
            bool theResult = false;
            try
            {
                MySql = new CDAL();
                MySql.CmdType = CmdType.StoredProcedure;
                // The 'ONE' action looks up the key pnSEQ. Only the first row is read, so any
                // further row the reader might hold is ignored.
                dr = MySql.ExecReader("usp_PubAnswerQuestionSelDel", "'zh-tw'", "'ONE'", pnSEQ);

                // When there is no row, this instance's fields are left as they were and false is
                // returned. When there is a row, DataFromSource overwrites the fields and sets
                // IsNewAdded to false, so a later Save edits or deletes the record instead of
                // inserting it.
                if (dr.Read())
                {
                    DataFromSource(dr);
                    theResult = true;
                }
                else
                {
                    theResult = false;
                }
            }
            catch (Exception ex)
            {
                throw (new Exception(ClassName + ".Load:Error occurred.-->" + ex.Message));
            }
            finally
            {
                // The reader is closed before the connection. Only Close is governed by the
                // IsClosed check; Dispose on the same line runs whenever dr is not null.
                if (dr != null)
                {
                    if (!dr.IsClosed)
                        dr.Close(); dr.Dispose();
                }
                MySql.CloseConn();
            }
            return (theResult);
        }
        /// <summary>
        /// 依所傳入的頁次取出資料
        /// </summary>
        /// <param name="pageIndex">頁次</param>
        /// <param name="pageSize">每頁筆數</param>
        /// <returns></returns>
        public static PubAnswerQuestions LoadPage(int pageIndex, int pageSize)
        {
            PubAnswerQuestion theObject;
            PubAnswerQuestions theObjects = null;

            IDataReader dr = null;
            CDAL MySql = null;
            try
            {
                // The collection is created before any database work, so a query that returns no
                // rows gives an empty collection rather than null.
                theObjects = new PubAnswerQuestions();
                MySql = new CDAL();
                MySql.CmdType = CmdType.StoredProcedure;
                // pageIndex and pageSize reach the 'PAGE' action unchanged. Nothing here checks
                // their range, so zero or negative values go to the procedure as they are.
                dr = MySql.ExecReader("usp_PubAnswerQuestionSelDel", "'zh-tw'", "'PAGE'", pageIndex, pageSize);

                while (dr.Read())
                {
                    theObject = new PubAnswerQuestion();
                    // Each row becomes a fresh object. Add then stamps it with the collection's
                    // next AddedOrderNo, so the order numbers follow the reader's row order: three
                    // rows get 1, 2 and 3.
                    theObject.DataFromSource(dr);
                    theObjects.Add(theObject);
                    theObject = null;
                }
            }
            catch (Exception ex)
            {
                throw (new Exception(ClassName + ".LoadPage:" + ex.Message));
            }
            finally
            {
                //關閉SQL資料連結
                if (dr != null)
                {
                    if (!dr.IsClosed)
                        dr.Close(); dr.Dispose();
                }
                //關閉存取連線
                MySql.CloseConn();
            }
            return (theObjects);
        }
        /// <summary>
        /// 依所傳入的SQl語法，取得此資料表物件
        /// </summary>
        /// <param name="sqlStr">SQl語法</param>
        /// <returns></returns>
        public static PubAnswerQuestions LoadBySql(string sqlStr)
        {
            PubAnswerQuestion theObject;
            PubAnswerQuestions theObjects = null;

            IDataReader dr = null;
            CDAL MySql = null;
            try
            {
                theObjects = new PubAnswerQuestions();
                MySql = new CDAL();
                // CmdType.Text runs sqlStr as given. Its result set must expose every column that
                // DataFromSource reads, from SEQ through RowGuid.
                MySql.CmdType = CmdType.Text;
                dr = MySql.ExecReader(sqlStr);

                while (dr.Read())
                {
                    theObject = new PubAnswerQuestion();
                    theObject.DataFromSource(dr);
                    theObjects.Add(theObject);
                    theObject = null;
                }
            }
            catch (Exception ex)
            {
                throw (new Exception(ClassName + ".LoadBySql:" + ex.Message));
            }
            finally
            {
                //關閉SQL資料連結
                if (dr != null)
                {
                    if (!dr.IsClosed)
                        dr.Close(); dr.Dispose();
                }
                //關閉存取連線
                MySql.CloseConn();
            }
            return (theObjects);
        }
        /// <summary>
        /// 取得此資料表依照條件篩選的資料集(格式：欄位=XXX and 欄位='XXX'...))
        /// </summary>
        /// <param name="whereStr">條件字串</param>
        /// <returns></returns>
        public static DataSet GetWhereRecorder(string whereStr)
        {
            DataSet dts = new DataSet();
            // Unlike the reader-based methods, this method creates the CDAL before the try block,
            // so only failures from the GetDataSet call reach the catch.
            CDAL oCDAL = new CDAL();
            try
            {
                oCDAL.CmdType = CmdType.StoredProcedure;
                // whereStr goes through CUtility.Quote and lands in the slot where other calls
                // pass a pre-quoted literal. The rows come back as a DataSet and are not mapped
                // into objects.
                dts = oCDAL.GetDataSet("usp_PubAnswerQuestionSelDel", "'zh-tw'", "'WHERE'", CUtility.Quote(whereStr));
            }
            catch (Exception ex)
            {
                throw (new Exception(ClassName + ".LoadAll:" + ex.Message));
            }
            finally
            {
                oCDAL.CloseConn();
            }
            return (dts);
        }
        /// <summary>
        /// 取得此資料表依照條件篩選的資料集(格式：欄位=XXX and 欄位='XXX'...))
        /// </summary>
        /// <param name="whereStr">條件字串</param>
        /// <returns></returns>
        public static DataSet GetFormatWhereRecorder(string whereStr, int rowWordCount)
        {
            DataSet dts = new DataSet();
            CDAL oCDAL = new CDAL();
            try
            {
                oCDAL.CmdType = CmdType.StoredProcedure;
                // Argument positions line up with the TOP calls. The quoted where text fills the
                // first slot those calls leave as '', the literal 0 sits where they pass count,
                // and rowWordCount sits where they pass wordCount.
                dts = oCDAL.GetDataSet("usp_PubAnswerQuestionSelDel", "'zh-tw'", "'FORMATWHERE'", CUtility.Quote(whereStr), "''", 0, rowWordCount);
            }
            catch (Exception ex)
            {
                throw (new Exception(ClassName + ".LoadAll:" + ex.Message));
            }
            finally
            {
                oCDAL.CloseConn();
            }
            return (dts);
        }
        /// <summary>
        /// 取得此資料表所有紀錄集
        /// </summary>
        /// <returns>PubAnswerQuestions</returns>
        public static PubAnswerQuestions LoadAll()
        {
            PubAnswerQuestion theObject;
            PubAnswerQuestions theObjects = null;

            IDataReader dr = null;
            CDAL MySql = null;
            try
            {
                theObjects = new PubAnswerQuestions();
                MySql = new CDAL();
                MySql.CmdType = CmdType.StoredProcedure;
                dr = MySql.ExecReader("usp_PubAnswerQuestionSelDel", "'zh-tw'", "'ALL'");

                while (dr.Read())
                {
                    theObject = new PubAnswerQuestion();
                    theObject.DataFromSource(dr);
                    theObjects.Add(theObject);
                    theObject = null;
                }
            }
            catch (Exception ex)
            {
                throw (new Exception(ClassName + ".LoadAll:" + ex.Message));
            }
            finally
            {
                //關閉SQL資料連結
                if (dr != null)
                {
                    if (!dr.IsClosed)
                        dr.Close(); dr.Dispose();
                }
                //關閉存取連線
                MySql.CloseConn();
            }
            return (theObjects);
        }
        /// <summary>
        /// 取出前幾筆資料
        /// </summary>
        /// <param name="count">筆數</param>
        /// <param name="wordCount">字數</param>
        /// <param name="isAdmin">1為熱門資料</param>
        /// <returns></returns>
        public DataSet GetFrontRecorder(Int32 count, Int32 wordCount, Int32 isAdmin)
        {
            DataSet ds;
            CDAL theDal = new CDAL();
            try
            {
                theDal.CmdType = CmdType.StoredProcedure;
                // An isAdmin of 1 selects 'TOPHOTRECORDER'. A value of 0, or any other value such
                // as 2 or -1, falls back to 'TOPRECORDER'. The method reads no instance state, so
                // any instance gives the same result.
                switch (isAdmin)
                {
                    case 0:
                        ds = theDal.GetDataSet("usp_PubAnswerQuestionSelDel", "'zh-tw'", "'TOPRECORDER'", "''", "''", count, wordCount);
                        break;
                    case 1:
                        ds = theDal.GetDataSet("usp_PubAnswerQuestionSelDel", "'zh-tw'", "'TOPHOTRECORDER'", "''", "''", count, wordCount);
                        break;
                    default:
                        ds = theDal.GetDataSet("usp_PubAnswerQuestionSelDel", "'zh-tw'", "'TOPRECORDER'", "''", "''", count, wordCount);
                        break;

                }
            }
            catch (Exception ex)
            {
                throw (new Exception(ClassName + ".LoadPage:" + ex.Message));
            }
            finally
            {
                //關閉存取連線
                theDal.CloseConn();
            }
            return (ds);
        }
        /// <summary>
        /// Chooses the action the same way as GetFrontRecorder, but with the LIST variants: 1 gives
        /// 'TOPHOTRECORDERLIST' and any other value gives 'TOPRECORDERLIST'. count and wordCount
        /// keep the same argument positions.
        /// </summary>
        public DataSet GetFormatRecorder(Int32 count, Int32 wordCount, Int32 isAdmin)
        {
            DataSet ds;
            CDAL theDal = new CDAL();
            try
            {
                theDal.CmdType = CmdType.StoredProcedure;
                switch (isAdmin)
                {
                    case 0:
                        ds = theDal.GetDataSet("usp_PubAnswerQuestionSelDel", "'zh-tw'", "'TOPRECORDERLIST'", "''", "''", count, wordCount);
                        break;
                    case 1:
                        ds = theDal.GetDataSet("usp_PubAnswerQuestionSelDel", "'zh-tw'", "'TOPHOTRECORDERLIST'", "''", "''", count, wordCount);
                        break;
                    default:
                        ds = theDal.GetDataSet("usp_PubAnswerQuestionSelDel", "'zh-tw'", "'TOPRECORDERLIST'", "''", "''", count, wordCount);
                        break;

                }
            }
            catch (Exception ex)
            {
                throw (new Exception(ClassName + ".LoadPage:" + ex.Message));
            }
            finally
            {
                //關閉存取連線
                theDal.CloseConn();
            }
            return (ds);
        }
        /// <summary>
        /// Uses the caller's CDAL when one is given and otherwise creates its own. Only a
        /// connection created here is closed afterwards, so a caller who passes paramDal keeps
        /// ownership and must close it.
        /// </summary>
        public static bool Delete(SecWiboDal.CDAL paramDal, Int32 pnSEQ)
        {
            // theResult is never set to false, so the method either returns true or throws.
            bool theResult = true;
            CDAL MySql;
            if (paramDal == null)
            {
                MySql = new CDAL();
            }
            else
            {
                MySql = paramDal;
            }

            try
            {
                // CmdType is also set on a borrowed CDAL, which leaves the caller's object in
                // StoredProcedure mode after the call.
                MySql.CmdType = CmdType.StoredProcedure;
                MySql.ExecNonQuery("usp_PubAnswerQuestionSelDel", "'zh-tw'", "'DELETE'", pnSEQ);
            }
            catch (Exception ex)
            {
                throw (new Exception(ClassName + ".Delete:Error occurred.-->" + ex.Message));
            }
            finally
            {
                if (paramDal == null)
                {
                    MySql.CloseConn();
                }
            }
            return (theResult);
        }
        #endregion

    }
}
