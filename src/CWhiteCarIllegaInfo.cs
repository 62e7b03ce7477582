/*
 * Reads and deletes the records keyed by SeqNo through one stored procedure,
 * WhiteCarIllegaInfoSelDel_sp, following the same pattern as CWhiteCar. Each method opens a CDAL,
 * sets stored-procedure mode and passes 'zh-tw', a quoted operation word and any key. Rows become
 * CWhiteCarIllegaInfo objects through DataFromSource, either filling the current instance in Load
 * or a new object per row collected into CWhiteCarIllegaInfos. Errors are rethrown as plain
 * Exceptions whose message is prefixed with the class and method name. Delete can reuse a caller's
 * CDAL and leaves that connection open.
 */
using System;
using System.Data;
using SecWiboDal;

namespace WebBLL
{
	/// <summary>
	/// CWhiteCarIllegaInfo 的摘要描述。
	/// </summary>
	[Serializable()]
	public class CWhiteCarIllegaInfo : CWhiteCarIllegaInfoEntity
	{
		/// <summary>
		/// Prefix for wrapped error messages, for example "CWhiteCarIllegaInfo.Exists:Error
		/// occurred.--&gt;" followed by the inner message.
		/// </summary>
		public static readonly string ClassName = "CWhiteCarIllegaInfo";

		/// <summary>
		/// 無參數的建構函數
		/// </summary>
		public CWhiteCarIllegaInfo()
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
				// 'COUNT' is sent with no key, and the number comes straight from ExecInt.
				nCount = oDAL.ExecInt("WhiteCarIllegaInfoSelDel_sp", "'zh-tw'", "'COUNT'");
			}
			catch (Exception oEx)
			{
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
		public static bool Exists(int pnSeqNo)
		{
			bool vRtn = false;
			CDAL oDAL = null;

			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoredProcedure;
				// The SeqNo is passed unquoted as the key for the 'EXISTS' operation.
				vRtn = oDAL.ExecBoolean("WhiteCarIllegaInfoSelDel_sp", "'zh-tw'", "'EXISTS'", pnSeqNo);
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
		/// 目前 entity 內容 load 數值
		/// 如果找到，回傳值是true；如果找不到，回傳值是false。
		/// </summary>
		public bool Load(int pnSeqNo)
		{
			IDataReader oReader = null;
			CDAL oDAL = null;
			bool vRtn = false;

			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoredProcedure;
				// 'ONE' asks for the record with this SeqNo, and only the first returned row is
				// used.
				oReader = oDAL.ExecReader("WhiteCarIllegaInfoSelDel_sp", "'zh-tw'", "'ONE'", pnSeqNo);
				if( oReader.Read() )
				{
					DataFromSource(oReader);
					vRtn = true;
				}
				else
				{
					// Nothing is copied when no row comes back, so the instance keeps its previous
					// values.
					vRtn = false;
				}				
			}
			catch (Exception oEx)
			{
				throw new Exception(ClassName + ".Load:Error occurred.-->" + oEx.Message);
			}
			finally
			{
				// The reader is released before the connection; it is null if the failure came
				// from ExecReader itself.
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
		public static CWhiteCarIllegaInfos LoadPage(int pnPageIndex, int pnPageSize)
		{
			IDataReader oReader = null;
			CDAL oDAL = null;
			CWhiteCarIllegaInfo oObj;
			CWhiteCarIllegaInfos oObjs = null;	

			try
			{
				// Building the collection first means an empty page returns an empty collection
				// rather than null. Adding numbers each item from 1 in reader order.
				oObjs = new CWhiteCarIllegaInfos();
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoredProcedure;
				oReader = oDAL.ExecReader("WhiteCarIllegaInfoSelDel_sp", "'zh-tw'", 
					"'PAGE'", pnPageIndex, pnPageSize);
				while( oReader.Read() )
				{
					oObj = new CWhiteCarIllegaInfo();
					oObj.DataFromSource(oReader);
					oObjs.Add(oObj);
					oObj = null;
				}
			}
			catch (Exception oEx)
			{
				// Unlike GetCount, Exists and Load, this message has no "Error occurred.-->" text
				// between the method name and the inner message.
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
		public static CWhiteCarIllegaInfos LoadBySql(string psSql)
		{
			IDataReader oReader = null;
			CDAL oDAL = null;
			CWhiteCarIllegaInfo oObj;
			CWhiteCarIllegaInfos oObjs = null;

			try
			{
				oObjs = new CWhiteCarIllegaInfos();
				oDAL = new CDAL();
				// psSql is executed as text exactly as passed in, bypassing the stored procedure,
				// and its rows are mapped with the same DataFromSource.
				oDAL.CmdType = CmdType.Text;
				oReader = oDAL.ExecReader(psSql);
				while( oReader.Read() )
				{
					oObj = new CWhiteCarIllegaInfo();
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
		public static CWhiteCarIllegaInfos LoadAll()
		{
			IDataReader oReader = null;
			CDAL oDAL = null;
			CWhiteCarIllegaInfo oObj;
			CWhiteCarIllegaInfos oObjs = null;

			try
			{
				oObjs = new CWhiteCarIllegaInfos();
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoredProcedure;
				// 'ALL' passes no key or paging values and turns every row into an item.
				oReader = oDAL.ExecReader("WhiteCarIllegaInfoSelDel_sp", "'zh-tw'", "'ALL'");
				while( oReader.Read() )
				{
					oObj = new CWhiteCarIllegaInfo();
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
		public static bool Delete(CDAL poDAL, int pnSeqNo)
		{
			bool vRtn = true;
			CDAL oDAL;

			// With no CDAL supplied, a private one is created and later closed; otherwise the
			// caller's connection is used.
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
				oDAL.ExecNonQuery("WhiteCarIllegaInfoSelDel_sp", "'zh-tw'", "'DELETE'", pnSeqNo);
			}
			catch (Exception oEx)
			{
				throw new Exception(ClassName + ".Delete:Error occurred.-->" + oEx.Message);
			}
			finally
			{
				// The caller's CDAL is deliberately left open so further work can continue on that
				// connection.
				if (poDAL == null)
				{
					oDAL.CloseConn();
				}
			}
			// True means only that no exception was raised; the count of deleted rows is not
			// checked.
			return vRtn;
		}
	}
}
