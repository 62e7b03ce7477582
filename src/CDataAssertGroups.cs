/*
 * Holds CDataAssertGroup objects in a CollectionBase list and stamps each one with an AddedOrderNo
 * taken from a counter that starts at 1 and only increases, so Remove and Insert never reuse or
 * shift numbers. FindByOrder looks items up by that stamp and Find by AssertGroupID, both by
 * linear scan returning the first match or null. GetEnumerator hands out a typed enumerator for
 * foreach.
 */
using System;
using System.Data.SqlClient;
using System.Collections;
using System.Xml.Serialization;

namespace WebBLL
{
	/// <summary>
	 /// Table name: DataAssertGroup
	/// </summary>
	[Serializable]
	public class CDataAssertGroups : System.Collections.CollectionBase
	{
		private int m_NextAddedOrderNo = 1;

		public CDataAssertGroups() : base()
		{
		}
	
		/// <summary>
		/// Shares the same item objects rather than copying them and keeps their stamps, taking
		/// over the source counter so later additions continue its numbering.
		/// </summary>
		public CDataAssertGroups(CDataAssertGroups objs) : base()
		{
			for (int nIndex = 0; nIndex < objs.Count; nIndex++)
			{
				CDataAssertGroup oData = (CDataAssertGroup)objs.List[nIndex];
				List.Add(oData);
			}
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}
		
		public CDataAssertGroups(CDataAssertGroup[] arrObj) : base()
		{
			for (int nIndex = 0; nIndex < arrObj.Length; nIndex++)
			{
				CDataAssertGroup oData = arrObj[nIndex];
				oData.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo = m_NextAddedOrderNo + 1;
				this.Add(oData);
			}
		}

		public int NextAddedOrder
		{
			get
			{
				return m_NextAddedOrderNo;
			}
		}

		public CDataAssertGroup this[int index]
		{
			get
			{
				return (CDataAssertGroup)List[index];
			}
		}
	

		public bool Contains(CDataAssertGroup obj)
		{
			return List.Contains(obj);
		}


		public int IndexOf(CDataAssertGroup obj)
		{
			return List.IndexOf(obj);
		}

		public int Add(CDataAssertGroup obj)
		{        
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo = m_NextAddedOrderNo + 1;
			return List.Add(obj);
		}

		public void AddRange(CDataAssertGroups objs)
		{
			for (int nIndex = 0; nIndex < objs.Count; nIndex++)
			{
				CDataAssertGroup oData = (CDataAssertGroup)objs.List[nIndex];
				oData.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo = m_NextAddedOrderNo + 1;
				this.Add(oData);
			}
		}
		
		public void AddRange(CDataAssertGroup[] arrObj)
		{
			for (int nIndex = 0; nIndex < arrObj.Length; nIndex++)
			{
				CDataAssertGroup oData = arrObj[nIndex];
				oData.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo = m_NextAddedOrderNo + 1;
				this.Add(oData);
			}
		}

		/// <summary>
		/// The stamp records when an item was added, not where it sits: inserting at index 0 into a
		/// list numbered 1 to 3 gives that item 4.
		/// </summary>
		public void Insert(int index, CDataAssertGroup obj)
		{
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo = m_NextAddedOrderNo + 1;
			List.Insert(index, obj);
		}
 
		public void Remove(CDataAssertGroup obj)
		{
			List.Remove(obj);
		}

		public void CopyTo(CDataAssertGroup[] arrObj, int index)
		{
			List.CopyTo(arrObj, index);
		}
		 
		/// <summary>
		/// Compares with string ==, so the match is exact and case-sensitive.
		/// </summary>
		public CDataAssertGroup Find(string psAssertGroupID) 
		{
			CDataAssertGroup oResult = null;
			
			for (int nIndex = 0; nIndex < Count; nIndex++)
			{
				if (((CDataAssertGroup)List[nIndex]).AssertGroupID == psAssertGroupID)
				{
					oResult = (CDataAssertGroup)List[nIndex];
					break;
				}
			}

			return oResult;
		}

		public CDataAssertGroup FindByOrder(int pnAddedOrderNo) 
		{
			CDataAssertGroup oResult = null;
			
			for (int nIndex = 0; nIndex < Count; nIndex++)
			{
				if (((CDataAssertGroup)List[nIndex]).AddedOrderNo == pnAddedOrderNo)
				{
					oResult = (CDataAssertGroup)List[nIndex];
					break;
				}
			}

			return oResult;
		}
		
		/// <summary>
		/// Hides CollectionBase.GetEnumerator, so foreach over a CDataAssertGroups variable yields
		/// typed items.
		/// </summary>
		public CDataAssertGroupsEnumerator GetEnumerator()
		{
			return new CDataAssertGroupsEnumerator(this);
		}
    }
}
