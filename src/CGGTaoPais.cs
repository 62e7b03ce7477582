/*
 * Holds CGGTaoPai objects in a CollectionBase list and stamps each with an AddedOrderNo taken from
 * a counter that starts at 1 and only grows. Add, Insert, AddRange and the array constructor draw
 * numbers from that counter. The copy constructor shares the same instances and copies the
 * counter. Find and FindByOrder search the list front to back and return null when nothing
 * matches, and the companion enumerator gives typed foreach access.
 */
using System;
using System.Collections;
namespace WebBLL
{
	/// <summary>
	/// CGGTaoPai集合類別，傳出Collection物件
	/// </summary>
	[Serializable]
	public class CGGTaoPais :  System.Collections.CollectionBase 
	{
		#region Attribute&Property

		public int NextAddedOrder 
		{
            get 
			{
				return  m_NextAddedOrderNo;
			}
        }
		/// <summary>
		/// Next number to hand out. Remove never lowers it, so numbers are not reused after an
		/// element is removed.
		/// </summary>
		private int m_NextAddedOrderNo = 1;

		#endregion

		#region Constructor
		public CGGTaoPais()
		{
		}

		public CGGTaoPais(CGGTaoPais objs)
		{
			CGGTaoPai obj ;
			for(int i =0; i < objs.Count; i++)
			{
				obj = (CGGTaoPai)objs.List[i];
				// List.Add bypasses this class's Add, so the shared objects keep the AddedOrderNo
				// they already had.
				List.Add(obj);
			}
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}

		public CGGTaoPais(CGGTaoPai[] arrObj)
		{
			CGGTaoPai obj ;
			for(int i =0; i < arrObj.Length; i++)
			{
				obj = arrObj[i];
				// This assignment and increment are followed by Add, which assigns and increments
				// again, so each element uses two numbers. For example, two items added to a new
				// collection end with 2 and 4, and NextAddedOrder becomes 5.
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo ++;
				Add(obj);
			}
		}

		#endregion

		#region Method

		public  CGGTaoPai this[int index]
		{ 
			get 
			{
				return (CGGTaoPai)List[index];
			}
		}
		
		public  bool Contains(CGGTaoPai obj)
		{
			return List.Contains(obj);
		}

		public int IndexOf(CGGTaoPai obj)
		{
			return List.IndexOf(obj);
		}
		
		public int Add(CGGTaoPai obj)
		{
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo ++;
            return List.Add(obj);
		}

		public void AddRange(CGGTaoPais objs)
		{
			CGGTaoPai obj ;
			for(int i =0; i < objs.Count; i++)
			{
				obj = (CGGTaoPai)objs.List[i];
				// These are the same instances held by objs, so their AddedOrderNo also changes
				// inside the source collection. Add then renumbers each one, which advances the
				// counter by two per element.
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo ++;
				Add(obj);
			}
		}

		public void AddRange(CGGTaoPai[] arrObj)
		{
			CGGTaoPai obj;
			for(int i =0; i < arrObj.Length; i++)
			{
				obj = arrObj[i];
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo ++;
				Add(obj);
			}
		}

		public void Insert(int index, CGGTaoPai obj)
		{
			// The number reflects when an object was inserted, not where it sits. After Insert(0,
			// x), the first element holds the highest AddedOrderNo.
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo ++;
			 List.Insert(index , obj);
		}

		public void Remove(CGGTaoPai obj)
		{
			 List.Remove(obj);
		}

		public void CopyTo(CGGTaoPai[] arrObj, int index)
		{
			List.CopyTo(arrObj, index);
		}


		/// <summary>
		/// 以TaoPaiID屬性值來搜尋 CGGTaoPai 物件, 若不存在則傳回 null。
		/// </summary>
		/// <param name="pnTaoPaiID">搜尋值</param>
		/// <returns></returns>
		public CGGTaoPai Find(int pnTaoPaiID)
		{
			CGGTaoPai work = null;
			for(int i =0; i < this.Count; i++)
			{
				// Returns the first element whose TaoPaiID matches; any later duplicates are never
				// reached.
				if(((CGGTaoPai)List[i]).TaoPaiID == pnTaoPaiID)
				{
					work = (CGGTaoPai)List[i];
					break;
				}	
			}
			return work;
		}

		/// <summary>
		/// 依加入順序來取得其 CGGTaoPai 值。
		/// </summary>
		/// <param name="pnAddedOrderNo">加入次序值</param>
		/// <returns></returns>
		public CGGTaoPai FindByOrder(int pnAddedOrderNo)
		{
			CGGTaoPai work = null;
			for(int i =0; i < this.Count; i++)
			{
				if(((CGGTaoPai)List[i]).AddedOrderNo == pnAddedOrderNo)
				{
					work = (CGGTaoPai)List[i];
					break;
				}	
			}
			return work;
		}

		#endregion
	
		#region Enumerator
		/// <summary>
		/// Hides the base GetEnumerator so that foreach over a CGGTaoPais variable yields typed
		/// CGGTaoPai items.
		/// </summary>
		public new CGGTaoPaisEnumerator GetEnumerator()
		{
			return new CGGTaoPaisEnumerator(this);
		}
		#endregion

	} //end of root class CGGTaoPais

	/// <summary>
	/// CGGTaoPaisEnumerator Iterator
	/// </summary>
	public class CGGTaoPaisEnumerator :  System.Collections.IEnumerator 
	{
		private System.Collections.IEnumerator _enumerator;
		private System.Collections.IEnumerable _temp;
		
		public CGGTaoPaisEnumerator(CGGTaoPais mappings)
		{
			this._temp = ((System.Collections.IEnumerable)(mappings));
			// Takes the base list's ArrayList enumerator at construction. Changing the collection
			// afterwards makes that enumerator throw on the next MoveNext.
			this._enumerator = _temp.GetEnumerator();
		}

		public CGGTaoPai Current
		{
			get
			{
				// Casts the underlying Current to CGGTaoPai. Reading it before the first MoveNext,
				// or after MoveNext returns false, throws from the underlying enumerator.
				return ((CGGTaoPai)(_enumerator.Current));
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
	} //end of root root class CGGTaoPaisEnumerator

} //end of namespace WebBLL
