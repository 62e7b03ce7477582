/*
 * Reads and deletes violation surveillance records, keyed by XH, through the stored procedure
 * Vio_surveilSelDel_sp, choosing the operation with a mode argument ('COUNT', 'EXISTS', 'ONE',
 * 'PAGE', 'ALL', 'IllegalInfoByCarNo', 'DELETE'). Loaders open a CDAL, map each reader row into a
 * new object with DataFromSource, collect the objects in a CVio_surveils and close the reader and
 * connection in finally. The two DataSet getters return the raw result instead and report failure
 * as null. Delete can run on a caller's CDAL and leaves that connection open.
 */
using System;
using System.Data;
using SecWiboDal;

namespace WebBLL
{
	/// <summary>
	/// CVio_surveil 的摘要描述。
	/// 2017/3/8 上午 11:29:27 產生
	/// </summary>
	[Serializable()]
	public class CVio_surveil : CVio_surveilEntity
	{
		/// <summary>
		/// Prefix for rethrown messages, for example "CVio_surveil.Load:Error occurred.--&gt;"
		/// followed by the inner message.
		/// </summary>
		public static readonly string ClassName = "CVio_surveil";

		public CVio_surveil() : base()
		{
		}

		// 傳回所有部叫筆數
		public static int GetCount()
		{
			int ret = 0;
			CDAL loDAL = null;

			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.View;
				ret = loDAL.ExecInt("Vio_surveilSelDel_sp", "'zh-tw'", "'COUNT'");
			}
			catch (Exception ex)
			{
				throw new Exception (ClassName + ".GetCount:Error occurred.-->" + ex.Message);
			}
			finally
			{
				loDAL.CloseConn();
			}
			
			return ret;
		}

		// 檢查此筆監視表IDD是否存在
		public static bool Exists(string psXH)
		{
			bool ret = false;
			CDAL loDAL = null;

			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.View;
				// The XH key goes through CUtility.Quote, like every string key in this class; the
				// mode literals are passed already quoted.
				ret = loDAL.ExecBoolean("Vio_surveilSelDel_sp", "'zh-tw'", "'EXISTS'", CUtility.Quote(psXH));
			}
			catch (Exception ex)
			{
				throw new Exception (ClassName + ".Exists:Error occurred.-->" + ex.Message);
			}
			finally
			{
				loDAL.CloseConn();
			}
			
