/*
 * Keeps CDevDoor objects in a typed CollectionBase and numbers each added or inserted object's
 * AddedOrderNo from a counter that starts at 1. CDevDoorsEnumerator wraps the base list's
 * enumerator so that foreach yields CDevDoor values. Find matches on DeviceID and FindByOrder
 * matches on the stamped number; each returns the first hit or null.
 */
using System;
using System.Collections;
using SecWiboDal;

namespace WebBLL
{
	[Serializable]
	public class CDevDoors : System.Collections.CollectionBase
	{
		private int m_NextAddedOrderNo = 1;
		public int NextAddedOrder
		{
			get
			{
				return m_NextAddedOrderNo;
			}
		}

		public CDevDoors()
		{
		}


		/// <summary>
		/// Shares the source's object references and continues its counter rather than renumbering.
		/// </summary>
		public CDevDoors(CDevDoors objs)
		{
			for (int i = 0; i < objs.Count; i++)
			{
				CDevDoor obj = (CDevDoor)objs.List[i];
				List.Add(obj);
			}
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}
		public CDevDoors(CDevDoor[] arrObj)
		{
			for (int i = 0; i < arrObj.Length; i++)
			{
				CDevDoor obj = arrObj[i];
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(obj);
			}
		}
		public CDevDoor this[int index]
		{
			get
			{
				return (CDevDoor)this.List[index];
			}
		}
		public bool Contains(CDevDoor obj)
		{
			return this.List.Contains((object)obj);
		}
		public int IndexOf(CDevDoor obj)
		{
			return this.List.IndexOf((object)obj);
		}
		public int Add(CDevDoor obj)
		{
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			return this.List.Add((object)obj);
		}
		public void AddRange(CDevDoors objs)
		{
			for (int i = 0; i < objs.Count; i++)
			{
				CDevDoor obj = (CDevDoor)objs.List[i];
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(obj);
			}
		}
		public void AddRange(CDevDoor[] arrObj)
		{
			for (int i = 0; i < arrObj.Length; i++)
			{
				CDevDoor obj = arrObj[i];
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(obj);
			}			
		}
		/// <summary>
		/// Position comes from index, but the order number is still the next one in sequence.
		/// </summary>
		public void Insert(int index, CDevDoor obj)
		{
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			this.List.Insert(index, obj);
		}
		public void Remove(CDevDoor obj)
		{
			this.List.Remove((object)obj);
		}
		public void CopyTo(CDevDoor[] arrObj,int index)
		{
			this.List.CopyTo((Array)arrObj, index);
		}

        /// <summary>
        /// 根據設備編號從集合中取得一個門禁設備對象
        /// </summary>
        /// <param name="psDeviceID">設備編號</param>
		public CDevDoor Find(string psDeviceID)
		{
			// Returns the first object whose DeviceID equals psDeviceID, or null if there is none.
			CDevDoor rltObj = null;
			for (int i = 0; i < Count; i ++)
			{
				if (((CDevDoor)List[i]).DeviceID == psDeviceID)
				{
					rltObj = (CDevDoor)List[i];
					break;
				}
			}
			return rltObj;
		}


		/// <summary>
		///根據添加的序號id從集合中取得一個門禁設備對象
		/// </summary>
		/// <param name="pnAddedOrderNo">添加的序號</param>
		public CDevDoor FindByOrder(int pnAddedOrderNo)
		{
			CDevDoor rltObj = null;
			for (int i = 0; i < Count; i ++)
			{
				if (((CDevDoor)List[i]).AddedOrderNo == pnAddedOrderNo)
				{
					rltObj = (CDevDoor)List[i];
					break;
				}
			}
			return rltObj;
		}

		public  CDevDoorsEnumerator GetEnumerator()
		{
			return new CDevDoorsEnumerator(this);
		}
	}

	/// <summary>
	/// Typed wrapper over the base list's enumerator; the public members and the explicit
	/// IEnumerator members forward to the same inner enumerator, so mixing them moves one shared
	/// position.
	/// </summary>
	public class CDevDoorsEnumerator : IEnumerator
	{
		private IEnumerator _enumerator;
		private IEnumerable _temp;

		public CDevDoorsEnumerator(CDevDoors mappings)
		{
			// Casting to IEnumerable reaches CollectionBase's own enumerator, not
			// CDevDoors.GetEnumerator, which would otherwise create another wrapper again and
			// again.
			this._temp = (IEnumerable)mappings;
			this._enumerator = _temp.GetEnumerator();
			
		}

		public  CDevDoor Current
		{
			get
			{
				// Before the first MoveNext, or after MoveNext has returned false, the inner
				// enumerator throws InvalidOperationException.
				return (CDevDoor)(_enumerator.Current);
			}
		}

		object IEnumerator.Current
		{
			get
			{
				return _enumerator.Current;
			}
		}

		public  bool MoveNext()
		{
			// Returns false once the list is exhausted; changing the collection during enumeration
			// makes this throw InvalidOperationException.
			return _enumerator.MoveNext();
		}

		bool IEnumerator.MoveNext()
		{
			return _enumerator.MoveNext();
		}

		public  void Reset()
		{
			_enumerator.Reset();
		}

		void IEnumerator.Reset()
		{
			_enumerator.Reset();
		}
	}

}
