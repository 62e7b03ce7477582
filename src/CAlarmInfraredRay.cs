/*
 * Reads and deletes alarm records through one stored procedure, choosing the operation by an
 * action keyword (COUNT, EXISTS, ONE, PAGE, ALL, DELETE, VW) passed after a language argument.
 * Most methods create their own CDAL, set the command type, make one call and close the connection
 * in finally; Delete instead reuses a caller's CDAL when one is given and then leaves it open.
 * Reader rows are turned into entities by DataFromSource and gathered in a CAlarmInfraredRays
 * collection, which stamps each added item with a running AddedOrderNo. A typed enumerator lets
 * foreach over the collection yield CAlarmInfraredRay values without casts. Database failures are
 * rethrown as a new Exception whose message starts with the class and method name.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SecWiboDal;

namespace WebBLL
{	
    /// <summary>
    /// Adds static query and delete methods to the entity's fields; only Load works on an instance,
    /// filling that same object.
    /// </summary>
    [Serializable]
	public class CAlarmInfraredRay : CAlarmInfraredRayEntity
	{
		public CAlarmInfraredRay()
		{
		}

		public static int GetCount()
		{
			int iCount = 0;
			CDAL loDAL = null;
			try
			{
				loDAL = new CDAL();				
				loDAL.CmdType = CmdType.StoreProcedure;

				iCount = loDAL.ExecInt("AlarmInfraredRaySelDel_sp", "'zh-tw'",
					"'COUNT'");
			}
			catch(Exception ex)
			{
				// Only ex.Message is carried into the new Exception, so the original exception
				// type and stack trace are lost to callers.
				throw new Exception(ClassName + ".GetCount:Error occurred.-->" + ex.Message);
			}
			finally
			{
				// Runs on success and on failure, so the connection this call opened is released
				// either way.
				loDAL.CloseConn();
			}
			return iCount;
		}
		public static bool Exists(int pnSeqNo)
		{
			bool blnExists = false;
			CDAL loDAL = null;
			try
			{
				loDAL = new CDAL();				
				loDAL.CmdType = CmdType.StoreProcedure;

				// The EXISTS action is given the sequence number, and its result is read as a
				// boolean.
				blnExists = loDAL.ExecBoolean("AlarmInfraredRaySelDel_sp", "'zh-tw'",
					"'EXISTS'",pnSeqNo);
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName + ".Exists:Error occurred.-->" + ex.Message);
			}
			finally
			{
				loDAL.CloseConn();
			}
			return blnExists;
		}
		/// <summary>
		/// Returns true and overwrites this object's fields only when the ONE query yields a row;
		/// with no row the fields are left as they were and false is returned.
		/// </summary>
		public bool Load(int pnSeqNo)
		{
			IDataReader dr = null;			
			CDAL loDAL = null;
			bool blnLoad=false;
			try
			{
				loDAL = new CDAL();				
				loDAL.CmdType = CmdType.StoreProcedure;

				dr = loDAL.ExecReader("AlarmInfraredRaySelDel_sp", "'zh-tw'",
					"'ONE'",pnSeqNo);
				
				// Only the first row is read; any further rows are ignored.
				if(dr.Read())
				{
					// DataFromSource also clears IsNewAdded, so a later Save on this object runs
					// an edit rather than an insert.
					DataFromSource(dr);
					blnLoad=true;
				}
				else
				{
					blnLoad=false;				
				}
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName + ".Load:Error occurred.-->" + ex.Message);
			}
			finally
			{
				// dr is still null if ExecReader threw, hence the check; the reader is closed
				// before the connection.
				if(dr!=null)
				{
					if(!dr.IsClosed)
						dr.Close();
					dr.Dispose();
				}
				loDAL.CloseConn();
			}
			
			return blnLoad;
		}
		/// <summary>
		/// Returns an empty collection, not null, when the page has no rows.
		/// </summary>
		public static CAlarmInfraredRays LoadPage(int pnPageIndex,int pnPageSize)
		{
			CAlarmInfraredRays loItems = null;
			CAlarmInfraredRay loItem;
			IDataReader dr = null;
			CDAL loDAL = null;

			try
			{					
				loItems = new CAlarmInfraredRays();
				
				loDAL = new CDAL();				
				loDAL.CmdType = CmdType.StoreProcedure;

				dr = loDAL.ExecReader("AlarmInfraredRaySelDel_sp", "'zh-tw'",
					"'PAGE'",pnPageIndex,pnPageSize);

				// Each row becomes a new entity, and Add numbers them in row order: three rows get
				// AddedOrderNo 1, 2 and 3, and NextAddedOrder ends at 4.
				while(dr.Read())
				{
					loItem = new CAlarmInfraredRay();
					loItem.DataFromSource(dr);
					loItems.Add(loItem);
					loItem = null;
				}				
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName + ".LoadPage:" + ex.Message);
			}
			finally
			{
				if(dr!=null)
				{
					if(!dr.IsClosed)
						dr.Close();
					dr.Dispose();
				}
				loDAL.CloseConn();
			}

			return loItems;
		}
		/// <summary>
		/// Runs psSql as plain SQL text. The result must contain every column that DataFromSource
		/// reads (SeqNo, DeviceID, AlarmID, AlarmName, CreateDate, AlarmStatus), or reading the
		/// first row fails.
		/// </summary>
		public static CAlarmInfraredRays LoadBySql(string psSql)
		{
			CAlarmInfraredRays loItems = null;
			CAlarmInfraredRay loItem;
			IDataReader dr = null;
			CDAL loDAL = null;
			try
			{					
				loItems = new CAlarmInfraredRays();
				loDAL = new CDAL();				
 				loDAL.CmdType = CmdType.SQL;
				dr = loDAL.ExecReader(psSql);

				while(dr.Read())
				{
					loItem = new CAlarmInfraredRay();
					loItem.DataFromSource(dr);
					loItems.Add(loItem);
					loItem = null;
				}				
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName + ".LoadBySql:" + ex.Message);
			}
			finally
			{
				if(dr!=null)
				{
					if(!dr.IsClosed)
						dr.Close();
					dr.Dispose();
				}
				loDAL.CloseConn();
			}
			return loItems;
		}
		public static CAlarmInfraredRays LoadAll()
		{
			CAlarmInfraredRays loItems = null;
			CAlarmInfraredRay loItem;
			IDataReader dr = null;
			CDAL loDAL = null;
			try
			{					
				loItems = new CAlarmInfraredRays();
				loDAL = new CDAL();				
 				loDAL.CmdType = CmdType.StoreProcedure;

				dr = loDAL.ExecReader("AlarmInfraredRaySelDel_sp", "'zh-tw'",
					"'ALL'");

				while(dr.Read())
				{
					loItem = new CAlarmInfraredRay();
					loItem.DataFromSource(dr);
					loItems.Add(loItem);
					loItem = null;
				}				
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName + ".LoadAll:" + ex.Message);
			}
			finally
			{
				if(dr!=null)
				{
					if(!dr.IsClosed)
						dr.Close();
					dr.Dispose();
				}
				loDAL.CloseConn();
			}
			return loItems;
		}
		/// <summary>
		/// The result is true whenever no exception is raised, since blnDelete is never set to
		/// false; failures reach the caller only as exceptions.
		/// </summary>
		public static bool Delete(CDAL poDAL, int pnSeqNo)
		{
			bool blnDelete = true;
			CDAL loDAL;
			if(poDAL == null)
			{
				loDAL = new CDAL();
			}
			else
			{
				loDAL = poDAL;
			}
			try
			{
				loDAL.CmdType = CmdType.StoreProcedure;

				loDAL.ExecNonQuery("AlarmInfraredRaySelDel_sp", "'zh-tw'",
					"'DELETE'",pnSeqNo);
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName + ".Delete:Error occurred.-->" + ex.Message);
			}
			finally
			{
				// A CDAL passed in by the caller is left open, so several deletes and saves can
				// share one connection that the caller closes.
				if(poDAL == null)
				{
					loDAL.CloseConn();
				}
			}

			return blnDelete;
		}
		/// <summary>
		/// The DataSet is returned from inside try, and finally still runs afterwards, closing the
		/// connection once the DataSet has been built.
		/// </summary>
		public static DataSet LoadAlarmHvw()
		{
			CDAL loDAL = null;
			try
			{
				loDAL = new CDAL();				
				loDAL.CmdType = CmdType.StoreProcedure;

				return loDAL.GetDataSet("AlarmInfraredRaySelDel_sp", "'zh-tw'",
					"'VW'");
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName + ".LoadAlarmHvw:" + ex.Message);
			}
			finally
			{
				loDAL.CloseConn();
			}
		}
		/// <summary>
		/// Hides the base entity's ClassName, so messages from these methods start with
		/// CAlarmInfraredRay while those from Save start with CAlarmInfraredRayEntity.
		/// </summary>
		public static readonly string ClassName = "CAlarmInfraredRay";
	}
	#region CAlarmInfraredRayEntitys.

	/// <summary>
	/// CAlarmInfraredRayEntities.
	/// </summary>
    [Serializable]
	public class CAlarmInfraredRays : CollectionBase
	{
		#region Properties.

		// get current NextAddedOrder no.
		public int NextAddedOrder
		{
			// The number the next added item will receive; it only grows, even when items are
			// removed.
			get	{return m_NextAddedOrderNo;}
		}
		#endregion

		#region Data Members.

		// current next NewAddedOrderNo for clone.
		private int m_NextAddedOrderNo = 1;
		#endregion

		#region Constructor & Method.

		// default constructor.
		public CAlarmInfraredRays()
		{
		}
		// overloaded constructior helps to make a copy of the CAlarmInfraredRayEntities object.
		public CAlarmInfraredRays(CAlarmInfraredRays objs)
		{
			int i;
			// Copies item references straight into List without renumbering, so both collections
			// share the same objects and keep their AddedOrderNo values.
			for(i=0; i<objs.Count; i++)
			{
				CAlarmInfraredRay obj = (CAlarmInfraredRay)(objs.List[i]);
				// maintain an original order while copy.
				List.Add(obj);
			}
			// Keeps the source's counter so that later adds to the copy do not repeat numbers
			// already in use.
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}
		// overloaded constructior helps to make a CAlarmInfraredRayEntity array to CAlarmInfraredRayEntities object.
		public CAlarmInfraredRays(CAlarmInfraredRay[] arrObj)
		{
			int i;
			for (i=0; i<arrObj.Length; i++)
			{
				CAlarmInfraredRay obj = arrObj[i];
				// maintain an original order while copy.
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				// Add stamps the item again, so each array item moves the counter on by two: on an
				// empty collection, two items get 2 and 4 and NextAddedOrder ends at 5.
				this.Add(obj);
			}
		}

		/// <summary>
		/// A read-only indexer that casts the stored object back to CAlarmInfraredRay.
		/// </summary>
		public CAlarmInfraredRay this[int index]
		{
			get { return (CAlarmInfraredRay)this.List[index]; }
		}

		public bool Contains(CAlarmInfraredRay obj)
		{
			return this.List.Contains(obj);
		}
		public int IndexOf(CAlarmInfraredRay obj)
		{
			return this.List.IndexOf(obj);
		}
		/// <summary>
		/// Overwrites any AddedOrderNo the item already had, even one given by another collection
		/// that holds the same object; returns the item's list index.
		/// </summary>
		public int Add(CAlarmInfraredRay obj)
		{
			// maintain an original order while add.
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;

			return	this.List.Add(obj);
		}
		public void AddRange(CAlarmInfraredRays objs)
		{
			for(int i=0; i<objs.Count; i++)
			{
				CAlarmInfraredRay obj = (CAlarmInfraredRay)(objs.List[i]);
				// maintain an original order while copy.
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				// Because of the stamp just above, each item ends with the second number it was
				// given, the same as in the array constructor.
				this.Add(obj);
			}
		}
		public void AddRange(CAlarmInfraredRay[] arrObj)
		{
			for(int i=0; i<arrObj.Length; i++)
			{
				CAlarmInfraredRay obj = arrObj[i];
				// maintain an original order while copy.
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(obj);
			}
		}
		/// <summary>
		/// The number shows when the item was added, not where it sits: after two adds, inserting
		/// at index 0 gives the new item AddedOrderNo 3 at position 0.
		/// </summary>
		public void Insert(int index, CAlarmInfraredRay obj)
		{
			// maintain an original order while insert.
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;

			this.List.Insert(index, obj);
		}
		/// <summary>
		/// Nothing is renumbered on removal, so the remaining items keep their numbers, with gaps.
		/// </summary>
		public void Remove(CAlarmInfraredRay obj)
		{
			this.List.Remove(obj);
		}
		public void CopyTo(CAlarmInfraredRay[] arrObj, int index)
		{
			this.List.CopyTo(arrObj, index);
		}
		/// <summary>
		/// Find CAlarmInfraredRayEntity object
		/// </summary>
		/// <param name="pnSeqNo">SeqNo</param>
		/// <returns></returns>
		public CAlarmInfraredRay Find(int pnSeqNo)
		{
			CAlarmInfraredRay obj = null;

			int iLoopCount;

			// A linear scan that returns the first item with that SeqNo, or null. Items not loaded
			// from the database all keep SeqNo 0, so searching for 0 finds only the first of them.
			for(iLoopCount=0; iLoopCount<this.Count; iLoopCount++)
			{
				if(((CAlarmInfraredRay)this.List[iLoopCount]).SeqNo == pnSeqNo)
				{
					obj = (CAlarmInfraredRay)this.List[iLoopCount];
					break;
				}
			}

			return obj;
		}
		/// <summary>
		/// Find CAlarmInfraredRayEntity object by added order no.
		/// </summary>
		/// <param name="pnAddedOrderNo">Added order no</param>
		/// <returns></returns>
		public CAlarmInfraredRay FindByOrder(int pnAddedOrderNo)
		{
			CAlarmInfraredRay obj = null;

			int iLoopCount;

			// The first match wins and null means no match; the numbers are unique unless the same
			// object was added to another collection that restamped it.
			for(iLoopCount=0; iLoopCount<this.Count; iLoopCount++)
			{
				if(((CAlarmInfraredRay)this.List[iLoopCount]).AddedOrderNo == pnAddedOrderNo)
				{
					obj = (CAlarmInfraredRay)this.List[iLoopCount];
					break;
				}
			}

			return obj;
		}

		#endregion

		#region Create New Enumerator.

		/// <summary>
		/// Hides CollectionBase's GetEnumerator; foreach binds to this typed version because it is
		/// found by pattern on the static type.
		/// </summary>
		public CAlarmInfraredRaysEnumerator GetEnumerator()
		{
			return new CAlarmInfraredRaysEnumerator(this);
		}
		#endregion

		
	}
	#endregion

	#region CAlarmInfraredRayEntitiesEnumerator

	/// <summary>
	/// Wraps the base list enumerator and adds a typed Current. Changing the collection while
	/// enumerating makes the underlying list enumerator throw.
	/// </summary>
	public class	CAlarmInfraredRaysEnumerator : System.Collections.IEnumerator 
	{
		private System.Collections.IEnumerator _enumerator;
		private System.Collections.IEnumerable _temp;
		public			CAlarmInfraredRaysEnumerator(CAlarmInfraredRays mappings)
		{
			// Calling through IEnumerable reaches CollectionBase's own enumerator rather than the
			// typed GetEnumerator, so the constructor does not call itself.
			_temp = (System.Collections.IEnumerable)(mappings);
			_enumerator = _temp.GetEnumerator();
		}
		public CAlarmInfraredRay Current
		{
			get { return (CAlarmInfraredRay)_enumerator.Current; }
		}
		object System.Collections.IEnumerator.Current
		{
			get { return _enumerator.Current; }
		}
		public bool	MoveNext()
		{
			return _enumerator.MoveNext();
		}
		/// <summary>
		/// The explicit interface members do the same as the public ones, so typed and untyped
		/// callers see the same position.
		/// </summary>
		bool System.Collections.IEnumerator.MoveNext()
		{
			return _enumerator.MoveNext();
		}
		public void		Reset()
		{
			_enumerator.Reset();
		}
		void System.Collections.IEnumerator.Reset()
		{
			_enumerator.Reset();
		}
	} 

	#endregion
}
