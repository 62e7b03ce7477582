/*
 * Business layer for the EventControl table, built like the Event classes: CEventControl wraps
 * EventControlSelDel_sp and a few raw SQL calls, CEventControls is its typed list, and
 * CEventControlsEnumerator serves foreach. Methods that open their own CDAL use its parameterless
 * constructor and close it in finally; every catch in CEventControl logs the message through
 * CExceptionWrite before rethrowing. WriteControlList adds a row for an AssertID with Status
 * "NotDone", and ControlStatusSet later moves every row of that AssertID to "Success";
 * Exists(string) checks for such rows.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Collections;
using System.Web;
using System.Web.Mail;
using System.Web.UI.WebControls;
using System.Web.SessionState;
using SecWiboDal;
using SystemBase;

namespace WebBLL	
{
	///<summary>
	/// Class:CEventControl
	/// BLL Class for Table "EventControl"
	///</summary>
	[Serializable()]	
	public class CEventControl: CEventControlEntity
	{
		#region Constructors

		public CEventControl()
		{

		}
		#endregion

		#region Methods

		/// <summary>
		/// Returns the integer that ExecInt yields for the 'COUNT' action.
		/// </summary>
		public static new int GetCount()
		{
			int lnReturn = 0;

			CDAL poDAL = null;
			
			try
			{
				// The finally block closes this connection whether ExecInt succeeded or threw.
				poDAL = new CDAL();

				poDAL.CmdType = CmdType.TableDirect;

                lnReturn = poDAL.ExecInt(
                    "EventControlSelDel_sp",
                    "'zh-tw'",	//@psLocale
                    "'COUNT'");		//@psAction
            }
            catch (Exception oEX)
			{
				CExceptionWrite.WriteException("WebBLL.CEventControl.GetCount()", oEX.Message.ToString());
				// The error is logged first, then rethrown with only its message, prefixed by the
				// class and method name.
				throw new Exception(ClassName + ".GetCount:Error occurred.-->" + oEX.Message);
			}
            finally
            {
                poDAL.CloseConn();
            }
            return lnReturn;
		}

		
		/// <summary>
		/// Looks up by SeqNO through 'EXISTS'; the string overload further down asks by AssertID
		/// through 'EXISTS2'.
		/// </summary>
		public static new  bool Exists(int pnSeqNO)
		{
			bool lblnReturn = false;

			CDAL poDAL = null;
			
			try
			{
				poDAL = new CDAL();

				poDAL.CmdType = CmdType.TableDirect;

				lblnReturn = poDAL.ExecBoolean(
					"EventControlSelDel_sp",
					"'zh-tw'",	//@psLocale
					"'EXISTS'",		//@psAction
					pnSeqNO		//@pnSeqNO
					);
            }
            catch (Exception oEX)
			{
				CExceptionWrite.WriteException("WebBLL.CEventControl.Exists(int)", oEX.Message.ToString());
				throw new Exception(ClassName + ".Exists:Error occurred.-->" + oEX.Message);
			}
            finally
            {
                poDAL.CloseConn();
            }
            return lblnReturn;
		}

		
		/// <summary>
		/// Fills this instance from the first row of 'ONE' and returns true; with no row it returns
		/// false and the fields keep their previous values.
		/// </summary>
		public new bool Load(int pnSeqNO)
		{
			IDataReader poReader = null;
			CDAL poDAL = null;
			bool lbReturn = false;

			try
			{
				poDAL = new CDAL();
				poDAL.CmdType = CmdType.TableDirect;
                poReader = poDAL.ExecReader(
                    "EventControlSelDel_sp",
                    "'zh-tw'",	//@psLocale
                    "'ONE'",		//@psAction
                    pnSeqNO		//@pnSeqNO
                    );
                if (poReader.Read())
                {
                    DataFromSource(poReader);
                    lbReturn = true;
                }
                else
                {
                    lbReturn = false;
                }

            }
			catch (Exception oEX)
			{
				CExceptionWrite.WriteException("WebBLL.CEventControl.Load(int)", oEX.Message.ToString());
				throw new Exception(ClassName + ".Load:Error occurred.-->" + oEX.Message);
			}
			finally
			{
				// The reader is null when ExecReader threw; otherwise it is closed before its
				// connection.
				if (poReader != null)
				{
					if(!poReader.IsClosed) poReader.Close();
					poReader.Dispose();
				}

                poDAL.CloseConn();

            }
			return lbReturn;
		}

		/// <summary>
		/// 比對取1。找出此ID號碼中最近事件類型並排除掉其中目前選取之事件種類，並顯示出來以匯入簡訊發送
		/// </summary>
		/// <param name="strSMSAssertID"></param>
		/// <returns></returns>
		public static DataSet GetSMSDescTop1(string strSMSAssertID)
		{
			CDAL poDAL = null;
			DataSet poDS;
			
			try
			{
				poDAL = new CDAL();

				poDAL.CmdType = CmdType.TableDirect;

				// The id goes through CUtility.Quote to match the pre-quoted literals beside it,
				// and whatever the 'SAME' action returns comes back whole as a DataSet.
				poDS = poDAL.GetDataSet(
					"EventControlSelDel_sp",
					"'zh-tw'",	//@psLocale
					"'SAME'",					//@psAction
					CUtility.Quote(strSMSAssertID));
                
            }
			catch (Exception oEX)
			{
				CExceptionWrite.WriteException("WebBLL.CEventControl.GetSMSDescTop1(string)", oEX.Message.ToString());
				throw new Exception(ClassName + ".GetSMSDescTop1:" + oEX.Message);
			}
            finally
            {
                poDAL.CloseConn();
            }
            return poDS;
		}

		/// <summary>
		/// The type id is a string quoted with CUtility.Quote; the 'TOP20' result is returned as a
		/// DataSet without being mapped to objects.
		/// </summary>
		public static new DataSet LoadTop20ByTypeID(string typeID)
		{
			CDAL poDAL = null;
			DataSet poDS;
			
			try
			{
				poDAL = new CDAL();

				poDAL.CmdType = CmdType.TableDirect;

				poDS = poDAL.GetDataSet(
					"EventControlSelDel_sp",
					"'zh-tw'",	//@psLocale
					"'TOP20'",	//@psAction
					CUtility.Quote(typeID)
					);
                
			}
			catch (Exception oEX)
			{
				CExceptionWrite.WriteException("WebBLL.CEventControl.LoadTop20ByTypeID(string)", oEX.Message.ToString());
				throw new Exception(ClassName + ".LoadTop20ByTypeID:" + oEX.Message);
			}
            finally
            {
                poDAL.CloseConn();
            }
            return poDS;
		}

		/// <summary>
		/// Both page numbers pass to the procedure unchanged; an empty page gives an empty list,
		/// not null.
		/// </summary>
		public static new CEventControls LoadPage(int pnPageIndex, int pnPageSize)
		{
			CEventControl loTmp;
			CEventControls loReturn = null;
			IDataReader poReader = null;
			CDAL poDAL = null;
			
			try
			{
				loReturn = new CEventControls();

				poDAL = new CDAL();

				poDAL.CmdType = CmdType.TableDirect;

				poReader = poDAL.ExecReader(
					"EventControlSelDel_sp",
					"'zh-tw'",	//@psLocale
					"'PAGE'",	//@psAction
					pnPageIndex,
					pnPageSize
					);
				while(poReader.Read())
				{
					// A new object is made for each row, because DataFromSource writes into the
					// instance it is called on; Add numbers the rows 1, 2, 3 in reader order.
					loTmp = new CEventControl();
					loTmp.DataFromSource(poReader);
					loReturn.Add(loTmp);
					loTmp = null;
				}
            }
			catch (Exception oEX)
			{
				CExceptionWrite.WriteException("WebBLL.CEventControl.LoadPage(int,int)", oEX.Message.ToString());
				throw new Exception(ClassName + ".LoadPage:" + oEX.Message);
			}
			finally
			{
				if (poReader != null)
				{
					if(!poReader.IsClosed) poReader.Close();
					poReader.Dispose();
				}
                poDAL.CloseConn();
            }
			return loReturn;
		}

		/// <summary>
		/// The caller's SQL runs as written in SelSql mode; each row must carry the columns
		/// DataFromSource reads.
		/// </summary>
		public static new CEventControls LoadBySql(string psSql)
		{
			CEventControl loTmp;
			CEventControls loReturn = null;
			IDataReader poReader = null;
			CDAL poDAL = null;
			
			try
			{
				loReturn = new CEventControls();

				poDAL = new CDAL();

				poDAL.CmdType = CmdType.SelSql;

				poReader = poDAL.ExecReader(psSql);
				while(poReader.Read())
				{
					loTmp = new CEventControl();
					loTmp.DataFromSource(poReader);
					loReturn.Add(loTmp);
					loTmp = null;
				}
            }
			catch (Exception oEX)
			{
				CExceptionWrite.WriteException("WebBLL.CEventControl.LoadBySql(string)", oEX.Message.ToString());
				throw new Exception(ClassName + ".LoadBySql:" + oEX.Message);
			}
			finally
			{
				if (poReader != null)
				{
					if(!poReader.IsClosed) poReader.Close();
					poReader.Dispose();
				}
                poDAL.CloseConn();
            }
			return loReturn;
		}


		/// <summary>
		/// Returns every row of the 'ALL' action, kept in reader order.
		/// </summary>
		public static new CEventControls LoadAll()
		{
			CEventControl loTmp;
			CEventControls loReturn = null;
			IDataReader poReader = null;
			CDAL poDAL = null;
			
			try
			{
				loReturn = new CEventControls();

				poDAL = new CDAL();

				poDAL.CmdType = CmdType.TableDirect;

				poReader = poDAL.ExecReader(
					"EventControlSelDel_sp",
					"'zh-tw'",	//@psLocale
					"'ALL'"	//@psAction
					);
				while(poReader.Read())
				{
					loTmp = new CEventControl();
					loTmp.DataFromSource(poReader);
					loReturn.Add(loTmp);
					loTmp = null;
				}
            }
			catch (Exception oEX)
			{
				CExceptionWrite.WriteException("WebBLL.CEventControl.LoadAll()", oEX.Message.ToString());
				throw new Exception(ClassName + ".LoadAll:" + oEX.Message);
			}
			finally
			{
				if (poReader != null)
				{
					if(!poReader.IsClosed) poReader.Close();
					poReader.Dispose();
				}
                poDAL.CloseConn();
            }
			return loReturn;
		}

	
		/// <summary>
		/// With a null poDAL the method opens and closes its own connection; with a caller's CDAL
		/// it runs there and leaves closing to the caller. It returns true unless an exception is
		/// thrown.
		/// </summary>
		public static bool Delete(CDAL poDAL, int pnSeqNO)
		{
			bool lbReturn = true;
			
			CDAL loDAL;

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
				loDAL.CmdType = CmdType.TableDirect;

				loDAL.ExecNonQuery(
					"EventControlSelDel_sp",
					"'zh-tw'",	//@psLocale
					"'DELETE'",		//@psAction
					pnSeqNO		//@pnSeqNO
					);
			}	
			catch (Exception oEX)
			{
				CExceptionWrite.WriteException("WebBLL.CEventControl.Delete(CDAL,int)", oEX.Message.ToString());
				throw new Exception(ClassName + ".Delete:Error occurred.-->" +  oEX.Message);
			}
			finally
			{
				// Tests the parameter, not loDAL, so a borrowed connection is never closed here.
				if (poDAL == null)
				{
					loDAL.CloseConn();
				}
			}
			return lbReturn;
		}

		/// <summary>
		/// Executes the given SQL text with no parameters and returns ExecBoolean's result; nothing
		/// in the method limits the text to a delete.
		/// </summary>
		public static bool Delete(string strSQL)
		{
			CDAL poDAL = null;
			
			try
			{
				poDAL = new CDAL();

				poDAL.CmdType = CmdType.SelSql;

				// Returning from inside try still runs finally, so the connection is closed before
				// the value reaches the caller.
				return poDAL.ExecBoolean(
					strSQL,
					null
					);
			}	
			catch (Exception oEX)
			{
				CExceptionWrite.WriteException("WebBLL.CEventControl.Delete(string)", oEX.Message.ToString());
				throw new Exception(ClassName + ".Delete:Error occurred.-->" +  oEX.Message);
			}
            finally
            {
                poDAL.CloseConn();
            }
        }

        /// <summary>
        /// 事件狀態改為成功狀態
        /// </summary>
        /// <param name="userCode"></param>
        /// <returns></returns>
        public static bool ControlStatusSet(string userCode)
        {
            CDAL poDAL = null;

            try
            {
                // Single quotes in userCode are doubled so the value stays one literal, for
                // example ab'c becomes 'ab''c'; a null userCode becomes an empty string and
                // matches rows whose AssertID is empty. All matching rows are updated, not just
                // the newest.
                string strSQL = "UPDATE EventControl set Status='Success' where AssertID='" + (userCode == null ? "" : userCode.Replace("'", "''")) + "'";

                poDAL = new CDAL();

                poDAL.CmdType = CmdType.SelSql;

                return poDAL.ExecBoolean(
                    strSQL,
                    null
                    );
            }
            catch (Exception oEX)
            {
                CExceptionWrite.WriteException("WebBLL.CEventControl.Delete(string)", oEX.Message.ToString());
                throw new Exception(ClassName + ".Delete:Error occurred.-->" + oEX.Message);
            }
            finally
            {
                poDAL.CloseConn();
            }

        }


		/// <summary>
		/// 傳回類型名稱和類型中項目數量
		/// </summary>
		/// <returns></returns>
		public static DataSet GetControlList()
		{
			CDAL poDAL = null;
			DataSet poDS;
			
			try
			{
				poDAL = new CDAL();

				poDAL.CmdType = CmdType.TableDirect;

				// The 'CL' result is handed back as the DataSet the procedure produces.
				poDS = poDAL.GetDataSet(
					"EventControlSelDel_sp",
					"'zh-tw'",	//@psLocale
					"'CL'"	//@psAction
					);
			}
			catch (Exception oEX)
			{
				CExceptionWrite.WriteException("WebBLL.CEventControl.GetControlList()", oEX.Message.ToString());
				throw new Exception(ClassName + ".GetControlList:" + oEX.Message);
			}
            finally
            {
                poDAL.CloseConn();
            }
            return poDS;
		}
		/// <summary>
		/// 判斷TableEventControl中是否存在此List資料
		/// </summary>
		/// <param name="strAssertID"></param>
		/// <returns></returns>
		public static bool Exists(string strAssertID)
		{
			bool lblnReturn = false;

			CDAL poDAL = null;
			
			try
			{
				poDAL = new CDAL();

				poDAL.CmdType = CmdType.TableDirect;

				// The AssertID goes through CUtility.Quote like the other string arguments; the
				// boolean comes straight from ExecBoolean.
				lblnReturn = poDAL.ExecBoolean(
					"EventControlSelDel_sp",
					"'zh-tw'",	//@psLocale
					"'EXISTS2'",		//@psAction
					CUtility.Quote(strAssertID)
					);
            }
            catch (Exception oEX)
			{
				CExceptionWrite.WriteException("WebBLL.CEventControl.Exists(string)", oEX.Message.ToString());
				throw new Exception(ClassName + ".Exists:Error occurred.-->" + oEX.Message);
			}
            finally
            {
                poDAL.CloseConn();
            }
            return lblnReturn;
		}

		/// <summary>
		/// 寫入資料庫中控制List中
		/// </summary>
		/// <param name="strAssertID"></param>
		/// <param name="strAction"></param>
		/// <returns></returns>
		public static bool WriteControlList(string strAssertID,string strAction)
		{
			bool lblnResult = true;

			try
			{
				// Builds a new row in memory and saves it through the inherited Save, passing
				// null; SeqNO is not assigned here.
				CEventControl eControlList = new CEventControl();
				eControlList.AssertID = strAssertID;
				eControlList.Action = strAction;
				// "NotDone" is the starting status, which ControlStatusSet later replaces with
				// "Success" for the same AssertID.
				eControlList.Status = "NotDone";
				// This is local server time from DateTime.Now, not UTC.
				eControlList.CreatedTime = DateTime.Now;

				eControlList.Save(null);
				
			}
			catch (Exception oEX)
			{
				CExceptionWrite.WriteException("WebBLL.CEventControl.WriteControlList(string,string)", oEX.Message.ToString());
				// This is set just before the rethrow, so the false never reaches a caller: the
				// method either returns true or throws.
				lblnResult = false;
				// A bare throw keeps the original exception type and stack trace, unlike the
				// wrapped rethrows elsewhere in the class.
				throw ;
			}
			return lblnResult;
		}

		/// <summary>
		/// Returns whatever result sets the caller's SQL text produces, run in SelSql mode with no
		/// parameters.
		/// </summary>
		public static DataSet GetSMSDescTopX(string strSQL)
		{
			CDAL poDAL = null;
			DataSet poDS;
			
			try
			{
				poDAL = new CDAL();

				poDAL.CmdType = CmdType.SelSql;

				poDS = poDAL.GetDataSet(
					strSQL,
					null
					);
				
			}
			catch (Exception oEX)
			{
				CExceptionWrite.WriteException("WebBLL.CEventControl.GetSMSDescTopX(string)", oEX.Message.ToString());
				throw new Exception(ClassName + ".GetSMSDescTopX:" + oEX.Message);
			}
            finally
            {
                poDAL.CloseConn();
            }
            return poDS;
		}

		#endregion


		#region Private member
		/// <summary>
		/// Prefix for the wrapped exception messages thrown by this class.
		/// </summary>
		public static readonly string ClassName = "CEventControl";

		#endregion

	}



	/// <summary>
	/// Works like CEvents: AddedOrderNo comes from a counter that starts at 1 and only grows, items
	/// are not renumbered on Remove, and AddRange and the array constructor stamp twice per item
	/// because they also call Add.
	/// </summary>
	[Serializable()]
	public class CEventControls : CollectionBase
	{

		#region Public property


		//Because Enumerator use the index of the items list.
		//Then, if you want to use Enumerator, DON'T sort the item list.
		//Because sorting will get a new item list(new index order).
		public int NextAddedOrder
		{
			get
			{
				return m_NextAddedOrderNo;
			}
		}
		
		private int m_NextAddedOrderNo = 1;

		#endregion

		#region Constructors

		public CEventControls()
		{
		}

		/// <summary>
		/// Shares the same CEventControl objects, keeps their numbers, and resumes counting where
		/// the source stopped.
		/// </summary>
		public CEventControls(CEventControls objs)
		{
			for (int i=0; i< objs.Count; i++)
			{
				CEventControl obj = (CEventControl)objs.List[i];
				List.Add(obj);
			}
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}

		/// <summary>
		/// For three elements the counter ends at 7 and the items hold AddedOrderNo 2, 4 and 6.
		/// </summary>
		public CEventControls(CEventControl[] arrObj)
		{
			for(int i=0; i<arrObj.Length; i++)
			{
				CEventControl obj = arrObj[i];
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(obj);
			}
		}

		#endregion
		
		#region Indexer

		public CEventControl this[int index]
		{
			get
			{
				return (CEventControl)List[index];
			}
		}

		#endregion	

		#region Methods

		public bool Contains(CEventControl obj)
		{
			return List.Contains(obj);
		}

		public int IndexOf(CEventControl obj)
		{
			return List.IndexOf(obj);
		}
		
		/// <summary>
		/// Stamps the item first and returns List.Add's index; an item already in another list is
		/// renumbered for both, since it is the same object.
		/// </summary>
		public int Add(CEventControl obj)
		{
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			return List.Add(obj);
		}
			
		public void AddRange(CEventControls objs)
		{
			for (int i=0; i< objs.Count; i++)
			{
				CEventControl obj = (CEventControl)objs.List[i];
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(obj);
			}
		}
		
		public void AddRange(CEventControl[] arrObj)
		{
			for(int i=0; i<arrObj.Length; i++)
			{
				CEventControl obj = arrObj[i];
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(obj);
			}
		}
		
		/// <summary>
		/// Numbering ignores position: Insert(0, x) puts x first with the newest number.
		/// </summary>
		public void Insert(int index, CEventControl obj)
		{
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			List.Insert(index,obj);
		}
		
		public void Remove(CEventControl obj)
		{
			List.Remove(obj);
		}

		public void CopyTo(CEventControl[] arrObj, int index)
		{
			List.CopyTo(arrObj, index);
		}

		/// <summary>
		/// A linear scan for the first item with this SeqNO; returns null when none matches.
		/// </summary>
		public CEventControl Find(int pnSeqNO)
		{
			CEventControl loReturn = null;

			for (int i=0; i<this.Count; i++)
			{
				if (((CEventControl)List[i]).SeqNO == pnSeqNO)
				{
					loReturn = (CEventControl)List[i];
					break;
				}
			}
			return loReturn;
		}


		/// <summary>
		/// Finds by insertion number, which stays valid after Remove shifts indexes; returns null
		/// when no item has that number.
		/// </summary>
		public CEventControl FindByOrder(int pnAddedOrderNo)
		{
			CEventControl loReturn = null;

			for (int i=0; i<this.Count; i++)
			{
				if (((CEventControl)List[i]).AddedOrderNo == pnAddedOrderNo)
				{
					loReturn = (CEventControl)List[i];
					break;
				}
			}
			return loReturn;
		}

		
		/// <summary>
		/// foreach binds to this public method by pattern, so loops receive typed CEventControl
		/// items.
		/// </summary>
		public CEventControlsEnumerator GetEnumerator()
		{
			return new CEventControlsEnumerator(this);
		}

		#endregion

	}



	public class CEventControlsEnumerator: System.Collections.IEnumerator
	{
		private System.Collections.IEnumerator _enumerator;
		private System.Collections.IEnumerable _temp;

		public CEventControlsEnumerator(CEventControls mappings)
		{
			this._temp = mappings;
			// Going through the IEnumerable-typed field reaches CollectionBase's enumerator;
			// calling CEventControls.GetEnumerator here would construct enumerators without end.
			this._enumerator = _temp.GetEnumerator();
		}

		public CEventControl Current
		{	   
			get
			{
				return (CEventControl)_enumerator.Current;
			}
		}

		object System.Collections.IEnumerator.Current
		{
			get
			{
				return _enumerator.Current;
			}
		}

		/// <summary>
		/// Changing the list during a foreach makes the underlying list enumerator throw here on
		/// the next call.
		/// </summary>
		public bool MoveNext()
		{
			return _enumerator.MoveNext();
		}

		bool System.Collections.IEnumerator.MoveNext()
		{
			return _enumerator.MoveNext();
		}

		public void Reset()
		{
			_enumerator.Reset();
		}

		void System.Collections.IEnumerator.Reset()
		{
			_enumerator.Reset();
		}
	}

}//End of WebBLL
