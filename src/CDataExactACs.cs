using System;

namespace WebBLL {
	/// <summary>
	/// This is a typed collection. Each element gets an AddedOrderNo from a counter that starts at
	/// 1 and only grows. Removing an element never frees its number.
	/// </summary>
	[Serializable]
	public class CDataExactACs : System.Collections.CollectionBase {
		private int m_NextAddedOrderNo = 1;

		/// <summary>
		/// The AddedOrderNo that will be assigned for newly added.
		/// </summary>
		public int NextAddedOrder {
			get { return m_NextAddedOrderNo;}
		}
	   
		/// <summary>
		/// Constructor.
		/// </summary>
		public CDataExactACs() {
		}
   
		/// <summary>
		/// Construct a collection from another one.
		/// </summary>
		/// <param name="objs">The CDataExactACs.</param>
		public CDataExactACs(CDataExactACs objs) {
		   // The copy shares the same element objects and keeps their numbers. The counter
		   // continues from the source, so new additions do not reuse a number.
		   for(int i=0; i< objs.Count;i++)	{
			   CDataExactAC obj = (CDataExactAC)objs.List[i];
			   List.Add(obj);
		   }
		   m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}

		/// <summary>
		/// Construct a collection from an array.
		/// </summary>
		/// <param name="arrObj">The CDataExactAC array.</param>
		public CDataExactACs(CDataExactAC[] arrObj) {
		   for(int i=0; i< arrObj.Length;i++)	{
			   CDataExactAC obj = arrObj[i];
			   obj.AddedOrderNo = m_NextAddedOrderNo;
			   m_NextAddedOrderNo++;
			   Add(obj);
		   }
		}
		
        /// <summary>
        /// CDataExactAC indexer (integer). 
        /// </summary>
        public CDataExactAC this[int index] {
          get { return(CDataExactAC) List[index]; }
		}
	    
		/// <summary>
		/// Check if the given CDataExactAC exists in the collection.
		/// </summary>
		/// <param name="obj">The CDataExactAC instance.</param>
		/// <returns>true if the obj exists; false otherwise.</returns>
		public bool Contains(CDataExactAC obj) {
		  return List.Contains(obj);
		}
	    
		/// <summary>
		/// Find the CDataExactAC with given index in the collection.
		/// </summary>
		/// <param name="obj">The CDataExactAC instance.</param>
		/// <returns>The index of given obj.</returns>
		public int IndexOf(CDataExactAC obj) {
		  return List.IndexOf(obj);
		}

		/// <summary>
		/// Add a CDataExactAC instance.
		/// </summary>
		/// <param name="obj">The CDataExactAC instance.</param>
		/// <returns>A number indicates the index of added obj.</returns>
		public int Add(CDataExactAC obj) {
		  // Add overwrites any AddedOrderNo the object already has. An object moved in from
		  // another collection loses its old number.
		  obj.AddedOrderNo = m_NextAddedOrderNo;
		  m_NextAddedOrderNo++;
		  return List.Add(obj);
		}

		/// <summary>
		/// Add a range of CDataExactAC.
		/// </summary>
		/// <param name="objs">The CDataExactAC instance.</param>
		public void AddRange(CDataExactACs objs) {
		   for(int i=0; i< objs.Count;i++) {
			   CDataExactAC obj = (CDataExactAC)objs.List[i];
			   obj.AddedOrderNo = m_NextAddedOrderNo;
			   m_NextAddedOrderNo++;
			   Add(obj);
		   }
		}

		/// <summary>
		/// Add a range of CDataExactACs.
		/// </summary>
		/// <param name="arrObj">The CDataExactAC array.</param>
		public void AddRange(CDataExactAC[] arrObj) {
		   for(int i=0; i< arrObj.Length;i++)	{
			   CDataExactAC obj = arrObj[i];
			   obj.AddedOrderNo = m_NextAddedOrderNo;
			   m_NextAddedOrderNo++;
			   Add(obj);
		   }
		}
		
        /// <summary>
        /// Insert a CDataExactAC instance at given index.
        /// </summary>
        /// <param name="index">the index.</param>
        /// <param name="obj">The CDataExactAC instance.</param> 
		public void Insert(int index, CDataExactAC obj) {
            // The number reflects when an element was added, not where it sits. After Insert,
            // AddedOrderNo order can differ from list order.
            obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
		    List.Insert(index, obj);
		}

