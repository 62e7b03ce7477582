/*
 * Adds static query helpers to the police illegal-info entity. It counts rows, checks whether a
 * row exists, loads one row, a page or all rows, runs caller-supplied SQL, and deletes a row. Most
 * helpers go through PoliceIllegalInfoSelDel_sp with a mode string such as COUNT, EXISTS, ONE,
 * PAGE, ALL, WHEREANDORDER or DELETE. Every reader-based load builds objects through
 * DataFromSource and collects them in CPoliceIllegalInfos, whose Add stamps AddedOrderNo from 1
 * upward. Each helper opens its own CDAL and closes it in finally. Delete is the exception: it can
 * use a caller's CDAL.
 */
using System;
using System.Data ;
using System.Data.SqlClient ;

namespace WebBLL
{
	/// <summary>
	/// CPoliceIllegalInfo 的摘要描述。
	/// </summary>
	[Serializable]  
	public class CPoliceIllegalInfo : CPoliceIllegalInfoEntity
	{
		/// <summary>
		/// Hides the base ClassName, so messages from these static methods read
		/// "CPoliceIllegalInfo". The inherited Save still uses the base class's
		/// "CPoliceIllegalInfoEntity".
		/// </summary>
		public static new readonly string ClassName = "CPoliceIllegalInfo";

		#region "Constructor"
		/// <summary>
		/// Constructor
		/// </summary>
		public CPoliceIllegalInfo() : base()
		{
		}
		#endregion "Constructor"

		#region "Methods"
		/// <summary>
		/// 取得PoliceIllegalInfo數量
		/// </summary>
		public static int GetCount()
		{
			int total = 0;
			SecWiboDal.CDAL oDAL = null;

			try
			{
				oDAL = new SecWiboDal.CDAL();

				oDAL.CmdType = SecWiboDal.CmdType.StoredProcedure;
				// The COUNT mode returns a single integer through ExecInt. Any failure is rethrown
				// with a ".GetCount" prefix.
				total = oDAL.ExecInt("PoliceIllegalInfoSelDel_sp" , "'zh-tw'"  , "'COUNT'");
			}
			catch(Exception e)
			{
				throw new Exception(ClassName + ".GetCount:Error occurred.-->" + e.Message );
			}
			finally
			{
				oDAL.CloseConn();
			}
			
			return total;
		}

		/// <summary>
		/// 傳回指定的資料是否存在資料庫中
		/// </summary>
		public static bool Exists(int pnPoliceCarIllegalId)
		{
			bool flag = false;
			SecWiboDal.CDAL oDAL = null;

			try
			{
				oDAL = new SecWiboDal.CDAL();

				oDAL.CmdType = SecWiboDal.CmdType.StoredProcedure;
				// EXISTS looks up the given id and returns its answer as a bool through
				// ExecBoolean.
				flag = oDAL.ExecBoolean("PoliceIllegalInfoSelDel_sp" , "'zh-tw'"  , "'EXISTS'"  , pnPoliceCarIllegalId);
			}
			catch(Exception e)
			{
				throw new Exception(ClassName + ".Exists:Error occurred.-->" + e.Message );
			}
			finally
			{
				oDAL.CloseConn();
			}
			
			return flag;
		}
		/// <summary>
		/// 從資料庫載入此 PoliceIllegalInfo 實例
		/// </summary>
		/// <param name="pnPoliceCarIllegalId">警察勤務違規路段資料流水號</param>
		/// <returns>true:成功 false:失敗</returns>
		public bool Load(int pnPoliceCarIllegalId)
		{
			IDataReader	dr = null;
			SecWiboDal.CDAL oDAL = null;
			bool flag = false;
			
			try
			{
				oDAL = new SecWiboDal.CDAL();
				oDAL.CmdType = SecWiboDal.CmdType.StoredProcedure;
				dr = oDAL.ExecReader("PoliceIllegalInfoSelDel_sp" , "'zh-tw'"  , "'ONE'"  , pnPoliceCarIllegalId);

				// Only the first row is read. When there is none the method returns false and
				// leaves this object's fields as they were, including IsNewAdded.
				if ( dr.Read()  )
				{
					DataFromSource(dr);
					flag = true;
				}
				else
				{
					flag = false;
				}
			}
			catch(Exception e)
			{
				throw new Exception(ClassName + ".Load:Error occurred.-->" + e.Message);
			}
			finally
			{
				// 釋放
				if (dr != null)
				{
					// The reader is closed and disposed before the connection, so it is released
					// even when Read or DataFromSource threw.
					if (!dr.IsClosed) dr.Close();
					dr.Dispose();
				}

				oDAL.CloseConn();
			}
			
			return	flag;	
		}

