using System;
using System.Collections;
namespace WebBLL
{
	#region CDataAsserts.
	/// <summary>
	/// Ordered collection of CDataAssert that stamps each added item with an increasing
	/// AddedOrderNo, starting at 1.
	/// </summary>
	[Serializable]
	public class CDataAsserts : CollectionBase
	{
		#region Properties.

		// get current NextAddedOrder no.
		public int NextAddedOrder
		{
			get	{return m_NextAddedOrderNo;}
		}
		#endregion

		#region Data Members.

		// current next NewAddedOrderNo for clone.
		private int m_NextAddedOrderNo = 1;
		#endregion

		#region Constructor & Method.

		// default constructor.
		public CDataAsserts()
		{
		}
		// overloaded constructior helps to make a copy of the CDataAsserts object.
		public CDataAsserts(CDataAsserts objs)
		{
			int i;
			for(i=0; i<objs.Count; i++)
			{
				CDataAssert obj = (CDataAssert)(objs.List[i]);
				// maintain an original order while copy.
				List.Add(obj);
			}
			// The copy shares the same items and keeps their numbers. The counter is copied so
			// later adds carry on from the source's numbering.
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}
		// overloaded constructior helps to make a CDataAssert array to CDataAsserts object.
		public CDataAsserts(CDataAssert[] arrObj)
		{
			int i;
			for (i=0; i<arrObj.Length; i++)
			{
				CDataAssert obj = arrObj[i];
				// maintain an original order while copy.
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(obj);
			}
		}
		public CDataAssert this[int index]
		{
			get { return (CDataAssert)this.List[index]; }
		}

		public bool Contains(CDataAssert obj)
		{
			return this.List.Contains(obj);
		}
		public int IndexOf(CDataAssert obj)
		{
			return this.List.IndexOf(obj);
		}
		/// <summary>
		/// The first add gets 1 and moves the counter to 2. An item held by two collections keeps
		/// the number from whichever stamped it last.
		/// </summary>
		public int Add(CDataAssert obj)
		{
			// maintain an original order while add.
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;

			return	this.List.Add(obj);
		}
		public void AddRange(CDataAsserts objs)
		{
			for(int i=0; i<objs.Count; i++)
			{
				CDataAssert obj = (CDataAssert)(objs.List[i]);
				// maintain an original order while copy.
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(obj);
			}
		}
		public void AddRange(CDataAssert[] arrObj)
		{
			for(int i=0; i<arrObj.Length; i++)
			{
				CDataAssert obj = arrObj[i];
				// maintain an original order while copy.
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(obj);
			}
		}
		/// <summary>
		/// An inserted item gets the next number whatever its position, so order numbers need not
		/// match indexes.
		/// </summary>
		public void Insert(int index, CDataAssert obj)
		{
			// maintain an original order while insert.
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;

			this.List.Insert(index, obj);
		}
		public void Remove(CDataAssert obj)
		{
			this.List.Remove(obj);
		}
		public void CopyTo(CDataAssert[] arrObj, int index)
		{
			this.List.CopyTo(arrObj, index);
		}
		/// <summary>
		/// Find CDataAssert object
		/// </summary>
		/// <param name="psAssertID">AssertID</param>
		/// <returns></returns>
		public CDataAssert Find(string psAssertID)
		{
			CDataAssert obj = null;

			int iLoopCount;

			for(iLoopCount=0; iLoopCount<this.Count; iLoopCount++)
			{
				if(((CDataAssert)this.List[iLoopCount]).AssertID == psAssertID)
				{
					obj = (CDataAssert)this.List[iLoopCount];
					break;
				}
			}

			return obj;
		}
		/// <summary>
		/// Find CDataAssert object by added order no.
		/// </summary>
		/// <param name="pnAddedOrderNo">Added order no</param>
		/// <returns></returns>
		public CDataAssert FindByOrder(int pnAddedOrderNo)
		{
			CDataAssert obj = null;

			int iLoopCount;

			for(iLoopCount=0; iLoopCount<this.Count; iLoopCount++)
			{
				if(((CDataAssert)this.List[iLoopCount]).AddedOrderNo == pnAddedOrderNo)
				{
					obj = (CDataAssert)this.List[iLoopCount];
					break;
				}
			}

			return obj;
		}
		#endregion

		#region Create New Enumerator.

		public CDataAssertsEnumerator GetEnumerator()
		{
			return new CDataAssertsEnumerator(this);
		}
		#endregion
	}
	#endregion

	#region CDataAssertsEnumerator.
	/// <summary>
	/// Thin typed wrapper over the list's enumerator. Current casts each element to CDataAssert.
	/// </summary>
	public class	CDataAssertsEnumerator : System.Collections.IEnumerator 
	{
		private System.Collections.IEnumerator _enumerator;
		private System.Collections.IEnumerable _temp;
		public			CDataAssertsEnumerator(CDataAsserts mappings)
		{
			_temp = (System.Collections.IEnumerable)(mappings);
			_enumerator = _temp.GetEnumerator();
		}
		public CDataAssert Current
		{
			get { return (CDataAssert)_enumerator.Current; }
		}
		object System.Collections.IEnumerator.Current
		{
			get { return _enumerator.Current; }
		}
		public bool	MoveNext()
		{
			return _enumerator.MoveNext();
		}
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
