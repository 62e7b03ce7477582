/*
 * Holds CControlExactAC objects in a typed list built on CollectionBase and numbers them as they
 * arrive. Add and Insert write a private counter, which starts at 1, into each object's
 * AddedOrderNo and then increment it. FindByOrder later looks objects up by that number, while
 * Find looks them up by AirConfigID. The counter only moves forward, so numbers are not handed out
 * again after Remove. A typed enumerator wraps the base enumerator, so foreach yields
 * CControlExactAC items.
 */
using System;
using System.Collections;

namespace WebBLL
{
    [Serializable]
    public class CControlExactACs : CollectionBase
    {
        #region properties

        public int NextAddedOrder
        {
            get { return m_NextAddedOrderNo; }
        }

        /// <summary>
        /// Holds the next number to hand out; NextAddedOrder exposes it read-only.
        /// </summary>
        private int m_NextAddedOrderNo = 1;

        #endregion

        public CControlExactACs()
        {
        }

        #region constructor

        /// <summary>
        /// Copies references, not objects, and keeps their existing AddedOrderNo values because it
        /// calls List.Add directly instead of Add. The counter is carried over, so later additions
        /// continue the source's numbering: a source whose counter is 4 gives a copy whose next Add
        /// stamps 4.
        /// </summary>
        public CControlExactACs(CControlExactACs objs)
        {
            for (int i = 0; i < objs.Count; i++)
            {
                CControlExactAC loObj = (CControlExactAC)objs.List[i];
                List.Add(loObj);
            }
            m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
        }

        public CControlExactACs(CControlExactAC[] arrObj)
        {
            for (int i = 0; i < arrObj.Length; i++)
            {
                CControlExactAC loObj = arrObj[i];
                loObj.AddedOrderNo = m_NextAddedOrderNo;
                m_NextAddedOrderNo++;
                this.Add(loObj);
            }
        }
        #endregion

        #region indexer

        public CControlExactAC this[int index]
        {
            // The indexer is read-only; an index outside 0..Count-1 throws
            // ArgumentOutOfRangeException from the underlying list.
            get { return (CControlExactAC)List[index]; }
        }
        #endregion

        #region methods

        /// <summary>
        /// 判斷指定的物件是否已存在集合中
        /// </summary>
        /// <param name="obj">要判斷的CControlExactAC物件參考</param>
        /// <returns>存在=true,不存在=false</returns>
        public bool Contains(CControlExactAC obj)
        {
            // Uses the items' Equals, so the answer depends on how CControlExactAC defines
            // equality, which is reference equality unless overridden. IndexOf below matches the
            // same way.
            return List.Contains(obj);
        }

        /// <summary>
        /// 判斷指定的物件是否已存在集合中，若是,則同時告之位置於集合中的第幾個物件
        /// </summary>
        /// <param name="obj">要判斷的CControlExactAC物件參考</param>
        /// <returns>存在的位置(0..n),不存在則返回-1</returns>
        public int IndexOf(CControlExactAC obj)
        {
            return List.IndexOf(obj);
        }

        /// <summary>
        /// 將CControlExactAC物件加入至集合的最後一個
        /// </summary>
        /// <param name="obj">要加入集合中的CControlExactAC物件參考</param>
        /// <returns>所加入之物件的位置(0..n)</returns>
        public int Add(CControlExactAC obj)
        {
            // Overwrites any AddedOrderNo the object already had. For example, with the counter at
            // 3, the object gets 3, the counter becomes 4, and the returned value is the new
            // index, Count-1.
            obj.AddedOrderNo = m_NextAddedOrderNo;
            m_NextAddedOrderNo++;
            return List.Add(obj);
        }

        /// <summary>
        /// 將多個CControlExactAC物件加入至集合的最後
        /// </summary>
        /// <param name="objs">要加入集合中的多個CControlExactAC物件</param>
        public void AddRange(CControlExactACs objs)
        {
            // The same object references end up in both collections, so their AddedOrderNo now
            // holds this collection's numbering, and objs sees that value too.
            for (int i = 0; i < objs.Count; i++)
            {
                CControlExactAC loObj = (CControlExactAC)objs.List[i];
                loObj.AddedOrderNo = m_NextAddedOrderNo;
                m_NextAddedOrderNo++;
                this.Add(loObj);
            }
        }
        
