/*
 * Typed collection of CDevHygrothermograph objects built on CollectionBase. Each element passed to
 * Add or Insert is stamped with an increasing AddedOrderNo from a counter that starts at 1. The
 * counter only grows, so numbers are not reused after Remove, and FindByOrder finds an element by
 * when it was added rather than by its index. A companion enumerator gives foreach a typed
 * Current.
 */
using System;
using System.Web;
using System.Collections;
using SecWiboDal;

namespace WebBLL
{
    [Serializable()]
    public class CDevHygrothermographs:CollectionBase
    {
        public CDevHygrothermographs() //建構式...
        {
        }

        /// <summary>
        /// 複製建構子
        /// </summary>
        public CDevHygrothermographs(CDevHygrothermographs objs)
        {
            // The copy shares the same element objects and keeps their AddedOrderNo values by
            // going through List.Add instead of Add. It carries the counter over, so numbering
            // continues where the source stopped.
            for (int i = 0; i < objs.Count; i++)
            {
                CDevHygrothermograph loObj = (CDevHygrothermograph)objs.List[i];
                List.Add(loObj);
            }
            m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
        }


        /// <summary>
        /// 陣列複製建構子
        /// </summary>
        public CDevHygrothermographs(CDevHygrothermograph[] arrObj)
        {
            for (int i = 0; i < arrObj.Length; i++)
            {
                CDevHygrothermograph loObj = arrObj[i];
                loObj.AddedOrderNo = m_NextAddedOrderNo;
                m_NextAddedOrderNo++;
                Add(loObj);
            }
        }

        /// <summary>
        /// 索引器
        /// </summary>
        public CDevHygrothermograph this[int index]
        {
            get
            {
                return (CDevHygrothermograph)List[index];
            }
        }

        public bool Contains(CDevHygrothermograph obj)
        {
            return this.List.Contains(obj);
        }

        public int IndexOf(CDevHygrothermograph obj)
        {
            return this.List.IndexOf(obj);
        }

        public int Add(CDevHygrothermograph obj)
        {
            // Stamps, then increments: on a new collection the first Add gets 1 and leaves the
            // counter at 2. Any AddedOrderNo the object already had is overwritten.
            obj.AddedOrderNo = m_NextAddedOrderNo;
            m_NextAddedOrderNo++;
            return this.List.Add(obj);
        }

        public void AddRange(CDevHygrothermographs objs)
        {
            for (int i = 0; i < objs.Count; i++)
            {
                CDevHygrothermograph loObj = (CDevHygrothermograph)objs.List[i];
                loObj.AddedOrderNo = m_NextAddedOrderNo;
                m_NextAddedOrderNo++;
                Add(loObj);
            }
        }

        public void AddRange(CDevHygrothermograph[] arrObj)
        {
            for (int i = 0; i < arrObj.Length; i++)
            {
                CDevHygrothermograph loObj = arrObj[i];
                loObj.AddedOrderNo = m_NextAddedOrderNo;
                m_NextAddedOrderNo++;
                Add(loObj);
            }
        }

        /// <summary>
        /// Next number to hand out; it starts at 1 and is only ever increased.
        /// </summary>
        private int m_NextAddedOrderNo = 1;

        public int NextAddedOrder
        {
            get
            {
                return m_NextAddedOrderNo;
            }

        }



        public void Insert(int index, CDevHygrothermograph obj)
        {
            // Order numbers follow the sequence of additions, not position: after Add(A), Add(B)
            // and Insert(0, C), C sits at index 0 but has AddedOrderNo 3.
            obj.AddedOrderNo = m_NextAddedOrderNo;
            m_NextAddedOrderNo++;
            this.List.Insert(index, obj);
        }

        public void Remove(CDevHygrothermograph obj)
        {
            // Removing does not lower the counter, so a later Add continues from the last number
            // handed out.
            this.List.Remove(obj);
        }

        public void CopyTo(CDevHygrothermograph[] arrObj, int index)
        {
            this.List.CopyTo(arrObj, index);
        }


        /// <summary>
        /// Linear scan with an exact, case-sensitive string comparison; returns the first match, or
        /// null when none matches.
        /// </summary>
        public CDevHygrothermograph Find(string psDeviceID)
        {
            CDevHygrothermograph loObj = null;

            for (int i = 0; i < Count; i++)
            {
                if (((CDevHygrothermograph)List[i]).DeviceID == psDeviceID)
                {
                    loObj = (CDevHygrothermograph)List[i];
                    break;
                }
            }
            return loObj;
        }

        public CDevHygrothermograph FindByOrder(int pnAddedOrderNo)
        {
            CDevHygrothermograph loObj = null;

            for (int i = 0; i < Count; i++)
            {
                if (((CDevHygrothermograph)List[i]).AddedOrderNo == pnAddedOrderNo)
                {
                    loObj = (CDevHygrothermograph)List[i];
                    break;
                }
            }
            return loObj;
        }

        /// <summary>
        /// A public GetEnumerator that returns the typed enumerator lets foreach yield
        /// CDevHygrothermograph items without casting.
        /// </summary>
        public CDevHygrothermographsEnumerator GetEnumerator()
        {
            return new CDevHygrothermographsEnumerator(this);
        }
    }


    /// <summary>
    /// Wraps the collection's own IEnumerator and casts Current. MoveNext and Reset forward to it,
    /// and the explicit interface members do the same.
    /// </summary>
    public class CDevHygrothermographsEnumerator : System.Collections.IEnumerator
    {
        private System.Collections.IEnumerator _enumerator;
        private System.Collections.IEnumerable _temp;

        public CDevHygrothermographsEnumerator(CDevHygrothermographs mappings)
        {
            _temp = ((CDevHygrothermographs)(mappings));
            _enumerator = _temp.GetEnumerator();
        }

        public CDevHygrothermograph Current
        {
            get
            {
                return (CDevHygrothermograph)_enumerator.Current;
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
