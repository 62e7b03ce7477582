/*
 * Holds CDevElectricity objects in a CollectionBase list and stamps each object added through Add
 * or Insert with a running AddedOrderNo, starting at 1, which FindByOrder later searches for. The
 * counter only grows: Remove gives no numbers back, so after three Adds and removing the second
 * item, the next Add still gets 4. Lookups are linear scans that return the first match or null.
 * The public GetEnumerator hands foreach a typed enumerator, so loop variables are CDevElectricity
 * without casts.
 */
using System;

namespace WebBLL
{
	/// <summary>
	/// CDevElectricity 的摘要描述。
	/// 2016/5/13 11:25:47 產生
	/// </summary>
	[Serializable()]
	public class CDevElectricitys : System.Collections.CollectionBase
	{
		/// <summary>
		/// Next number to stamp; Add and Insert increase it, and nothing in this class lowers it.
		/// </summary>
		private int m_NextAddedOrderNo = 1;

		public int NextAddedOrder
		{
			get
			{
				return m_NextAddedOrderNo;
			}
		}
      
		#region 宣告
		
		public CDevElectricitys()
		{
		}

		/// <summary>
		/// The copy shares the same objects rather than cloning them. It adds through List directly
		/// so their existing AddedOrderNo values are kept, then continues the source's counter so
		/// later additions don't reuse those numbers.
		/// </summary>
		public CDevElectricitys(CDevElectricitys objs)
		{
			for(int i=0;i<objs.Count;i++)
			{
				CDevElectricity loObj = (CDevElectricity)objs.List[i];
				List.Add(loObj);
			}
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}

		public CDevElectricitys(CDevElectricity[] arrObj)
		{
			for(int i=0;i<arrObj.Length;i++)
			{
				CDevElectricity loObj = arrObj[i];
				loObj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				Add(loObj);
			}
		}

		/// <summary>
		/// Read-only typed access; an index outside 0..Count-1 throws ArgumentOutOfRangeException
		/// from the underlying list.
		/// </summary>
		public CDevElectricity this[int index]
		{
			get
			{
				return (CDevElectricity)List[index];
			}
		}
		
		public bool Contains(CDevElectricity obj)
		{
			return List.Contains((object)obj);
		}

		public int IndexOf(CDevElectricity obj)
		{
			return List.IndexOf((object)obj);
		}

		/// <summary>
		/// Overwrites any AddedOrderNo the object already carried, so an object placed in a second
		/// collection is renumbered there; returns the list index.
		/// </summary>
		public int Add(CDevElectricity obj)
		{
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			return List.Add((object)obj);
		}

		/// <summary>
		/// The objects are shared with objs, so the AddedOrderNo values written here are also what
		/// objs now sees on them.
		/// </summary>
		public void AddRange(CDevElectricitys objs)
		{
			for(int i=0;i<objs.Count;i++)
			{
				CDevElectricity loObj = (CDevElectricity)objs.List[i];
				loObj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				Add(loObj);
			}
		}

		public void AddRange(CDevElectricity[] arrObj)
		{
			for(int i=0;i<arrObj.Length;i++)
			{
				CDevElectricity loObj = arrObj[i];
				loObj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				Add(loObj);
			}
		}

		/// <summary>
		/// Numbering follows insertion time, not position: after two Adds (1, 2), Insert(0, x) puts
		/// x at index 0 with AddedOrderNo 3.
		/// </summary>
		public void Insert(int index, CDevElectricity obj)
		{
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			List.Insert(index, (object)obj);
		}

		public void Remove(CDevElectricity obj)
		{
			List.Remove((object)obj);
		}

		public void CopyTo(CDevElectricity[] arrObj, int index)
		{
			List.CopyTo((Array)arrObj, index);
		}


		/// <summary>
		/// Compares DeviceID with string ==, which is ordinal and case-sensitive; when IDs repeat
		/// the earliest list entry wins, and no match gives null.
		/// </summary>
		public CDevElectricity Find(string psDeviceID)
		{
			CDevElectricity loObj = null;
			for(int i=0;i<Count;i++)
			{
				if(((CDevElectricity)List[i]).DeviceID==psDeviceID)
				{
					loObj = (CDevElectricity)List[i];
					break;
				}
			}
			return loObj;
		}


		/// <summary>
		/// Searches by stamped number rather than position, so it still finds an item after earlier
		/// items were removed or others were inserted before it.
		/// </summary>
		public CDevElectricity FindByOrder(int pnAddedOrderNo)
		{
			CDevElectricity loObj = null;
			for(int i=0;i<Count;i++)
			{
				if(((CDevElectricity)List[i]).AddedOrderNo==pnAddedOrderNo)
				{
					loObj = (CDevElectricity)List[i];
					break;
				}
			}
			return loObj;
		}

			   
		public CDevElectricitysEnumerator GetEnumerator() 
		{
			return new CDevElectricitysEnumerator(this);
		}

		#endregion
	}

	/// <summary>
	/// Typed wrapper over the base collection's enumerator; changing the collection during a
	/// foreach makes the underlying enumerator throw InvalidOperationException.
	/// </summary>
	public class CDevElectricitysEnumerator : System.Collections.IEnumerator
	{
		private System.Collections.IEnumerator _enumerator;
		private System.Collections.IEnumerable _temp;

		public CDevElectricitysEnumerator(CDevElectricitys mappings) 
		{
			this._temp = mappings;
			// Calling through the IEnumerable interface reaches CollectionBase's enumerator, not
			// the collection's typed GetEnumerator, so this constructor doesn't recurse into
			// itself.
			_enumerator = _temp.GetEnumerator();
		}

		public CDevElectricity Current 
		{
			get 
			{
				return ((CDevElectricity)(_enumerator.Current));
			}
		}

		object System.Collections.IEnumerator.Current 
		{
			get 
			{
				return(_enumerator.Current);
			}
		}

		public bool MoveNext() 
		{
			return _enumerator.MoveNext();
		}

		bool System.Collections.IEnumerator.MoveNext() 
		{
			return _enumerator.MoveNext();
		}

		public void Reset() 
		{
			_enumerator.Reset();
		}

		void System.Collections.IEnumerator.Reset() 
		{
			_enumerator.Reset();
		}
	}
}
