using System;
using System.Collections;
namespace WebBLL
{
	/// <summary>
	/// This class is used to represent a strongly typed list of CSystemMonitor.
	/// </summary>
	[Serializable]
	public class CSystemMonitors : CollectionBase
	{		
		private int m_NextAddedOrderNo = 1;

		/// <summary>
		/// Create a default instance of the CSystemMonitors class;
		/// </summary>
		public CSystemMonitors()
 		{}

		/// <summary>
		/// Create a replicated instance of the CSystemMonitors class from a passed in instance;
		/// </summary>
		/// <param name="objs">Instance to be replicated.</param>
		public CSystemMonitors(CSystemMonitors objs)
		{
			// Items are shared, not cloned, and keep their AddedOrderNo. The counter is copied so
			// later additions continue the source's numbering.
			for(int i = 0; i < objs.Count;i++)
			{
				CSystemMonitor obj = (CSystemMonitor)objs.List[i];
		

				List.Add(obj);
			}
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}

		/// <summary>
		/// Create a new instance of the CSystemMonitors class from an array.
		/// </summary>
		/// <param name="arrObj">CSystemMonitor[] object</param>
		public CSystemMonitors(CSystemMonitor[] arrObj)
		{
			// The same objects are stored, not copies, and each one's AddedOrderNo is overwritten
			// with this collection's numbering.
			for(int i = 0; i < arrObj.Length;i++)
			{
				CSystemMonitor obj = (CSystemMonitor)arrObj[i];
		
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;

				this.Add(obj);
			}
		}

		/// <summary>
		/// Return the instance of CSystemMonitor at index location;
		/// </summary>
		public CSystemMonitor this[int index]
		{
			get{return (CSystemMonitor) List[index];}
		}
		
		/// <summary>
		/// Determins if a system mapping instance is already in the collection.
		/// </summary>
		public bool Contains(CSystemMonitor obj)
		{
			return List.Contains(obj);
		}

		/// <summary>
		/// Determines the index of the instance passed in the collection.
		/// </summary>
		public int IndexOf(CSystemMonitor obj)
		{
			return List.IndexOf(obj);
		}

		/// <summary>
		/// Adds an instance of CSystemMonitor to the collection.
		/// </summary>
		/// <param name="obj">CSystemMonitor instance.</param>
		public int Add(CSystemMonitor obj)
		{
			// Numbers start at 1 and only grow; Remove never frees one. An object added to a
			// second collection takes that collection's number.
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;

			return List.Add(obj);
		}

		/// <summary>
		/// This method is used to add multiple instances to the
		///	existing collection at once.
		/// </summary>
		/// <param name="objs">Instance that need to be added to this collection.</param>
		public void AddRange(CSystemMonitors objs)
		{
			// The items stay in objs too. Their AddedOrderNo now follows this collection's
			// sequence, so FindByOrder on objs may miss them.
			for(int i = 0; i < objs.Count;i++)
			{
				CSystemMonitor obj = (CSystemMonitor)objs.List[i];
		
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;

				this.Add(obj);
			}
		}

		/// <summary>
		/// Add range of item on existing CSystemMonitor collection.
		/// </summary>
		/// <param name="arrObj">instance that need to be added.</param>
		public void AddRange(CSystemMonitor[] arrObj)
		{
			for(int i = 0; i < arrObj.Length;i++)
			{
				CSystemMonitor obj = (CSystemMonitor)arrObj[i];
		
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;

				this.Add(obj);
			}
		}

		/// <summary>
		/// Adds an instance of CSystemMonitor to the collection at specific index.
		/// </summary>
		/// <param name="index">index in integer value.</param>
		/// <param name="obj">CSystemMonitor instance.</param>
		public void Insert(int index, CSystemMonitor obj)
		{
			// The number records insertion order, not list position: inserting at index 0 into a
			// list numbered 1 and 2 gives the new item 3.
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;

			List.Insert(index, obj);
		}

