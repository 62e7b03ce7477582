/*
 * Holds CDevExactAC elements in a typed CollectionBase list and stamps each added element's
 * AddedOrderNo from a counter that starts at 1, which lets FindByOrder locate items by the order
 * they were added. Add, Insert, AddRange and the array constructor all advance the counter. The
 * copy constructor shares references and carries the counter over without restamping. Removing
 * items never lowers the counter, so order numbers are not reused. A typed enumerator wraps the
 * base list's enumerator.
 */
using System;
using System.Collections;

namespace WebBLL
{
	/// <summary>
	/// Typed collection of CDevExactAC objects.
	/// </summary>
	[Serializable]
	public class CDevExactACs : System.Collections.CollectionBase
	{
		#region "Attributes & Properties"
		/// <summary>
		/// This is the number the next stamped element will receive.
		/// </summary>
		public int NextAddedOrder
		{
			get { return m_NextAddedOrderNo; }
		}

		private int m_NextAddedOrderNo = 1;	
		#endregion

		public CDevExactACs()
		{
		}

		public CDevExactACs(CDevExactACs objs)
		{						
			// The elements are shared references, not copies, and they keep their existing
			// AddedOrderNo.
			for (int i = 0; i<objs.Count ; i++)
			{
				CDevExactAC obj = (CDevExactAC) objs.List[i];
				List.Add(obj);
			}			
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}

		public CDevExactACs(CDevExactAC[] arrObj)
		{						
			for (int i = 0; i<arrObj.Length ; i++)
			{
				CDevExactAC obj = arrObj[i];
				// Each element is stamped here and then stamped again by Add, so the counter
				// advances by two per item. For example, starting from 1, two items end with
				// AddedOrderNo 2 and 4, and the counter ends at 5.
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;		
				this.Add(obj);
			}			
		}

		public CDevExactAC this[int index]
		{
			get {return (CDevExactAC) List[index];}
		}

		public bool Contains(CDevExactAC obj)
		{
			return List.Contains(obj);
		}

		public int IndexOf(CDevExactAC obj)
		{
			return List.IndexOf(obj);
		}

		public int Add(CDevExactAC obj)
		{
			// Any AddedOrderNo the object already had, including one from another collection, is
			// overwritten.
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;		
			return List.Add(obj);
		}

		
		public void AddRange(CDevExactACs objs)
		{						
			for (int i = 0; i<objs.Count ; i++)
			{
				CDevExactAC obj = (CDevExactAC) objs.List[i];
				// As in the array constructor, Add restamps each element, so it keeps the second
				// number it was given.
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;		
				this.Add(obj);
			}			
		}

		public void AddRange(CDevExactAC[] arrObj)
		{						
			for (int i = 0; i<arrObj.Length ; i++)
			{
				CDevExactAC obj = arrObj[i];
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;		
				this.Add(obj);
			}			
		}

		public void Insert(int index, CDevExactAC obj)
		{
			// The stamp reflects when the element was added, not its index. Inserting at 0 into a
			// list stamped 1 and 2 gives the new element 3.
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;																	
			List.Insert(index, obj);
		}
    
		public void Remove(CDevExactAC obj)
		{
			List.Remove(obj);
		}
     
		public void CopyTo(CDevExactAC[] arrObj, int index)
		{
			List.CopyTo(arrObj, index);
		}

		/// <summary>
		/// This is a linear scan that returns the first element whose DeviceID equals psDeviceID by
		/// case-sensitive ordinal comparison, or null if none matches.
		/// </summary>
		public CDevExactAC Find(string psDeviceID)
		{
			CDevExactAC foundObj = null;
			for (int i = 0; i< Count; i++)
			{
				if(((CDevExactAC) List[i]).DeviceID == psDeviceID) 
				{
					foundObj = (CDevExactAC) List[i];
					break;
				}
			}
			return foundObj;
		}

		public CDevExactAC FindByOrder(int pnAddedOrderNo)
		{
			CDevExactAC foundObj = null;
			for (int i = 0; i< Count; i++)
			{
				if(((CDevExactAC) List[i]).AddedOrderNo == pnAddedOrderNo) 
				{
					foundObj = (CDevExactAC) List[i];
					break;
				}
			}
			return foundObj;
		}

		//
		// Provide typed enumerator.
		//
		public CDevExactACsEnumerator GetEnumerator()
		{
			return new CDevExactACsEnumerator(this);
		}
	}
    
	public class CDevExactACsEnumerator : IEnumerator
	{
		IEnumerator _enumerator;
		IEnumerable _temp;
    
		public CDevExactACsEnumerator(CDevExactACs mappings)
		{
			// Casting to IEnumerable reaches CollectionBase's own enumerator rather than the typed
			// GetEnumerator, which avoids creating another wrapper.
			this._temp = ((IEnumerable)(mappings));
			this._enumerator = _temp.GetEnumerator();
		}

		public CDevExactAC Current
		{
			get { return ((CDevExactAC)(_enumerator.Current)); }
		}
	
		object IEnumerator.Current
		{
			get{ return _enumerator.Current; }
		}
        
		public bool MoveNext()
		{
			return _enumerator.MoveNext();
		}
        
		bool IEnumerator.MoveNext()
		{
			return _enumerator.MoveNext();
		}
        
		public void Reset()
		{
			_enumerator.Reset();               
		}
        
		void IEnumerator.Reset()
		{
			_enumerator.Reset();
		}
	}
}
