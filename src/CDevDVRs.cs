using System;
using System.Collections;

using SecWiboDal;

namespace WebBLL
{
	/// <summary>
	/// Summary description for CDevDVRs.
	/// </summary>
	[Serializable]
	public class CDevDVRs : System.Collections.CollectionBase
	{
		/// <summary>
		/// The order number the next Add or Insert will assign. It starts at 1 and only grows;
		/// Remove never lowers it, so no two items added through Add or Insert get the same number.
		/// </summary>
		public int NextAddedOrder
		{
			get{return m_NextAddedOrderNo;}
		}

		private int m_NextAddedOrderNo = 1;
		public CDevDVRs ()
		{}

		/// <summary>
		/// Constructs a typed collection from an existing one.
		/// </summary>
		/// <param name="objs"></param>
		public CDevDVRs(CDevDVRs objs)
		{
			for(int i = 0; i < objs.Count; i++)
			{
				CDevDVR obj = objs.List[i] as CDevDVR;
				List.Add(obj);
			}
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;

		}

		/// <summary>
		/// Constructs a typed collection from an array.
		/// </summary>
		/// <param name="arrObj"></param>
		public CDevDVRs(CDevDVR[] arrObj)
		{
			for(int i = 0; i < arrObj.Length; i++)
			{
				CDevDVR obj = arrObj[i] as CDevDVR;
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo ++;
				this.Add(obj);
			}
		}

		/// <summary>
		/// Provides the ability to retrieve another element from the collection
		/// with a single statement.
		/// </summary>
		public CDevDVR this[int index]
		{
			get{return (CDevDVR) List[index];}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public bool Contains(CDevDVR obj)
		{
			return List.Contains(obj);			
		}		

		/// <summary>
		/// 
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public int IndexOf(CDevDVR obj)
		{
			return List.IndexOf(obj);			
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public int Add(CDevDVR obj)
		{
			// Each added item is stamped with the current counter. For example, three Adds on a
			// new collection give the numbers 1, 2 and 3.
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo ++;
			return List.Add(obj);			
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public void AddRange(CDevDVRs objs)
		{
			for(int i = 0; i < objs.Count; i++)
			{
				CDevDVR obj = objs.List[i] as CDevDVR;
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo ++;
				this.Add(obj);
			}
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="arrObj"></param>
		/// <returns></returns>
		public void AddRange(CDevDVR[] arrObj)
		{
			for(int i = 0; i < arrObj.Length; i++)
			{
				CDevDVR obj = arrObj[i] as CDevDVR;
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo ++;
				this.Add(obj);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="index"></param>
		/// <param name="obj"></param>
		public void Insert(int index, CDevDVR obj)
		{
			// The number reflects when an item was added, not where it sits, so an item inserted
			// at index 0 still gets the highest number.
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo ++;
			List.Insert(index,obj);
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="obj"></param>
		public void Remove(CDevDVR obj)
		{
			List.Remove(obj);
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="arrObj"></param>
		/// <param name="index"></param>
		public void CopyTo(CDevDVR[] arrObj, int index)
		{
			List.CopyTo(arrObj,index);
		}

		/// <summary>
		/// Returns the first item whose DeviceID matches exactly (a case-sensitive, ordinal string
		/// comparison), or null if none matches.
		/// </summary>
		public CDevDVR Find(string psDeviceID)
		{
			CDevDVR result = null;
			for (int i = 0; i < Count; i++)
			{
				if (((CDevDVR)List[i]).DeviceID == psDeviceID)
				{
					result = (CDevDVR)List[i];
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns the first item with this added-order number, or null; Remove leaves gaps in the
		/// sequence, so some numbers may no longer be present.
		/// </summary>
		public CDevDVR FindByOrder(int pnAddedOrderNo)
		{
			CDevDVR result = null;
			for (int i = 0; i < Count; i++)
			{
				if (((CDevDVR)List[i]).AddedOrderNo == pnAddedOrderNo)
				{
					result = (CDevDVR)List[i];
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// The new modifier hides the base enumerator, so foreach on a variable typed CDevDVRs gets
		/// CDevDVR items without casts.
		/// </summary>
		public new CDevDVRsEnumerator GetEnumerator()
		{
			return new CDevDVRsEnumerator(this);
		}

	}

	/// <summary>
	/// Wraps the collection's own enumerator; the typed Current casts each element to CDevDVR.
	/// </summary>
	public class CDevDVRsEnumerator : System.Collections.IEnumerator
	{
		private IEnumerator _enumerator;
		private IEnumerable _temp;

		public CDevDVRsEnumerator(CDevDVRs mappings)
		{
			_temp = (IEnumerable) (mappings); 
			_enumerator = _temp.GetEnumerator();
		}

		public CDevDVR Current
		{

			get{return (CDevDVR)_enumerator.Current;}
		}

		object IEnumerator.Current
		{
			get{return _enumerator.Current;}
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
			_enumerator.Reset();
		}  

		void IEnumerator.Reset()
		{
			_enumerator.Reset();
		}    
	}
}
