/*
 * Reads and deletes white car records through one stored procedure, WhiteCarSelDel_sp. Each method
 * opens its own CDAL, sets it to stored-procedure mode and passes the 'zh-tw' code, a quoted
 * operation word and any key. Static methods return a count, a flag, a DataSet or a CWhiteCars
 * collection, which is built by filling a new CWhiteCar from each reader row through
 * DataFromSource; Load instead fills the current instance. Failures are rethrown as a plain
 * Exception whose message starts with the class and method name. Delete alone can run on a CDAL
 * supplied by the caller, so it can share that connection.
 */
using System;
using System.Data;
using SecWiboDal;

namespace WebBLL
{
	/// <summary>
	/// CWhiteCar 的摘要描述。
	/// </summary>
	[Serializable()]
	public class CWhiteCar : CWhiteCarEntity
	{
		/// <summary>
		/// Prefix of every wrapped error message, so a GetCount failure reads
		/// "CWhiteCar.GetCount:Error occurred.--&gt;" followed by the inner message.
		/// </summary>
		public static readonly string ClassName = "CWhiteCar";

		/// <summary>
		/// 無參數的建構函數
		/// </summary>
		public CWhiteCar()
		{
		}

		/// <summary>
		/// 得到總筆數
		/// </summary>
		public static int GetCount()
		{
			int nCount = 0;
			CDAL oDAL = null;

			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoredProcedure;
				// The string arguments carry their own single quotes, and 'COUNT' is the operation
				// word passed to the shared procedure.
				nCount = oDAL.ExecInt("WhiteCarSelDel_sp", "'zh-tw'", "'COUNT'");
			}
			catch (Exception oEx)
			{
				// Only the inner message is carried over; the original exception type and stack
				// are not attached as an inner exception.
				throw new Exception(ClassName + ".GetCount:Error occurred.-->" + oEx.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			return nCount;
		}
														
		/// <summary>
		/// 是否存在。
		/// 如果存在，回傳值是true；如果不存在，回傳值是false。
		/// </summary>
		public static bool Exists(int pnWhiteCarID)
		{
			bool vRtn = false;
			CDAL oDAL = null;

			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoredProcedure;
				// Looks a record up by its numeric ID, which is passed as is; the string overload
				// below sends 'EXISTSBYCARNO' with a car number instead.
				vRtn = oDAL.ExecBoolean("WhiteCarSelDel_sp", "'zh-tw'", "'EXISTS'", pnWhiteCarID);
			}
			catch (Exception oEx)
			{
				throw new Exception(ClassName + ".Exists:Error occurred.-->" + oEx.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			return vRtn;
		}				
		
		/// <summary>
		/// 指定車號是否存在。
		/// 如果存在，回傳值是true；如果不存在，回傳值是false。
		/// </summary>
		public static bool Exists(string carNo)
		{
			bool vRtn = false;
			CDAL oDAL = null;

			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoredProcedure;
				// The car number goes through CUtility.Quote before it is passed, while the
				// numeric keys in the other methods are passed unchanged.
				vRtn = oDAL.ExecBoolean("WhiteCarSelDel_sp", "'zh-tw'", "'EXISTSBYCARNO'",
										CUtility.Quote(carNo));
			}
			catch (Exception oEx)
			{
				throw new Exception(ClassName + ".Exists:Error occurred.-->" + oEx.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			return vRtn;
		}		

		/// <summary>
		/// Unlike the other readers, this returns the raw DataSet for a car number instead of
		/// entity objects, and it logs the error through CExceptionWrite before rethrowing.
		/// </summary>
		public static DataSet GetWhiteCarByCarNo(string strCarNo)
		{
			CDAL oDAL = null;
			DataSet oDS;
			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoredProcedure;
				oDS = oDAL.GetDataSet("WhiteCarSelDel_sp", "'zh-tw'", 
					"'GetWhiteCarByCarNo'", CUtility.Quote(strCarNo));
			}
			catch( Exception oEx )
			{
				CExceptionWrite.WriteException("WebBLL.CWhiteCar.GetWhiteCarByCarNo"
					,oEx.Message.ToString());
				throw new Exception(ClassName + ".GetWhiteCarByCarNo:" + oEx.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			return oDS;

		}
			
		/// <summary>
		/// 目前 entity 內容 load 數值
		/// 如果找到，回傳值是true；如果找不到，回傳值是false。
		/// </summary>
		public bool Load(int pnWhiteCarID)
		{
			IDataReader oReader = null;
			CDAL oDAL = null;
			bool vRtn = false;

			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoredProcedure;
				oReader = oDAL.ExecReader("WhiteCarSelDel_sp", "'zh-tw'", "'ONE'", pnWhiteCarID);
				// Only the first row is read, so any further rows returned for the same ID are
				// ignored.
				if( oReader.Read() )
				{
					DataFromSource(oReader);
					vRtn = true;
				}
				else
				{
					// When no row matches, the instance keeps whatever field values it had before
					// the call.
					vRtn = false;
				}				
			}
			catch (Exception oEx)
			{
				throw new Exception(ClassName + ".Load:Error occurred.-->" + oEx.Message);
			}
			finally
			{
				// The reader is closed and disposed before the connection; oReader is still null
				// here if ExecReader threw.
				if (oReader != null)
				{
					if (!oReader.IsClosed) oReader.Close();
					oReader.Dispose();
				}
				oDAL.CloseConn();
			}
			return vRtn;
		}

		/// <summary>
		/// 得到存入 Entity Collection 內的所有物件
		/// </summary>
		/// <param name="pnPageIndex">傳入 0 值，表示出每頁的第一頁</param>		
		public static CWhiteCars LoadPage(int pnPageIndex, int pnPageSize)
		{
			IDataReader oReader = null;
			CDAL oDAL = null;
			CWhiteCar oObj;
			CWhiteCars oObjs = null;	

			try
			{
				// The collection exists before the query, so a page with no rows returns an empty
				// CWhiteCars, not null. Each Add numbers its item, starting at 1.
				oObjs = new CWhiteCars();
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoredProcedure;
				oReader = oDAL.ExecReader("WhiteCarSelDel_sp", "'zh-tw'", 
					"'PAGE'", pnPageIndex, pnPageSize);
				while( oReader.Read() )
				{
					oObj = new CWhiteCar();
					oObj.DataFromSource(oReader);
					oObjs.Add(oObj);
					oObj = null;
				}
			}
			catch (Exception oEx)
			{
				throw new Exception(ClassName + ".LoadPage:" + oEx.Message); 
			}
			finally
			{
				if (oReader != null)
				{
					if (!oReader.IsClosed) oReader.Close();
					oReader.Dispose();
				}
				oDAL.CloseConn();
			}
			return oObjs;
		}

		/// <summary>
		/// 得到存入 Entity Collection 內的所有物件
		/// </summary>
		/// <param name="psSql">傳入 SQL 字串</param>		
		public static CWhiteCars LoadBySql(string psSql)
		{
			IDataReader oReader = null;
			CDAL oDAL = null;
			CWhiteCar oObj;
			CWhiteCars oObjs = null;

			try
			{
				oObjs = new CWhiteCars();
				oDAL = new CDAL();
				// Text mode runs psSql as given instead of the stored procedure, and the rows are
				// mapped by the same DataFromSource as in the other loaders.
				oDAL.CmdType = CmdType.Text;
				oReader = oDAL.ExecReader(psSql);
				while( oReader.Read() )
				{
					oObj = new CWhiteCar();
					oObj.DataFromSource(oReader);
					oObjs.Add(oObj);
					oObj = null;
				}
			}
			catch (Exception oEx)
			{
				throw new Exception(ClassName + ".LoadBySql:" + oEx.Message); 
			}
			finally
			{
				if (oReader != null)
				{
					if (!oReader.IsClosed) oReader.Close();
					oReader.Dispose();
				}
				oDAL.CloseConn();
			}
			return oObjs;
		}		
			
		/// <summary>
		/// 得到存入 Entity Collection 內的所有物件
		/// </summary>
		public static CWhiteCars LoadAll()
		{
			IDataReader oReader = null;
			CDAL oDAL = null;
			CWhiteCar oObj;
			CWhiteCars oObjs = null;

			try
			{
				oObjs = new CWhiteCars();
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoredProcedure;
				// 'ALL' takes no key and no paging arguments, and every returned row becomes one
				// CWhiteCar.
				oReader = oDAL.ExecReader("WhiteCarSelDel_sp", "'zh-tw'", "'ALL'");
				while( oReader.Read() )
				{
					oObj = new CWhiteCar();
					oObj.DataFromSource(oReader);
					oObjs.Add(oObj);
					oObj = null;
				}
			}
			catch (Exception oEx)
			{
				throw new Exception(ClassName + ".LoadAll:" + oEx.Message); 
			}
			finally
			{
				if (oReader != null)
				{
					if (!oReader.IsClosed) oReader.Close();
					oReader.Dispose();
				}
				oDAL.CloseConn();
			}
			return oObjs;
		}

		/// <summary>
		/// 刪除資料-有指定特定 DAL
		/// 此方式通常用在交易性功能使用
		/// </summary>
		public static bool Delete(CDAL poDAL, int pnWhiteCarID)
		{
			bool vRtn = true;
			CDAL oDAL;

			// With a null poDAL the method opens and owns a connection; a supplied CDAL is used as
			// is, so the delete runs on the caller's connection.
			if (poDAL == null)
			{
				oDAL = new CDAL();
			}	
			else
			{
				oDAL = poDAL;
			}

			try
			{
				oDAL.CmdType = CmdType.StoredProcedure;
				oDAL.ExecNonQuery("WhiteCarSelDel_sp", "'zh-tw'", "'DELETE'", pnWhiteCarID);
			}
			catch (Exception oEx)
			{
				throw new Exception(ClassName + ".Delete:Error occurred.-->" + oEx.Message);
			}
			finally
			{
				// Only a connection created here is closed; a caller's CDAL stays open for the
				// caller to finish with.
				if (poDAL == null)
				{
					oDAL.CloseConn();
				}
			}
			// The result is true whenever ExecNonQuery does not throw; it does not report how many
			// rows were removed.
			return vRtn;
		}
	}
}
