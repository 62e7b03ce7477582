/*
 * Business layer for the Event table: CEvent adds data-access methods to its entity base, CEvents
 * is a typed list of CEvent, and CEventsEnumerator lets foreach yield typed items. The database
 * methods open a CDAL on "TMS_DB" (Delete can reuse one passed in by the caller), call
 * EventSelDel_sp with a locale and an action word that picks the operation, and close their own
 * connection in finally. Methods that read rows turn each record into a new CEvent through
 * DataFromSource and append it with CEvents.Add, which stamps a running AddedOrderNo on it.
 * Failures are rethrown as a new Exception that carries only the original message, prefixed with
 * ClassName and the method name.
 */
using System;
using System.Data;
using SecWiboDal;
using SystemBase;

namespace WebBLL
{
	///<summary>
	/// Class:CEvent
	/// BLL Class for Table "Event"
	///</summary>
	[Serializable()]

	public class CEvent : CEventEntity
	{
		#region Constructors

		public CEvent()
		{

		}
		#endregion

		#region Methods

		/// <summary>
		/// Hides the base GetCount and returns the integer that ExecInt yields for the 'COUNT'
		/// action.
		/// </summary>
		public new static int GetCount()
		{
			int lnReturn = 0;

			CDAL poDAL = null;
			
			try
			{
				poDAL = new CDAL("TMS_DB");

				poDAL.CmdType = CmdType.TableDirect;

				lnReturn = poDAL.ExecInt(
					"EventSelDel_sp",
					"'zh-tw'",	//@psLocale
					"'COUNT'"		//@psAction
					);
			}
			catch (Exception oEX)
			{
				// Only the message of the original exception survives; its type and stack trace
				// are not attached to the new one.
				throw new Exception(ClassName + ".GetCount:Error occurred.-->" + oEX.Message);
			}
            finally
            {
                poDAL.CloseConn();
            }
            return lnReturn;
		}

		
		public static new  bool Exists(int pnEventID)
		{
			bool lblnReturn = false;

			CDAL poDAL = null;
			
			try
			{
				poDAL = new CDAL("TMS_DB");

				poDAL.CmdType = CmdType.TableDirect;

				lblnReturn = poDAL.ExecBoolean(
					"EventSelDel_sp",
					"'zh-tw'",	//@psLocale
					"'EXISTS'",		//@psAction
					pnEventID		//@pnEventID
					);
			}
			catch (Exception oEX)
			{
				throw new Exception(ClassName + ".Exists:Error occurred.-->" + oEX.Message);
			}
            finally
            {
                poDAL.CloseConn();
            }
            return lblnReturn;
		}

		
		/// <summary>
		/// Fills this instance from the first row of the 'ONE' action and returns true; with no row
		/// it returns false and leaves the current field values untouched.
		/// </summary>
		public new bool Load(int pnEventID)
		{
			IDataReader poReader = null;
			CDAL poDAL = null;
			bool lbReturn = false;

			try
			{
				poDAL = new CDAL("TMS_DB");

				poDAL.CmdType = CmdType.TableDirect;

				poReader = poDAL.ExecReader(
					"EventSelDel_sp",
					"'zh-tw'",	//@psLocale
					"'ONE'",		//@psAction
					pnEventID		//@pnEventID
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
				throw new Exception(ClassName + ".Load:Error occurred.-->" + oEX.Message);
			}
			finally
			{
				// The null check covers ExecReader having thrown; otherwise the reader is closed
				// before the connection it reads from.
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
		/// The page arguments go to the procedure unchanged, so their base and limits are the
		/// procedure's; an empty page returns an empty CEvents, not null.
		/// </summary>
		public static new CEvents LoadPage(int pnPageIndex, int pnPageSize)
		{
			CEvent loTmp;
			CEvents loReturn = null;
			IDataReader poReader = null;
			CDAL poDAL = null;
			
			try
			{
				loReturn = new CEvents();

				poDAL = new CDAL("TMS_DB");

				poDAL.CmdType = CmdType.TableDirect;

				poReader = poDAL.ExecReader(
					"EventSelDel_sp",
					"'zh-tw'",	//@psLocale
					"'PAGE'",	//@psAction
					pnPageIndex,
					pnPageSize
					);
				while(poReader.Read())
				{
					// A fresh object is made for each row, since DataFromSource writes into the
					// instance it is called on; Add then numbers the rows 1, 2, 3 in reader order.
					loTmp = new CEvent();
					loTmp.DataFromSource(poReader);
					loReturn.Add(loTmp);
					loTmp = null;
				}
            }
			catch (Exception oEX)
			{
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
		/// The caller's SQL text runs as written in SelSql mode, and its rows must carry the
		/// columns DataFromSource reads.
		/// </summary>
		public static new CEvents LoadBySql(string psSql)
		{
			CEvent loTmp;
			CEvents loReturn = null;
			IDataReader poReader = null;
			CDAL poDAL = null;
			
			try
			{
				loReturn = new CEvents();

				poDAL = new CDAL("TMS_DB");

				poDAL.CmdType = CmdType.SelSql;

				poReader = poDAL.ExecReader(psSql);
				while(poReader.Read())
				{
					loTmp = new CEvent();
					loTmp.DataFromSource(poReader);
					loReturn.Add(loTmp);
					loTmp = null;
				}
            }
			catch (Exception oEX)
			{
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


		public static new CEvents LoadAll()
		{
			CEvent loTmp;
			CEvents loReturn = null;
			IDataReader poReader = null;
			CDAL poDAL = null;
			
			try
			{
				loReturn = new CEvents();

				poDAL = new CDAL("TMS_DB");

				poDAL.CmdType = CmdType.TableDirect;

				poReader = poDAL.ExecReader(
					"EventSelDel_sp",
					"'zh-tw'",	//@psLocale
					"'ALL'"	//@psAction
					);
				while(poReader.Read())
				{
					loTmp = new CEvent();
					loTmp.DataFromSource(poReader);
					loReturn.Add(loTmp);
					loTmp = null;
				}
			}
			catch (Exception oEX)
			{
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
		/// Returns the 'FILTER' result as a DataSet; the filter goes through CUtility.Quote to
		/// match the pre-quoted literals beside it, and this is the only method here that also logs
		/// through CExceptionWrite.
		/// </summary>
		public static DataSet EventInfoGetByFilter(string strFilter)
		{
			CDAL poDAL = null;
			DataSet poDS;
			
			try
			{
				poDAL = new CDAL("TMS_DB");

				poDAL.CmdType = CmdType.TableDirect;

				poDS = poDAL.GetDataSet(
					"EventSelDel_sp",
					"'zh-tw'",	//@psLocale
					"'FILTER'",	//@psAction
					CUtility.Quote(strFilter)
					);
			}
			catch (Exception oEX)
			{
				CExceptionWrite.WriteException("WebBLL.CEvent.EventInfoGetByFilter(string)", oEX.Message.ToString());
				throw new Exception(ClassName + ".EventInfoGetByFilter:" + oEX.Message);
			}
            finally
            {
                poDAL.CloseConn();
            }
            return poDS;
		}



		/// <summary>
		/// With a null poDAL the method opens and closes its own connection; with a caller's CDAL
		/// it runs on that one and leaves closing to the caller. It returns true whenever no
		/// exception is thrown.
		/// </summary>
		public static bool Delete(CDAL poDAL, int pnEventID)
		{
			bool lbReturn = true;
			
			CDAL loDAL;

			if (poDAL == null)
			{
				loDAL = new CDAL("TMS_DB");
			}
			else
			{
				loDAL = poDAL;
			}
			
			try
			{
				loDAL.CmdType = CmdType.TableDirect;

				loDAL.ExecNonQuery(
					"EventSelDel_sp",
					"'zh-tw'",	//@psLocale
					"'DELETE'",		//@psAction
					pnEventID		//@pnEventID
					);
			}	
			catch (Exception oEX)
			{
				throw new Exception(ClassName + ".Delete:Error occurred.-->" +  oEX.Message);
			}
			finally
			{
				// Tests the argument, not loDAL, so a borrowed connection stays open.
				if (poDAL == null)
				{
					loDAL.CloseConn();
				}
			}
			return lbReturn;
		}

		#endregion


		#region Private member
		public static readonly string ClassName = "CEvent";

		#endregion


	}



	/// <summary>
	/// Each item added through Add, AddRange or Insert gets its AddedOrderNo from a counter
	/// starting at 1; numbers are never reused or renumbered on Remove, so they record insertion
	/// order rather than position.
	/// </summary>
	[Serializable()]
	public class CEvents : System.Collections.CollectionBase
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

		public CEvents()
		{
		}

		/// <summary>
		/// Copies references without restamping them and carries over the counter, so both lists
		/// hold the same CEvent objects and numbering resumes where the source stopped.
		/// </summary>
		public CEvents(CEvents objs)
		{
			for (int i=0; i< objs.Count; i++)
			{
				CEvent obj = (CEvent)objs.List[i];
				List.Add(obj);
			}
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}

		/// <summary>
		/// Each element is stamped here and again by Add, so it uses two numbers: for two elements
		/// the counter goes from 1 to 5 and the items end with AddedOrderNo 2 and 4.
		/// </summary>
		public CEvents(CEvent[] arrObj)
		{
			for(int i=0; i<arrObj.Length; i++)
			{
				CEvent obj = arrObj[i];
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(obj);
			}
		}

		#endregion
		
		#region Indexer

		public CEvent this[int index]
		{
			get
			{
				return (CEvent)List[index];
			}
		}

		#endregion	

		#region Methods

		public bool Contains(CEvent obj)
		{
			return List.Contains(obj);
		}

		public int IndexOf(CEvent obj)
		{
			return List.IndexOf(obj);
		}
		
		/// <summary>
		/// Because items are references, adding one that another list already holds renumbers it as
		/// seen through both lists.
		/// </summary>
		public int Add(CEvent obj)
		{
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			return List.Add(obj);
		}
			
		/// <summary>
		/// Uses the same double stamping as the array constructor: three items advance the counter
		/// by six.
		/// </summary>
		public void AddRange(CEvents objs)
		{
			for (int i=0; i< objs.Count; i++)
			{
				CEvent obj = (CEvent)objs.List[i];
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(obj);
			}
		}
		
		public void AddRange(CEvent[] arrObj)
		{
			for(int i=0; i<arrObj.Length; i++)
			{
				CEvent obj = arrObj[i];
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(obj);
			}
		}
		
		/// <summary>
		/// Numbering ignores position: after Insert(0, x), x comes first yet holds the highest
		/// AddedOrderNo.
		/// </summary>
		public void Insert(int index, CEvent obj)
		{
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			List.Insert(index,obj);
		}
		
		public void Remove(CEvent obj)
		{
			List.Remove(obj);
		}

		public void CopyTo(CEvent[] arrObj, int index)
		{
			List.CopyTo(arrObj, index);
		}

		/// <summary>
		/// A linear scan returns the first item with this EventID, or null when none matches.
		/// </summary>
		public CEvent Find(int pnEventID)
		{
			CEvent loReturn = null;

			for (int i=0; i<this.Count; i++)
			{
				if (((CEvent)List[i]).EventID == pnEventID)
				{
					loReturn = (CEvent)List[i];
					break;
				}
			}
			return loReturn;
		}


		/// <summary>
		/// Looks up by insertion number, which still finds an item after Remove has shifted
		/// indexes; returns null when no item has that number.
		/// </summary>
		public CEvent FindByOrder(int pnAddedOrderNo)
		{
			CEvent loReturn = null;

			for (int i=0; i<this.Count; i++)
			{
				if (((CEvent)List[i]).AddedOrderNo == pnAddedOrderNo)
				{
					loReturn = (CEvent)List[i];
					break;
				}
			}
			return loReturn;
		}

		
		public CEventsEnumerator GetEnumerator()
		{
			return new CEventsEnumerator(this);
		}

		#endregion

	}



	public class CEventsEnumerator: System.Collections.IEnumerator
	{
		private System.Collections.IEnumerator _enumerator;
		private System.Collections.IEnumerable _temp;

		public CEventsEnumerator(CEvents mappings)
		{
			// Going through the IEnumerable-typed field reaches CollectionBase's enumerator;
			// calling CEvents.GetEnumerator here would build enumerators without end.
			this._temp = mappings;
			this._enumerator = _temp.GetEnumerator();
		}

		public CEvent Current
		{	   
			get
			{
				return (CEvent)_enumerator.Current;
			}
		}

		object System.Collections.IEnumerator.Current
		{
			get
			{
				return _enumerator.Current;
			}
		}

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
