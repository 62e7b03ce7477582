/*
 * Provides the database operations for event type records on top of the inherited entity fields:
 * count, existence check, loading one record, a page, all records or the rows of a caller-supplied
 * SQL query, and deletion. Each method except Delete builds its own CDAL on the TMS_DB connection
 * name. It runs EventTypeSelDel_sp with a fixed language argument and an action word, and closes
 * the connection in finally. Reader rows are turned into objects by the inherited DataFromSource
 * and gathered into a CEventTypes collection, which numbers them in read order. Errors are
 * rethrown as a new Exception whose message is prefixed with the class and method name.
 */
using System;
using System.Runtime.Serialization.Formatters;
using System.Data;
using System.Data.OleDb;
using SecWiboDal;


namespace WebBLL
{
	/// <summary>
	/// CEventType 的摘要描述
	/// </summary>
	[Serializable]
	public class CEventType : CEventTypeEntity
	{
		#region fields

		// 類別名稱, 給例外處理用的.
		public static readonly string ClassName = "CEventType";

		#endregion


		#region properties

		#endregion

		#region methods

		public CEventType()	
		{
		}

		#region public methods

		/// <summary>
		/// 取得總數
		/// </summary>
		/// <returns></returns>
		public static int GetCount()
		{
			int _iCnt = 0;
			CDAL _oDB = null;

			try
			{
				// Every call gets a fresh CDAL, so these methods never share a connection with one
				// another or with a caller.
				_oDB	= new CDAL("TMS_DB");
				_oDB.CmdType = CmdType.StoreProcedure;

				// The language and action arguments carry their own single quotes inside the
				// string, while numeric arguments such as the ID are passed bare; the COUNT result
				// is read back as one integer.
				_iCnt = _oDB.ExecInt("EventTypeSelDel_sp", 
					"'zh-tw'",
					"'COUNT'"
					);
			}
			catch (Exception ex)
			{
				// Only the caught exception's message goes into the new exception, so its original
				// type and stack are not passed on to callers.
				throw ( new Exception(CEventType.ClassName + ".GetCount:Error occurred.-->" + ex.Message) );
			}
			finally 
			{
				_oDB.CloseConn();
			}

			return _iCnt;
		}

		/// <summary>
		/// 檢查Key值是存在
		/// </summary>
		/// <param name="pnEventTypeID"></param>
		/// <returns></returns>
		public static bool Exists(int pnEventTypeID)
		{
			bool _isExist = false;
			CDAL _oDB = null;

			try
			{
				_oDB	= new CDAL("TMS_DB");
				_oDB.CmdType = CmdType.StoreProcedure;

				// EXISTS takes the ID after the action word, and the procedure's result is read as
				// a boolean.
				_isExist = _oDB.ExecBoolean("EventTypeSelDel_sp", 
					"'zh-tw'",
					"'EXISTS'",
					pnEventTypeID
					);
			}
			catch (Exception ex)
			{
				throw ( new Exception(CEventType.ClassName + ".Exists:Error occurred.-->" + ex.Message) );
			}
			finally 
			{
				_oDB.CloseConn();
			}

			return _isExist;
		}


		/// <summary>
		/// 根據 Key 值載入此筆 CEventType 資料
		/// </summary>
		/// <param name="pnEventTypeID"></param>
		/// <returns>是否有找到資料</returns>
		public bool Load(int pnEventTypeID)
		{
			IDataReader	 _idr = null;
			CDAL _oDB = null;
			bool _isExist = false;

			try
			{
				_oDB = new CDAL("TMS_DB");
				_oDB.CmdType = CmdType.StoreProcedure;

				// ONE takes the ID after the action word; only the first row returned is read.
				_idr = _oDB.ExecReader("EventTypeSelDel_sp", 
					"'zh-tw'",
					"'ONE'",
					pnEventTypeID
					);
				
				// Only when a row comes back are this instance's fields overwritten and its flags
				// set to those of a loaded record. With no row, the object is left as it was and
				// false is returned.
				if (_idr.Read())
				{
					DataFromSource(_idr);
					_isExist = true;
				}
				else
				{
					_isExist = false;
				}
			}
			catch (Exception ex)
			{
				throw(new Exception( CEventType.ClassName + ".Load:Error occurred.-->" + ex.Message));
			}
			finally
			{
				// The reader is closed and disposed only if ExecReader got far enough to create
				// it, and this happens before the connection is closed.
				if (_idr != null)
				{
					if (!_idr.IsClosed)
						_idr.Close();

					_idr.Dispose();
				}

				_oDB.CloseConn();
			}

			return _isExist;
		}

