/*
 * Holds CDataUPS objects in a CollectionBase list and stamps each one, as it is added or inserted,
 * with an AddedOrderNo taken from a counter that starts at 1 and only increases. The typed
 * indexer, search methods and enumerator cast the untyped list entries back to CDataUPS, so
 * callers need no casts. Items are held by reference: copying or adding ranges puts the same
 * objects in both collections. AddRange renumbers them, so the new AddedOrderNo values are also
 * seen through the source collection.
 */
using System;
using System.Collections;
using System.Web.UI.WebControls;

/// <summary>
/// CDataUPS 的摘要描述
/// </summary>
namespace WebBLL
{
	/// <summary>
	/// CDataUPS 的摘要描述
	/// </summary>
	[Serializable]
	public class CDataUPSs : CollectionBase
	{
        #region"Constructors/Destructors"

        /// <summary>
		/// 構造方法
		/// </summary>
		public CDataUPSs() {
		
		}

		/// <summary>
		/// 構造方法
		/// </summary>
		public CDataUPSs(CDataUPSs objs) {
			// Copies references, not objects, and keeps their existing AddedOrderNo values.
			// Copying the counter as well makes the next Add continue after the source's numbers
			// instead of restarting at 1.
			for(int i=0 ; i<objs.Count ; ++i) {
				CDataUPS obj=(CDataUPS)objs.List[i];
				List.Add(obj);
			}
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}

		/// <summary>
		/// 構造方法
		/// </summary>
		public CDataUPSs(CDataUPS[] arrObj) {
			for(int i=0 ; i<arrObj.Length ; ++i) {
				CDataUPS obj=(CDataUPS)arrObj[i];
				obj.AddedOrderNo=m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				Add(obj);
			}
		}
        #endregion

        #region"Properties"

        /// <summary>
        /// NextAddedOrder
        /// </summary>
        public int NextAddedOrder
        {
            get { return m_NextAddedOrderNo; }
        }
        /// <summary>
        /// Starts at 1 and is only ever raised or set from another collection's counter. Remove
        /// therefore leaves a gap, and numbers are not reused.
        /// </summary>
        private Int32 m_NextAddedOrderNo = 1;

        /// <summary>
		/// 索引方法
		/// </summary>
		public CDataUPS this[int index] {
			get { return (CDataUPS)List[index]; }
		}
        #endregion

        #region"Methods"

        /// <summary>
		/// 包含方法
		/// </summary>
		public bool Contains(CDataUPS obj) {
			return List.Contains((object)obj);
		}

		/// <summary>
		/// 取得位置方法
		/// </summary>
		public int IndexOf(CDataUPS obj) {
			return List.IndexOf((object)obj);
		}

		/// <summary>
		/// 添加方法
		/// </summary>
		public int Add(CDataUPS obj) {
			// Every item entering through Add is stamped before it is stored, which is what
			// FindByOrder searches on.
			obj.AddedOrderNo=m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			return List.Add((object)obj);
		}      

		/// <summary>
		/// 添加一個集合
		/// </summary>
		public void AddRange(CDataUPSs objs) {
			for(int i=0 ; i<objs.Count ; ++i) {
				CDataUPS obj=(CDataUPS)objs.List[i];
				obj.AddedOrderNo=m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				Add(obj);
			}
		}

		/// <summary>
		/// 添加一個集合
		/// </summary>
		public void AddRange(CDataUPS[] arrObj) {
			for(int i=0 ; i<arrObj.Length ; ++i) {
				CDataUPS obj=(CDataUPS)arrObj[i];
				obj.AddedOrderNo=m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				Add(obj);
			}
		}

		/// <summary>
		/// 插入方法
		/// </summary>
		public void Insert(int index , CDataUPS obj) {
			// An inserted item gets the next number, not one that matches its position. For
			// example, after Add(a), Add(b) and Insert(0,c), c is first in the list but has number
			// 3.
			obj.AddedOrderNo=m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			List.Insert(index,(object)obj);
		}

		/// <summary>
		/// 刪除方法
		/// </summary>
		public void Remove(CDataUPS obj) {
			List.Remove((object)obj);
		}

		/// <summary>
		/// 複製方法
		/// </summary>
		public void CopyTo(CDataUPS[] arrObj , int index) {
			List.CopyTo(arrObj , index);
		}

		/// <summary>
		/// 尋找 UPSID 指定的記錄
		/// </summary>
		public CDataUPS Find(int pnUPSID) {
            // Linear scan that returns the first item with a matching UPSID, or null when none
            // matches. With duplicate UPSIDs, only the earliest one can be found.
            CDataUPS moResult = null;
            for (int i = 0; i < this.Count; ++i)
            {
                if (((CDataUPS)List[i]).UPSID == pnUPSID)
                {
                    moResult = (CDataUPS)List[i];
                    break;
                }
            }
            return moResult;
		}

		/// <summary>
		/// 根據添加順序尋找一個記錄
		/// </summary>
		public CDataUPS FindByOrder(int pnAddedOrderNo) {
            CDataUPS moResult = null;
            for (int i = 0; i < this.Count; ++i)
            {
                if (((CDataUPS)List[i]).AddedOrderNo == pnAddedOrderNo)
                {
                    moResult = (CDataUPS)List[i];
                    break;
                }
            }
            return moResult;
		}

        /// <summary>
        /// Returns the typed enumerator, so foreach over this collection yields CDataUPS directly.
        /// </summary>
        public CDataUPSsEnumerator GetEnumerator() {
			return new CDataUPSsEnumerator(this);
		}
        #endregion

    }
}//*** End of Namespace WebBLL

namespace WebBLL
{
	/// <summary>
	/// Wraps the list's own enumerator. Both the typed members and the explicit interface members
	/// forward to it, so its rules on changing the list during enumeration apply unchanged.
	/// </summary>
	public class CDataUPSsEnumerator:System.Collections.IEnumerator {
	
		private System.Collections.IEnumerator _enumerator;
		private System.Collections.IEnumerable _temp;
        
		public CDataUPSsEnumerator(CDataUPSs mappings) {
			this._temp=((System.Collections.IEnumerable) (mappings));
			_enumerator = _temp.GetEnumerator();
		}

		public CDataUPS Current {
			get { return ((CDataUPS)(_enumerator.Current)); }
		}

		object System.Collections.IEnumerator.Current {
			get { return _enumerator.Current; }
		}

		public bool MoveNext() {
			return _enumerator.MoveNext();
		}

		bool System.Collections.IEnumerator.MoveNext() {
			return _enumerator.MoveNext();
		}

		public void Reset() {
			_enumerator.Reset();
		}

		void System.Collections.IEnumerator.Reset() {
			_enumerator.Reset();
		}
	}
}
