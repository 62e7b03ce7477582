/*
 * A typed CollectionBase list of CUpLoad that stamps each added item with a running AddedOrderNo.
 * Items can later be found by that number or by RecordID.
 */
using System;
using System.Data.SqlClient;
using SecWiboDal;
using System.Collections;

namespace WebBLL
{
	[Serializable]
	public class CUpLoads : System.Collections.CollectionBase
	{
		public int NextAddedOrder
		{
			get
			{
				return m_NextAddedOrderNo;
			}
		}

		/// <summary>
		/// Next order number to hand out. It starts at 1, and Remove does not lower it, so numbers
		/// are not reused by Add within one collection.
		/// </summary>
		private int m_NextAddedOrderNo = 1;

		public CUpLoads()
		{
		}

		/// <summary>
		/// Copies item references without restamping them and takes over the source's counter, so
		/// existing order numbers are kept.
		/// </summary>
		public CUpLoads(CUpLoads objs)
		{
			for (int i = 0; i < objs.Count; i++)
			{
				CUpLoad obj = (CUpLoad)objs.List[i];
				List.Add(obj);
			}
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}

		/// <summary>
		/// Each item is stamped here and then again inside Add, so the counter rises by two per
		/// item. From a start of 1, the first item ends with 2 and the second with 4. Both AddRange
		/// overloads behave the same way.
		/// </summary>
		public CUpLoads(CUpLoad[] arrObj)
		{
			for (int i = 0; i < arrObj.Length; i++)
			{
				CUpLoad obj = arrObj[i];
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				Add(obj);
			}
		}

		public CUpLoad this[int index]
		{
			get
			{
				return (CUpLoad) List[index];
			}
		}

		public bool Contains(CUpLoad obj)
		{
			return List.Contains(obj);
		}

		public int IndexOf(CUpLoad obj)
		{
			return List.IndexOf(obj);
		}

		public int Add(CUpLoad obj)
		{
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			return List.Add(obj);
		}

		public void AddRange(CUpLoads objs)
		{
			for (int i = 0; i < objs.Count; i++)
			{
				CUpLoad obj = (CUpLoad)objs.List[i];
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				Add(obj);
			}
		}

		public void AddRange(CUpLoad[] arrObj)
		{
			for (int i = 0; i < arrObj.Length; i++)
			{
				CUpLoad obj = arrObj[i];
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				Add(obj);
			}
		}

		public void Insert(int index, CUpLoad obj)
		{
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			List.Insert( index, obj );
		}

		public void Remove(CUpLoad obj)
		{
			List.Remove( obj );
		}

		public void CopyTo(CUpLoad[] arrObj, int index)
		{
			List.CopyTo(arrObj, index);
		}

		/// <summary>
		/// Linear search that returns the first item with that RecordID, or null when none matches.
		/// </summary>
		public CUpLoad Find(int pnRecordID)
		{
			CUpLoad oReturn = null;
			for(int i = 0; i < Count; i++)
			{
				if (((CUpLoad) List[i]).RecordID == pnRecordID)
				{
					oReturn = (CUpLoad) List[i];
					break;
				}
			}

			return oReturn;
		}

		public CUpLoad FindByOrder(int pnAddedOrderNo)
		{
			CUpLoad oReturn = null;
			for(int i = 0; i < Count; i++)
			{
				if (((CUpLoad) List[i]).AddedOrderNo == pnAddedOrderNo)
				{
					oReturn = (CUpLoad) List[i];
					break;
				}
			}

			return oReturn;
		}
		public  CUpLoadsEnumerator GetEnumerator() 
		{
			return new  CUpLoadsEnumerator(this);
		}

	}
}