		/// <summary>
		/// Removes the specific instance from the collection.
		/// </summary>
		public void Remove(CSystemMonitor obj)
		{
			// CollectionBase throws ArgumentException when obj is not in the list.
			List.Remove(obj);
		}

		/// <summary>
		/// Copy the element of a collection to an array.
		/// </summary>
		public void CopyTo(CSystemMonitor[] arrObj, int index)
		{
			List.CopyTo(arrObj, index);
		}

		/// <summary>
		/// Find a particular instance from the collection base on specified criteria.
		/// </summary>
		/// <param name="pnID">ID.</param>
		/// <returns>CSystemMonitor.</returns>
		public CSystemMonitor Find(int pnID)
		{
			CSystemMonitor retVal = null;

			for(int i = 0; i < Count; i++)
			{
				// First match wins, and null is returned when no item has that ID.
				if(((CSystemMonitor)List[i]).ID == pnID)
				{
					 retVal = (CSystemMonitor)List[i];
					break;
				}
			}
    
			return retVal;
		}

		/// <summary>
		/// Find a particular instance from the collection base on specified criteria.
		/// </summary>
		/// <param name="pnAddedOrderNo">AddedOrder.</param>
		/// <returns>CSystemMonitor.</returns>
		public CSystemMonitor FindByOrder(int pnAddedOrderNo)
		{
			CSystemMonitor retVal = null;

			for(int i = 0; i < Count; i++)
			{
				// Relies on the numbers assigned by this collection; after the same object is
				// added elsewhere, its number here can change.
				if(((CSystemMonitor)List[i]).AddedOrderNo == pnAddedOrderNo)
				{
					 retVal = (CSystemMonitor)List[i];
					break;
				}
			}
    
			return retVal;
		}

		/// <summary>
		/// Required for IEnumerator interface support.
		/// </summary>
		public CSystemMonitorsEnumerator GetEnumerator()
		{
			// Hides CollectionBase.GetEnumerator so foreach yields CSystemMonitor directly.
			// Changing the collection during enumeration makes the next MoveNext throw.
			return new CSystemMonitorsEnumerator(this);
		}

		/// <summary>
		/// Return the sequence number given to the next added instance.
		/// </summary>
		public int NextAddedOrder
		{
			get
			{
				return m_NextAddedOrderNo;
			}
		}
	}

	/// <summary>
	/// This class is used to enumerate CSystemMonitors
	/// </summary>
	public class CSystemMonitorsEnumerator : IEnumerator 
	{
		private IEnumerator		_enumerator;
		private IEnumerable		_temp;

		/// <summary>
		/// Construction of enumerator.
		/// </summary>
		public CSystemMonitorsEnumerator(CSystemMonitors mappings)
		{
			this._temp			= (IEnumerable) mappings;
			this._enumerator	= _temp.GetEnumerator();
		}
		
		/// <summary>
		/// Returns the current object in enumerator.
		/// </summary>
		public CSystemMonitor Current
		{
			get{return (CSystemMonitor)_enumerator.Current;}
		}
		
		/// <summary>
		/// Required by IEnumerator interface.
		/// </summary>
		object IEnumerator.Current 
		{
			get{return _enumerator.Current;}
		}
		
		/// <summary>
		/// Moves to next node.
		/// </summary>
		public bool MoveNext()
		{
			return _enumerator.MoveNext();
		}
		
		/// <summary>
		/// Required by IEnumerato interface.
		/// </summary>
		bool IEnumerator.MoveNext()
		{
			return _enumerator.MoveNext();
		}

		/// <summary>
		/// Resets the instance.
		/// </summary>
		public void Reset()
		{
			_enumerator.Reset();
		}
		
		/// <summary>
		/// Required by IEnumerator interface.
		/// </summary>
		void IEnumerator.Reset()
		{
			_enumerator.Reset();
		}
	} 
}
