/*
 * Reads and deletes temperature and humidity records, mostly through the single stored procedure
 * DataHygrothermographSelDel_sp. Its third argument picks the operation, such as COUNT, ONE, PAGE,
 * DELETE, TOP10, HSHARE or AVGTH; a few methods run caller-supplied SQL text instead. Each method
 * creates its own CDAL, sets CmdType before executing, and closes the connection in finally; the
 * exception is Delete(CDAL,int) when it is handed a caller's CDAL. Row readers map each row with
 * DataFromSource into a fresh instance and gather them in CDataHygrothermographs, which numbers
 * them in arrival order. Failures are logged through CExceptionWrite and, everywhere except
 * GetAVGTH, rethrown as a new Exception.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SecWiboDal;
namespace WebBLL
{
	/// <summary>
	///CDataHygrothermograph 温湿度表实现类。
	/// </summary>
	[Serializable]
	public class CDataHygrothermograph : CDataHygrothermographEntity
	{
		/// <summary>
		/// Prefix for most rethrown exception messages. Only the original message text is carried
		/// over; the original exception is not attached as an inner exception.
		/// </summary>
		public static readonly string ClassName = "CDataHygrothermograph";
		#region 构造函数
		/// <summary>
		///	初始化CDataHygrothermograph类的新实例。
		/// </summary>
		public CDataHygrothermograph()
		{
		}
		#endregion
		#region 公共方法
		/// <summary>
		/// Returns the integer scalar of the 'COUNT' operation. As in every procedure call in this
		/// class, the language and operation arguments are passed with their single quotes already
		/// embedded in the strings.
		/// </summary>
		public static int GetCount()
		{   
			int nCount = 0;
			CDAL oDAL = null;
			try
			{
				oDAL= new CDAL();
				oDAL.CmdType = CmdType.Sp;
				nCount = oDAL.ExecInt("DataHygrothermographSelDel_sp","'zh-tw'","'COUNT'");
			}
			catch(Exception exc)
			{
				CExceptionWrite.WriteException("WebBLL.CDataHygrothermograph.GetCount()",exc.Message.ToString());
				throw new Exception(ClassName + ".GetCount:Error occurred.-->" + exc.Message);
			}
			finally
			{
				// Runs on success and on failure alike, so this call's connection is released
				// before either the result or the wrapped exception leaves the method.
				oDAL.CloseConn();
			}
			return nCount;
		}

		/// <summary>
		/// Returns the boolean scalar of the 'EXISTS' operation for pnRecordID. A database error
		/// surfaces as an exception, not as false.
		/// </summary>
		public static bool Exists(int pnRecordID)
		{
			bool bReturn = false;
			CDAL oDAL = null;
			try
			{
				oDAL= new CDAL();
				oDAL.CmdType = CmdType.Sp;
				bReturn = oDAL.ExecBoolean("DataHygrothermographSelDel_sp","'zh-tw'","'EXISTS'",pnRecordID);
			}
			catch(Exception exc)
			{
				CExceptionWrite.WriteException("WebBLL.CDataHygrothermograph.Exists(int)",exc.Message.ToString());
				throw new Exception(ClassName + ".Exists:Error occurred.-->" + exc.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			return bReturn;
		}
		
		/// <summary>
		/// Fills this instance from the first row of the 'ONE' operation for pnRecordID and returns
		/// true. With no row it returns false and leaves the fields as they were; any further rows
		/// are never read.
		/// </summary>
		public bool Load(int pnRecordID)
		{
			IDataReader oReader = null;
			CDAL oDAL = null;
			bool bReturn = false;
			try
			{
				oDAL= new CDAL();
				oDAL.CmdType = CmdType.Sp;
				oReader = oDAL.ExecReader("DataHygrothermographSelDel_sp","'zh-tw'","'ONE'",pnRecordID);
				if(oReader.Read())
				{
					DataFromSource(oReader);
					bReturn = true;
				}
				else
				{
					bReturn = false;
				}
			}
			catch(Exception exc)
			{
				CExceptionWrite.WriteException("WebBLL.CDataHygrothermograph.Load(int)",exc.Message.ToString());
				throw new Exception(ClassName + ".Load:Error occurred.-->" + exc.Message);
			}
			finally
			{
				// The null check covers a failure before ExecReader returned. The reader is closed
				// and disposed before the connection is closed.
				if(oReader != null )
				{
					if(!oReader.IsClosed) oReader.Close();
					oReader.Dispose();
				}
				oDAL.CloseConn();
			}
			return bReturn;
		}
		
		/// <summary>
		/// Returns one page of rows from the 'PAGE' operation as a new collection; the procedure
		/// decides how pnPageIndex and pnPageSize map to rows. An empty page gives an empty
		/// collection, not null.
		/// </summary>
		public static CDataHygrothermographs LoadPage(int pnPageIndex, int pnPageSize)
		{
			CDataHygrothermograph oCDataHygrothermograph;
			CDataHygrothermographs oCDataHygrothermographs = null;
			IDataReader oReader = null;
			CDAL oDAL = null;
			try
			{
				oCDataHygrothermographs = new CDataHygrothermographs();
				oDAL= new CDAL();
				oDAL.CmdType = CmdType.Sp;
				oReader = oDAL.ExecReader("DataHygrothermographSelDel_sp","'zh-tw'","'PAGE'", pnPageIndex, pnPageSize);
				while(oReader.Read())
				{
					// A fresh instance is needed per row because the collection stores references.
					// Add then stamps AddedOrderNo 1, 2, 3 and so on in reader order.
					oCDataHygrothermograph = new CDataHygrothermograph();
					oCDataHygrothermograph.DataFromSource(oReader);
					oCDataHygrothermographs.Add(oCDataHygrothermograph);
					oCDataHygrothermograph = null;
				}
			}
			catch(Exception e)
			{
				CExceptionWrite.WriteException("WebBLL.CDataHygrothermograph.LoadPage(int,int)",e.Message.ToString());
				throw new Exception(ClassName + ".LoadPage:" + e.Message);
			}
			finally
			{
				if(oReader != null )
				{
					if(!oReader.IsClosed) oReader.Close();
					oReader.Dispose();
				}
				oDAL.CloseConn();
			}
			return oCDataHygrothermographs;
		}

		/// <summary>
		/// Runs psSql as plain SQL text exactly as given and maps every row with DataFromSource, so
		/// the query has to return the columns DataFromSource reads.
		/// </summary>
		public static CDataHygrothermographs LoadBySql(string psSql)
		{
			CDataHygrothermograph oCDataHygrothermograph;
			CDataHygrothermographs oCDataHygrothermographs = null;
			IDataReader oReader = null;
			CDAL oDAL = null;
			try
			{
				oCDataHygrothermographs = new CDataHygrothermographs();
				oDAL= new CDAL();
				oDAL.CmdType = CmdType.Sql;
				oReader = oDAL.ExecReader(psSql);
				while(oReader.Read())
				{
					oCDataHygrothermograph = new CDataHygrothermograph();
					oCDataHygrothermograph.DataFromSource(oReader);
					oCDataHygrothermographs.Add(oCDataHygrothermograph);
					oCDataHygrothermograph = null;
				}
			}
			catch(Exception e)
			{
				CExceptionWrite.WriteException("WebBLL.CDataHygrothermograph.LoadBySql(string)",e.Message.ToString());
				throw new Exception(ClassName + ".LoadBySql:" + e.Message);
			}
			finally
			{
				if(oReader != null )
				{
					if(!oReader.IsClosed) oReader.Close();
					oReader.Dispose();
				}
				oDAL.CloseConn();
			}
			return oCDataHygrothermographs;
		}
		//添加一个方法自己写的
		public static DataSet LoadBySQL1(string sql)
		{
			// Same plain-SQL path as LoadBySql, but returns the DataSet from GetDataSet (called
			// with null as its second argument) instead of mapped objects.
			CDAL oDAL = null;
			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.Sql;
				return oDAL.GetDataSet(sql,null);
			}
			catch(Exception e)
			{
				CExceptionWrite.WriteException("WebBLL.CDataHygrothermograph.LoadBySQL1(string)",e.Message.ToString());
				throw new Exception(ClassName + ".LoadBySQL1:" + e.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
		}

		/// <summary>
		/// Reads every row of the 'ALL' operation into a new collection. There is no paging, so the
		/// whole result set is held in memory.
		/// </summary>
		public static CDataHygrothermographs LoadAll()
		{
			CDataHygrothermograph oCDataHygrothermograph;
			CDataHygrothermographs oCDataHygrothermographs = null;
			IDataReader oReader = null;
			CDAL oDAL = null;
			try
			{
				oCDataHygrothermographs = new CDataHygrothermographs();
				oDAL= new CDAL();
				oDAL.CmdType = CmdType.Sp;
				oReader = oDAL.ExecReader("DataHygrothermographSelDel_sp","'zh-tw'","'ALL'");
				while(oReader.Read())
				{
					oCDataHygrothermograph = new CDataHygrothermograph();
					oCDataHygrothermograph.DataFromSource(oReader);
					oCDataHygrothermographs.Add(oCDataHygrothermograph);
					oCDataHygrothermograph = null;
				}
			}
			catch(Exception e)
			{
				CExceptionWrite.WriteException("WebBLL.CDataHygrothermograph.LoadAll()",e.Message.ToString());
				throw new Exception(ClassName + ".LoadAll:" + e.Message);
			}
			finally
			{
				if(oReader != null )
				{
					if(!oReader.IsClosed) oReader.Close();
					oReader.Dispose();
				}
				oDAL.CloseConn();
			}
			return oCDataHygrothermographs;
		}
		
		/// <summary>
		/// Deletes one record through the 'DELETE' operation. A supplied poDAL is used as is and
		/// left open, so the caller owns that connection; with null, a private CDAL is created and
		/// closed here. Returns true whenever no exception occurred.
		/// </summary>
		public static bool Delete(CDAL poDAL, int pnRecordID)
		{
			bool bReturn = true;
			CDAL oDAL;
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
				oDAL.CmdType = CmdType.Sp;
				oDAL.ExecNonQuery("DataHygrothermographSelDel_sp","'zh-tw'","'DELETE'", pnRecordID);
			}
			catch(Exception exc)
			{
				CExceptionWrite.WriteException("WebBLL.CDataHygrothermograph.Delete(CDAL,int)",exc.Message.ToString());
				throw new Exception(ClassName + ".Delete:Error occurred.-->" + exc.Message);
			}
			finally
			{
				// Closes only a CDAL this method created itself.
				if (poDAL == null)
				{
					oDAL.CloseConn();
				}
			}
			return bReturn;
		}

		/// <summary>
		/// Builds the delete by appending strWhere after "where 1=1 ", so strWhere should begin
		/// with a connective. For example, "AND RecordID = 5" gives "DELETE DataHygrothermograph
		/// where 1=1 AND RecordID = 5", and an empty strWhere matches every row. Returns the string
		/// that ExecNonQuery gives back.
		/// </summary>
		public static string Delete(string strWhere)
		{
			CDAL oDAL = null;
			string strResult = "";
			try
			{
				oDAL= new CDAL();
				oDAL.CmdType = CmdType.Sql;
				string sql = "DELETE DataHygrothermograph where 1=1 " + strWhere;
				strResult = oDAL.ExecNonQuery(sql);
			}
			catch(Exception exc)
			{
				CExceptionWrite.WriteException("WebBLL.CDataHygrothermograph.Delete(string)",exc.Message.ToString());
				throw new Exception(ClassName + ".Delete:Error occurred.-->" + exc.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			return strResult;						
		}
		
		/// <summary>
		///	获取视图vw_DataHygrothermograph的数据集
		/// </summary>
		public DataSet LoadDataHvw(string psWhere)
		{
			// psWhere goes through CUtility.Quote and is passed as the argument of the 'VW'
			// operation. This is an instance method but uses no instance state.
			CDAL oDAL = null;
			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.Sp;
				return oDAL.GetDataSet("DataHygrothermographSelDel_sp","'zh-tw'","'VW'", (CUtility.Quote(psWhere)));
			}
			catch(Exception exc)
			{
				CExceptionWrite.WriteException("WebBLL.CDataHygrothermograph.LoadDataHvw(string)",exc.Message.ToString());
				throw new Exception(ClassName + ".LoadEACvw:" + exc.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
		}

		/// <summary>
		/// Returns the DataSet of the 'TOP1' operation for the quoted strDeviceID. Like
		/// LoadDataHvw, it touches no instance state.
		/// </summary>
		public DataSet LoadDataHvwTop1(string strDeviceID)
		{
			CDAL oDAL = null;
			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.Sp;
				return oDAL.GetDataSet("DataHygrothermographSelDel_sp","'zh-tw'","'TOP1'", (CUtility.Quote(strDeviceID)));
			}
			catch(Exception exc)
			{
				CExceptionWrite.WriteException("WebBLL.CDataHygrothermograph.LoadDataHvwTop1(string)",exc.Message.ToString());
				throw new Exception(ClassName + ".LoadDataHvwTop1:" + exc.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
		}

		/// <summary>
		/// Returns the DataSet of the 'TOP10' operation, keyed by the quoted strAssertID.
		/// </summary>
		public static DataSet LoadDataTop10(string strAssertID)
		{
			CDAL oDAL = null;
			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.Sp;
				return oDAL.GetDataSet("DataHygrothermographSelDel_sp","'zh-tw'","'TOP10'",(CUtility.Quote(strAssertID)));
			}
			catch(Exception exc)
			{
				CExceptionWrite.WriteException("WebBLL.CDataHygrothermograph.LoadDataTop10(string)",exc.Message.ToString());
				throw new Exception(ClassName + ".LoadDataTop10:" + exc.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
		}

		//新的查询前10个温湿度的方法，按照房间查的
		public static DataSet LoadHygrothermographTop10(string roomID)
		{
			// Same shape as LoadDataTop10, but uses the 'NEWTOP10' operation keyed by a room ID.
			CDAL oDAL =null;
			try
			{
				oDAL=new CDAL();
				oDAL.CmdType=CmdType.Sp;
				return oDAL.GetDataSet("DataHygrothermographSelDel_sp","'zh-tw'","'NEWTOP10'",CUtility.Quote(roomID));
			}
			catch(Exception exc)
			{
				CExceptionWrite.WriteException("WebBLL.CDataHygrothermograph.LoadHygrothermographTop10(string)",exc.Message.ToString());
				throw new Exception("CDataHygrothermograph.LoadDataTop10:"+exc.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
		}

		/// <summary>
		/// Returns the DataSet of the 'TOP20' operation, keyed by the quoted strRoomID.
		/// </summary>
		public static DataSet LoadDataHTop20(string strRoomID)
		{
			CDAL oDAL = null;
			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.Sp;
                return oDAL.GetDataSet("DataHygrothermographSelDel_sp", "'zh-tw'", "'TOP20'", (CUtility.Quote(strRoomID)));
			}
			catch(Exception exc)
			{
				CExceptionWrite.WriteException("WebBLL.CDataHygrothermograph.LoadDataHTop20(string)",exc.Message.ToString());
				throw new Exception(ClassName + ".LoadDataHTop20:" + exc.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
		}
		
		/// <summary>
		/// 取得机房温度的平均值
		/// </summary>
		/// <param name="RoomCount">机房id得到的温度个数</param>
		public static string DataHShareTGet(int RoomCount)
		{
			// RoomCount is both the argument sent to the 'HSHARE' operation and the divisor
			// applied to the sum below.
			CDAL oDAL = null;
			DataSet ReturnDataSet;
			try
			{   
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.Sp;
				ReturnDataSet = oDAL.GetDataSet("DataHygrothermographSelDel_sp","'zh-tw'","'HSHARE'",RoomCount);
			}
			catch(Exception exc)
			{
				CExceptionWrite.WriteException("WebBLL.CDataHygrothermograph.DataHShareTGet(int)",exc.Message.ToString());
				throw new Exception(ClassName + ".LoadDataHTop20:" + exc.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			// Sums the Temperature column of the first table and skips empty cells. A database
			// NULL arrives as DBNull, whose ToString is empty, so it is skipped too; the != null
			// test is always true. float.Parse uses the current culture, and a non-numeric cell
			// throws outside the try.
			float returnNum=0f;
			for(int i=0;i<ReturnDataSet.Tables[0].Rows.Count;i++)
			{
				if(ReturnDataSet.Tables[0].Rows[i]["Temperature"].ToString()!=null &&ReturnDataSet.Tables[0].Rows[i]["Temperature"].ToString()!="")
				{
				returnNum+=float.Parse(ReturnDataSet.Tables[0].Rows[i]["Temperature"].ToString());
				}
			}
			// Divides by RoomCount, not by the number of values summed. For example, cells 20, 22
			// and one empty with RoomCount 3 give 42 / 3 = 14, returned as "14". A RoomCount of 0
			// is a float division by zero, which yields Infinity or NaN instead of throwing.
			returnNum/=RoomCount;
			return returnNum.ToString();
		}
		
		/// <summary>
		/// 取得机房湿度的平均值
		/// </summary>
		/// <param name="RoomCount">机房id得到的湿度个数</param>
		public static string DataHShareHGet(int RoomCount)
		{
			// Same computation as DataHShareTGet, but over the Hunidty column of the same 'HSHARE'
			// result.
			CDAL oDAL = null;
			DataSet ReturnDataSet;
			try
			{   
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.Sp;
				ReturnDataSet = oDAL.GetDataSet("DataHygrothermographSelDel_sp","'zh-tw'","'HSHARE'",RoomCount);
			}
			catch(Exception exc)
			{
				CExceptionWrite.WriteException("WebBLL.CDataHygrothermograph.DataHShareHGet(int)",exc.Message.ToString());
				throw new Exception(ClassName + ".LoadDataHTop20:" + exc.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			float returnNum=0f;
			for(int i=0;i<ReturnDataSet.Tables[0].Rows.Count;i++)
			{
				if(ReturnDataSet.Tables[0].Rows[i]["Hunidty"].ToString()!=null &&ReturnDataSet.Tables[0].Rows[i]["Hunidty"].ToString()!="")
				{
				returnNum+=float.Parse(ReturnDataSet.Tables[0].Rows[i]["Hunidty"].ToString());
				}
			}
			// Also divides by RoomCount: values 50 and 60 with RoomCount 2 give "55".
			returnNum/=RoomCount;
			return returnNum.ToString();
		}


		/// <summary>
		/// Returns the scalar string of the 'TTOP1' operation. The next three methods differ only
		/// in the operation code: 'HTOP1', 'HLOWTOP1' and 'TLOWTOP1'.
		/// </summary>
		public static string GetTopHighT()
		{
			CDAL oDAL = null;
			string strResult = "";
			try
			{
				oDAL= new CDAL();
				oDAL.CmdType = CmdType.Sp;
				strResult = oDAL.ExecString("DataHygrothermographSelDel_sp","'zh-tw'","'TTOP1'");
			}
			catch(Exception exc)
			{
				CExceptionWrite.WriteException("WebBLL.CDataHygrothermograph.GetTopHighT()",exc.Message.ToString());
				throw new Exception(ClassName + ".GetTopHighT:" + exc.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			return strResult;
		}

		/// <summary>
		/// Returns the scalar string of the 'HTOP1' operation.
		/// </summary>
		public static string GetTopHighH()
		{
			CDAL oDAL = null;
			string strResult = "";
			try
			{
				oDAL= new CDAL();
				oDAL.CmdType = CmdType.Sp;
				strResult = oDAL.ExecString("DataHygrothermographSelDel_sp","'zh-tw'","'HTOP1'");
			}
			catch(Exception exc)
			{
				CExceptionWrite.WriteException("WebBLL.CDataHygrothermograph.GetTopHighH()",exc.Message.ToString());
				throw new Exception(ClassName + ".GetTopHighT:" + exc.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			return strResult;
		}

		/// <summary>
		/// Returns the scalar string of the 'HLOWTOP1' operation.
		/// </summary>
		public static string GetTopLowH()
		{
			CDAL oDAL = null;
			string strResult = "";
			try
			{
				oDAL= new CDAL();
				oDAL.CmdType = CmdType.Sp;
				strResult = oDAL.ExecString("DataHygrothermographSelDel_sp","'zh-tw'","'HLOWTOP1'");
			}
			catch(Exception exc)
			{
				CExceptionWrite.WriteException("WebBLL.CDataHygrothermograph.GetTopLowH()",exc.Message.ToString());
				throw new Exception(ClassName + ".GetTopLowH:" + exc.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			return strResult;
		}

		/// <summary>
		/// Returns the scalar string of the 'TLOWTOP1' operation.
		/// </summary>
		public static string GetTopLowT()
		{
			CDAL oDAL = null;
			string strResult = "";
			try
			{
				oDAL= new CDAL();
				oDAL.CmdType = CmdType.Sp;
				strResult = oDAL.ExecString("DataHygrothermographSelDel_sp","'zh-tw'","'TLOWTOP1'");
			}
			catch(Exception exc)
			{
				CExceptionWrite.WriteException("WebBLL.CDataHygrothermograph.GetTopLowT()",exc.Message.ToString());
				throw new Exception(ClassName + ".GetTopLowT:" + exc.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			return strResult;
		}

		//温度表格统计图  根据起始时间
		public static DataSet GetAVGTH(string strStarTime,string strEndTime)
		{   
			// Unlike the other methods, a failure here is only logged and not rethrown. The caller
			// then receives null and has to check for it.
			DataSet dt=null;
			CDAL oDAL = null;
			
			try
			{
				oDAL= new CDAL();
				oDAL.CmdType = CmdType.Sp;
				
				 dt=oDAL.GetDataSet("DataHygrothermographSelDel_sp","'zh-tw'","'AVGTH'",CUtility.Quote(strStarTime),CUtility.Quote(strEndTime));

			}
			catch(Exception exc)
			{
				CExceptionWrite.WriteException("WebBLL.CDataHygrothermograph.GetAVGTH(string,string)",exc.Message.ToString());
				
			}
			finally
			{
				oDAL.CloseConn();

			}
			return dt;
		}

		//温度表格统计图  根据起始时间  ------参数DeviceID
		public static DataSet GetOneAVGTH(string strStarTime,string strEndTime,string strDeviceID)
		{   
			// Same time-range query as GetAVGTH, narrowed to one device by the 'ONEAVGTH'
			// operation. Errors here are rethrown rather than turned into null.
			CDAL oDAL = null;
			
			try
			{
				oDAL= new CDAL();
				oDAL.CmdType = CmdType.Sp;
				
				return oDAL.GetDataSet("DataHygrothermographSelDel_sp","'zh-tw'","'ONEAVGTH'",CUtility.Quote(strStarTime),CUtility.Quote(strEndTime),CUtility.Quote(strDeviceID));

			}
			catch(Exception exc)
			{
				CExceptionWrite.WriteException("WebBLL.CDataHygrothermograph.GetOneAVGTH(string,string,string)",exc.Message.ToString());
				throw new Exception(ClassName + ".GetOneAVGTH:" + exc.Message);

			}
			finally
			{
				oDAL.CloseConn();

			}
		}
		#endregion
	}
}
