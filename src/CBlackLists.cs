/*
 * Keeps CBlackList objects in a CollectionBase list and stamps each added or inserted item with a
 * running AddedOrderNo, starting at 1, so that an item can be found either by that number or by
 * BlackListID. The counter only grows, and Remove does not give numbers back. Both lookups walk
 * the list in order and return the first match, or null when nothing matches.
 */
using WebBLL;
using System;
using System.Collections;

namespace WebBLL
{
	/// <summary>
	/// CBlackLists represents a collection of CBlackList.
	/// </summary>
	[Serializable]
	public class CBlackLists : CollectionBase
	{
		/// <summary>
		/// Next number to hand out, shared by Add, Insert, AddRange and the array constructor.
		/// </summary>
		int m_NextAddedOrderNo = 1;
		public int NextAddedOrder { get { return m_NextAddedOrderNo; } }
		
		public CBlackLists(){}

		/// <summary>
		/// Copies the items unchanged, keeping their numbers, and carries on from the source's
		/// counter so that later additions do not reuse those numbers.
		/// </summary>
		public CBlackLists(CBlackLists objs)
		{
			for(int i=0; i<objs.Count; i++)
			{
				CBlackList o = (CBlackList)objs.List[i];
				List.Add(o);
			}
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}


		public CBlackLists(CBlackList[] arrObj)
		{
			for(int i=0; i<arrObj.Length; i++)
			{
				CBlackList o = arrObj[i];
				o.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				Add(o);
			}
		}


		public CBlackList this[int index]  { get { return (CBlackList)List[index]; } }

		public bool Contains(CBlackList obj)
		{
			return List.Contains(obj);
		}

		public int IndexOf(CBlackList obj)
		{
			return List.IndexOf(obj);
		}

		public int Add(CBlackList obj)
		{
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			return List.Add(obj);
		}

		public void AddRange(CBlackLists objs)
		{
			for(int i=0; i<objs.Count; i++)
			{
				CBlackList o = (CBlackList)objs.List[i];
				// Add overwrites the number set here and advances the counter again, so each item
				// uses two numbers: starting with the counter at 1, the item ends with 2 and the
				// counter is left at 3.
				o.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				Add(o);
			}
		}


		public void AddRange(CBlackList[] arrObj)
		{
			for(int i=0; i<arrObj.Length; i++)
			{
				CBlackList o = arrObj[i];
				o.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				Add(o);
			}
		}


		public void Insert(int index, CBlackList obj)
		{
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			List.Insert(index, obj);
		}

		public void Remove(CBlackList obj)
		{ 
			List.Remove(obj);
		}

		public void CopyTo(CBlackList[] arrObj, int index)
		{
			List.CopyTo(arrObj, index);
		}


		public CBlackList Find(int pnBlackListID) 
		{
 			CBlackList oObj = null;
			for (int i=0; i < this.Count; i++)
			{
				if (((CBlackList)List[i]).BlackListID == pnBlackListID)
				{
					oObj = (CBlackList)List[i];
					break;
				}
			}
			return oObj;
		}
		public CBlackList FindByOrder(int pnAddedOrderNo)
		{
 			CBlackList oObj = null;
			for(int i = 0; i < this.Count; i++)
			{
				if (((CBlackList)List[i]).AddedOrderNo == pnAddedOrderNo)
				{
					oObj = (CBlackList)List[i];
					break;
				}
			}
			return oObj;
		}
		public new CBlackListsEnumerator GetEnumerator()
		{
			return new CBlackListsEnumerator(this);	
		}
	}
}
