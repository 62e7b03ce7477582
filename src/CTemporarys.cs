using System;
using System.Collections;

namespace WebBLL {
    /// <summary>
    /// Represent a collection of a business objects
    /// </summary>
    [Serializable()]
    public class CTemporarys : CollectionBase {
        #region Fields
        /// <summary>
        /// Internal field for keeping track of the next available order number.
        /// </summary>
        private int m_NextAddedOrderNo = 1;
        #endregion

        #region Properties
        /// <summary>
        /// the next "AddedOrderNo" for newly added record
        /// </summary>
        public int NextAddedOrder {
            // Starts at 1 and only grows. Remove does not lower it, so numbers are never reused
            // within one collection. Adding three items gives 1, 2, 3; after removing the second,
            // the next Add gives 4.
            get { return m_NextAddedOrderNo; }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// 建構子
        /// </summary>
        public CTemporarys() {
        }
        /// <summary>
        /// Shares the same item objects rather than copies, and keeps their AddedOrderNo. The
        /// counter continues from the source, so new items do not collide with copied ones.
        /// </summary>
        public CTemporarys(CTemporarys objs) {           
            for (int i = 0; i < objs.Count; i++) {
                CTemporary temp = (CTemporary)objs.List[i];
                List.Add(temp);
            }
            m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
        }
        /// <summary>
        /// Init with array of object
        /// </summary>
        /// <param name="arrObj"></param>
        public CTemporarys(CTemporary[] arrObj) {
            for (int i = 0; i < arrObj.Length; i++) {
                CTemporary temp = arrObj[i];
                temp.AddedOrderNo = m_NextAddedOrderNo;
                m_NextAddedOrderNo++;
                this.Add(temp);
            }
        }
        #endregion

        #region Public Indexer
        /// <summary>
        /// Represent the entry at the specified index of the collection.
        /// </summary>
        /// <param name="index">index</param>
        public CTemporary this[int index] {
            // An index outside 0 to Count-1 throws ArgumentOutOfRangeException.
            get { return ((CTemporary)List[index]); }
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Check is a object included in the collection
        /// </summary>
        /// <param name="obj">The object to check</param>
        public bool Contains(CTemporary obj) {
            return List.Contains(obj);
        }

        /// <summary>
        /// Search the index of an object in the collection. -1 if not found.
        /// </summary>
        /// <param name="obj">The object to search</param>
        public int IndexOf(CTemporary obj) {
            return List.IndexOf(obj);
        }
        /// <summary>
        /// 將obj加到collection所對應的 List 裡
        /// </summary>
        /// <param name="obj"></param>
        public int Add(CTemporary obj) {
            // Overwrites any number the item already had. An item held in two collections keeps
            // the number from the last collection that added it.
            obj.AddedOrderNo = m_NextAddedOrderNo;
            m_NextAddedOrderNo++;
            return List.Add(obj);
        }
        /// <summary>
        /// 增加一物件集合內的物件
        /// </summary>
        /// <param name="objs">物件集合</param>
        public void AddRange(CTemporarys objs) {
            // Items are renumbered in this collection's sequence; numbers from the source
            // collection are not kept.
            for (int i = 0; i < objs.Count; i++) {
                CTemporary temp = (CTemporary)objs.List[i];
                temp.AddedOrderNo = m_NextAddedOrderNo;
                m_NextAddedOrderNo++;
                this.Add(temp);
            }
        }
        /// <summary>
        /// Add objects in array to the collection
        /// </summary>
        /// <param name="arrObj"></param>
        public void AddRange(CTemporary[] arrObj) {
            for (int i = 0; i < arrObj.Length; i++) {
                CTemporary temp = arrObj[i];
                temp.AddedOrderNo = m_NextAddedOrderNo;
                m_NextAddedOrderNo++;
                this.Add(temp);
            }
        }
        /// <summary>
        /// 將obj對應插入collection所對應的 List 裡的index位置
        /// </summary>
        /// <param name="index"></param>
        /// <param name="obj"></param>
        public void Insert(int index, CTemporary obj) {
            // The number records when the item was added, not its position. Inserting at 0 still
            // gives the item the highest number.
            obj.AddedOrderNo = m_NextAddedOrderNo;
            m_NextAddedOrderNo++;
            List.Insert(index, obj);
        }
        /// <summary>
        /// 將obj對應的項目從collection所對應的 List 裡移除
        /// </summary>
        /// <param name="obj"></param>
        public void Remove(CTemporary obj) {
            // Removing leaves the counter unchanged.
            List.Remove(obj);
        }
        /// <summary>
        /// copy a CTemporarys to a CTemporary[] start from 'index'
        /// </summary>
        /// <param name="arrObj"></param>
        /// <param name="index"></param>
        public void CopyTo(CTemporary[] arrObj, int index) {
            // arrObj must have room for Count items starting at index, or the copy throws.
            List.CopyTo(arrObj, index);
        }
        /// <summary>
        /// 找出特定的物件;如果沒被包含的話則傳回null
        /// </summary>
        /// <param name="pnTemporaryID"></param>
        /// <returns></returns>
        public CTemporary Find(Int32 pnTemporaryID) {
            CTemporary temp = null;
            // Linear scan that returns the first match or null, so a duplicate ID hides later
            // entries.
            for (int i = 0; this.Count > i; i++) {
                if (((CTemporary)this.List[i]).TemporaryID == pnTemporaryID) {
                    temp = ((CTemporary)this.List[i]);
                    break;
                }
            }
            return temp;
        }
        /// <summary>
        /// 依照AddOrder序號找出特定的物件;如果沒被包含的話則傳回null
        /// </summary>
        /// <param name="pnAddedOrderNo"></param>
        /// <returns></returns>
        public CTemporary FindByOrder(int pnAddedOrderNo) {
            CTemporary temp = null;
            for (int i = 0; this.Count > i; i++) {
                if (((CTemporary)(this.List[i])).AddedOrderNo == pnAddedOrderNo) {
                    temp = (CTemporary)this.List[i];
                    break;
                }
            }
            return temp;
        }
        /// <summary>
        /// 傳回一CTemporarys的Enumerator
        /// </summary>
        /// <returns></returns>
        public CTemporarysEnumerator GetEnumerator() {
            // A typed enumerator lets foreach yield CTemporary without casts. It wraps the list's
            // own enumerator, so changing the collection during a foreach throws.
            return new CTemporarysEnumerator(this);
        }
        #endregion
    }//Public Class CTemporarys
    /// <summary>
    /// Enumerator for the collection of the business objects
    /// </summary>
    public class CTemporarysEnumerator : IEnumerator {
        #region Fields
        /// <summary>
        /// the internal enumerator
        /// </summary>
        private IEnumerator _enumerator;
        /// <summary>
        /// the target collection to be enumerated
        /// </summary>
        private IEnumerable _temp;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mappings"></param>
        public CTemporarysEnumerator(CTemporarys mappings) {
            _temp = (IEnumerable)mappings;
            _enumerator = _temp.GetEnumerator();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Return the current object in the enumeration
        /// </summary>
        public CTemporary Current {
            // Reading before the first MoveNext or after the end throws, as the inner enumerator
            // does.
            get { return (CTemporary)(_enumerator.Current); }
        }
        object IEnumerator.Current {
            get { return (_enumerator.Current); }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// 移到下一個元素
        /// </summary>
        /// <returns></returns>
        public bool MoveNext() {
            return _enumerator.MoveNext();
        }
        bool IEnumerator.MoveNext() {
            return _enumerator.MoveNext();
        }
        public void Reset() {
            _enumerator.Reset();
        }
        void IEnumerator.Reset() {
            _enumerator.Reset();
        }
        #endregion
    }//Public Class CTemporarysEnumerator
}//Namespace
