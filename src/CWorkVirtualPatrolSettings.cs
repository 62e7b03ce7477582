/*
 * Typed list of CWorkVirtualPatrolSetting objects based on CollectionBase, filled by the setting
 * class's load methods. A counter starting at 1 gives each item added through Add, Insert,
 * AddRange or the array constructor an AddedOrderNo. Because the counter only grows, Remove never
 * frees a number, and FindByOrder can locate an item by the sequence in which it was added. Find
 * searches by SeqNO instead. GetEnumerator returns a typed wrapper so foreach yields
 * CWorkVirtualPatrolSetting without casts.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using SecWiboDal;

namespace WebBLL
{
    #region CWorkVirtualPatrolSettings 集合类
    [Serializable]
    public class CWorkVirtualPatrolSettings : CollectionBase
    {
        /// <summary>
        /// Next AddedOrderNo to hand out. It starts at 1 and is incremented on each stamp, never
        /// decremented.
        /// </summary>
        private int m_NextAddedOrderNo = 1;

        public int NextAddedOrder
        {
            get
            {
                return m_NextAddedOrderNo;
            }
        }

        public CWorkVirtualPatrolSettings()
        { }

        /// <summary>
        /// Puts the same element objects into this list without restamping them, then copies the
        /// counter so further Adds continue after the source's last number.
        /// </summary>
        public CWorkVirtualPatrolSettings(CWorkVirtualPatrolSettings objs)
        {
            for (int i = 0; i < objs.Count; i++)
            {
                CWorkVirtualPatrolSetting o = (CWorkVirtualPatrolSetting)objs.List[i];
                List.Add(o);
            }
            m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
        }

        public CWorkVirtualPatrolSettings(CWorkVirtualPatrolSetting[] arrObj)
        {
            for (int i = 0; i < arrObj.Length; i++)
            {
                CWorkVirtualPatrolSetting o = (CWorkVirtualPatrolSetting)arrObj[i];
                o.AddedOrderNo = m_NextAddedOrderNo;
                m_NextAddedOrderNo++;
                this.Add(o);
            }
        }

        /// <summary>
        /// Read-only indexer. Items can be added and removed but not replaced in place through it,
        /// and a bad index throws from the underlying list.
        /// </summary>
        public CWorkVirtualPatrolSetting this[int index]
        {
            get
            {
                return (CWorkVirtualPatrolSetting)List[index];
            }
        }

        public bool Contains(CWorkVirtualPatrolSetting obj)
        {
            return List.Contains(obj);
        }

        public int IndexOf(CWorkVirtualPatrolSetting obj)
        {
            return List.IndexOf(obj);
        }

        /// <summary>
        /// Stamps the item before storing it and returns the index it was stored at.
        /// </summary>
        public int Add(CWorkVirtualPatrolSetting obj)
        {
            obj.AddedOrderNo = m_NextAddedOrderNo;
            m_NextAddedOrderNo++;
            return List.Add(obj);
        }

        public void AddRange(CWorkVirtualPatrolSettings objs)
        {
            for (int i = 0; i < objs.Count; i++)
            {
                CWorkVirtualPatrolSetting o = (CWorkVirtualPatrolSetting)objs.List[i];
                o.AddedOrderNo = m_NextAddedOrderNo;
                m_NextAddedOrderNo++;
                this.Add(o);
            }
        }

        public void AddRange(CWorkVirtualPatrolSetting[] arrObj)
        {
            for (int i = 0; i < arrObj.Length; i++)
            {
                CWorkVirtualPatrolSetting o = (CWorkVirtualPatrolSetting)arrObj[i];
                o.AddedOrderNo = m_NextAddedOrderNo;
                m_NextAddedOrderNo++;
                this.Add(o);
            }
        }

        /// <summary>
        /// The inserted item gets the next number whatever its position: with items numbered 1 and
        /// 2, Insert(0, x) places x first with AddedOrderNo 3.
        /// </summary>
        public void Insert(int index, CWorkVirtualPatrolSetting obj)
        {
            obj.AddedOrderNo = m_NextAddedOrderNo;
            m_NextAddedOrderNo++;
            List.Insert(index, obj);
        }

        /// <summary>
        /// Removing an item leaves the counter unchanged, so its number is not handed out again.
        /// </summary>
        public void Remove(CWorkVirtualPatrolSetting obj)
        {
            List.Remove(obj);
        }

        public void CopyTo(CWorkVirtualPatrolSetting[] arrObj, int index)
        {
            List.CopyTo(arrObj, index);
        }

        /// <summary>
        /// Walks the list from the start and returns the first item with a matching SeqNO, or null
        /// if there is none.
        /// </summary>
        public CWorkVirtualPatrolSetting Find(int pnSeqNO)
        {
            CWorkVirtualPatrolSetting loCWorkVirtualPatrolSetting = null;
            for (int i = 0; i < Count; i++)
            {
                if (((CWorkVirtualPatrolSetting)List[i]).SeqNO == pnSeqNO)
                {
                    loCWorkVirtualPatrolSetting = ((CWorkVirtualPatrolSetting)List[i]);
                    break;
                }
            }

            return loCWorkVirtualPatrolSetting;
        }

        /// <summary>
        /// Same linear search, but matches the AddedOrderNo stamped by this collection.
        /// </summary>
        public CWorkVirtualPatrolSetting FindByOrder(int pnAddedOrderNo)
        {
            CWorkVirtualPatrolSetting loCWorkVirtualPatrolSetting = null;
            for (int i = 0; i < Count; i++)
            {
                if (((CWorkVirtualPatrolSetting)List[i]).AddedOrderNo == pnAddedOrderNo)
                {
                    loCWorkVirtualPatrolSetting = ((CWorkVirtualPatrolSetting)List[i]);
                    break;
                }
            }

            return loCWorkVirtualPatrolSetting;
        }

        /// <summary>
        /// A typed public GetEnumerator that foreach picks up, so loop variables are
        /// CWorkVirtualPatrolSetting.
        /// </summary>
        public CWorkVirtualPatrolSettingsEnumerator GetEnumerator()
        {
            return new CWorkVirtualPatrolSettingsEnumerator(this);
        }
    }
    #endregion


    #region CWorkVirtualPatrolSettings 枚举对象类
    /// <summary>
    /// Wraps the collection's own enumerator: the typed Current casts each element, and the
    /// explicit IEnumerator members forward to the same underlying calls.
    /// </summary>
    public class CWorkVirtualPatrolSettingsEnumerator : IEnumerator
    {
        private IEnumerator _enumerator;

        private IEnumerable _temp;

        public CWorkVirtualPatrolSettingsEnumerator(CWorkVirtualPatrolSettings mappings)
        {
            this._temp = (IEnumerable)(mappings);

            this._enumerator = _temp.GetEnumerator();
        }

        public CWorkVirtualPatrolSetting Current
        {
            get
            {
                return ((CWorkVirtualPatrolSetting)(_enumerator.Current));
            }
        }

        object IEnumerator.Current
        {
            get
            {
                return (_enumerator.Current);
            }
        }

        public bool MoveNext()
        {
            return _enumerator.MoveNext();
        }

        bool IEnumerator.MoveNext()
        {
            return _enumerator.MoveNext();
        }

        public void Reset()
        {
            _enumerator.Reset();
        }

        void IEnumerator.Reset()
        {
            _enumerator.Reset();
        }
    }
    #endregion
}
