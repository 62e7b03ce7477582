/*
 * Keeps CDeviceInfo objects in a typed list built on CollectionBase. Each object that is added or
 * inserted gets a running AddedOrderNo, starting at 1 and never reused, so items can be found
 * later by that number or by SeqNo. A typed enumerator wraps the base list's enumerator so that
 * foreach yields CDeviceInfo values.
 */
using System;
using System.Collections;

namespace WebBLL
{
	[Serializable]
	public class CDeviceInfos : CollectionBase
	{
		/// <summary>
		/// Next number to hand out; it only grows, even after Remove.
		/// </summary>
		private int m_NextAddedOrderNo = 1;

		public CDeviceInfos()
		{
		}

		/// <summary>
		/// Adds the same object references through List.Add, bypassing Add, so each keeps its
		/// AddedOrderNo. The counter is carried over, so later additions continue after the
		/// source's numbers.
		/// </summary>
		public CDeviceInfos(CDeviceInfos objs)
		{
			for (int i = 0; i < objs.Count; i++)
			{
				CDeviceInfo obj = (CDeviceInfo)objs.List[i];
				List.Add(obj);
			}
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}

		public CDeviceInfos(CDeviceInfo[] arrObj)
		{
		  for (int i = 0; i < arrObj.Length; i++)
		  {
		    CDeviceInfo obj = arrObj[i];
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo += 1;
		  	Add(obj);
		  }
		}

		public CDeviceInfo this[int index]
		{
			get { return (CDeviceInfo)List[index]; }
		}

		public bool Contains(CDeviceInfo obj)
		{
			return List.Contains(obj);
		}

		public int IndexOf(CDeviceInfo obj)
		{
			return List.IndexOf(obj);
		}

		public int Add(CDeviceInfo obj)
		{
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo += 1;

			return List.Add(obj);
		}

		public void AddRange(CDeviceInfos objs)
		{
			for (int i = 0; i < objs.Count; i++)
			{
				CDeviceInfo obj = (CDeviceInfo)objs.List[i];
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo += 1;

				Add(obj);
			}
		}

		public void AddRange(CDeviceInfo[] arrObj)
		{
		  for (int i = 0; i < arrObj.Length; i++)
		  {
		    CDeviceInfo obj = arrObj[i];
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo += 1;

		  	Add(obj);
		  }
		}

		/// <summary>
		/// The number records when an item came in, not where it sits: after three adds numbered 1
		/// to 3, Insert(0, x) puts x first with number 4.
		/// </summary>
		public void Insert(int index, CDeviceInfo obj)
		{
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo += 1;

			List.Insert(index, obj);
		}

		public void Remove(CDeviceInfo obj)
		{
			List.Remove(obj);
		}

		public void CopyTo(CDeviceInfo[] arrObj, int index)
		{
			List.CopyTo(arrObj, index);
		}

		public int NextAddedOrder
		{
			get { return m_NextAddedOrderNo; }
		}

		/// <summary>
		/// Scans the list in order and returns the first item whose SeqNo matches, or null if none
		/// does.
		/// </summary>
		public CDeviceInfo Find(int pnSeqNo)
		{
			CDeviceInfo obj = null;
			for (int i = 0; i < Count; i ++)
			{
				if (((CDeviceInfo)(List[i])).SeqNo == pnSeqNo)
				{
					obj = (CDeviceInfo)(List[i]);
					break;
				}
			}

			return obj;
		}

		/// <summary>
		/// Returns the item stamped with this number, or null after it has been removed, since
		/// numbers are never handed out again.
		/// </summary>
		public CDeviceInfo FindByOrder(int pnAddedOrderNo)
		{
			CDeviceInfo obj = null;
			for (int i = 0; i < Count; i ++)
			{
				if (((CDeviceInfo)(List[i])).AddedOrderNo == pnAddedOrderNo)
				{
					obj = (CDeviceInfo)(List[i]);
					break;
				}
			}

			return obj;
		}

		/// <summary>
		/// Returns the typed enumerator so that foreach over this collection gets CDeviceInfo items
		/// without a cast.
		/// </summary>
		public CDeviceInfosEnumerator GetEnumerator()
		{
			return new CDeviceInfosEnumerator(this);
		}
	}

    public class CDeviceInfosEnumerator : System.Collections.IEnumerator
    {
        private IEnumerator _enumerator;
        private IEnumerable _temp;

        public CDeviceInfosEnumerator(CDeviceInfos mappings)
        {
            // Enumerates through the CollectionBase's own enumerator; the typed Current casts each
            // item.
            this._temp = ((IEnumerable)(mappings));
            this._enumerator = _temp.GetEnumerator();
        }

        public CDeviceInfo Current
        {
            get
            {
                return ((CDeviceInfo)(_enumerator.Current));
            }
        }

        object IEnumerator.Current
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
