/*
 * Collects CPoliceIllegalInfo objects in a typed list built on CollectionBase and gives each added
 * object a running AddedOrderNo. The counter starts at 1 and moves forward on every Add and
 * Insert. It never goes back on Remove, so numbers are not reused within one collection. Find
 * looks objects up by key and FindByOrder by that running number. GetEnumerator returns a typed
 * enumerator that wraps the list's own enumerator.
 */
using System;
using System.Collections;

namespace WebBLL
{
	#region "CPoliceIllegalInfos"
	/// <summary>
	/// CPoliceIllegalInfos 的摘要描述。
	/// </summary>
	[Serializable] 
	public class CPoliceIllegalInfos : CollectionBase
	{
		#region "Attributes"
		// 可為 CPoliceIllegalInfo 物件增加的序數
		private int m_NextAddedOrderNo = 1;
		#endregion "Attributes"

		#region "Constructor"
		/// <summary>
		/// Constructor
		/// </summary>
		public CPoliceIllegalInfos()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public CPoliceIllegalInfos(CPoliceIllegalInfos objs)
		{
			// Shares the same object references as the source and keeps their AddedOrderNo values,
			// because List.Add skips the stamping in this class's Add.
			for (int i = 0; i < objs.Count ;i++)
			{
				CPoliceIllegalInfo obj = (CPoliceIllegalInfo) objs.List[i];
				List.Add(obj);
			}
			// Copies the counter, so the next object added continues the source's sequence.
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public CPoliceIllegalInfos(CPoliceIllegalInfo[] arrObj)
		{
			// Stamps each item and then calls Add, which stamps it again. Starting from 1, two
			// items end up with 2 and 4, and the counter reaches 5.
			for (int i = 0; i < arrObj.Length ;i++)
			{
				CPoliceIllegalInfo obj = arrObj[i];
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(obj);
			}
		}
		#endregion "Constructor"

		#region "Properties"
		/// <summary>
		/// index用
		/// </summary>
		public CPoliceIllegalInfo this[int index] 
		{
			get 
			{
				return (CPoliceIllegalInfo) List[index];
			}
		}


		/// <summary>
		/// NextAddedOrder
		/// </summary>
		public int NextAddedOrder
		{
			get
			{
				return m_NextAddedOrderNo;
			}
		}
		#endregion "Properties"

		#region "Methods"
		/// <summary>
		/// Contains
		/// </summary>
		public bool Contains(CPoliceIllegalInfo obj)
		{ 
			return List.Contains(obj);
		}

		/// <summary>
		/// IndexOf
		/// </summary>
		public int IndexOf(CPoliceIllegalInfo obj) 
		{
			return List.IndexOf(obj);
		}

		/// <summary>
		/// Add
		/// </summary>
		public int Add(CPoliceIllegalInfo obj) 
		{ 
			// Stamps the object before storing it and overwrites any AddedOrderNo it had. For a
			// new collection the first Add gives 1.
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			return List.Add(obj);
		}

		/// <summary>
		/// AddRange
		/// </summary>
		public void AddRange(CPoliceIllegalInfos objs)
		{
			// As in the array constructor, each item is numbered twice, so the counter moves
			// forward by two per item.
			for (int i = 0; i < objs.Count ;i++)
			{
				CPoliceIllegalInfo obj = (CPoliceIllegalInfo) objs.List[i];
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(obj);
			}
		}

		/// <summary>
		/// AddRange
		/// </summary>
		public void AddRange(CPoliceIllegalInfo[] arrObj)
		{
			for (int i = 0; i < arrObj.Length ;i++)
			{
				CPoliceIllegalInfo obj = arrObj[i];
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(obj);
			}
		}

		/// <summary>
		/// Insert
		/// </summary>
		public void Insert(int index, CPoliceIllegalInfo obj) 
		{ 
			// The number reflects when the object was inserted, not its index. Inserting at index
			// 0 after two Adds gives AddedOrderNo 3.
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			List.Insert(index, obj);
		}
           
		/// <summary>
		/// Remove
		/// </summary>
		public void Remove(CPoliceIllegalInfo obj) 
		{ 
			// Removal leaves the counter unchanged, so FindByOrder will not return the removed
			// number again unless the object is added again.
			List.Remove(obj);
		}
    
		/// <summary>
		/// CopyTo
		/// </summary>
		public void CopyTo(CPoliceIllegalInfo[] arrObj, int index) 
		{ 
			List.CopyTo(arrObj, index);
		}

		/// <summary>
		/// Find an item in the collection based on the CPoliceIllegalInfoPK
		/// </summary>
		public CPoliceIllegalInfo Find(int pnPoliceCarIllegalId)
		{
			CPoliceIllegalInfo poInstance = null;	//物件
			// Linear scan that returns the first object with a matching key, or null when there is
			// none. With duplicate keys, later matches are never returned.
			for (int i = 0 ; i < Count ; i++)
			{
				if (((CPoliceIllegalInfo)List[i]).PoliceCarIllegalId == pnPoliceCarIllegalId)
				{
					poInstance = (CPoliceIllegalInfo)List[i];	//取得物件
					break;
				}
			}
			return poInstance;	
		}

		/// <summary>
		/// FindByOrder
		/// </summary>
		public CPoliceIllegalInfo FindByOrder(int pnAddedOrderNo)
		{
			CPoliceIllegalInfo poInstance = null;	//物件
			// Same scan on AddedOrderNo. It returns the first match, or null.
			for (int i = 0 ; i < Count ; i++)
			{
				if (((CPoliceIllegalInfo)List[i]).AddedOrderNo == pnAddedOrderNo)
				{
					poInstance = (CPoliceIllegalInfo)List[i];	//取得物件
					break;
				}
			}
			return poInstance;	
		}

		/// <summary>
		/// GetEnumerator
		/// </summary>
		public new CPoliceIllegalInfosEnumerator GetEnumerator()
		{
			// Hides the base GetEnumerator, so a foreach over a CPoliceIllegalInfos variable
			// yields typed items without a cast at the call site.
			return new CPoliceIllegalInfosEnumerator(this);
		}
		#endregion "Methods"
	}
	#endregion CPoliceIllegalInfos

