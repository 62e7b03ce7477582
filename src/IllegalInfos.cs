/*
 * Typed list of CIllegalInfo built on CollectionBase. A counter stamps AddedOrderNo on items as
 * they come in through Add or Insert. The counter only moves forward, so removing an item never
 * frees its number, and FindByOrder can still find the remaining items by the number they were
 * given. A typed enumerator wraps the base list's enumerator, so foreach yields CIllegalInfo
 * directly.
 */
using System;
using System.Collections;

namespace WebBLL
{
	/// <summary>
	/// CIllegalInfos 的摘要描述。
	/// </summary>
	/// 
	[Serializable]
	public class CIllegalInfos : CollectionBase
	{
		/// <summary>
		/// The next number to hand out; it is 1 on an empty collection.
		/// </summary>
		private int m_NextAddedOrderNo = 1;
		public int NextAddedOrder
		{
			get
			{
				return this.m_NextAddedOrderNo;
			}
		}

		/// Constructor 複製一份 //
		public CIllegalInfos()
		{
		}
		/// <summary>
		/// Items are shared with objs, not cloned. They go in through List.Add, which bypasses Add,
		/// so their AddedOrderNo values stay as they were; the counter is copied so later additions
		/// continue after them.
		/// </summary>
		public CIllegalInfos(CIllegalInfos objs)
		{
			CIllegalInfo loCIllegalInfo;
			for ( int i = 0; i < objs.Count; i++ )
			{
				loCIllegalInfo = (CIllegalInfo) objs.List[i];
				this.List.Add(loCIllegalInfo);
			}
			this.m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}

		public CIllegalInfos(CIllegalInfo[] arrObj)
		{
			for ( int i = 0; i < arrObj.Length; i++ )
			{
				CIllegalInfo loCIllegalInfo = arrObj[i];
				loCIllegalInfo.AddedOrderNo = this.m_NextAddedOrderNo;
				this.m_NextAddedOrderNo++;
				this.Add(loCIllegalInfo);
			}
		}
		// 利用 paremeter 存取 //
		public CIllegalInfo this[int index]
		{
			get{ return (CIllegalInfo)List[index];}
		}
		// 是否包含資料 //
		public bool Contains(CIllegalInfo obj)
		{
			return List.Contains(obj);
		}
		// 索引位置 //
		public int IndexOf(CIllegalInfo obj)
		{
			return List.IndexOf(obj);
		}
		// 加入資料 //
		public int Add(CIllegalInfo obj)
		{
			// Example: on a new collection the first Add stamps 1 and moves the counter to 2. The
			// return value is the item's index in the underlying list.
			obj.AddedOrderNo = this.m_NextAddedOrderNo;
			this.m_NextAddedOrderNo++;
			return List.Add(obj);
		}
		// 加一群資料 //
		public void AddRange(CIllegalInfos objs)
		{
			CIllegalInfo loCIllegalInfo;
			for ( int i = 0; i < objs.Count; i++ )
			{
				loCIllegalInfo = (CIllegalInfo) objs.List[i];
				loCIllegalInfo.AddedOrderNo = this.m_NextAddedOrderNo;
				this.m_NextAddedOrderNo++;
				this.Add(loCIllegalInfo);
			}
		}
		public void AddRange(CIllegalInfo[] arrObj)
		{
			for ( int i = 0; i < arrObj.Length; i++ )
			{
				CIllegalInfo loCIllegalInfo = arrObj[i];
				loCIllegalInfo.AddedOrderNo = this.m_NextAddedOrderNo;
				this.m_NextAddedOrderNo++;
				this.Add(loCIllegalInfo);
			}
		}
		// 安插資料到某個位置 //
		public void Insert(int index, CIllegalInfo obj)
		{
			// The stamp reflects when the item came in, not its position: an item inserted at
			// index 0 after two Adds gets 3.
			obj.AddedOrderNo = this.m_NextAddedOrderNo;
			this.m_NextAddedOrderNo++;
			List.Insert(index, obj);
		}
		// 移除某個物件 //
		public void Remove(CIllegalInfo obj)
		{
			// Removal does not rewind the counter.
			List.Remove(obj);
		}
		// 複製物件到陣列 //
		public void CopyTo(CIllegalInfo[] arrObj, int index)
		{
			List.CopyTo(arrObj, index);
		}
		// 搜尋物件 //
		public CIllegalInfo Find(string pnIllegalId)
		{
			CIllegalInfo loObj = null;
			for ( int i = 0; i < Count; i++ )
			{
				// Linear scan with case-sensitive string equality; the first match wins, and null
				// means no match.
				if ( ((CIllegalInfo)List[i]).IllegalId == pnIllegalId )
				{
					loObj = ((CIllegalInfo)List[i]);
					break;
				}
			}
			return loObj;
		}

	
		public CIllegalInfo FindByOrder(int pnAddedOrderNo)
		{
			CIllegalInfo loObj = null;
			for ( int i = 0; i < Count; i++ )
			{
				if ( ((CIllegalInfo)List[i]).AddedOrderNo == pnAddedOrderNo )
				{
					loObj = ((CIllegalInfo)List[i]);
					break;
				}
			}
			return loObj;
		}
		public CIllegalInfosEnumerator GetEnumerator()
		{
			return new CIllegalInfosEnumerator(this);
		}
	}
	public class CIllegalInfosEnumerator : IEnumerator
	{
		private IEnumerator _enumerator;
		private IEnumerable _temp;

		/// <summary>
		/// Calling GetEnumerator through IEnumerable reaches CollectionBase's enumerator. Calling
		/// the typed CIllegalInfos.GetEnumerator here would create this enumerator again and
		/// recurse.
		/// </summary>
		public CIllegalInfosEnumerator( CIllegalInfos mappings )
		{
			_temp = mappings;
			_enumerator = _temp.GetEnumerator();
		}

		public CIllegalInfo Current
		{
			get
			{
				// Before the first MoveNext, or after the last item, the underlying enumerator
				// throws InvalidOperationException.
				return (CIllegalInfo)_enumerator.Current;
			}
		}

		object IEnumerator.Current
		{
			get { return _enumerator.Current; }
		}

		public bool MoveNext()
		{
			return _enumerator.MoveNext ();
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
