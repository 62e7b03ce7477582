/*
 * A typed list of CDropInfo objects built on CollectionBase, which stamps each item with a running
 * AddedOrderNo as it enters. The counter starts at 1 and advances on every Add and Insert. Remove
 * never lowers the counter, so numbers are not reused and FindByOrder can locate an item by when
 * it was added. CDropInfosEnumerator wraps the list's own enumerator to give foreach a typed
 * Current.
 */
using System;
using System.Collections;
using SecWiboDal;

namespace WebBLL
{
	/// <summary>
	/// CDropInfo's collection
	/// </summary>
	[Serializable]
	public class CDropInfos : CollectionBase 
	{

		private int m_NextAddedOrderNo = 1;

		public int NextAddedOrder
		{
			get
			{
				return m_NextAddedOrderNo;
			}
		}

		/// <summary>
		/// constructor
		/// </summary>
		public CDropInfos()
		{
		}


		/// <summary>
		/// append new items from another set
		/// </summary>
		/// <param name="objs">incoming items</param>
		public CDropInfos(CDropInfos objs)
		{
			for(int i=0; i<objs.Count; i++)
			{
				CDropInfo OneCVoteItem = (CDropInfo)objs.List[i];

				List.Add(OneCVoteItem);
			}
			// Items are added through List directly, so they keep their AddedOrderNo and the
			// counter resumes from the source's value; both collections then hold the same item
			// objects.
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}


		/// <summary>
		/// initialize from array
		/// </summary>
		public CDropInfos(CDropInfo[] arrObj)
		{
			for(int i=0; i<arrObj.Length; i++)
			{
				CDropInfo OneCVoteItem = arrObj[i];
				// Add on the next line assigns and advances again, so each array item moves the
				// counter by two.
				OneCVoteItem.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;

				this.Add(OneCVoteItem);
			}
		}

		public CDropInfo this[int index] 
		{
			get
			{
				return (CDropInfo)List[index];
			}
		}
    
		public bool Contains(CDropInfo  obj) 
		{
			return List.Contains(obj);
		}
		public int IndexOf(CDropInfo  obj) 
		{
			return List.IndexOf(obj);
		}
    
		public int Add(CDropInfo  obj) 
		{
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			
			return List.Add(obj);
		}


		/// <summary>
		/// append new items from another set
		/// </summary>
		/// <param name="objs">incoming items</param>
		public void AddRange(CDropInfos objs)
		{
			for(int i=0; i<objs.Count; i++)
			{
				CDropInfo oneObj = (CDropInfo)objs.List[i];
				// This number is replaced by Add, which assigns and advances again, so each item
				// moves the counter by two: starting at 1, one item ends with AddedOrderNo 2 and
				// the counter at 3.
				oneObj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;

				this.Add(oneObj);
			}
		}

		/// <summary>
		/// use a array to add many items
		/// </summary>
		/// <param name="arrObj">input array</param>
		public void AddRange(CDropInfo[] arrObj)
		{
			for(int i=0; i<arrObj.Length; i++)
			{
				CDropInfo oneObj = arrObj[i];
				// As in the other AddRange, Add assigns a second number, and that second number is
				// the one that stays.
				oneObj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;

				this.Add(oneObj);
			}
		}
   
		public void Insert(int index, CDropInfo  obj) 
		{
			// Numbering follows the time of addition, not the position: an item inserted at index
			// 0 still gets the next, highest number.
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			
			List.Insert(index, obj);
		}
    
		public void Remove(CDropInfo  obj) 
		{
			List.Remove(obj);
		}


		/// <summary>
		/// copy items to array
		/// </summary>
		public void CopyTo(CDropInfo[] arrObj, int index)
		{
			List.CopyTo(arrObj, index);
		}

		/// <summary>
		/// find a item
		/// </summary>
		public CDropInfo Find(string psIllegalId)
		{
			CDropInfo ret = null;

			for (int i=0; i<Count; i++)
			{
				// Returns the first item whose IllegalId equals the argument, or null when none
				// matches.
				if (((CDropInfo)List[i]).IllegalId == psIllegalId)
				{
					ret = (CDropInfo)List[i];
					break;
				}
			}

			return ret;
		}

		/// <summary>
		/// find a item by addedOrderNo
		/// </summary>
		public CDropInfo FindByOrder(int pnAddedOrderNo)
		{
			CDropInfo ret = null;

			for (int i=0; i<Count; i++)
			{
				// Order numbers are unique only among items numbered by this collection; items
				// brought in by the copy constructor keep whatever numbers they had.
				if (((CDropInfo)List[i]).AddedOrderNo == pnAddedOrderNo)
				{
					ret = (CDropInfo)List[i];
					break;
				}
			}

			return ret;
		}





		/// <summary>
		/// The new modifier hides CollectionBase.GetEnumerator, so foreach over a variable typed
		/// CDropInfos gets the typed enumerator, while code using the base type still gets the
		/// untyped one.
		/// </summary>
		public new CDropInfosEnumerator GetEnumerator()
        {
			return new CDropInfosEnumerator(this);
        }
      
    }


	public class CDropInfosEnumerator : System.Collections.IEnumerator
	{
		private System.Collections.IEnumerator _enumerator;
		private System.Collections.IEnumerable _temp;

		public CDropInfosEnumerator(CDropInfos mappings)
		{
			_temp = (System.Collections.IEnumerable)(mappings);
			_enumerator = _temp.GetEnumerator();
		}

		public CDropInfo Current
		{
			get
			{
				return (CDropInfo)_enumerator.Current;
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
	}

}
