using System;
using System.Collections;
namespace WebBLL
{
	/// <summary>
	/// This class is used to represent a strongly typed list of CDevWater.
	/// </summary>
	[Serializable]
	public class CDevWaters : CollectionBase
	{		
		// keep track the sequence number for the added object
		private int m_NextAddedOrderNo = 1;

		/// <summary>
		/// Create a default instance of the CDevWaters class;
		/// </summary>
		public CDevWaters()
 		{}

		/// <summary>
		/// Create a replicated instance of the CDevWaters class from a passed in instance;
		/// </summary>
		/// <param name="objs">Instance to be replicated.</param>
		public CDevWaters(CDevWaters objs)
		{
			// Items are shared, not cloned, and keep their AddedOrderNo. The counter is carried
			// over so later additions continue the source's numbering.
			for(int i = 0; i < objs.Count;i++)
			{
				CDevWater obj = (CDevWater)objs.List[i];
		

				List.Add(obj);
			}
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}

		/// <summary>
		/// Create a new instance of the CDevWaters class from an array.
		/// </summary>
		/// <param name="arrObj">CDevWater[] object</param>
		public CDevWaters(CDevWater[] arrObj)
		{
			// The same objects are stored, not copies, and each one's AddedOrderNo is overwritten
			// with this collection's numbering.
			for(int i = 0; i < arrObj.Length;i++)
			{
				CDevWater obj = (CDevWater)arrObj[i];
		
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;

				this.Add(obj);
			}
		}

		/// <summary>
		/// Return the instance of CDevWater at index location;
		/// </summary>
		public CDevWater this[int index]
		{
			get{return (CDevWater) List[index];}
		}
		
		/// <summary>
		/// Determins if a system mapping instance is already in the collection.
		/// </summary>
		public bool Contains(CDevWater obj)
		{
			// Reference equality applies, since neither CDevWater nor its base overrides Equals,
			// so a copy with equal values is not found.
			return List.Contains(obj);
		}

		/// <summary>
		/// Determines the index of the instance passed in the collection.
		/// </summary>
		public int IndexOf(CDevWater obj)
		{
			return List.IndexOf(obj);
		}

		/// <summary>
		/// Adds an instance of CDevWater to the collection.
		/// </summary>
		/// <param name="obj">CDevWater instance.</param>
		public int Add(CDevWater obj)
		{
			// Numbers are handed out from 1 upward and never reused, so gaps remain after Remove.
			// An object added to a second collection takes that collection's number.
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;

			return List.Add(obj);
		}

		/// <summary>
		/// This method is used to add multiple instances to the
		///	existing collection at once.
		/// </summary>
		/// <param name="objs">Instance that need to be added to this collection.</param>
		public void AddRange(CDevWaters objs)
		{
			// The items stay in objs as well. Their AddedOrderNo now follows this collection's
			// sequence, so FindByOrder on objs may no longer find them.
			for(int i = 0; i < objs.Count;i++)
			{
				CDevWater obj = (CDevWater)objs.List[i];
		
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;

				this.Add(obj);
			}
		}

		/// <summary>
		/// Add range of item on existing CDevWater collection.
		/// </summary>
		/// <param name="arrObj">instance that need to be added.</param>
		public void AddRange(CDevWater[] arrObj)
		{
			for(int i = 0; i < arrObj.Length;i++)
			{
				CDevWater obj = (CDevWater)arrObj[i];
		
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;

				this.Add(obj);
			}
		}

		/// <summary>
		/// Adds an instance of CDevWater to the collection at specific index.
		/// </summary>
		/// <param name="index">index in integer value.</param>
		/// <param name="obj">CDevWater instance.</param>
		public void Insert(int index, CDevWater obj)
		{
			// The number follows insertion time, not position: inserting at index 0 into a list
			// numbered 1 and 2 gives the new item 3.
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;

			List.Insert(index, obj);
		}

		/// <summary>
		/// Removes the specific instance from the collection.
		/// </summary>
		public void Remove(CDevWater obj)
		{
			// CollectionBase throws ArgumentException when obj is not in the list.
			List.Remove(obj);
		}

		/// <summary>
		/// Copy the element of a collection to an array.
		/// </summary>
		public void CopyTo(CDevWater[] arrObj, int index)
		{
			List.CopyTo(arrObj, index);
		}

		/// <summary>
		/// Find a particular instance from the collection base on specified criteria.
		/// </summary>
		/// <param name="psDeviceID">ID.</param>
		/// <returns>CDevWater.</returns>
		public CDevWater Find(string psDeviceID)
		{
			CDevWater retVal = null;

			for(int i = 0; i < Count; i++)
			{
				// Ordinal, case-sensitive match. The first hit wins, and null means none. Loaded
				// IDs are trimmed, so a padded argument will not match.
				if(((CDevWater)List[i]).DeviceID == psDeviceID)
				{
					 retVal = (CDevWater)List[i];
					break;
				}
			}
    
			return retVal;
		}

		/// <summary>
		/// Find a particular instance from the collection base on specified criteria.
		/// </summary>
		/// <param name="pnAddedOrderNo">AddedOrder.</param>
		/// <returns>CDevWater.</returns>
		public CDevWater FindByOrder(int pnAddedOrderNo)
		{
			CDevWater retVal = null;

			for(int i = 0; i < Count; i++)
			{
				if(((CDevWater)List[i]).AddedOrderNo == pnAddedOrderNo)
				{
					 retVal = (CDevWater)List[i];
					break;
				}
			}
    
			return retVal;
		}

		/// <summary>
		/// Required for IEnumerator interface support.
		/// </summary>
		public CDevWatersEnumerator GetEnumerator()
		{
			// Hides CollectionBase.GetEnumerator so foreach yields CDevWater directly. Changing
			// the collection during enumeration makes the next MoveNext throw.
			return new CDevWatersEnumerator(this);
		}

		/// <summary>
		/// Return the sequence number given to the next added instance.
		/// </summary>
		public int NextAddedOrder
		{
			get
			{
				return m_NextAddedOrderNo;
			}
		}
	}

	/// <summary>
	/// This class is used to enumerate CDevWaters
	/// </summary>
	public class CDevWatersEnumerator : IEnumerator 
	{
		private IEnumerator		_enumerator;
		private IEnumerable		_temp;

		/// <summary>
		/// Construction of enumerator.
		/// </summary>
		public CDevWatersEnumerator(CDevWaters mappings)
		{
			this._temp			= (IEnumerable) mappings;
			this._enumerator	= _temp.GetEnumerator();
		}
		
		/// <summary>
		/// Returns the current object in enumerator.
		/// </summary>
		public CDevWater Current
		{
			get{return (CDevWater)_enumerator.Current;}
		}
		
		/// <summary>
		/// Required by IEnumerator interface.
		/// </summary>
		object IEnumerator.Current 
		{
			get{return _enumerator.Current;}
		}
		
		/// <summary>
		/// Moves to next node.
		/// </summary>
		public bool MoveNext()
		{
			return _enumerator.MoveNext();
		}
		
		/// <summary>
		/// Required by IEnumerato interface.
		/// </summary>
		bool IEnumerator.MoveNext()
		{
			return _enumerator.MoveNext();
		}

		/// <summary>
		/// Resets the instance.
		/// </summary>
		public void Reset()
		{
			_enumerator.Reset();
		}
		
		/// <summary>
		/// Required by IEnumerator interface.
		/// </summary>
		void IEnumerator.Reset()
		{
			_enumerator.Reset();
		}
	} 
}
