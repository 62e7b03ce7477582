/*
 * Reads and deletes rows of the relay table, mostly through one stored procedure,
 * TemporarySelDel_sp, with a quoted action string choosing the operation; LoadBySql instead runs
 * caller-supplied text. Every method except Delete opens its own CDAL and closes it in finally,
 * while Delete can run on a caller's connection. Row readers become CTemporary objects through the
 * inherited DataFromSource and are gathered into a CTemporarys, whose Add numbers them by
 * AddedOrderNo. Failures are rethrown with ClassName and the method name in the message, except
 * GetTemporaryInfoByCarNo, which logs them and returns null.
 */
using System;
using System.Data;
using SecWiboDal;


namespace WebBLL {
    [Serializable()]
    public class CTemporary : CTemporaryEntity {
        #region Constructors
        public CTemporary() { }  

        #endregion

        #region Public Methods

        /// <summary>
        /// 取得中繼表資料筆數
        /// </summary>
        /// <returns></returns>
        public static int GetCount() {
            int nCount = 0;
            CDAL oDAL = null;

            try {
                oDAL = new CDAL();

                oDAL.CmdType = CmdType.StoredProcedure;
                // ExecInt returns the integer that the COUNT action produces.
                nCount = oDAL.ExecInt("TemporarySelDel_sp", "'zh-tw'", "'COUNT'");

            } catch (Exception ex) {
                throw (new Exception(ClassName + ".GetCount:Error occurred." + "-->" + ex.Message));
            } finally {
                oDAL.CloseConn();
            }
            return nCount;
        }

        /// <summary>
        /// 判斷指定的record是否存在
        /// </summary>
        /// <param name="pnTemporaryID"></param>
        /// <returns></returns>
        public static bool Exists(Int32 pnTemporaryID) {
            bool bRet = false;

            CDAL oDAL = null;

            try {
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.StoredProcedure;

                // The ID goes as a plain integer, unlike string arguments elsewhere, which are
                // quoted.
                bRet = oDAL.ExecBoolean("TemporarySelDel_sp", "'zh-tw'", "'EXISTS'", pnTemporaryID);
            } catch (Exception ex) {
                throw (new Exception(ClassName + ".Exists:Error occurred." + "-->" + ex.Message));
            } finally {
                oDAL.CloseConn();
            }
            return bRet;
        }

        /// <summary>
        /// 以指定的TemporaryID載入資料
        /// </summary>
        /// <param name="pnTemporaryID"></param>
        /// <returns></returns>
        public bool Load(Int32 pnTemporaryID) {
            // Fills this instance rather than returning a new one. If no row matches, the result
            // is false and the current field values stay untouched.
            IDataReader rdr = null;
            CDAL oDAL = null;
            bool bRet = false;
            try {
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.StoredProcedure;

                rdr = oDAL.ExecReader("TemporarySelDel_sp", "'zh-tw'", "'ONE'", pnTemporaryID);

                // Only one Read is made, so any further rows from the ONE action are ignored.
                if (rdr.Read()) {
                    DataFromSource(rdr);
                    bRet = true;
                } else {
                    bRet = false;
                }

            } catch (Exception ex) {
                throw (new Exception(ClassName + ".Load:Error occurred." + "-->" + ex.Message));
            } finally {
                // rdr is still null if ExecReader threw. The reader is closed and disposed before
                // the connection is closed.
                if (rdr != null) {
                    if (!rdr.IsClosed)
                        rdr.Close();
                    rdr.Dispose();
                }
                oDAL.CloseConn();
            }
            return bRet;
        }

