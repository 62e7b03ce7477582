/*
 * Typed list of CDevUPS built on CollectionBase that numbers objects as they arrive. Add and
 * Insert write the current counter into AddedOrderNo and raise it by one, so numbers follow
 * arrival order, not list position. Lookups by DeviceID and by that number scan the list from the
 * front. CDevUPSsEnumerator gives foreach a typed Current by forwarding to the base list's
 * enumerator.
 */
using System;
using System.Collections;

namespace WebBLL
{
	/// <version>0.00.0001</version>
	/// <date>5/21/2014 5:53:27 PM</date>
	/// <summary>
	/// <para>Class Name  : CDevUPSs.</para>
	/// <para>Description : This type supports the Business Logic Layer of the application.</para>
	/// </summary>
	[Serializable]
	public class CDevUPSs : CollectionBase
	{
		#region Privates & reset...
		/// <summary>
		/// Starts at 1 on every new collection except one built by the copy constructor, which
		/// takes over the source's value.
		/// </summary>
		private int m_NextAddedOrderNo = 1;
		public int NextAddedOrder
		{
			get { return m_NextAddedOrderNo; }
		}
		#endregion

		#region Constructor...
		public CDevUPSs()
			: base()
		{
		
		}
		/// <summary>
		/// Shares the source's CDevUPS objects rather than cloning them, and keeps their numbers
		/// because List.Add bypasses the numbering in Add.
		/// </summary>
		public CDevUPSs(CDevUPSs objs)
		{
			int loI;
			CDevUPS loObj;
			
			for (loI = 0; loI < objs.Count; loI++)
			{
				loObj = (CDevUPS)objs.List[loI];
				List.Add(loObj);
			} 
			this.m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}
		public CDevUPSs(CDevUPS[] arrObj)
		{
			int loI;
			CDevUPS loObj;
			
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

		public CDevUPS this[ int index ]  
		{
			get  
			{
				return( (CDevUPS) List[index] );
			}
		}
		
		public bool Contains(CDevUPS obj)  
		{
			return( List.Contains( obj ) );
		}
		
		public int IndexOf(CDevUPS obj)  
		{
			return( List.IndexOf( obj ) );
		}

		#region Add...
		public int Add(CDevUPS obj)  
		{
			obj.AddedOrderNo = this.m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			return( List.Add( obj ) );
		}

		
		/// <summary>
		/// Writes into the passed-in objects' AddedOrderNo, so an object taken from another
		/// CDevUPSs is renumbered there too, since it is the same instance.
		/// </summary>
		public void AddRange(CDevUPSs objs)
		{
			int loI;
			CDevUPS loObj;
			
			for (loI = 0; loI < objs.Count; loI++)
			{
				loObj = (CDevUPS)objs.List[loI];
				loObj.AddedOrderNo = this.m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(loObj);
			} 
		}

		public void AddRange(CDevUPS[] arrObj)  
		{
			int loI;
			CDevUPS loObj;
			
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
		
		public void Insert(int index, CDevUPS obj)  
		{
			obj.AddedOrderNo = this.m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			List.Insert( index, obj );
		}
		
		/// <summary>
		/// Removing leaves the counter as it is, so the removed number is not handed out again by
		/// Add or Insert.
		/// </summary>
		public void Remove(CDevUPS obj)  
		{
			List.Remove( obj );
		}
		#endregion

		#region CopyTo...
		public void CopyTo( CDevUPS[] arrObj, int index )  
		{
			List.CopyTo( arrObj, index );
		}
		#endregion

		#region Find...
		
		public CDevUPS Find(string psDeviceID)
		{
			int loI;
			CDevUPS loObjResult = null;

			for (loI = 0; loI < this.Count; loI++)
			{
				if (((CDevUPS)this.List[loI]).DeviceID == psDeviceID)
				{
					loObjResult = (CDevUPS)this.List[loI];
					break;
				}
			}

			return loObjResult;
		}

		/// <summary>
		/// Returns the first element carrying that number, or null. For example, after adding A and
		/// then B to a new collection, FindByOrder(2) gives B wherever B now sits.
		/// </summary>
		public CDevUPS FindByOrder(int pnAddedOrderNo)
		{
			int loI;
			CDevUPS loObjResult = null;

			for (loI = 0; loI < this.Count; loI++)
			{
				if (((CDevUPS)this.List[loI]).AddedOrderNo == pnAddedOrderNo)
				{
					loObjResult = (CDevUPS)this.List[loI];
					break;
				}
			}

			return loObjResult;
		}
		#endregion
		#region GetEnumerator...
		
		public CDevUPSsEnumerator GetEnumerator()
		{
			return new CDevUPSsEnumerator(this);
		}
		#endregion
		
		#endregion
	}


	

	#region Enumerator for the Typed Collection class...
	//Stongly typed Enumerator
	public class CDevUPSsEnumerator : IEnumerator  
	{
		/// <summary>
		/// _enumerator is taken once at construction, so Reset rewinds that same enumerator.
		/// Changing the collection during enumeration makes the underlying ArrayList enumerator
		/// throw on the next MoveNext.
		/// </summary>
		private IEnumerator _enumerator;
		private IEnumerable _temp;
		
		public CDevUPSsEnumerator(CDevUPSs mappings)  
		{
			this._temp = (IEnumerable) (mappings);
			this._enumerator = _temp.GetEnumerator();
		}
		
		public CDevUPS Current  
		{
			get  
			{
				return( (CDevUPS)_enumerator.Current );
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