		/// <summary>
		/// 從DB載入此物件頁面資料
		/// </summary>
		/// <param name="pnPageIndex">頁次</param>
		/// <param name="pnPageSize">每一頁的資料數</param>
		/// <returns>CPoliceIllegalInfos</returns>
		public static CPoliceIllegalInfos LoadPage(int pnPageIndex, int pnPageSize)
		{
			CPoliceIllegalInfos	objs = null;
			CPoliceIllegalInfo	obj;
			IDataReader			dr = null;
			SecWiboDal.CDAL oDAL = null;

			try
			{
				objs = new CPoliceIllegalInfos();

				oDAL = new SecWiboDal.CDAL();
				oDAL.CmdType = SecWiboDal.CmdType.StoredProcedure;
				// Passes the page index and page size to the PAGE mode. The page numbering and
				// size rules are set by the stored procedure.
				dr = oDAL.ExecReader("PoliceIllegalInfoSelDel_sp" , "'zh-tw'"  , "'PAGE'"  , pnPageIndex  , pnPageSize);
	
				while( dr.Read() )
				{
					obj = new CPoliceIllegalInfo();
					obj.DataFromSource(dr);
					// Add gives each loaded object the next AddedOrderNo, so a page of three rows
					// yields AddedOrderNo 1, 2 and 3 in reader order.
					objs.Add(obj);
					obj = null;
				}
			}
			catch(Exception e)
			{
				throw new Exception(ClassName + ".LoadPage:" + e.Message);
			}
			finally
			{
				// 釋放
				if (dr != null)
				{
					if (!dr.IsClosed) dr.Close();
					dr.Dispose();
				}

				oDAL.CloseConn();
			}

			return	objs;
		}

		/// <summary>
		/// 根據傳進來的Sql指令選取資料
		/// </summary>
		/// <param name="psSql">SQL指令</param>
		/// <returns>CPoliceIllegalInfos</returns>
		public static CPoliceIllegalInfos LoadBySql(string psSql)
		{
			CPoliceIllegalInfos	objs = null;
			CPoliceIllegalInfo	obj;
			IDataReader			dr = null;
			SecWiboDal.CDAL oDAL = null;

			try
			{
				objs = new CPoliceIllegalInfos();

				oDAL = new SecWiboDal.CDAL();
				oDAL.CmdType = SecWiboDal.CmdType.Text;
				// Text mode runs psSql as it is given, so the result columns must include every
				// field DataFromSource reads, or the reader lookup fails.
				dr = oDAL.ExecReader(psSql);
	
				while( dr.Read() )
				{
					obj = new CPoliceIllegalInfo();
					obj.DataFromSource(dr);
					objs.Add(obj);
					obj = null;
				}
			}
			catch(Exception e)
			{
				throw new Exception(ClassName + ".LoadBySql:" + e.Message);
			}
			finally
			{
				// 釋放
				if (dr != null)
				{
					if (!dr.IsClosed) dr.Close();
					dr.Dispose();
				}

				oDAL.CloseConn();
			}

			return	objs;
		}