	#region "CPoliceIllegalInfosEnumerator"
	/// <summary>
	/// CPoliceIllegalInfosEnumerator 的摘要描述。
	/// </summary>
	public class CPoliceIllegalInfosEnumerator : IEnumerator
	{
		#region "Attributes"
		/// <summary>
		/// Holds the underlying list enumerator that every member here forwards to.
		/// </summary>
		private IEnumerator _enumerator;
		private IEnumerable _temp;
		#endregion "Attributes"

		#region "Constructor"
		/// <summary>
		/// Constructor
		/// </summary>
		public CPoliceIllegalInfosEnumerator(CPoliceIllegalInfos mappings)
		{
			this._temp = mappings;
			// Calling through the IEnumerable interface reaches CollectionBase's implementation
			// rather than the hiding method above, so the wrapper does not build itself again.
			this._enumerator = this._temp.GetEnumerator();
		}
		#endregion "Constructor"

		#region "Properties"
		/// <summary>
		/// Current
		/// </summary>
		public  CPoliceIllegalInfo Current
		{
			get 
			{
				// The cast throws if something other than a CPoliceIllegalInfo was placed in the
				// list.
				return (CPoliceIllegalInfo) _enumerator.Current;
			}
		}

		/// <summary>
		/// Current
		/// </summary>
		object IEnumerator.Current
		{
			get 
			{
				return _enumerator.Current;
			}
		}
		#endregion "Properties"

		#region "Methods"
		/// <summary>
		/// MoveNext
		/// </summary>
		public bool MoveNext() 
		{
			return _enumerator.MoveNext();
		}
		/// <summary>
		/// MoveNext
		/// </summary>
		bool IEnumerator.MoveNext() 
		{
			return _enumerator.MoveNext();
		}
        
		/// <summary>
		/// Reset
		/// </summary>
		public void Reset() 
		{
			_enumerator.Reset();
		}
		/// <summary>
		/// Reset
		/// </summary>
		void IEnumerator.Reset() 
		{
			_enumerator.Reset();
		}
		#endregion "Methods"
	}	
	#endregion CPoliceIllegalInfosEnumerator
}