        /// <summary>
        /// 取出資料庫中某頁的資料內容
        /// </summary>
        /// <param name="pnPageIndex">頁碼(一開始為0)</param>
        /// <param name="pnPageSize">每頁資料筆數</param>
        /// <returns></returns>
        public static CTemporarys LoadPage(int pnPageIndex, int pnPageSize) {
            CTemporary oRecord = null;
            CTemporarys objs = null;
            IDataReader rdr = null;
            CDAL oDAL = null;
            try {
                objs = new CTemporarys();
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.StoredProcedure;
                // Paging happens in the procedure; the page index starts at 0, as the parameter
                // doc states.
                rdr = oDAL.ExecReader("TemporarySelDel_sp", "'zh-tw'", "'PAGE'", pnPageIndex, pnPageSize);

                while (rdr.Read()) {
                    oRecord = new CTemporary();
                    oRecord.DataFromSource(rdr);
                    // Add stamps AddedOrderNo in reader order, so three rows get 1, 2 and 3.
                    objs.Add(oRecord);
                    oRecord = null;
                }//while (rdr.Read())

            } catch (Exception ex) {
                throw (new Exception(ClassName + ".LoadPage:" + ex.Message));
            } finally {
                if (rdr != null) {
                    if (!rdr.IsClosed)
                        rdr.Close();
                    rdr.Dispose();
                }
                oDAL.CloseConn();
            }
            return objs;
        }
        /// <summary>
        /// 以Sql載入資料
        /// </summary>
        /// <returns></returns>
        public static CTemporarys LoadBySql(string psSql) {
            CTemporary oRecord = null;
            CTemporarys objs = null;
            IDataReader rdr = null;
            CDAL oDAL = null;

            try {
                objs = new CTemporarys();
                oDAL = new CDAL();                
                // Text mode is used because psSql is a complete statement, not a procedure name;
                // it is run as given, with no parameters.
                oDAL.CmdType = CmdType.Text;                
                rdr = oDAL.ExecReader(psSql);
                while (rdr.Read()) {
                    oRecord = new CTemporary();
                    oRecord.DataFromSource(rdr);
                    objs.Add(oRecord);
                    oRecord = null;
                }//while (rdr.Read())

            } catch (Exception ex) {
                throw (new Exception(ClassName + ".LoadBySql:" + ex.Message));
            } finally {
                if (rdr != null) {
                    if (!rdr.IsClosed)
                        rdr.Close();
                    rdr.Dispose();
                }
                oDAL.CloseConn();
            }
            return objs;
        }//LoadBySql


        /// <summary>
        /// 以車號取得中繼表資料
        /// </summary>
        /// <returns></returns>
        public static DataSet GetTemporaryInfoByCarNo(string strCarNo) {
            CDAL pcdal = null;
            DataSet ds = null;
            try {
                pcdal = new CDAL();
                pcdal.CmdType = CmdType.StoredProcedure;
                ds = pcdal.GetDataSet("TemporarySelDel_sp", "'zh-tw'", "'TemporaryInfoByCarNo'", CUtility.Quote(strCarNo));

            } catch (Exception e) {
                CExceptionWrite.WriteException("WebBLL.CIllegalInfo.GetTemporaryInfoByCarNo()", e.Message.ToString());
            } finally {
                pcdal.CloseConn();
            }
            return ds;
        }

        /// <summary>
        /// 取出資料庫中全部的資料內容
        /// </summary>
        /// <returns></returns>
        public static CTemporarys LoadAll() {
            CTemporary oRecord = null;
            CTemporarys objs = null;
            IDataReader rdr = null;
            CDAL oDAL = null;
            try {
                objs = new CTemporarys();
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.StoredProcedure;
                rdr = oDAL.ExecReader("TemporarySelDel_sp", "'zh-tw'", "'ALL'");

                while (rdr.Read()) {
                    oRecord = new CTemporary();
                    oRecord.DataFromSource(rdr);
                    objs.Add(oRecord);
                    oRecord = null;
                }//while (rdr.Read())

            } catch (Exception ex) {
                throw (new Exception(ClassName + ".LoadAll:" + ex.Message));
            } finally {
                if (rdr != null) {
                    if (!rdr.IsClosed)
                        rdr.Close();
                    rdr.Dispose();
                }
                oDAL.CloseConn();
            }
            return objs;
        }

        /// <summary>
        /// 刪除指定的記錄
        /// </summary>
        /// <param name="poDAL"></param>
        /// <param name="pnTemporaryID"></param>
        /// <returns></returns>
        public static bool Delete(CDAL poDAL, Int32 pnTemporaryID) {
            // Nothing sets this to false, so the method returns true or throws.
            bool bRet = true;
            CDAL pcdal;

            if (poDAL == null) {
                pcdal = new CDAL();
            } else {
                pcdal = poDAL;//NOTE:由外部dal負責交易控制
            }

            try {

                pcdal.CmdType = CmdType.StoredProcedure;
                pcdal.ExecNonQuery("TemporarySelDel_sp", "'zh-tw'", "'DELETE'", pnTemporaryID);
            } catch (Exception ex) {
                throw (new Exception(ClassName + ".Delete:Error occurred." + "-->" + ex.Message));
            } finally {
                //如果交易不是由外部dal來控制,則需要自己關閉連線
                if (poDAL == null) {
                    // Only a connection created here is closed; a supplied poDAL remains open for
                    // the caller.
                    pcdal.CloseConn();
                }
            }
            return bRet;
        }
        #endregion

        #region Public Static Fields
        /// <summary>
        /// 類別的名稱
        /// </summary>
        public static readonly string ClassName = "CTemporary";
        #endregion
    }//Public Class CTemporary
}//Namespace