		/// <summary>
		/// 根據傳進來的Sql指令取得DATASET
		/// </summary>
		/// <param name="psSql">SQL指令</param>
		/// <returns>DataSet</returns>
		public static DataSet GetDataSetBySql(string psSql)
		{
			DataSet objResult = null;
			SecWiboDal.CDAL oDAL = null;
			try
			{
				oDAL = new SecWiboDal.CDAL();
				oDAL.CmdType = SecWiboDal.CmdType.Text;
				// Returns the DataSet as filled by CDAL, with no mapping to entity objects.
				objResult=oDAL.GetDataSet(psSql);
			}
			catch(Exception e)
			{
				throw new Exception(ClassName + ".LoadBySql:" + e.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}

			return	objResult;
		}

		/// <summary>
		/// 取得警察勤務違規路段資料by 參數
		/// </summary>
		/// <param name="strFilter">篩選與排序條件</param>
		/// <returns>DataSet</returns>
		public static DataSet GetPoliceIllegalInfoByFilterAndOrder(string strFilter)
		{
			SecWiboDal.CDAL objDAL=null;
			DataSet objDataSet=null;
			try
			{
				objDAL=new SecWiboDal.CDAL();
				objDAL.CmdType=SecWiboDal.CmdType.StoredProcedure;
				// The filter is passed through CUtility.Quote before it goes to the WHEREANDORDER
				// mode.
				objDataSet=objDAL.GetDataSet("PoliceIllegalInfoSelDel_sp","'zh-tw'","'WHEREANDORDER'",SecWiboDal.CUtility.Quote(strFilter));
			}
			catch (Exception exp)
			{
				// Unlike the other helpers, this one does not rethrow. It hands the message to
				// CExceptionWrite and returns null, so callers must check for null.
				CExceptionWrite.WriteException("WebBLL.CPoliceIllegalInfo.GetPoliceIllegalInfoByFilterAndOrder(string)",exp.Message.ToString());		
			}
			finally
			{
				objDAL.CloseConn();
			}

			return objDataSet;
		}
		
		public static CPoliceIllegalInfos LoadAll()
		{
			CPoliceIllegalInfos	objs = null;
			CPoliceIllegalInfo	obj;
			IDataReader			dr = null;
			SecWiboDal.CDAL oDAL = null;

			try
			{
				objs = new CPoliceIllegalInfos();

				oDAL = new SecWiboDal.CDAL();
				oDAL.CmdType = SecWiboDal.CmdType.StoredProcedure;
				// ALL mode loads every row into a new collection. An empty table gives an empty
				// collection, not null.
				dr = oDAL.ExecReader("PoliceIllegalInfoSelDel_sp" , "'zh-tw'"  , "'ALL'");
	
				while( dr.Read() )
				{
					obj = new CPoliceIllegalInfo();
					obj.DataFromSource(dr);
					objs.Add(obj);
					obj = null;
				}
			}
			catch(Exception e)
			{
				throw new Exception(ClassName + ".LoadAll:" + e.Message);
			}
			finally
			{
				// 釋放
				if (dr != null)
				{
					if (!dr.IsClosed) dr.Close();
					dr.Dispose();
				}

				oDAL.CloseConn();
			}

			return	objs;
		}

		public static bool Delete(SecWiboDal.CDAL poDAL , int pnPoliceCarIllegalId)
		{
			bool flag = true;
			SecWiboDal.CDAL oDAL=null;

			#region Create SecWiboDal.CDAL object
			// Same ownership rule as Save: a passed-in CDAL is used and left open, while a new one
			// is closed in finally.
			if (poDAL == null) oDAL = new SecWiboDal.CDAL();
			else		   oDAL = poDAL;

			#endregion Create SecWiboDal.CDAL object

			#region 把資料存進資料庫
			try
			{
				oDAL.CmdType = SecWiboDal.CmdType.StoredProcedure;
				// Deletes by id only. The method returns true whenever the call does not throw,
				// whatever number of rows it affected.
				oDAL.ExecNonQuery("PoliceIllegalInfoSelDel_sp" , "'zh-tw'"  , "'DELETE'" , pnPoliceCarIllegalId);
				return flag;
			}
			catch (Exception e)
			{
				throw new Exception(ClassName + ".Delete:Error occurred.-->" + e.Message );			
			}
			finally
			{
				if (poDAL == null) 
				{
					oDAL.CloseConn();
				}
			}
			#endregion 把資料存進資料庫
		}
		#endregion "Methods"
	}
}
