/*
 * A typed list of CDataElectricity objects built on CollectionBase that numbers items as they
 * enter. Add and Insert write the running counter m_NextAddedOrderNo into each item's AddedOrderNo
 * and then advance it, so the numbers record arrival order rather than list position. Find and
 * FindByOrder search the list linearly, by ElectricityID or by that number. The paired enumerator
 * gives foreach a typed Current.
 */
namespace WebBLL
{
	using System;
	using System.Collections;
	using WebBLL;
	using SecWiboDal;

	[Serializable]
	public class CDataElectricitys : System.Collections.CollectionBase
	{
		#region Class Constructors

		public CDataElectricitys()
		{
		}

		/// <summary>
		/// Shares the same item objects with objs and adds them through List directly, bypassing
		/// Add. Their AddedOrderNo values therefore stay as they were, and the counter continues
		/// from the value objs had reached.
		/// </summary>
		public CDataElectricitys(CDataElectricitys objs)
		{
			for(int i = 0; i < objs.Count; i++)
			{
				CDataElectricity loObj = ((CDataElectricity)(objs.List[i]));
				List.Add(loObj);
			}
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}

		public CDataElectricitys(CDataElectricity[] arrObj)
		{
			for(int i=0; i<arrObj.Length; i++)
			{
				CDataElectricity loObj = arrObj[i];
				loObj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				Add(loObj);
			}
		}
		#endregion

		#region Member Variables

		/// <summary>
		/// Starts at 1 and only grows; removing items never lowers it, so numbers are not reused.
		/// </summary>
		private int m_NextAddedOrderNo = 1;
		#endregion

		#region Public Properties

		public CDataElectricity this[int index] 
		{
			get { return ((CDataElectricity)List[index]);}
		}

		public int NextAddedOrder
		{
			get {return m_NextAddedOrderNo;}
		}
		#endregion

		#region Class Methods

		public bool Contains(CDataElectricity obj) 
		{
			return(List.Contains(obj));
		}

		public int IndexOf(CDataElectricity obj) 
		{
			return(List.IndexOf(obj));
		}

		public int Add(CDataElectricity obj) 
		{
			// Overwrites any number the item already had. In a fresh collection the first Add
			// gives 1 and leaves the counter at 2.
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			return (List.Add(obj));
		}

		public void AddRange(CDataElectricitys objs) 
		{
			for(int i = 0; i < objs.Count; i++)
			{
				CDataElectricity loObj = ((CDataElectricity)(objs.List[i]));
				loObj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				Add(loObj);
			}
		}

		public void AddRange(CDataElectricity[] arrObj)
		{
			for(int i=0; i<arrObj.Length; i++)
			{
				CDataElectricity loObj = arrObj[i];
				loObj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				Add(loObj);
			}
		}

		/// <summary>
		/// An item inserted at index 0 after three Adds still gets 4, so AddedOrderNo does not
		/// follow position.
		/// </summary>
		public void Insert(int index, CDataElectricity obj) 
		{
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			List.Insert(index, obj);
		}

		public void Remove(CDataElectricity obj) 
		{
			List.Remove(obj);
		}

		public void CopyTo(CDataElectricity[] arrObj, int index)
		{
			List.CopyTo(arrObj, index);
		}

		/// <summary>
		/// Returns the first item with this id, or null when none matches.
		/// </summary>
		public CDataElectricity Find(int pnElectricityID)
		{
			CDataElectricity loObj = null;
			for(int i = 0; i < Count; i++)
			{
				if(((CDataElectricity)(List[i])).ElectricityID == pnElectricityID)
				{
					loObj = ((CDataElectricity)(List[i]));
					break;
				}
			}
			return loObj;
		}
		public CDataElectricity FindByOrder(int pnAddedOrderNo)
		{
			CDataElectricity loObj = null;
			for(int i = 0; i < Count; i++)
			{
				if(((CDataElectricity)(List[i])).AddedOrderNo == pnAddedOrderNo)
				{
					loObj = ((CDataElectricity)(List[i]));
					break;
				}
			}
			return loObj;
		}
		#endregion

		#region IEnumerable
		
		/// <summary>
		/// Hides CollectionBase.GetEnumerator so that foreach over this type yields
		/// CDataElectricity items.
		/// </summary>
		public new CDataElectricitysEnumerator GetEnumerator() 
		{
			return new CDataElectricitysEnumerator(this);
		}
		#endregion
	}

	public class CDataElectricitysEnumerator: IEnumerator
	{
		#region Class Constructors

		public CDataElectricitysEnumerator(CDataElectricitys mappings)
		{
			// Calling through IEnumerable reaches CollectionBase's own enumerator, not the hiding
			// method above. That method would call back into this constructor without end.
			_temp = ((IEnumerable)(mappings));
			_enumerator = _temp.GetEnumerator();
		}
		#endregion

		#region Class Methods

		public CDataElectricity Current
		{
			get { return ((CDataElectricity)(_enumerator.Current));}
		}
		#endregion

		#region IEnumerator

		public bool MoveNext()
		{
			return _enumerator.MoveNext();
		}

		public void Reset() 
		{
			_enumerator.Reset();
		}
		#endregion

		#region IEnumerator Interface
		
		bool System.Collections.IEnumerator.MoveNext()
		{
			return _enumerator.MoveNext();
		}

		object  System.Collections.IEnumerator.Current 
		{
			get 
			{
				return _enumerator.Current; 
			}
		}

		void System.Collections.IEnumerator.Reset()
		{
			_enumerator.Reset();
		}
		#endregion

		#region Member Variables

		private IEnumerator _enumerator;
		private IEnumerable _temp;
		#endregion
	}
}
