/*
 * Stores CDeveloperFunDesc objects in a CollectionBase list and gives every item added or inserted
 * the next AddedOrderNo from a counter that starts at 1, so an item can be found by that number or
 * by SeqNO. Numbers are never reused, since Remove leaves the counter alone. Find and FindByOrder
 * scan from the start and return the first match or null. The copy constructor shares the same
 * item objects with its source rather than new ones.
 */
using WebBLL;
using System;
using System.Collections;

namespace WebBLL
{
	/// <summary>
	/// CDeveloperFunDescs represents a collection of CDeveloperFunDesc.
	/// </summary>
	[Serializable]
	public class CDeveloperFunDescs : CollectionBase
	{
		/// <summary>
		/// Counter for AddedOrderNo; it only increases, and its current value is exposed as
		/// NextAddedOrder.
		/// </summary>
		int m_NextAddedOrderNo = 1;
		public int NextAddedOrder { get { return m_NextAddedOrderNo; } }
		
		public CDeveloperFunDescs(){}

		/// <summary>
		/// Items keep their existing numbers, and the counter carries over so that later additions
		/// never repeat one already in use.
		/// </summary>
		public CDeveloperFunDescs(CDeveloperFunDescs objs)
		{
			for(int i=0; i<objs.Count; i++)
			{
				CDeveloperFunDesc o = (CDeveloperFunDesc)objs.List[i];
				List.Add(o);
			}
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}


		public CDeveloperFunDescs(CDeveloperFunDesc[] arrObj)
		{
			for(int i=0; i<arrObj.Length; i++)
			{
				CDeveloperFunDesc o = arrObj[i];
				o.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				Add(o);
			}
		}


		public CDeveloperFunDesc this[int index]  { get { return (CDeveloperFunDesc)List[index]; } }

		public bool Contains(CDeveloperFunDesc obj)
		{
			return List.Contains(obj);
		}

		public int IndexOf(CDeveloperFunDesc obj)
		{
			return List.IndexOf(obj);
		}

		public int Add(CDeveloperFunDesc obj)
		{
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			return List.Add(obj);
		}

		public void AddRange(CDeveloperFunDescs objs)
		{
			for(int i=0; i<objs.Count; i++)
			{
				CDeveloperFunDesc o = (CDeveloperFunDesc)objs.List[i];
				// This number is replaced when Add runs, and Add advances the counter a second
				// time, so each item costs two numbers: with the counter at 1, the item gets 2 and
				// the counter moves to 3.
				o.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				Add(o);
			}
		}


		public void AddRange(CDeveloperFunDesc[] arrObj)
		{
			for(int i=0; i<arrObj.Length; i++)
			{
				CDeveloperFunDesc o = arrObj[i];
				o.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				Add(o);
			}
		}


		/// <summary>
		/// The number reflects when an item was inserted, not where it sits: inserting at index 0
		/// with the counter at 5 gives the item 5 even though it comes first in the list.
		/// </summary>
		public void Insert(int index, CDeveloperFunDesc obj)
		{
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			List.Insert(index, obj);
		}

		public void Remove(CDeveloperFunDesc obj)
		{ 
			List.Remove(obj);
		}

		public void CopyTo(CDeveloperFunDesc[] arrObj, int index)
		{
			List.CopyTo(arrObj, index);
		}


		public CDeveloperFunDesc Find(int pnSeqNO) 
		{
 			CDeveloperFunDesc oObj = null;
			for (int i=0; i < this.Count; i++)
			{
				if (((CDeveloperFunDesc)List[i]).SeqNO == pnSeqNO)
				{
					oObj = (CDeveloperFunDesc)List[i];
					break;
				}
			}
			return oObj;
		}
		/// <summary>
		/// Matches on the number stamped when the item was added, which stays the same when other
		/// items are removed.
		/// </summary>
		public CDeveloperFunDesc FindByOrder(int pnAddedOrderNo)
		{
 			CDeveloperFunDesc oObj = null;
			for(int i = 0; i < this.Count; i++)
			{
				if (((CDeveloperFunDesc)List[i]).AddedOrderNo == pnAddedOrderNo)
				{
					oObj = (CDeveloperFunDesc)List[i];
					break;
				}
			}
			return oObj;
		}
		public new CDeveloperFunDescsEnumerator GetEnumerator()
		{
			return new CDeveloperFunDescsEnumerator(this);	
		}
	}
}