        /// <summary>
        /// Remove a given CDataExactAC instance.
        /// </summary>
        /// <param name="obj">The CDataExactAC instance.</param>
		public void Remove(CDataExactAC obj) {
		  // The counter is not decremented, so later additions still get fresh numbers.
		  List.Remove(obj);
		}

		/// <summary>
        /// Copy to an array.
        /// </summary>
        /// <param name="arrObj">The CDataExactAC array.</param>
		/// <param name="index">The start index.</param>
		public void CopyTo(CDataExactAC[] arrObj, int index) {
		  List.CopyTo(arrObj, index);
		}


		/// <summary>
		/// Find the CDataExactAC with given AirID.
		/// </summary>
		/// <param name="pnAirID">The AirID .</param>
		/// <returns>The CDataExactAC instance of given pnAirID if found; otherwise returns null.</returns>
		public CDataExactAC Find(int pnAirID) {
            CDataExactAC oRet=null;
			for (int i=0; i<Count; i++) {
				// This is a linear scan that returns the first match or null. If AirID values
				// repeat, later duplicates are never found.
				if( ((CDataExactAC)List[i]).AirID==pnAirID) {
					oRet =(CDataExactAC) List[i];
					break;
				}
			}
		return oRet;
		}



		/// <summary>
		/// Find the CDataExactAC with given AddedOrderNo.
		/// </summary>
		/// <param name="pnAddedOrderNo">The Added Order No.</param>
		/// <returns>The CDataExactAC instance of given pnAddedOrderNo if found; otherwise returns null.</returns>
		public CDataExactAC FindByOrder(int pnAddedOrderNo) {
            CDataExactAC oRet=null;
			for (int i=0; i<Count; i++) {
				// FindByOrder depends on AddedOrderNo staying unique. Setting the property from
				// outside can break that.
				if( ((CDataExactAC)List[i]).AddedOrderNo==pnAddedOrderNo) {
					oRet =(CDataExactAC) List[i];
					break;
				}
			}
		return oRet;
		}

		/// <summary>
		/// Get the CDataExactACsEnumerator.
		/// </summary>
		/// <returns></returns>
		public CDataExactACsEnumerator GetEnumerator() {
		// The typed enumerator lets foreach yield CDataExactAC without a cast.
		return new CDataExactACsEnumerator(this);
		}
	}

   
   	/// <summary>
	/// Provides simple enumeration over a CDataExactACs.
	/// </summary>
    /// <exclude />
	public class CDataExactACsEnumerator : System.Collections.IEnumerator {

		private System.Collections.IEnumerator _enumerator;
		private System.Collections.IEnumerable _temp;

		/// <summary>
		/// Construct an CDataExactACsEnumerator class for a given CDataExactACs collection.
		/// </summary>
		/// <param name="mappings">The CDataExactACs.</param>
		public CDataExactACsEnumerator(CDataExactACs mappings) {
		  // This wraps the list's own enumerator. Changing the collection during enumeration makes
		  // MoveNext throw, just as it does on the underlying list.
		  _temp = ((System.Collections.IEnumerable)(mappings));
		  _enumerator = _temp.GetEnumerator();
		}

		/// <summary>
		/// Get the current CDataExactACsEnumerator.
		/// </summary>
		public CDataExactAC Current {
		 get { return (CDataExactAC)_enumerator.Current;} 
		}

        /// <summary>
		/// Get the current CDataExactACsEnumerator.
		/// </summary>
		object System.Collections.IEnumerator.Current {
		 get { return _enumerator.Current;} 
		}

		/// <summary>
		/// Move CDataExactACsEnumerator to next.
		/// </summary>
		/// <returns>true if move to next CDataExactACs item successfully; false otherwise.</returns>
		public bool MoveNext() {
		  return _enumerator.MoveNext();
		}

		/// <summary>
		/// Move CDataExactACsEnumerator to next.
		/// </summary>
		/// <returns>true if move to next CDataExactACs item successfully; false otherwise.</returns>
		bool System.Collections.IEnumerator.MoveNext() {
		  // The explicit interface members forward to the same inner enumerator, so both views
		  // advance and reset together.
		  return _enumerator.MoveNext();
		}

		/// <summary>
		/// Reset CDataExactACsEnumerator to the start point.
		/// </summary>
		public void Reset() {
		  _enumerator.Reset();
		}

		/// <summary>
		/// Reset CDataExactACsEnumerator to the start point.
		/// </summary>
		void System.Collections.IEnumerator.Reset() {
		  _enumerator.Reset();
		}
		
	}
}