		/// <summary>
		/// 根據 PageIndex, PageSize 回傳 CEventType[] collection 物件
		/// </summary>
		/// <param name="pnPageIndex"></param>
		/// <param name="pnPageSize"></param>
		/// <returns></returns>
		public static CEventTypes LoadPage(int pnPageIndex, int pnPageSize)
		{
			CEventType poSC = null;
			CEventTypes _oSCs	= null;
			IDataReader	 _idr	= null;
			CDAL _oDB = null;

			try
			{
				_oSCs	= new CEventTypes();
				_oDB	= new CDAL("TMS_DB");
				_oDB.CmdType = CmdType.StoreProcedure;

				// ******* PageIndex, PageSize ********
				_idr = _oDB.ExecReader("EventTypeSelDel_sp", 
					"'zh-tw'",
					"'PAGE'",
					pnPageIndex,
					pnPageSize
					);
				
				// PAGE passes the page index and size, and the procedure picks the rows. Each row
				// becomes a fresh CEventType, and CEventTypes.Add gives them AddedOrderNo 1, 2, 3
				// and so on in read order.
				while (_idr.Read())	
				{
					poSC = new CEventType();
					poSC.DataFromSource(_idr);
					_oSCs.Add(poSC);
					poSC = null;
				}
			}
			catch (Exception ex)
			{
				throw(new Exception( CEventType.ClassName + ".LoadPage:" + ex.Message));
			}
			finally
			{
				if (_idr != null)
				{
					if (!_idr.IsClosed)
						_idr.Close();

					_idr.Dispose();
				}

				_oDB.CloseConn();
			}

			return _oSCs;
		}
		/// <summary>
		/// 根據 SQL 語法回傳 CEventType[] collection 物件
		/// </summary>
		/// <param name="psSql">完整的 SQL 語法</param>
		public static CEventTypes LoadBySql(string psSql)
		{
			CEventType poSC = null;
			CEventTypes _oSCs	= null;
			IDataReader	 _idr	= null;
			CDAL _oDB = null;

			try
			{
				_oSCs	= new CEventTypes();
				_oDB	= new CDAL("TMS_DB");
				// Plain SQL mode runs psSql as given. Its result must expose every column
				// DataFromSource reads by name, from EventTypeID to AlermPriorityID, or reading a
				// row fails.
				_oDB.CmdType = CmdType.Sql;

				_idr = _oDB.ExecReader(psSql);
				
				while (_idr.Read())	
				{
					poSC = new CEventType();
					poSC.DataFromSource(_idr);
					_oSCs.Add(poSC);
					poSC = null;
				}
			}
			catch (Exception ex)
			{
				throw(new Exception( CEventType.ClassName + ".LoadBySql:" + ex.Message));
			}
			finally
			{
				if (_idr != null)
				{
					if (!_idr.IsClosed)
						_idr.Close();

					_idr.Dispose();
				}

				_oDB.CloseConn();
			}

			return _oSCs;
		}

		/// <summary>
		/// 回傳所有的 CEventType 物件
		/// </summary>
		/// <returns></returns>
		public static CEventTypes LoadAll()
		{
			CEventType poSC = null;
			CEventTypes _oSCs = null;
			IDataReader	 _idr	= null;
			CDAL _oDB = null;

			try
			{
				_oSCs	= new CEventTypes();
				_oDB	= new CDAL("TMS_DB");
				_oDB.CmdType = CmdType.StoreProcedure;
				
				// ALL takes no key or paging arguments, only the language and the action word.
				_idr = _oDB.ExecReader("EventTypeSelDel_sp", 
					"'zh-tw'",
					"'ALL'"
					);

				while (_idr.Read())	
				{
					poSC = new CEventType();
					poSC.DataFromSource(_idr);
					_oSCs.Add(poSC);
					poSC = null;
				}
			}
			catch (Exception ex)
			{
				throw(new Exception( CEventType.ClassName + ".LoadAll:" + ex.Message));
			}
			finally
			{
				if (_idr != null)
				{
					if (!_idr.IsClosed)
						_idr.Close();

					_idr.Dispose();
				}

				_oDB.CloseConn();
			}

			return _oSCs;
		}

		/// <summary>
		/// 刪除一筆資料
		/// </summary>
		/// <param name="pnEventTypeID"></param>
		/// <returns></returns>
		public static bool Delete(CDAL poDAL, int pnEventTypeID)
		{
			// This value stays true: a failed delete shows up as an exception, never as a false
			// result.
			bool _bIsSuccess = true;
			CDAL _oDB;

			// With no DAL passed in, one is made here and closed in finally. A passed-in DAL is
			// used as is and left open, so the caller can run more commands on it and must close
			// it.
			if (poDAL == null) 
			{
				_oDB = new CDAL("TMS_DB");
			}
			else // 表示有沿用傳進來的 DAL
			{
				_oDB = poDAL;
			}

			try
			{
				_oDB.CmdType = CmdType.StoreProcedure;
					
				_oDB.ExecNonQuery("EventTypeSelDel_sp", 
					"'zh-tw'",
					"'DELETE'",
					pnEventTypeID);
			}
			catch (Exception ex)
			{
				throw (new Exception(CEventType.ClassName + ".Delete:Error occurred.-->" + ex.Message));
			}
			finally
			{
				if (poDAL == null)
				{
					_oDB.CloseConn();
				}
			}

			return _bIsSuccess;
		}
		#endregion

		#region private methods

		#endregion
		#endregion


	}//end of CEventType

}
