/*
 * Holds CVio_surveil objects in a CollectionBase list and gives each one added through Add or
 * Insert a running AddedOrderNo, starting at 1, which FindByOrder searches for. The counter never
 * goes back: after three Adds and one Remove, the next Add gets 4. Find and FindByOrder scan
 * linearly and return the first match or null. A typed enumerator lets foreach yield CVio_surveil
 * directly.
 */
using System;

namespace WebBLL
{
	/// <summary>
	/// CVio_surveil 的摘要描述。
	/// 2017/3/8 上午 11:29:28 產生
	/// </summary>
	[Serializable()]
	public class CVio_surveils : System.Collections.CollectionBase
	{
		/// <summary>
		/// Next AddedOrderNo to hand out; only Add and Insert advance it.
		/// </summary>
		private int m_NextAddedOrderNo = 1;

		public int NextAddedOrder
		{
			get
			{
				return m_NextAddedOrderNo;
			}
		}
      
		#region 宣告
		
		public CVio_surveils()
		{
		}

		/// <summary>
		/// Copies references, not objects; List.Add keeps the existing AddedOrderNo values, and the
		/// counter is carried over so new items don't repeat those numbers.
		/// </summary>
		public CVio_surveils(CVio_surveils objs)
		{
			for(int i=0;i<objs.Count;i++)
			{
				CVio_surveil loObj = (CVio_surveil)objs.List[i];
				List.Add(loObj);
			}
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}

		public CVio_surveils(CVio_surveil[] arrObj)
		{
			for(int i=0;i<arrObj.Length;i++)
			{
				CVio_surveil loObj = arrObj[i];
				loObj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				Add(loObj);
			}
		}

		public CVio_surveil this[int index]
		{
			get
			{
				return (CVio_surveil)List[index];
			}
		}
		
		public bool Contains(CVio_surveil obj)
		{
			return List.Contains((object)obj);
		}

		public int IndexOf(CVio_surveil obj)
		{
			return List.IndexOf((object)obj);
		}

		/// <summary>
		/// Replaces any AddedOrderNo the object had before, so an object shared by two collections
		/// carries the number from whichever Add ran last.
		/// </summary>
		public int Add(CVio_surveil obj)
		{
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			return List.Add((object)obj);
		}

		/// <summary>
		/// The added objects are the same instances held by objs, so the numbers written here also
		/// change what objs holds.
		/// </summary>
		public void AddRange(CVio_surveils objs)
		{
			for(int i=0;i<objs.Count;i++)
			{
				CVio_surveil loObj = (CVio_surveil)objs.List[i];
				loObj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				Add(loObj);
			}
		}

		public void AddRange(CVio_surveil[] arrObj)
		{
			for(int i=0;i<arrObj.Length;i++)
			{
				CVio_surveil loObj = arrObj[i];
				loObj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				Add(loObj);
			}
		}

		/// <summary>
		/// The number reflects when the item was inserted, not where: Insert(0, x) after Adds 1 and
		/// 2 gives x number 3 at index 0.
		/// </summary>
		public void Insert(int index, CVio_surveil obj)
		{
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			List.Insert(index, (object)obj);
		}

		public void Remove(CVio_surveil obj)
		{
			List.Remove((object)obj);
		}

		public void CopyTo(CVio_surveil[] arrObj, int index)
		{
			List.CopyTo((Array)arrObj, index);
		}


		/// <summary>
		/// Compares XH with string ==, which is ordinal and case-sensitive; returns the earliest
		/// match or null.
		/// </summary>
		public CVio_surveil Find(string psXH)
		{
			CVio_surveil loObj = null;
			for(int i=0;i<Count;i++)
			{
				if(((CVio_surveil)List[i]).XH==psXH)
				{
					loObj = (CVio_surveil)List[i];
					break;
				}
			}
			return loObj;
		}


		public CVio_surveil FindByOrder(int pnAddedOrderNo)
		{
			CVio_surveil loObj = null;
			for(int i=0;i<Count;i++)
			{
				if(((CVio_surveil)List[i]).AddedOrderNo==pnAddedOrderNo)
				{
					loObj = (CVio_surveil)List[i];
					break;
				}
			}
			return loObj;
		}

			   
		public CVio_surveilsEnumerator GetEnumerator() 
		{
			return new CVio_surveilsEnumerator(this);
		}

		#endregion
	}

	/// <summary>
	/// Wraps the base collection's enumerator; altering the collection while enumerating makes
	/// MoveNext throw InvalidOperationException.
	/// </summary>
	public class CVio_surveilsEnumerator : System.Collections.IEnumerator
	{
		private System.Collections.IEnumerator _enumerator;
		private System.Collections.IEnumerable _temp;

		public CVio_surveilsEnumerator(CVio_surveils mappings) 
		{
			this._temp = mappings;
			// Going through IEnumerable reaches CollectionBase's enumerator rather than the
			// collection's typed GetEnumerator, avoiding self-recursion.
			_enumerator = _temp.GetEnumerator();
		}

		public CVio_surveil Current 
		{
			get 
			{
				return ((CVio_surveil)(_enumerator.Current));
			}
		}

		object System.Collections.IEnumerator.Current 
		{
			get 
			{
				return(_enumerator.Current);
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
