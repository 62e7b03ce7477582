/*
 * Keeps CUserDefaultAssertGroup objects in a CollectionBase list and gives each an AddedOrderNo
 * from a counter that starts at 1 and never goes down. Add, Insert, AddRange and the array
 * constructor take numbers from that counter, while the copy constructor shares the instances and
 * copies the counter. Find searches by SeqNO and FindByOrder by AddedOrderNo; both scan front to
 * back and return null when nothing matches. The companion enumerator wraps the base enumerator to
 * give typed items.
 */
using System;

namespace WebBLL
{
	/// <summary>
	/// CUserDefaultAssertGroups，自動產生
	/// </summary>
	[Serializable]
	public class CUserDefaultAssertGroups :  System.Collections.CollectionBase 
	{
		public int NextAddedOrder 
		{
            get 
			{
				return  m_NextAddedOrderNo;
			}
        }
		/// <summary>
		/// Next AddedOrderNo to assign. Removing elements does not lower it, so numbers are never
		/// handed out twice by one collection.
		/// </summary>
		private int m_NextAddedOrderNo = 1;

		public CUserDefaultAssertGroups()
		{
		}

		public CUserDefaultAssertGroups(CUserDefaultAssertGroups objs)
		{
			CUserDefaultAssertGroup obj ;
			for(int i =0; i < objs.Count; i++)
			{
				obj = (CUserDefaultAssertGroup)objs.List[i];
				// List.Add skips this class's Add, so the shared objects keep their current
				// AddedOrderNo, and the counter is copied afterwards.
				List.Add(obj);
			}
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}

		public CUserDefaultAssertGroups(CUserDefaultAssertGroup[] arrObj)
		{
			CUserDefaultAssertGroup obj ;
			for(int i =0; i < arrObj.Length; i++)
			{
				obj = arrObj[i];
				// The number set here is replaced when Add assigns and increments again, so each
				// element consumes two numbers. For example, three items in a new collection end
				// with 2, 4 and 6, and NextAddedOrder becomes 7.
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo ++;
				Add(obj);
			}
		}

		public  CUserDefaultAssertGroup this[int index]
		{ 
			get 
			{
				return (CUserDefaultAssertGroup)List[index];
			}
		}
		
		public  bool Contains(CUserDefaultAssertGroup obj)
		{
			return List.Contains(obj);
		}

		public int IndexOf(CUserDefaultAssertGroup obj)
		{
			return List.IndexOf(obj);
		}
		
		public int Add(CUserDefaultAssertGroup obj)
		{
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo ++;
            return List.Add(obj);
		}

		public void AddRange(CUserDefaultAssertGroups objs)
		{
			CUserDefaultAssertGroup obj ;
			for(int i =0; i < objs.Count; i++)
			{
				obj = (CUserDefaultAssertGroup)objs.List[i];
				// These objects are the instances held by objs, so the source collection sees
				// their new AddedOrderNo too. As in the array overloads, the counter advances by
				// two per element.
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo ++;
				Add(obj);
			}
		}

		public void AddRange(CUserDefaultAssertGroup[] arrObj)
		{
			CUserDefaultAssertGroup obj;
			for(int i =0; i < arrObj.Length; i++)
			{
				obj = arrObj[i];
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo ++;
				Add(obj);
			}
		}

		public void Insert(int index, CUserDefaultAssertGroup obj)
		{
			// The assigned number records insertion time, not position; an element inserted at
			// index 0 can carry the highest number.
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo ++;
			 List.Insert(index , obj);
		}

		public void Remove(CUserDefaultAssertGroup obj)
		{
			 List.Remove(obj);
		}

		public void CopyTo(CUserDefaultAssertGroup[] arrObj, int index)
		{
			List.CopyTo(arrObj, index);
		}


		/// <summary>
		/// 以SeqNO屬性值來搜尋 CUserDefaultAssertGroup 物件, 若不存在則傳回 null。
/// </summary>
		/// <param name="pnSeqNO">搜尋值</param>
		/// <returns></returns>
		public CUserDefaultAssertGroup Find(int pnSeqNO)
		{
			CUserDefaultAssertGroup work = null;
			for(int i =0; i < this.Count; i++)
			{
				// The first element with a matching SeqNO wins; later duplicates are never
				// returned.
				if(((CUserDefaultAssertGroup)List[i]).SeqNO == pnSeqNO)
				{
					work = (CUserDefaultAssertGroup)List[i];
					break;
				}	
			}
			return work;
		}

		/// <summary>
		/// 依加入順序來取得其 CUserDefaultAssertGroup 值。
/// </summary>
		/// <param name="pnAddedOrderNo">加入次序值</param>
		/// <returns></returns>
		public CUserDefaultAssertGroup FindByOrder(int pnAddedOrderNo)
		{
			CUserDefaultAssertGroup work = null;
			for(int i =0; i < this.Count; i++)
			{
				if(((CUserDefaultAssertGroup)List[i]).AddedOrderNo == pnAddedOrderNo)
				{
					work = (CUserDefaultAssertGroup)List[i];
					break;
				}	
			}
			return work;
		}

		/// <summary>
		/// Hides the base GetEnumerator so that foreach over a CUserDefaultAssertGroups variable
		/// yields typed items.
		/// </summary>
		public new CUserDefaultAssertGroupsEnumerator GetEnumerator()
		{
			return new CUserDefaultAssertGroupsEnumerator(this);
		}

	} //end of root class CUserDefaultAssertGroups

	/// <summary>
	/// CUserDefaultAssertGroupsEnumerator 是一個強型別的 Iterator，自動產生。
/// </summary>
	public class CUserDefaultAssertGroupsEnumerator :  System.Collections.IEnumerator 
	{
		private System.Collections.IEnumerator _enumerator;
		private System.Collections.IEnumerable _temp;
		
		public CUserDefaultAssertGroupsEnumerator(CUserDefaultAssertGroups mappings)
		{
			this._temp = ((System.Collections.IEnumerable)(mappings));
			// The base list's ArrayList enumerator is taken here. Modifying the collection
			// afterwards makes it throw on the next MoveNext.
			this._enumerator = _temp.GetEnumerator();
		}

		public CUserDefaultAssertGroup Current
		{
			get
			{
				// Reading Current before the first MoveNext, or after MoveNext returns false,
				// throws from the underlying enumerator.
				return ((CUserDefaultAssertGroup)(_enumerator.Current));
			}
		}
		
		object System.Collections.IEnumerator.Current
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
		
		/// <summary>
		/// The public and explicit interface versions forward to the same enumerator, so calls
		/// through either one advance the same position.
		/// </summary>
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
	} //end of root root class CUserDefaultAssertGroupsEnumerator

} //end of namespace WebBLL
