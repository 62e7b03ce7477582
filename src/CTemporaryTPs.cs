/*
 * Keeps a typed list of CTemporaryTP objects on top of CollectionBase and numbers items as they
 * are added. Add and Insert stamp each item's AddedOrderNo from a counter that starts at 1 and
 * only grows, so Remove never frees a number for reuse. FindByOrder looks items up by that number,
 * and Find looks them up by IllegalId. A typed enumerator wraps the base list's enumerator so
 * foreach yields CTemporaryTP values.
 */
using System;
using System.Data.SqlClient;
using System.Collections;

namespace WebBLL
{
	using System;
	using System.Collections;

	[Serializable]
	public class CTemporaryTPs : CollectionBase
	{
		/// <summary>
		/// The next value given to AddedOrderNo. It goes up by one after each use and Remove never
		/// lowers it.
		/// </summary>
		private int m_NextAddedOrderNo = 1;

		public int NextAddedOrder
		{
			get
			{
				return m_NextAddedOrderNo;
			}
		}

		public CTemporaryTPs()
		{
		}
	
		/// <summary>
		/// Holds the same item objects, not copies, and adds them straight to List so their
		/// AddedOrderNo values stay as they were. The counter is copied too, so new items continue
		/// the source's numbering.
		/// </summary>
		public CTemporaryTPs(CTemporaryTPs objs)
		{
			for (int i=0;i<objs.Count;i++)
			{
				CTemporaryTP loTemp = (CTemporaryTP)objs.List[i];
				List.Add(loTemp);
			}
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}

		public CTemporaryTPs(CTemporaryTP[]  arrObj)
		{
			for (int i=0;i<arrObj.Length;i++)
			{
				CTemporaryTP loTemp = arrObj[i];
				loTemp.AddedOrderNo = m_NextAddedOrderNo++;
				this.Add(loTemp);
			}
		}
	
		public CTemporaryTP this[int index]
		{
			get
			{
				return ((CTemporaryTP)(this.List[index]));
			}
		}

		public bool Contains(CTemporaryTP obj)
		{
			return List.Contains(obj);
		}

		public int IndexOf(CTemporaryTP obj)
		{
			return List.IndexOf(obj);
		}

		/// <summary>
		/// Trace: on a new collection the first Add sets AddedOrderNo to 1 and the counter to 2.
		/// The return value is the list index, not the order number.
		/// </summary>
		public int Add(CTemporaryTP obj)
		{
			obj.AddedOrderNo = m_NextAddedOrderNo++;
			return List.Add(obj);
		}

		/// <summary>
		/// Appends items in source order through Add, which numbers each one; the item objects are
		/// shared with objs.
		/// </summary>
		public void AddRange(CTemporaryTPs objs)
		{
			for (int i=0;i<objs.Count;i++)
			{
				CTemporaryTP loTemp = (CTemporaryTP)objs.List[i];
				loTemp.AddedOrderNo = m_NextAddedOrderNo++;
				this.Add(loTemp);
			}
		}

		public void AddRange(CTemporaryTP[] arrObj)
		{
			for (int i=0;i<arrObj.Length;i++)
			{
				CTemporaryTP loTemp = arrObj[i];
				loTemp.AddedOrderNo = m_NextAddedOrderNo++;
				this.Add(loTemp);
			}
		}

		/// <summary>
		/// The new item gets the next number even though it sits at index, so AddedOrderNo follows
		/// the order items arrived in, not their position.
		/// </summary>
		public void Insert(int index, CTemporaryTP obj)
		{
			obj.AddedOrderNo = m_NextAddedOrderNo++;
			List.Insert(index, obj);
		}

		public void Remove(CTemporaryTP obj)
		{
			List.Remove(obj);
		}

		public void CopyTo(CTemporaryTP[] arrObj,int index)
		{
			List.CopyTo(arrObj,index);
		}

        /// <summary>
        /// 用資源編號 查詢
        /// </summary>
        /// <param name="psIllegalId"></param>
        /// <returns></returns>
		public CTemporaryTP Find(string psIllegalId)
		{
			CTemporaryTP loObj = null;
			// Uses exact, case-sensitive string comparison. The first match wins, and null is
			// returned when nothing matches.
			for (int i=0;i<Count;i++)
			{
				if (((CTemporaryTP)List[i]).IllegalId == psIllegalId)
				{
					loObj = (CTemporaryTP)List[i];
					break;
				}
			}
			return loObj;
		}
        /// <summary>
        /// 用添加的次序查詢
        /// </summary>
        /// <param name="pnAddedOrderNo"></param>
        /// <returns></returns>
		public CTemporaryTP FindByOrder(int pnAddedOrderNo)
		{
			CTemporaryTP loObj = null;
			// A linear scan that returns the first item with that number, or null if none has it.
			for (int i=0;i<Count;i++)
			{
				if (((CTemporaryTP)List[i]).AddedOrderNo == pnAddedOrderNo)
				{
					loObj = (CTemporaryTP)List[i];
					break;
				}
			}
			return loObj;
		}

        /// <summary>
        /// This typed method is what foreach picks for a CTemporaryTPs variable, so loops get
        /// CTemporaryTP items without a cast.
        /// </summary>
        public CTemporaryTPsEnumerator GetEnumerator()
        {
            return new CTemporaryTPsEnumerator(this);
        }
	}

	/// <summary>
	/// Forwards every call to the base list's enumerator; the typed Current casts each element to
	/// CTemporaryTP.
	/// </summary>
	public class CTemporaryTPsEnumerator : System.Collections.IEnumerator
	{
        private System.Collections.IEnumerator _enumerator;
        private System.Collections.IEnumerable _temp;

        public CTemporaryTPsEnumerator(CTemporaryTPs mappings)
        {
            // The cast to IEnumerable sends the call to CollectionBase's enumerator. Calling the
            // typed GetEnumerator instead would come back into this constructor and recurse.
            this._temp = ((System.Collections.IEnumerable)(mappings));
            this._enumerator = _temp.GetEnumerator();
        }

        public CTemporaryTP Current
        {
            get
            {
                return ((CTemporaryTP)(_enumerator.Current));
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
        /// The explicit interface members delegate in exactly the same way as the public ones.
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
	}
}
