using System.Collections;

namespace WebBLL
{
    /// <summary>
	/// CAlarmUPSs is a strong-typed collection of CAlarmUPS. It is derived from CollectionBase.
	/// </summary>
	[System.Serializable]
	public class CAlarmUPSs : System.Collections.CollectionBase
	{
        /// <summary>
        /// This field is to record the latest sequence that has been added to this collection.
        /// </summary>
        private int m_NextAddedOrderNo = 1;

        /// <summary>
        /// This field is to retrieve the value of m_NextAddedOrderNo.
        /// </summary>
        public int NextAddedOrder
        {
            // This is the next number that Add or Insert will hand out. It starts at 1 and only
            // grows, so numbers freed by Remove are never reused.
            get { return m_NextAddedOrderNo; }
        }

        #region Constructor

        public CAlarmUPSs()
		{
		}
		
		/// <summary>
		/// The new collection shares the same item objects, not copies, and keeps their
		/// AddedOrderNo. It carries over the counter, so later adds continue numbering from the
		/// source's next number.
		/// </summary>
		public CAlarmUPSs(CAlarmUPSs objs)
		{
			for (int i = 0; i < objs.Count; i++)
			{
                CAlarmUPS item = (CAlarmUPS)objs.List[i];
				List.Add(item);
			}
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}
		
		public CAlarmUPSs(CAlarmUPS[] arrObj)
		{
			for (int i = 0; i < arrObj.Length; i++)
			{
                CAlarmUPS item = arrObj[i];
                item.AddedOrderNo = m_NextAddedOrderNo;
                m_NextAddedOrderNo++;
				this.Add(arrObj[i]);
			}
		}
		#endregion
		
		public CAlarmUPS this[int index] 
		{
			get	{ return (CAlarmUPS)List[index]; }
		}
 
		/// <summary>
		/// This method is to check if the collection contains the specified object.
		/// If yes, return true. Else return false.
		/// </summary>
		public bool Contains(CAlarmUPS obj)
		{
			// The comparison uses Equals. No override is shown for these entities, so this matches
			// by reference, not by SeqNo.
			return List.Contains(obj);
		}

		/// <summary>
		/// This method is to get the index if the specified object has been added to the collection.
		/// Return -1 if the object does not exist in the collection.
		/// </summary>
		public int IndexOf(CAlarmUPS obj)
		{
			return List.IndexOf(obj);
		}
		
		/// <summary>
		/// This method is to add a CAlarmUPS object to the collection.
		/// </summary>
		public int Add(CAlarmUPS obj)
		{
            // For example, three adds give 1, 2 and 3. Removing the second and adding again gives
            // 4, so FindByOrder never sees a duplicate number.
            obj.AddedOrderNo = m_NextAddedOrderNo;
            m_NextAddedOrderNo++;
			return List.Add(obj);
		}

		/// <summary>
		/// This method is to add a CAlarmUPSs to the collection.
		/// </summary>
		public void AddRange(CAlarmUPSs objs)
		{
			for(int i = 0; i < objs.Count; i ++)
			{
                CAlarmUPS item = (CAlarmUPS)objs.List[i];
                item.AddedOrderNo = m_NextAddedOrderNo;
                m_NextAddedOrderNo++;
				this.Add(item);
			}	
		}

		/// <summary>
		/// This method is to add an array of CAlarmUPS objects to the collection.
		/// </summary>
		public void AddRange(CAlarmUPS[] arrObj)
		{
			for (int i = 0; i < arrObj.Length; i++)
			{
                CAlarmUPS item = arrObj[i];
                item.AddedOrderNo = m_NextAddedOrderNo;
                m_NextAddedOrderNo++;
				this.Add(arrObj[i]);
			}
		}

		/// <summary>
		/// This method is to insert a CAlarmUPS object into the collection.
		/// </summary>
		public void Insert(int index, CAlarmUPS obj)
		{
            // Insert takes the next number regardless of index, so AddedOrderNo records when an
            // item came in, not where it sits.
            obj.AddedOrderNo = m_NextAddedOrderNo;
            m_NextAddedOrderNo++;
			List.Insert(index, obj);
		}

		/// <summary>
		/// This method is to remove a CAlarmUPS object from the collection.
		/// </summary>
		public void Remove(CAlarmUPS obj)
		{
			List.Remove(obj);
		}

		/// <summary>
		/// This method is to copy the items from the collection array to the item array.
		/// </summary>
		public void CopyTo(CAlarmUPS[] arrObj, int index)
		{
			List.CopyTo(arrObj, index);
		}

        /// <summary>
        /// This method is to find the the CAlarmUPS object that has a field value: SeqNo.
        /// </summary>
        public CAlarmUPS Find(int pnSeqNo)
        {
            CAlarmUPS loObj = null;
            for (int i = 0; i < this.Count; i++)
            {
                // Every unsaved item has SeqNo 0, so Find(0) returns the first of them;
                // FindByOrder identifies those instead. The result is null when nothing matches.
                if(((CAlarmUPS)List[i]).SeqNo == pnSeqNo )
                {
                    loObj = (CAlarmUPS)List[i];
                    break;
                }
            }	
            return loObj;
        }

        /// <summary>
        /// This method is to find the record that has the specified field added order no.
        /// </summary>
        public CAlarmUPS FindByOrder(int pnAddedOrderNo)
        {
            CAlarmUPS loObj = null;
            for (int i = 0; i < this.Count; i ++)
            {
                if (((CAlarmUPS)List[i]).AddedOrderNo == pnAddedOrderNo)
                {
                    loObj = (CAlarmUPS)List[i];
                    break;
                }
            }
            return loObj;
        }

        /// <summary>
        /// The "new" keyword hides CollectionBase.GetEnumerator, so foreach over a CAlarmUPSs
        /// variable gets typed items. Through IEnumerable, the base enumerator is used instead.
        /// </summary>
        public new CAlarmUPSsEnumerator GetEnumerator()
		{
			return new CAlarmUPSsEnumerator(this);
		}
	}
}
