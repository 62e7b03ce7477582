/*
 * Holds CWhiteCar objects in a CollectionBase list behind typed methods and gives each added or
 * inserted item an AddedOrderNo from a counter that starts at 1 and only increases. Find looks up
 * by WhiteCarID and FindByOrder by that number, scanning in list order and returning null when
 * nothing matches. Items are stored by reference, so the numbering writes into the objects
 * themselves. The nested enumerator wraps the base list's enumerator so foreach yields CWhiteCar
 * directly.
 */
using System;
using System.Collections;

namespace WebBLL
{
	/// <summary>
	/// CWhiteCars 的摘要描述。
	/// </summary>
	[Serializable()]
	public class CWhiteCars : CollectionBase
	{
		/// <summary>
		/// Next order number to hand out, unaffected by Remove, so numbers are never reused.
		/// </summary>
		private int m_NextAddedOrderNo = 1;
		/// <summary>
		/// 取得集合中下一個加入成員的順序
		/// </summary>
		public int NextAddedOrder
		{
			get { return m_NextAddedOrderNo; }
		}

		/// <summary>
		/// 無參數的建構函數
		/// </summary>
		public CWhiteCars()
		{
		}

		/// <summary>
		/// Takes the same objects, not copies, keeps their current numbers and carries the source's
		/// counter forward.
		/// </summary>
		public CWhiteCars(CWhiteCars objs)
		{
			for (int i = 0; i < objs.Count; i++)
			{
				CWhiteCar obj = (CWhiteCar)objs.List[i];
				List.Add(obj);
			}
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}
	
		/// <summary>
		/// The stamp set here is replaced inside Add, so each item uses two numbers: from 1, the
		/// items keep 2, 4, 6 and so on.
		/// </summary>
		public CWhiteCars(CWhiteCar[] arrObj)
		{
			for (int i = 0; i < arrObj.Length; i++)
			{
				CWhiteCar obj = arrObj[i];
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo         ++;
				this.Add(obj);
			}
		}

		/// <summary>
		/// 每一個集合內的物件 Obj
		/// </summary>
		public CWhiteCar this[int index]
		{
			get { return (CWhiteCar) List[index]; }
		}

		/// <summary>
		/// 是否包合此物件
		/// </summary>
		public bool Contains(CWhiteCar obj)
		{
			return List.Contains(obj);
		}

		/// <summary>
		/// 取得此物件在此集合的 index
		/// </summary>
		public int IndexOf(CWhiteCar obj)
		{
			return List.IndexOf(obj);
		}
		
		/// <summary>
		/// 加入一個物件進入集合 
		/// </summary>
		public int Add(CWhiteCar obj)
		{
			// A null obj throws a NullReferenceException on this assignment.
			obj.AddedOrderNo     = m_NextAddedOrderNo;
			m_NextAddedOrderNo         ++;
			return List.Add(obj);
		}

		/// <summary>
		/// 增加一整個 Collection 
		/// </summary>
		public void AddRange(CWhiteCars objs)
		{
			for (int i = 0; i < objs.Count; i++)
			{
				CWhiteCar obj = (CWhiteCar)objs.List[i];
				// Add overwrites this value, so with the counter at 3 an item ends with 4 and the
				// counter at 5.
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo         ++;
				this.Add(obj);
			}
		}
	
		/// <summary>
		/// 增加一個物件陣列
		/// </summary>
		public void AddRange(CWhiteCar[] arrObj)
		{
			for (int i = 0; i < arrObj.Length; i++)
			{
				CWhiteCar obj = arrObj[i];
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo         ++;
				this.Add(obj);
			}
		}

		/// <summary>
		/// 在集合中插入某一個物件
		/// </summary>
		public void Insert(int index, CWhiteCar obj)
		{
			// Numbered in call order, not by the position index it is inserted at.
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo         ++;
			List.Insert(index, obj);
		}

		/// <summary>
		/// 把某一個物件從集合中移除
		/// </summary>
		public void Remove(CWhiteCar obj)
		{
			List.Remove(obj);
		}

		/// <summary>
		/// 複製至 Array
		/// </summary>
		public void CopyTo(CWhiteCar[] arrObj, int index)
		{
			List.CopyTo(arrObj, index);
		}

		/// <summary>
		/// 尋找某一個物件
		/// </summary>
		public CWhiteCar Find(int pnWhiteCarID)
		{
			// Linear search returning the first item with this WhiteCarID, or null.
			CWhiteCar vRtn = null;

			for (int i = 0; i < this.Count; i++)
			{
				if (((CWhiteCar)this.List[i]).WhiteCarID == pnWhiteCarID)
				{
					vRtn = (CWhiteCar)this.List[i];
					break;
				}
			}
			return vRtn;
		}
        
		/// <summary>
		/// 尋找某一個物件
		/// </summary>
		public CWhiteCar FindByOrder(int pnAddedOrderNo)
		{
			CWhiteCar vRtn = null;

			for (int i = 0; i < this.Count; i++)
			{
				if (((CWhiteCar)this.List[i]).AddedOrderNo == pnAddedOrderNo)
				{
					vRtn = (CWhiteCar)this.List[i];
					break;
				}
			}
			return vRtn;
		}

		/// <summary>
		/// 取得此 Class Collection 類型的列舉值
		/// </summary>
		public CWhiteCarsEnumerator GetEnumerator()
		{
			// foreach binds to this public method, so its loop variable is a CWhiteCar.
			return new CWhiteCarsEnumerator(this);
		}
	}

	/// <summary>
	/// 定義 Mapping Collection 類型的列舉值
	/// </summary>
	public class CWhiteCarsEnumerator : System.Collections.IEnumerator
	{
		private IEnumerator _enumerator;
		private IEnumerable _temp;

		public CWhiteCarsEnumerator(CWhiteCars mappings)
		{
			// The IEnumerable cast selects CollectionBase's enumerator, not the method above, so
			// there is no recursion.
			this._temp = ((IEnumerable)(mappings));
			this._enumerator = _temp.GetEnumerator();
		}

		public CWhiteCar Current
		{
			get { return ((CWhiteCar)(_enumerator.Current)); }
		}

		object System.Collections.IEnumerator.Current
		{
			get { return _enumerator.Current; }
		}

		public bool MoveNext()
		{
			return _enumerator.MoveNext();
		}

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
