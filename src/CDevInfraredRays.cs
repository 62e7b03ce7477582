/*
 * Keeps an ordered list of CDevInfraredRay objects on top of CollectionBase. Each object added
 * through its methods is stamped with a running order number, which FindByOrder can look up later.
 * The counter starts at 1, only grows, and is not reused when items are removed. A typed
 * enumerator wraps the base enumerator so foreach over the collection yields CDevInfraredRay
 * values.
 */
using System;
using System.Collections;
using System.Web.UI.WebControls;
using SecWiboDal;

namespace WebBLL
{
    [Serializable]
    public class CDevInfraredRays : CollectionBase
    {
        /// <summary>
        /// Holds the next number to hand out; Add, Insert and both AddRange overloads advance it.
        /// </summary>
        private int m_NextAddedOrderNo = 1;

        public int NextAddedOrder
        {
            get { return this.m_NextAddedOrderNo; }
        }

        public CDevInfraredRays()
        {}

        /// <summary>
        /// Shares the same item objects with objs, adding them through List so their AddedOrderNo
        /// values stay, and continues from objs's counter.
        /// </summary>
        public CDevInfraredRays(CDevInfraredRays objs)
        {
            for (int i=0; i<objs.Count; i++)
            {
                CDevInfraredRay obj = (CDevInfraredRay) objs.List[i];
                List.Add(obj);
            }
            this.m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
        }

        /// <summary>
        /// Each element is stamped here and then again by Add, so it uses two numbers. Two elements
        /// in a new collection end up with 2 and 4, with the counter at 5.
        /// </summary>
        public CDevInfraredRays(CDevInfraredRay[] arrObj)
        {
            for (int i=0; i<arrObj.Length; i++)
            {
                CDevInfraredRay obj = (CDevInfraredRay) arrObj[i];
                obj.AddedOrderNo = this.m_NextAddedOrderNo;
                this.m_NextAddedOrderNo ++;
                Add(obj);
            }
        }

        public CDevInfraredRay this[int index]
        {
            get { return (CDevInfraredRay) List[index]; }
        }

        public bool Contains(CDevInfraredRay obj)
        {
            return List.Contains(obj);
        }

        public int IndexOf(CDevInfraredRay obj)
        {
            return List.IndexOf(obj);
        }

        public int Add(CDevInfraredRay obj)
        {
            obj.AddedOrderNo = this.m_NextAddedOrderNo;
            this.m_NextAddedOrderNo ++;
            return List.Add(obj);
        }

        /// <summary>
        /// Restamps the given objects, which stay shared with objs; as in the array constructor,
        /// each one takes two numbers.
        /// </summary>
        public void AddRange(CDevInfraredRays objs)
        {
            for (int i=0; i<objs.Count; i++)
            {
                CDevInfraredRay obj = (CDevInfraredRay) objs.List[i];
                obj.AddedOrderNo = this.m_NextAddedOrderNo;
                this.m_NextAddedOrderNo ++;
                Add(obj);
            }
        }

        public void AddRange(CDevInfraredRay[] arrObj)
        {
            for (int i=0; i<arrObj.Length; i++)
            {
                CDevInfraredRay obj = (CDevInfraredRay) arrObj[i];
                obj.AddedOrderNo = this.m_NextAddedOrderNo;
                this.m_NextAddedOrderNo ++;
                Add(obj);
            }
        }

        /// <summary>
        /// The number records insertion sequence, not position. Inserting at index 0 into a list
        /// holding items 1 and 2 gives the new item 3.
        /// </summary>
        public void Insert(int index, CDevInfraredRay obj)
        {
            obj.AddedOrderNo = this.m_NextAddedOrderNo;
            this.m_NextAddedOrderNo ++;
            List.Insert(index, obj);
        }

        public void Remove(CDevInfraredRay obj)
        {
            List.Remove(obj);
        }

        public void CopyTo(CDevInfraredRay[] arrObj, int index)
        {
            List.CopyTo(arrObj, index);
        }

        /// <summary>
        /// Returns the first item whose DeviceID equals psDeviceID by case-sensitive ordinal
        /// comparison, or null if there is none.
        /// </summary>
        public CDevInfraredRay Find(string psDeviceID)
        {
            CDevInfraredRay oFound = null;

            for(int i=0; i<Count; i++)
            {
                if(((CDevInfraredRay) List[i]).DeviceID == psDeviceID)
                {
                    oFound = (CDevInfraredRay) List[i];
                    break;
                }
            }
            
            return oFound;
        }

        /// <summary>
        /// Returns the first item with that AddedOrderNo, or null if none matches.
        /// </summary>
        public CDevInfraredRay FindByOrder(int pnAddedOrderNo)
        {
            CDevInfraredRay oFound = null;

            for(int i=0; i<Count; i++)
            {
                if(((CDevInfraredRay) List[i]).AddedOrderNo == pnAddedOrderNo)
                {
                    oFound = (CDevInfraredRay) List[i];
                    break;
                }
            }
            
            return oFound;
        }

        /// <summary>
        /// Returns an enumerator that can iterate through 
        ///     the CDevInfraredRays.
        ///
        /// </summary>
        /// <returns>
        /// An IEnumerator for the CDevInfraredRays.
        /// </returns>
        public new CDevInfraredRaysEnumerator GetEnumerator()
        {
            // Hides CollectionBase.GetEnumerator, so foreach on a CDevInfraredRays variable gets
            // the typed enumerator; through an IEnumerable reference, the base enumerator is used.
            return new CDevInfraredRaysEnumerator(this);
        }			
    }

    /// <summary>
    /// Implements IEnumerator for
    ///     a CDevInfraredRays.
    /// </summary>
    public class CDevInfraredRaysEnumerator : System.Collections.IEnumerator 
    {
        /// <summary>
        /// The base enumerator over the collection's items; every member of this class delegates to
        /// it.
        /// </summary>
        private System.Collections.IEnumerator _enumerator;
        private System.Collections.IEnumerable _temp;

        public CDevInfraredRaysEnumerator(CDevInfraredRays mappings) 
        {
            // Calling through IEnumerable reaches CollectionBase's GetEnumerator rather than the
            // hiding one above, which would otherwise build another wrapper without end.
            _temp = ((System.Collections.IEnumerable)(mappings));
            _enumerator = _temp.GetEnumerator();
        }

        /// <summary>
        /// Return the current item.
        /// </summary>
        public CDevInfraredRay Current
        {
            get
            {
                // Casts the base Current, so it throws wherever the base Current throws, such as
                // before the first MoveNext.
                return ((CDevInfraredRay)(_enumerator.Current));
            }
        }

        /// <summary>
        /// Return the current object.
        /// </summary>
        object System.Collections.IEnumerator.Current
        {
            get
            {
                return _enumerator.Current;
            }
        }


        /// <summary>
        /// Move to the next item.
        /// </summary>
        public bool MoveNext()
        {
            return _enumerator.MoveNext();
        }

        /// <summary>
        /// Move to the next object.
        /// </summary>
        bool System.Collections.IEnumerator.MoveNext()
        {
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
