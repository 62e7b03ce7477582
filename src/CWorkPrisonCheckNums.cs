/*
 * Holds CWorkPrisonCheckNum objects in CollectionBase's list with typed access. Each object passed
 * to Add or Insert is stamped with a running AddedOrderNo starting at 1, so items can later be
 * found by that number as well as by SeqNO. The counter only increases, and removing an item does
 * not reuse its number.
 */
using System;
using System.Collections;

namespace WebBLL
{
	[Serializable]
	public class CWorkPrisonCheckNums:CollectionBase
	{	
		#region Private Fields
		private int m_NextAddedOrderNo = 1;
		#endregion
		
		#region Properties
		public int NextAddedOrder
		{
			get{return m_NextAddedOrderNo;}
		}
		#endregion

		#region Construction
		public CWorkPrisonCheckNums()
		{
			//default
		}

		/// <summary>
		/// copy from another one and set its state
		/// </summary>
		/// <param name="objs"></param>
		public CWorkPrisonCheckNums(CWorkPrisonCheckNums objs)
		{
			// Adds the source's objects through List directly, bypassing Add, so the same objects
			// are shared and their AddedOrderNo values stay as they were. The counter is then
			// carried over.
			for (int i = 0; i < objs.Count; i++)
			{
				CWorkPrisonCheckNum obj = (CWorkPrisonCheckNum)objs.List[i];
				List.Add(obj);
			}
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}

		public CWorkPrisonCheckNums(CWorkPrisonCheckNum[] arrObj)
		{
			for (int i = 0; i < arrObj.Length; i++)
			{
				CWorkPrisonCheckNum obj = arrObj[i];
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo ++;
				Add(obj);
			}
		}
		#endregion

		#region Methods
		public CWorkPrisonCheckNum this[int index]
		{
			get { return ((CWorkPrisonCheckNum) List[index]); }
		}

		public bool Contains(CWorkPrisonCheckNum obj)
		{
			return List.Contains(obj);
		}

		public int IndexOf(CWorkPrisonCheckNum obj)
		{
			return List.IndexOf(obj);
		}

		/// <summary>
		/// Stamps the object before adding it: in an empty collection the first object gets 1 and
		/// the second gets 2.
		/// </summary>
		public int Add(CWorkPrisonCheckNum obj)
		{
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo ++;
			return List.Add(obj);
		}

		public void AddRange(CWorkPrisonCheckNums objs)
		{
			for (int i = 0; i < objs.Count; i++)
			{
				CWorkPrisonCheckNum obj = (CWorkPrisonCheckNum)objs.List[i];
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo ++;
				Add(obj);
			}
		}

		public void AddRange(CWorkPrisonCheckNum[] arrObj)
		{
			for (int i = 0; i < arrObj.Length; i++)
			{
				CWorkPrisonCheckNum obj = arrObj[i];
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo ++;
				Add(obj);
			}
		}

		public void Insert(int index, CWorkPrisonCheckNum obj)
		{
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo ++;
			List.Insert(index, obj);
		}

		public void Remove(CWorkPrisonCheckNum obj)
		{
			List.Remove(obj);
		}

		public void CopyTo(CWorkPrisonCheckNum[] arrObj, int index)
		{
			List.CopyTo(arrObj, index);
		}

		/// <summary>
		/// Linear search that returns the first item with this key, or null. FindByOrder works the
		/// same way on AddedOrderNo.
		/// </summary>
		public CWorkPrisonCheckNum Find(int pnSeqNO)
		{
			CWorkPrisonCheckNum obj = null;
			for(int i = 0; i < Count; i++)
			{
				if(((CWorkPrisonCheckNum)List[i]).SeqNO == pnSeqNO)
				{
					obj = (CWorkPrisonCheckNum)List[i];
					break;
				}
			}
			return obj;
		}

		public CWorkPrisonCheckNum FindByOrder(int pnAddedOrderNo)
		{
			CWorkPrisonCheckNum obj = null;
			for(int i = 0; i < Count; i++)
			{
				if(((CWorkPrisonCheckNum)List[i]).AddedOrderNo == pnAddedOrderNo)
				{
					obj = (CWorkPrisonCheckNum)List[i];
					break;
				}
			}
			return obj;
		}

		/// <summary>
		/// Hides CollectionBase's enumerator so that foreach yields typed items.
		/// </summary>
		public new CWorkPrisonCheckNumsEnumerator GetEnumerator()
		{
			return new CWorkPrisonCheckNumsEnumerator(this);
		}
		#endregion
	}
}
