using System.Collections;

namespace WebBLL
{
    /// <summary>
	/// CCoordinates is a strong-typed collection of CCoordinate. It is derived from CollectionBase.
	/// </summary>
	[System.Serializable]
	public class CCoordinates : System.Collections.CollectionBase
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

        public CCoordinates()
		{
		}
		
		/// <summary>
		/// The new collection shares the same item objects and keeps their AddedOrderNo. It carries
		/// over the counter, so later adds continue numbering from the source's next number.
		/// </summary>
		public CCoordinates(CCoordinates objs)
		{
			for (int i = 0; i < objs.Count; i++)
			{
                CCoordinate item = (CCoordinate)objs.List[i];
				List.Add(item);
			}
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}
		
		public CCoordinates(CCoordinate[] arrObj)
		{
			for (int i = 0; i < arrObj.Length; i++)
			{
                CCoordinate item = arrObj[i];
                item.AddedOrderNo = m_NextAddedOrderNo;
                m_NextAddedOrderNo++;
				this.Add(arrObj[i]);
			}
		}
		#endregion
		
		public CCoordinate this[int index] 
		{
			get	{ return (CCoordinate)List[index]; }
		}
 
		/// <summary>
		/// This method is to check if the collection contains the specified object.
		/// If yes, return true. Else return false.
		/// </summary>
		public bool Contains(CCoordinate obj)
		{
			// The comparison uses Equals. No override is shown for these entities, so this matches
			// by reference, not by CoordinateID.
			return List.Contains(obj);
		}

		/// <summary>
		/// This method is to get the index if the specified object has been added to the collection.
		/// Return -1 if the object does not exist in the collection.
		/// </summary>
		public int IndexOf(CCoordinate obj)
		{
			return List.IndexOf(obj);
		}
		
		/// <summary>
		/// This method is to add a CCoordinate object to the collection.
		/// </summary>
		public int Add(CCoordinate obj)
		{
            // For example, three adds give 1, 2 and 3. Removing one and adding again gives 4, so
            // FindByOrder never sees a duplicate number.
            obj.AddedOrderNo = m_NextAddedOrderNo;
            m_NextAddedOrderNo++;
			return List.Add(obj);
		}

		/// <summary>
		/// This method is to add a CCoordinates to the collection.
		/// </summary>
		public void AddRange(CCoordinates objs)
		{
			for(int i = 0; i < objs.Count; i ++)
			{
                CCoordinate item = (CCoordinate)objs.List[i];
                item.AddedOrderNo = m_NextAddedOrderNo;
                m_NextAddedOrderNo++;
				this.Add(item);
			}	
		}

		/// <summary>
		/// This method is to add an array of CCoordinate objects to the collection.
		/// </summary>
		public void AddRange(CCoordinate[] arrObj)
		{
			for (int i = 0; i < arrObj.Length; i++)
			{
                CCoordinate item = arrObj[i];
                item.AddedOrderNo = m_NextAddedOrderNo;
                m_NextAddedOrderNo++;
				this.Add(arrObj[i]);
			}
		}

		/// <summary>
		/// This method is to insert a CCoordinate object into the collection.
		/// </summary>
		public void Insert(int index, CCoordinate obj)
		{
            // Insert takes the next number regardless of index, so AddedOrderNo records when an
            // item came in, not where it sits.
            obj.AddedOrderNo = m_NextAddedOrderNo;
            m_NextAddedOrderNo++;
			List.Insert(index, obj);
		}

		/// <summary>
		/// This method is to remove a CCoordinate object from the collection.
		/// </summary>
		public void Remove(CCoordinate obj)
		{
			List.Remove(obj);
		}

		/// <summary>
		/// This method is to copy the items from the collection array to the item array.
		/// </summary>
		public void CopyTo(CCoordinate[] arrObj, int index)
		{
			List.CopyTo(arrObj, index);
		}

        /// <summary>
        /// This method is to find the the CCoordinate object that has a field value: CoordinateID.
        /// </summary>
        public CCoordinate Find(int pnCoordinateID)
        {
            CCoordinate loObj = null;
            for (int i = 0; i < this.Count; i++)
            {
                // Every unsaved item has CoordinateID 0, so Find(0) returns the first of them;
                // FindByOrder identifies those instead. The result is null when nothing matches.
                if(((CCoordinate)List[i]).CoordinateID == pnCoordinateID )
                {
                    loObj = (CCoordinate)List[i];
                    break;
                }
            }	
            return loObj;
        }

        /// <summary>
        /// This method is to find the record that has the specified field added order no.
        /// </summary>
        public CCoordinate FindByOrder(int pnAddedOrderNo)
        {
            CCoordinate loObj = null;
            for (int i = 0; i < this.Count; i ++)
            {
                if (((CCoordinate)List[i]).AddedOrderNo == pnAddedOrderNo)
                {
                    loObj = (CCoordinate)List[i];
                    break;
                }
            }
            return loObj;
        }

        /// <summary>
        /// The "new" keyword hides CollectionBase.GetEnumerator, so foreach over a CCoordinates
        /// variable gets typed items through CCoordinatesEnumerator.
        /// </summary>
        public new CCoordinatesEnumerator GetEnumerator()
		{
			return new CCoordinatesEnumerator(this);
		}
	}
	
    /// <summary>
    /// Wraps the CollectionBase enumerator so that Current is typed. Adding or removing items while
    /// enumerating makes the next MoveNext throw InvalidOperationException.
    /// </summary>
    public class CCoordinatesEnumerator : IEnumerator
	{
		private IEnumerator _enumerator;
		private IEnumerable _temp;
		
		public CCoordinatesEnumerator(CCoordinates mappings)
		{
			// The cast binds GetEnumerator to the CollectionBase implementation. Calling it on the
			// CCoordinates variable would reach the hiding method and build another
			// CCoordinatesEnumerator instead.
			this._temp = (IEnumerable)(mappings);
			this._enumerator = _temp.GetEnumerator();
		}
		
		public CCoordinate Current
		{
            get { return (CCoordinate)_enumerator.Current; }
		}
		
		object IEnumerator.Current
		{ 
			get { return _enumerator.Current; }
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
			// After Reset, MoveNext must be called again before Current can be read.
			_enumerator.Reset();
		}
		
		void IEnumerator.Reset()
		{
			_enumerator.Reset();
		}
	}
}