			return ret;
		}


		public bool Load(string psXH)
		{
			IDataReader loData = null;
			CDAL loDAL = null;
			bool ret = false;
		
			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.View;
				loData = loDAL.ExecReader("Vio_surveilSelDel_sp", "'zh-tw'", "'ONE'", CUtility.Quote(psXH));
				
				// Reads at most one row. With no match, the object is left as it was and false is
				// returned, so callers must check the result before using fields.
				if(loData.Read())
				{
					DataFromSource(loData);
					ret = true;
				}
				else
				{
					ret = false;
				}
			}
			catch (Exception ex)
			{
				throw new Exception (ClassName + ".Load:Error occurred.-->" + ex.Message);
			}
			finally
			{
				if (loData != null)
				{
					if (!loData.IsClosed) loData.Close();
					loData.Dispose();
				}
				loDAL.CloseConn();
			}
		
			return ret;
		}

		
		public static CVio_surveils LoadPage(int pnPageIndex, int pnPageSize)
		{
			CVio_surveil loObj;
			CVio_surveils loObjs = null;
			IDataReader loData = null;
			CDAL loDAL = null;

			try
			{
				loObjs = new CVio_surveils();
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.View;
				// Page index and page size are passed as plain ints, unquoted, unlike the string
				// keys; the procedure decides which rows fall on the page.
				loData = loDAL.ExecReader("Vio_surveilSelDel_sp", "'zh-tw'", "'PAGE'", pnPageIndex, pnPageSize);
				while(loData.Read())
				{
					loObj = new CVio_surveil();
					loObj.DataFromSource(loData);
					loObjs.Add(loObj);
					loObj = null;
				}
			}
			catch (Exception ex)
			{
				throw new Exception (ClassName + ".LoadPage:" + ex.Message);
			}
			finally
			{
				if (loData != null)
				{
					if (!loData.IsClosed) loData.Close();
					loData.Dispose();
				}
				loDAL.CloseConn();
			}
			
			return loObjs;			    
		}


		public static CVio_surveils LoadBySql(string psSql)
		{
			CVio_surveil loObj;
			CVio_surveils loObjs = null;
			IDataReader loData = null;
			CDAL loDAL = null;

			try
			{
				loObjs = new CVio_surveils();
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.Text;
				// Runs caller-built text as given (CmdType.Text); the result's columns must be
				// ones DataFromSource can map.
				loData = loDAL.ExecReader(psSql);
				while(loData.Read())
				{
					loObj = new CVio_surveil();
					loObj.DataFromSource(loData);
					loObjs.Add(loObj);
					loObj = null;
				}
			}
			catch (Exception ex)
			{
				throw new Exception (ClassName + ".LoadBySql:" + ex.Message);
			}
			finally
			{
				if (loData != null)
				{
					if (!loData.IsClosed) loData.Close();
					loData.Dispose();
				}
				loDAL.CloseConn();
			}
			
			return loObjs;						
		}

		public static CVio_surveils LoadAll()
		{
			CVio_surveil loObj;
			CVio_surveils loObjs = null;
			IDataReader loData = null;
			CDAL loDAL = null;

			try
			{
				loObjs = new CVio_surveils();
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.View;
				// Loads every row into memory at once; AddedOrderNo runs 1..n in the order the
				// procedure returns them.
				loData = loDAL.ExecReader("Vio_surveilSelDel_sp", "'zh-tw'", "'ALL'");
				while(loData.Read())
				{
					loObj = new CVio_surveil();
					loObj.DataFromSource(loData);
					loObjs.Add(loObj);
					loObj = null;
				}
			}
			catch (Exception ex)
			{
				throw new Exception (ClassName + ".LoadAll:" + ex.Message);
			}
			finally
			{
				if (loData != null)
				{
					if (!loData.IsClosed) loData.Close();
					loData.Dispose();
				}
				loDAL.CloseConn();
			}
			
			return loObjs;			    
		}
     

		/// <summary>
		/// The empty catch turns any query failure into a null return, so callers must test for
		/// null; no exception reaches them from the query.
		/// </summary>
		public static DataSet GetIllegalInfoByCarNo(string strCarNo)
		{
			CDAL loDAL = null;
			DataSet loDAT =null;
			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.View;
				loDAT = loDAL.GetDataSet("Vio_surveilSelDel_sp", "'zh-tw'", "'IllegalInfoByCarNo'", CUtility.Quote(strCarNo));
			}
			catch
			{
			}
			finally
			{
				loDAL.CloseConn();
			}
			return loDAT;
		}
		public static DataSet GetIllegalInfoByIllegalId(string IllegalId)
		{
			CDAL loDAL = null;
			DataSet loDAT =null;
			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.View;
				// Uses the same 'ONE' mode as Load, but returns the raw DataSet instead of filling
				// an object, and yields null on failure.
				loDAT = loDAL.GetDataSet("Vio_surveilSelDel_sp", "'zh-tw'", "'ONE'", CUtility.Quote(IllegalId));
			}
			catch
			{
			}
			finally
			{
				loDAL.CloseConn();
			}
			return loDAT;
		}
		
		
        /*==刪除==*/
		public static bool Delete(CDAL poDAL, string psXH)
		{
			// ret is never set false, so the method returns true or throws; a caller-supplied
			// poDAL is left open after the call.
			bool ret = true;

			CDAL loDAL;
			if(poDAL==null)
			{
				loDAL = new CDAL();
			}
			else
			{
				loDAL = poDAL;
			}
			
			try
			{
				loDAL.CmdType = CmdType.View;
				loDAL.ExecNonQuery("Vio_surveilSelDel_sp", "'zh-tw'", "'DELETE'", CUtility.Quote(psXH));
			}
			catch (Exception ex)
			{
				throw new Exception (ClassName + ".Delete:Error occurred.-->" + ex.Message);
			}
			finally
			{
				if(poDAL==null)
				{
					loDAL.CloseConn();
				}
			}
			
			return ret;
		}
		
	}
}