        /// <summary>
        /// 將多個CControlExactAC物件加入至集合的最後
        /// </summary>
        /// <param name="arrObj">要加入集合中的多個CControlExactAC物件</param>
        public void AddRange(CControlExactAC[] arrObj)
        {
            for (int i = 0; i < arrObj.Length; i++)
            {
                CControlExactAC loObj = arrObj[i];
                loObj.AddedOrderNo = m_NextAddedOrderNo;
                m_NextAddedOrderNo++;
                this.Add(loObj);
            }
        }

        /// <summary>
        /// 將CControlExactAC物件插入至集合的指定位置
        /// </summary>
        /// <param name="index">要插入至集合的位置</param>
        /// <param name="obj">CControlExactAC物件參考</param>
        public void Insert(int index, CControlExactAC obj)
        {
            // The number follows the order of addition, not the position in the list: after Add(A)
            // and Add(B), Insert(0, C) puts C first but gives it 3.
            obj.AddedOrderNo = m_NextAddedOrderNo;
            m_NextAddedOrderNo++;
            List.Insert(index, obj);
        }

        /// <summary>
        /// 自集合中移除指定的CControlExactAC物件
        /// </summary>
        /// <param name="obj">CControlExactAC物件參考</param>
        public void Remove(CControlExactAC obj)
        {
            // Removing an object leaves the counter and the other objects' numbers unchanged, so
            // the numbering can have gaps.
            List.Remove(obj);
        }

        /// <summary>
        /// 將集合複製到一CControlExactAC陣列中
        /// </summary>
        /// <param name="arrObj">CControlExactAC物件陣列</param>
        /// <param name="index">起始索引.</param>
        public void CopyTo(CControlExactAC[] arrObj, int index)
        {
            List.CopyTo(arrObj, index);
        }

        /// <summary>
        /// 在集合中搜尋Key=pnAirConfigID的物件
        /// </summary>
        /// <param name="pnAirConfigID">The AirConfigID to locate in the collection</param>
        /// <returns>找到的物件(若沒找到,則為null)</returns>
       public CControlExactAC Find(int pnAirConfigID)
        {
            // Scans the list in order and returns the first object whose AirConfigID matches, or
            // null when none does.
            CControlExactAC loObj = null;
            for (int i = 0; i < Count; i++)
            {
                if (((CControlExactAC)this.List[i]).AirConfigID == pnAirConfigID)
                {
                    loObj = (CControlExactAC)this.List[i];
                    break;
                }
            }
            return loObj;
		}

        public CControlExactAC FindByOrder(int pnAddedOrderNo)
        {
            // Runs the same linear scan keyed on AddedOrderNo; the first match wins and null means
            // no match.
            CControlExactAC loObj = null;
            for (int i = 0; i < Count; i++)
            {
                if (((CControlExactAC)this.List[i]).AddedOrderNo == pnAddedOrderNo)
                {
                    loObj = (CControlExactAC)this.List[i];
                    break;
                }
            }
            return loObj;
		}
        #endregion

        #region IEnumerator IEnumerable overrides

        /// <summary>
        /// 取得集合的列舉器
        /// </summary>
        /// <returns>CControlExactACsEnumerator物件</returns>
        public CControlExactACsEnumerator GetEnumerator()
        {
            // Returns the typed enumerator rather than a plain IEnumerator, so foreach over a
            // CControlExactACs variable yields CControlExactAC items directly.
            return new CControlExactACsEnumerator(this);
        }
        #endregion
    }
    #region CControlExactACsEnumerator
    /// <summary>
    /// Adapts the collection's own IEnumerator: Current is cast to CControlExactAC, and MoveNext
    /// and Reset are forwarded unchanged.
    /// </summary>
    public class CControlExactACsEnumerator : System.Collections.IEnumerator
    {
        private System.Collections.IEnumerator _enumerator;
        private System.Collections.IEnumerable _temp;

        public CControlExactACsEnumerator(CControlExactACs mappings)
        {
            // The cast selects CollectionBase's IEnumerable implementation instead of the typed
            // GetEnumerator, which would create another enumerator of this class and recurse
            // without end. Changing the collection while enumerating makes the base enumerator
            // throw on its next move.
            _temp = ((System.Collections.IEnumerable)(mappings));
            _enumerator = _temp.GetEnumerator();
        }

        public CControlExactAC Current
        {
            get { return (CControlExactAC)_enumerator.Current; }
        }

        #region workaround

        /// <summary>
        /// This explicit IEnumerator.Current serves non-generic callers and returns the item
        /// without a cast.
        /// </summary>
        object System.Collections.IEnumerator.Current
        {
            get { return _enumerator.Current; }
        }
        #endregion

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
    #endregion
}
