/*
 * Keeps CPoliceCar objects in a list and numbers each one with a running AddedOrderNo on Add,
 * Insert and AddRange, so items can be found by that number or by PoliceCarID with a linear scan.
 * The counter starts at 1 and only increases. CPoliceCarsEnumerator wraps the base list's
 * enumerator so foreach gets CPoliceCar items.
 */
using System;

namespace WebBLL
{
	[Serializable]
	public class CPoliceCars : System.Collections.CollectionBase
	{

		/// <summary>
		/// Next number to hand out; Remove never lowers it, so the numbers of removed items are not
		/// reused.
		/// </summary>
		private int m_NextAddedOrderNo=1;
		public int NextAddedOrder
		{
			get{return m_NextAddedOrderNo;}
		}

		public CPoliceCars()
		{
		}

		/// <summary>
		/// 複製出一份與原對象內容相同但互不相關的對象
		/// </summary>
		public CPoliceCars(CPoliceCars objs)
		{
			// The new collection shares the same CPoliceCar objects. List.Add skips numbering, so
			// each item keeps its AddedOrderNo, and the counter is copied so later additions
			// continue after the source's last number.
			for(int i=0;i<objs.Count;i++)
			{
				CPoliceCar obj=objs.List[i] as CPoliceCar;
				List.Add(obj);
			}
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}

		public CPoliceCars(CPoliceCar[] arrObj)
		{
			for(int i=0;i<arrObj.Length;i++)
			{
				CPoliceCar obj=arrObj[i];
				obj.AddedOrderNo=m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				Add(obj);
			}
		}

		public CPoliceCar this[int index]
		{
			get{return (CPoliceCar)List[index];}
		}

		public bool Contains(CPoliceCar obj)
		{
			return List.Contains(obj);
		}

		public int IndexOf(CPoliceCar obj)
		{
			return List.IndexOf(obj);
		}

		public int Add(CPoliceCar obj)
		{
			obj.AddedOrderNo=m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			return List.Add(obj);
		}

		public void AddRange(CPoliceCars objs)
		{
			for(int i=0;i<objs.Count;i++)
			{
				CPoliceCar obj=objs.List[i] as CPoliceCar;
				obj.AddedOrderNo=m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				Add(obj);
			}
		}

		public void AddRange(CPoliceCar[] arrObj)
		{
			for(int i=0;i<arrObj.Length;i++)
			{
				CPoliceCar obj=arrObj[i];
				obj.AddedOrderNo=m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				Add(obj);
			}
		}

		public void Insert(int index, CPoliceCar obj)
		{
			// Insert takes the next number whatever the index: with two items numbered 1 and 2,
			// inserting at index 0 puts the number 3 in the first position.
			obj.AddedOrderNo=m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			List.Insert(index,obj);
		}

		public void Remove(CPoliceCar obj)
		{
			List.Remove(obj);
		}

		public void CopyTo(CPoliceCar[] arrObj, int index)
		{
			List.CopyTo(arrObj, index);
		}

		/// <summary>
		/// 依巡邏車主鍵查找對象
		/// </summary>
		public CPoliceCar Find(int pnPoliceCarID)
		{
			CPoliceCar rk=null;

			for(int i=0;i<Count;i++)
			{
				// Integer comparison; the first match is returned, or null when no item has that
				// id.
				if(((CPoliceCar)List[i]).PoliceCarID==pnPoliceCarID)
				{
					rk=(CPoliceCar)List[i]; break;
				}
			}

			return rk;
		}

		/// <summary>
		/// 依物件數序查找對象
		/// </summary>
		public CPoliceCar FindByOrder(int pnAddedOrderNo)
		{
			CPoliceCar rk=null;

			for(int i=0;i<Count;i++)
			{
				// Searches by stamped number, not by index; after an Insert the two differ.
				if(((CPoliceCar)List[i]).AddedOrderNo==pnAddedOrderNo)
				{
					rk=(CPoliceCar)List[i]; break;
				}
			}

			return rk;
		}

		/// <summary>
		/// 返回與這個集合相關的列舉操作
		/// </summary>
		/// <returns></returns>
		public CPoliceCarsEnumerator GetEnumerator()
		{
			return new CPoliceCarsEnumerator(this);
		}
	}

	/// <summary>
	/// 實現對集合列舉的操作
	/// </summary>
	public class CPoliceCarsEnumerator : System.Collections.IEnumerator
	{
		private System.Collections.IEnumerator _enumerator;
		private System.Collections.IEnumerable _temp;

		/// <summary>
		/// 構造器
		/// </summary> 
		/// <param name="mappings">所要列舉的集合 </param> 
		public CPoliceCarsEnumerator(CPoliceCars mappings) 
		{
			_temp = mappings;
			// Goes through IEnumerable to get the base list's enumerator rather than the typed
			// GetEnumerator, which returns this wrapper type.
			_enumerator = _temp.GetEnumerator(); 
		}

		/// <summary>
		/// 返回列舉中的當前對象
		/// </summary>
		public CPoliceCar Current
		{
			get{return (CPoliceCar)_enumerator.Current;}
		}

		/// <summary>
		/// 返回列舉的當前對象(System.Collections.IEnumerator 成員)
		/// </summary>
		object System.Collections.IEnumerator.Current
		{
			get{return _enumerator.Current;}
		}
		
		/// <summary>
		/// 列舉中移到下一個對象，若無對象則返回 false
		/// </summary> 
		/// <remarks>若列舉中一開始并沒有任何對象，則第一次調動 MoveNext 便會返回 false</remarks> 
		/// <returns>列舉中移到下一個對象返回 true，否則返回 false</returns> 
		public bool MoveNext() 
		{
			// Changing the collection while enumerating makes this call throw from the underlying
			// enumerator.
			return _enumerator.MoveNext(); 
		}

		/// <summary>
		/// 列舉中移到下一個對象，若無對象則返回 false(System.Collections.IEnumerator 成員)
		/// </summary> 
		/// <remarks>若列舉中一開始并沒有任何對象，則第一次調動 MoveNext 便會返回 false</remarks> 
		/// <returns>列舉中移到下一個對象返回 true，否則返回 false</returns> 
		bool System.Collections.IEnumerator.MoveNext() 
		{
			return _enumerator.MoveNext(); 
		}
		
		/// <summary>
		/// 設定列舉返回到集合開始前的位置 
		/// </summary> 
		public void Reset() 
		{
			_enumerator.Reset(); 
		}

		/// <summary>
		/// 設定列舉返回到集合開始前的位置(System.Collections.IEnumerator 成員) 
		/// </summary> 
		void System.Collections.IEnumerator.Reset() 
		{
			_enumerator.Reset(); 
		}
	}
}
