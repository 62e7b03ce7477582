/*
 * Typed list of CDictWater objects built on CollectionBase, with a counter that stamps each
 * object's AddedOrderNo as it is added or inserted. Numbers start at 1 and the counter is only
 * ever incremented, so FindByOrder can find an object by when it joined even after others are
 * removed or inserted ahead of it. Objects are stored by reference, never copied. A typed
 * enumerator wraps the base list's enumerator so that foreach yields CDictWater.
 */
using System;

namespace WebBLL{
  [Serializable]
	public class CDictWaters : System.Collections.CollectionBase
	{
		/// <summary>
		/// The next number to hand out; Remove never lowers it, so numbers are not reused.
		/// </summary>
		private int m_NextAddedOrderNo=1;
		public int NextAddedOrder
		{
			get {return m_NextAddedOrderNo;}
		}

		public CDictWaters()
		{
		}
		/// <summary>
		/// Holds the same objects as objs, not copies, with their AddedOrderNo values.
		/// </summary>
		public CDictWaters(CDictWaters objs)
		{
			for(int i=0;i<objs.Count;i++)
			{
				CDictWater loObj = (CDictWater)objs.List[i];
				List.Add(loObj);
			}
			// The counter continues from the source's value, so the next Add here gets the number
			// the source would have given.
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}

		public CDictWaters(CDictWater[] arrObj)
		{
			for(int i=0;i<arrObj.Length;i++)
			{
				CDictWater loObj = arrObj[i];
				loObj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo ++;
				this.Add(loObj);
			}
		}

		public CDictWater this[int index]
		{    
			get {return (CDictWater)List[index]; }
		}
		public bool Contains(CDictWater obj)
		{      
			return(List.Contains(obj));
		}
		public int IndexOf(CDictWater obj)
		{      
			return(List.IndexOf(obj));
		}

		/// <summary>
		/// Stamps the next number, so the third object added to an empty list gets 3, then returns
		/// the index reported by List.Add.
		/// </summary>
		public int Add(CDictWater obj)
		{
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo ++;
			return(List.Add(obj));
		}

		/// <summary>
		/// The objects are shared with objs, so their AddedOrderNo changes in that collection as
		/// well.
		/// </summary>
		public void AddRange(CDictWaters objs)
		{
			for(int i=0;i<objs.Count;i++)
			{
				CDictWater loObj = (CDictWater)objs.List[i];
				loObj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo ++;
				this.Add(loObj);
			}
		}
		public void AddRange(CDictWater[] arrObj)
		{
			for(int i=0;i<arrObj.Length;i++)
			{
				CDictWater loObj = arrObj[i];
				loObj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo ++;
				this.Add(loObj);
			}
		}

		/// <summary>
		/// The number records when the object was inserted, not where: inserting at index 0 into a
		/// list numbered 1 and 2 gives the new object 3.
		/// </summary>
		public void Insert(int index, CDictWater obj)
		{
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo ++;
			List.Insert(index, obj);
		}

		public void Remove(CDictWater obj)
		{      
			List.Remove(obj);   
		}

		public void CopyTo(CDictWater[] arrObj,int index)
		{
			List.CopyTo(arrObj ,index);
		}

		/// <summary>
		/// Linear search with ordinal, case-sensitive equality that returns the first match or
		/// null, so a duplicate AssertID later in the list is never returned.
		/// </summary>
		public CDictWater Find(string psAssertID)
		{
			CDictWater loObj = null;
			for(int i=0;i<this.Count;i++)
			{
				if (((CDictWater)this.List[i]).AssertID == psAssertID)
				{
					loObj = ((CDictWater)this.List[i]);
					break;
				}
			}
			return loObj;
		}
		public CDictWater FindByOrder(int pnAddedOrderNo)
		{
			CDictWater loObj = null;
			for(int i=0;i<this.Count;i++)
			{
				if (((CDictWater)this.List[i]).AddedOrderNo == pnAddedOrderNo)
				{
					loObj = ((CDictWater)this.List[i]);
					break;
				}
			}
			return loObj;
		}

		/// <summary>
		/// A foreach over a CDictWaters binds to this method, so the loop variable comes out typed
		/// as CDictWater.
		/// </summary>
		public CDictWatersEnumerator GetEnumerator()
		{
			return new CDictWatersEnumerator(this);
		}

	}

	public class  CDictWatersEnumerator:System.Collections.IEnumerator
	{
		private System.Collections.IEnumerator _enumerator;
		private System.Collections.IEnumerable _temp;

		public CDictWatersEnumerator(CDictWaters mappings)
		{
			// The cast to IEnumerable reaches CollectionBase's own enumerator rather than the
			// typed GetEnumerator above, so this constructor does not call itself.
			this._temp = ((System.Collections.IEnumerable)(mappings));
			this._enumerator = _temp.GetEnumerator();
		}
		public CDictWater Current
		{
			get
			{
				// Before the first MoveNext, or after MoveNext has returned false, the underlying
				// list enumerator throws InvalidOperationException.
				return ((CDictWater)(_enumerator.Current));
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
		/// <summary>
		/// The explicit interface members forward to the same enumerator, so interface callers and
		/// typed callers share one position.
		/// </summary>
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
}
