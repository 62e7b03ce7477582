/*
 * Keeps CBayonetInfo objects in a typed list built on CollectionBase and stamps each one with an
 * AddedOrderNo taken from a counter that starts at 1. Add and Insert take the next number and
 * raise the counter. Remove leaves the counter alone, so a removed number is not handed out again.
 * Find looks items up by BayonetId and FindByOrder by that number. CBayonetInfosEnumerator wraps
 * the base list's enumerator so that a foreach over the collection yields CBayonetInfo directly.
 */
using System;
using System.Collections;

namespace WebBLL
{
	/// <version>0.00.0001</version>
	/// <date>5/21/2014 5:56:07 PM</date>
	/// <summary>
	/// <para>Class Name  : CBayonetInfos.</para>
	/// <para>Description : This type supports the Business Logic Layer of the application.</para>
	/// </summary>
	[Serializable]
	public class CBayonetInfos : CollectionBase
	{
		#region Privates & reset...
		/// <summary>
		/// Number given to the next element that goes in through Add or Insert; NextAddedOrder
		/// exposes it read-only.
		/// </summary>
		private int m_NextAddedOrderNo = 1;
		public int NextAddedOrder
		{
			get { return m_NextAddedOrderNo; }
		}
		#endregion

		#region Constructor...
		
		public CBayonetInfos()
			: base()
		{
		
		}
		/// <summary>
		/// Copies references, not objects, so both collections then hold the same CBayonetInfo
		/// instances. Elements go in through List.Add and so keep the AddedOrderNo they already
		/// had. The counter is copied so that later additions continue after the source's numbers.
		/// </summary>
		public CBayonetInfos(CBayonetInfos objs)
		{
			int loI;
			CBayonetInfo loObj;
			
			for (loI = 0; loI < objs.Count; loI++)
			{
				loObj = (CBayonetInfo)objs.List[loI];
				List.Add(loObj);
			} 
			this.m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}
		public CBayonetInfos(CBayonetInfo[] arrObj)
		{
			int loI;
			CBayonetInfo loObj;
			
			for (loI=0;loI<arrObj.Length;loI++)
			{
				loObj = arrObj[loI];
				loObj.AddedOrderNo = this.m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(loObj);
			} 
		}
		#endregion

		#region Mothod...

		public CBayonetInfo this[ int index ]  
		{
			get  
			{
				return( (CBayonetInfo) List[index] ); }
		}
		
		public bool Contains(CBayonetInfo obj)  
		{
			return( List.Contains( obj ) );
		}
		
		public int IndexOf(CBayonetInfo obj)  
		{
			return( List.IndexOf( obj ) );
		}

		#region Add...
		/// <summary>
		/// Numbers the object in place before appending it and returns its index from List.Add; for
		/// example, on a new collection the first Add sets AddedOrderNo to 1 and leaves the counter
		/// at 2.
		/// </summary>
		public int Add(CBayonetInfo obj)  
		{
			obj.AddedOrderNo = this.m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			return( List.Add( obj ) );
		}

		
		public void AddRange(CBayonetInfos objs)
		{
			int loI;
			CBayonetInfo loObj;
			
			for (loI = 0; loI < objs.Count; loI++)
			{
				loObj = (CBayonetInfo)objs.List[loI];
				loObj.AddedOrderNo = this.m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(loObj);
			} 
		}

		public void AddRange(CBayonetInfo[] arrObj)  
		{
			int loI;
			CBayonetInfo loObj;
			
			for (loI=0;loI<arrObj.Length;loI++)
			{
				loObj = arrObj[loI];
				loObj.AddedOrderNo = this.m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(loObj);
			}
		}
		
		#endregion

		#region Insert / Remove objects from collection...
		
		/// <summary>
		/// Position and number are independent: an item inserted at index 0 still gets the next
		/// number, so FindByOrder cannot rely on list position.
		/// </summary>
		public void Insert(int index, CBayonetInfo obj)  
		{
			obj.AddedOrderNo = this.m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			List.Insert( index, obj );
		}
		
		public void Remove(CBayonetInfo obj)  
		{
			List.Remove( obj );
		}
		#endregion

		#region CopyTo...
		public void CopyTo( CBayonetInfo[] arrObj, int index )  
		{
			List.CopyTo( arrObj, index );
		}
		#endregion

		#region Find...
		
		/// <summary>
		/// Scans in list order and returns the first element whose BayonetId equals the argument as
		/// a case-sensitive string value, or null when none does or the list is empty.
		/// </summary>
		public CBayonetInfo Find(string pnBayonetId)
		{
			int loI;
			CBayonetInfo loObjResult = null;

			for (loI = 0; loI < this.Count; loI++)
			{
				if (((CBayonetInfo)this.List[loI]).BayonetId == pnBayonetId)
				{
					loObjResult = (CBayonetInfo)this.List[loI];
					break;
				}
			}

			return loObjResult;
		}

		public CBayonetInfo FindByOrder(int pnAddedOrderNo)
		{
			int loI;
			CBayonetInfo loObjResult = null;

			for (loI = 0; loI < this.Count; loI++)
			{
				if (((CBayonetInfo)this.List[loI]).AddedOrderNo == pnAddedOrderNo)
				{
					loObjResult = (CBayonetInfo)this.List[loI];
					break;
				}
			}

			return loObjResult;
		}
		#endregion

		#region GetEnumerator...
		
		public CBayonetInfosEnumerator GetEnumerator()
		{
			return new CBayonetInfosEnumerator(this);
		}
		#endregion
		
		#endregion
	}


	

	#region Enumerator for the Typed Collection class...
	//Stongly typed Enumerator
	public class CBayonetInfosEnumerator : IEnumerator  
	{
		private IEnumerator _enumerator;
		private IEnumerable _temp;
		
		public CBayonetInfosEnumerator(CBayonetInfos mappings)  
		{
			// Casting to IEnumerable reaches the enumerator implemented by CollectionBase. Calling
			// GetEnumerator on the typed collection would reach CBayonetInfos.GetEnumerator and
			// construct this class again without end.
			this._temp = (IEnumerable) (mappings);
			this._enumerator = _temp.GetEnumerator();
		}
		
		public CBayonetInfo Current  
		{
			get  
			{
				return( (CBayonetInfo)_enumerator.Current );
			}
		}
		
		object IEnumerator.Current  
		{
			get  
			{
				return( _enumerator.Current );
			}
		}
		
		public bool MoveNext()  
		{
			return( _enumerator.MoveNext() );
		}
		
		bool IEnumerator.MoveNext()  
		{
			return( _enumerator.MoveNext() );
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
