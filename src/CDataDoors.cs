/*
 * Keeps CDataDoor objects in a CollectionBase list with typed access, and stamps each object's
 * AddedOrderNo from a counter that starts at 1 and rises on every add or insert. The numbers
 * record arrival, not position: Remove leaves the counter alone, so within one collection a number
 * is never handed out twice. FindByOrder looks objects up by that number, while Find looks them up
 * by SeqNO.
 */
using System;
using System.Collections;
using SecWiboDal;

namespace WebBLL
{
    [Serializable]
    public class CDataDoors : System.Collections.CollectionBase
    {
        /// <summary>
        /// Next order number to hand out; it only increases.
        /// </summary>
        private int m_NextAddedOrderNo = 1;
        public int NextAddedOrder
        {
            get
            {
                return m_NextAddedOrderNo;
            }
        }

        public CDataDoors()
        {
        }


        /// <summary>
        /// Copies references, not the objects, without restamping them, and carries over the
        /// source's counter so later adds continue its numbering.
        /// </summary>
        public CDataDoors(CDataDoors objs)
        {
            for (int i = 0; i < objs.Count; i++)
            {
                CDataDoor obj = (CDataDoor)objs.List[i];
                List.Add(obj);
            }
            m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
        }
        public CDataDoors(CDataDoor[] arrObj)
        {
            for (int i = 0; i < arrObj.Length; i++)
            {
                CDataDoor obj = arrObj[i];
                obj.AddedOrderNo = m_NextAddedOrderNo;
                m_NextAddedOrderNo++;
                this.Add(obj);
            }
        }
        public CDataDoor this[int index]
        {
            get
            {
                return (CDataDoor)this.List[index];
            }
        }
        public bool Contains(CDataDoor obj)
        {
            return this.List.Contains((object)obj);
        }
        public int IndexOf(CDataDoor obj)
        {
            return this.List.IndexOf((object)obj);
        }
        /// <summary>
        /// Stamps the object itself, so an object added to two collections keeps only the number
        /// from the later one.
        /// </summary>
        public int Add(CDataDoor obj)
        {
            obj.AddedOrderNo = m_NextAddedOrderNo;
            m_NextAddedOrderNo++;
            return this.List.Add((object)obj);
        }
        public void AddRange(CDataDoors objs)
        {
            for (int i = 0; i < objs.Count; i++)
            {
                CDataDoor obj = (CDataDoor)objs.List[i];
                obj.AddedOrderNo = m_NextAddedOrderNo;
                m_NextAddedOrderNo++;
                this.Add(obj);
            }
        }
        public void AddRange(CDataDoor[] arrObj)
        {
            for (int i = 0; i < arrObj.Length; i++)
            {
                CDataDoor obj = arrObj[i];
                obj.AddedOrderNo = m_NextAddedOrderNo;
                m_NextAddedOrderNo++;
                this.Add(obj);
            }        
        }
        /// <summary>
        /// The object is placed at index but still gets the next order number, so order numbers can
        /// fall out of step with list positions.
        /// </summary>
        public void Insert(int index, CDataDoor obj)
        {
            obj.AddedOrderNo = m_NextAddedOrderNo;
            m_NextAddedOrderNo++;
            this.List.Insert(index, obj);
        }
        public void Remove(CDataDoor obj)
        {
            this.List.Remove((object)obj);
        }
        public void CopyTo(CDataDoor[] arrObj, int index)
        {
            this.List.CopyTo((Array)arrObj, index);
        }

        ///<summary>
        ///根據主键从集合中取得门禁控制箱的记录数据
        ///</summary>
        ///<param name="SeqNO">SeqNO</param>
        public CDataDoor Find(int SeqNO)
        {
            // Linear scan returning the first object whose SeqNO matches, or null when none does
            // or the collection is empty.
            CDataDoor rltObj = null;
            for (int i = 0; i < this.Count; i++)
            {
                if (((CDataDoor)List[i]).SeqNO == SeqNO)
                {
                    rltObj = (CDataDoor)List[i];
                    break;
                }
            }
            return rltObj;
        }


        /// <summary>
        ///根據添加的序號id從集合中取得一個序號id對象
        /// </summary>
        /// <param name="pnAddedOrderNo">添加的序號</param>
        public CDataDoor FindByOrder(int pnAddedOrderNo)
        {
            // Same scan as Find, but on AddedOrderNo; the first match wins.
            CDataDoor rltObj = null;
            for (int i = 0; i < Count; i++)
            {
                if (((CDataDoor)List[i]).AddedOrderNo == pnAddedOrderNo)
                {
                    rltObj = (CDataDoor)List[i];
                    break;
                }
            }
            return rltObj;
        }

        /// <summary>
        /// foreach on a CDataDoors variable binds to this method, which hides the enumerator of the
        /// base CollectionBase.
        /// </summary>
        public CDataDoorsEnumerator GetEnumerator()
        {
            return new CDataDoorsEnumerator(this);
        }
    }
}
