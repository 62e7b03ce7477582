/*
 * Keeps an ordered, strongly typed collection of CWorkVirtualPatrolList objects on top of
 * CollectionBase and stamps each object with an AddedOrderNo from a counter that starts at 1 and
 * only grows. The number records the order in which objects entered this collection, independent
 * of their list position. FindByOrder looks objects up by that number, while Find uses SeqNO. A
 * companion enumerator wraps the base enumerator so that foreach yields typed items.
 */
using System;
using System.Collections;
using SecWiboDal;

namespace WebBLL
{
	/// <summary>
	/// CWorkVirtualPatrolLists 的摘要描述。
	/// </summary>
	[Serializable]
	public class CWorkVirtualPatrolLists:CollectionBase
	{
		/// <summary>
		/// Never decremented by Remove, so numbers are not reused within one collection instance.
		/// </summary>
		private int m_NextAddedOrderNo = 1;

		public CWorkVirtualPatrolLists()
		{
		}

		/// <summary>
		/// Copies references, not objects, keeping each item's existing AddedOrderNo and carrying
		/// over the counter so that later additions continue after the source's numbers.
		/// </summary>
		public CWorkVirtualPatrolLists(CWorkVirtualPatrolLists objs)
		{
			for (int i = 0; i < objs.Count; i++)
			{
				CWorkVirtualPatrolList obj = (CWorkVirtualPatrolList)objs.List[i];
				List.Add(obj);
			}
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}

		public CWorkVirtualPatrolLists(CWorkVirtualPatrolList[] arrObj)
		{
			for (int i = 0; i < arrObj.Length; i++)
			{
				CWorkVirtualPatrolList obj = arrObj[i];
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				Add(obj);
			}
		}

		public CWorkVirtualPatrolList this[int index]
		{
			get
			{
				return (CWorkVirtualPatrolList)List[index];
			}
		}
		
		public bool Contains(CWorkVirtualPatrolList obj)
		{
			return List.Contains(obj);
		}

		public int IndexOf(CWorkVirtualPatrolList obj)
		{
			return List.IndexOf(obj);
		}
		
		/// <summary>
		/// Overwrites any AddedOrderNo the object already had with the next counter value and
		/// returns the list index where it was placed.
		/// </summary>
		public int Add(CWorkVirtualPatrolList obj)
		{
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			return List.Add(obj);
		}

		public void AddRange(CWorkVirtualPatrolLists objs)
		{
			for (int i = 0; i < objs.Count; i++)
			{
				CWorkVirtualPatrolList obj = (CWorkVirtualPatrolList)objs.List[i];
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				Add(obj);
			}
		}

		public void AddRange(CWorkVirtualPatrolList[] arrObj)
		{
			for (int i = 0; i < arrObj.Length; i++)
			{
				CWorkVirtualPatrolList obj = arrObj[i];
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				Add(obj);
			}
		}

		public int NextAddedOrder
		{		
			get
			{
				return m_NextAddedOrderNo;
			}
		}

		/// <summary>
		/// Inserting takes the next number even at a lower index: after adding A (1) and B (2),
		/// inserting C at 0 gives list order C, A, B, with C numbered 3.
		/// </summary>
		public void Insert(int index, CWorkVirtualPatrolList obj)
		{
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			List.Insert(index, obj);
		}

		public void Remove(CWorkVirtualPatrolList obj)
		{
			List.Remove(obj);
		}
		
		public void CopyTo(CWorkVirtualPatrolList[] arrObj, int index)
		{
			List.CopyTo(arrObj, index);
		}

		/// <summary>
		/// Linear scan returning the first object with that SeqNO, or null when none matches;
		/// objects that never had SeqNO set all hold 0, so Find(0) returns the first of them.
		/// </summary>
		public CWorkVirtualPatrolList Find(int pnSeqNO)
		{
			CWorkVirtualPatrolList loObj = null;

			for (int i = 0; i < base.Count; i++)
			{
				if (((CWorkVirtualPatrolList)List[i]).SeqNO == pnSeqNO)
				{
					loObj = (CWorkVirtualPatrolList)List[i];
					break;
				}
			}
			return loObj;
		}

		/// <summary>
		/// Same linear scan keyed on AddedOrderNo; returns null when no object carries that number.
		/// </summary>
		public CWorkVirtualPatrolList FindByOrder(int pnAddedOrderNo)
		{
			CWorkVirtualPatrolList loObj = null;

			for (int i = 0; i < base.Count; i++)
			{
				if (((CWorkVirtualPatrolList)List[i]).AddedOrderNo == pnAddedOrderNo)
				{
					loObj = (CWorkVirtualPatrolList)List[i];
					break;
				}
			}
			return loObj;
		}
		
		/// <summary>
		/// Hides CollectionBase.GetEnumerator, so foreach over this type gets a Current already
		/// cast to CWorkVirtualPatrolList.
		/// </summary>
		public CWorkVirtualPatrolListsEnumerator GetEnumerator()
		{
			return new CWorkVirtualPatrolListsEnumerator(this);
		}
	}

	public class CWorkVirtualPatrolListsEnumerator : IEnumerator 
	{
		private IEnumerator _enumerator;

		private IEnumerable _temp;

		public CWorkVirtualPatrolListsEnumerator(CWorkVirtualPatrolLists mappings)
		{
			_temp = (IEnumerable)mappings;
			_enumerator = _temp.GetEnumerator();
		}

		public CWorkVirtualPatrolList Current { get { return (CWorkVirtualPatrolList)_enumerator.Current; } }

		object IEnumerator.Current
		{
			get { return _enumerator.Current; }
		}

		/// <summary>
		/// The public and explicit interface members forward to the same base enumerator, so both
		/// share one position.
		/// </summary>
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
