/*
 * Reads and deletes temporary TP records through the stored procedure TemporaryTPSelDel_sp,
 * choosing the action with a quoted keyword passed after the fixed 'zh-tw' argument. Each method
 * opens its own CDAL, sets the command type, makes one call and closes the connection in a finally
 * block; Delete uses a caller's CDAL instead when one is given. Rows are turned into objects by
 * DataFromSource from the entity base class. Multi-row results are gathered into a CTemporaryTPs,
 * whose Add numbers each item. Errors are rethrown with the class and method name in front, except
 * in GetTPInfoByFilterAndOrder, which logs them.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using SecWiboDal;

namespace WebBLL
{

	/// <summary>
	/// Adds data-access methods to the fields and Save logic inherited from CTemporaryTPEntity.
	/// </summary>
	[Serializable]
	public class CTemporaryTP : CTemporaryTPEntity
	{
		public static readonly string ClassName = "CTemporaryTP";

		public CTemporaryTP()
		{
		}

		public static int GetCount()
		{
			int lnCount = 0;
			CDAL loDAL = null;
			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.StoredPrd;
				// The 'COUNT' action makes the procedure yield one integer, which ExecInt returns.
				lnCount = loDAL.ExecInt("TemporaryTPSelDel_sp","'zh-tw'","'COUNT'");
			}
			catch(Exception ex)
			{
				// The new exception keeps only the original message text, with the class and
				// method name in front.
				throw new Exception(ClassName+ ".GetCount:Error occurred.-->" + ex.Message);
			}
			finally
			{
				loDAL.CloseConn();
			}
			return lnCount;
		}

		public static bool Exists(string psIllegalId)
		{
			bool lbRet = false;

			CDAL loDAL = null;
			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.StoredPrd;
				// The answer comes from the procedure's 'EXISTS' action on the quoted id; any
				// failure throws instead of returning false.
				lbRet = loDAL.ExecBoolean("TemporaryTPSelDel_sp","'zh-tw'","'EXISTS'",CUtility.Quote(psIllegalId));
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName+ ".Exists:Error occurred.-->" + ex.Message );
			}
			finally
			{
				loDAL.CloseConn();
			}

			return lbRet;
		}

        /// <summary>
        /// 用車牌號碼查詢數據庫的當前條碼是否存在
        /// </summary>
        /// <param name="carNo"></param>
        /// <returns></returns>
        public static bool ExistsByCarNo(string carNo)
        {
            bool lbRet = false;

            CDAL loDAL = null;
            try
            {
                loDAL = new CDAL();
                loDAL.CmdType = CmdType.StoredPrd;
                // The same call as Exists, but the 'EXISTSBYCARNO' action uses the plate number as
                // the lookup key instead of the id.
                lbRet = loDAL.ExecBoolean("TemporaryTPSelDel_sp", "'zh-tw'", "'EXISTSBYCARNO'", CUtility.Quote(carNo));
            }
            catch (Exception ex)
            {
                throw new Exception(ClassName + ".Exists:Error occurred.-->" + ex.Message);
            }
            finally
            {
                loDAL.CloseConn();
            }

            return lbRet;
        }
        /// <summary>
        /// 載入資源
        /// </summary>
        /// <param name="psIllegalId">資源code</param>
        /// <returns>成功=true,否則 ==false</returns>
        public bool Load(string psIllegalId)
        {
            IDataReader loRd = null;
            CDAL loDAL = null;
            try
            {
                loDAL = new CDAL();
                loDAL.CmdType = CmdType.StoredPrd;
                loRd = loDAL.ExecReader("TemporaryTPSelDel_sp", "'zh-tw'", "'ONE'", CUtility.Quote(psIllegalId));
                // Only the first row is used. DataFromSource fills this object and marks it as not
                // new, so a later Save on it runs as an EDIT. With no row, the fields keep their
                // earlier values and false is returned.
                if (loRd.Read())
                {
                    DataFromSource(loRd);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ClassName + ".Load:Error occurred.-->" + ex.Message);
            }
            finally
            {
                // This block also runs after the return inside try, so the reader is closed and
                // disposed before the connection is closed.
                if (loRd != null)
                {
                    if (!loRd.IsClosed)
                        loRd.Close();
                    loRd.Dispose();
                }
                loDAL.CloseConn();
            }
        }

        /// <summary>
        /// 載入指定Page的資源
        /// </summary>
        /// <param name="pnPageIndex"></param>
        /// <param name="pnPageSize"></param>
        /// <returns></returns>
		public static CTemporaryTPs LoadPage(int pnPageIndex, int pnPageSize)
		{
			CTemporaryTP loObj;
			CTemporaryTPs loObjs = null;
			IDataReader loRd = null;
			CDAL loDAL = null;
			try
			{
				loObjs = new CTemporaryTPs();

				loDAL = new CDAL();
				loDAL.CmdType = CmdType.StoredPrd;

				// Page index and size go to the procedure as plain numbers; the procedure decides
				// how rows are sliced.
				loRd = loDAL.ExecReader("TemporaryTPSelDel_sp","'zh-tw'","'PAGE'",pnPageIndex,pnPageSize);
				while (loRd.Read())
				{
					// Each row needs a fresh object because DataFromSource overwrites every mapped
					// field. Add then gives the rows AddedOrderNo 1, 2, 3 in reader order.
					loObj = new CTemporaryTP();

					loObj.DataFromSource(loRd);
					loObjs.Add(loObj);

					loObj = null;
				}
				return loObjs;
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName+ ".LoadPage:" + ex.Message);
			}
			finally
			{
				if (loRd != null)
				{
					if (!loRd.IsClosed)
						loRd.Close();
					loRd.Dispose();
				}
				loDAL.CloseConn();
			}
		}
        /// <summary>
        /// 用sql 語句查詢
        /// </summary>
        /// <param name="psSql">sql 語句</param>
        /// <returns></returns>
		public static CTemporaryTPs LoadBySql(string psSql)
		{
			CTemporaryTP loObj;
			CTemporaryTPs loObjs = null;
			IDataReader loRd = null;
			CDAL loDAL = null;
			try
			{
				loObjs = new CTemporaryTPs();

				loDAL = new CDAL();
				// With Query instead of StoredPrd, psSql runs as the given text. Its result must
				// contain every column DataFromSource reads, or the reader indexer fails and the
				// error is rethrown.
				loDAL.CmdType = CmdType.Query;
	
				loRd = loDAL.ExecReader(psSql);
				while (loRd.Read())
				{
					loObj = new CTemporaryTP();

					loObj.DataFromSource(loRd);
					loObjs.Add(loObj);

					loObj = null;
				}
				return loObjs;
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName+ ".LoadBySql:" + ex.Message);
			}
			finally
			{
				if (loRd != null)
				{
					if (!loRd.IsClosed)
						loRd.Close();
					loRd.Dispose();
				}
				loDAL.CloseConn();
			}
		}
		/// <summary>
        /// 載入全部的
		/// </summary>
		/// <returns></returns>
		public static CTemporaryTPs LoadAll()
		{
			CTemporaryTP loObj;
			CTemporaryTPs loObjs = null;
			IDataReader loRd = null;
			CDAL loDAL = null;
			try
			{
				loObjs = new CTemporaryTPs();

				loDAL = new CDAL();
				loDAL.CmdType = CmdType.StoredPrd;

				// The 'ALL' action loads every row the procedure selects into one collection held
				// in memory.
				loRd = loDAL.ExecReader("TemporaryTPSelDel_sp","'zh-tw'","'ALL'");

				while (loRd.Read())
				{
					loObj = new CTemporaryTP();

					loObj.DataFromSource(loRd);
					loObjs.Add(loObj);

					loObj = null;
				}
				return loObjs;
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName+ ".LoadAll:" + ex.Message);
			}
			finally
			{
				if (loRd != null)
				{
					if (!loRd.IsClosed)
						loRd.Close();
					loRd.Dispose();
				}
				loDAL.CloseConn();
			}
		}

		public static DataSet GetTPInfoByFilterAndOrder(string strFilter)
		{
			CDAL loDAL = null;
			DataSet loDs = null;
			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.StoredPrd;
				loDs = loDAL.GetDataSet("TemporaryTPSelDel_sp","'zh-tw'","'WHEREANDORDER'",CUtility.Quote(strFilter));
			}
			catch(Exception ex)
			{
				// Failures are logged instead of thrown, so loDs stays null and callers must check
				// the result for null.
				CExceptionWrite.WriteException("WebBLL.TemporaryTPSelDel_sp.GetTPInfoByFilterAndOrder(string)",ex.Message.ToString());
			}
			finally
			{
				loDAL.CloseConn();
			}
			return loDs;
		}

        /// <summary>
        /// 刪除
        /// </summary>
        /// <param name="poDAL"></param>
        /// <param name="psIllegalId"></param>
        /// <returns></returns>
		public static bool Delete(CDAL poDAL, string psIllegalId)
		{
			// This value never changes, so the method either returns true or throws.
			bool lbRet = true;

			CDAL loDAL;
			// A CDAL passed in lets several calls share one connection. The finally block closes
			// only a connection this method opened and leaves the caller's open.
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
				loDAL.CmdType = CmdType.StoredPrd;
				loDAL.ExecNonQuery("TemporaryTPSelDel_sp","'zh-tw'","'DELETE'",CUtility.Quote(psIllegalId));
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName+ ".Delete:Error occurred.-->" + ex.Message );
			}
			finally
			{
				if (poDAL == null)
				{
					loDAL.CloseConn();
				}
			}

			return lbRet;
		}
	}
}
