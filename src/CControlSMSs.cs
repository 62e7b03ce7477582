using System;
using System.Collections;

namespace WebBLL
{
	/// <summary>
	/// CControlSMSs 的摘要描述
	/// 防火牆SMS控制的系統代碼資料表
	/// 說明: CControlSMS集合類別
	/// </summary>
	[Serializable]
	public class CControlSMSs:CollectionBase
	{ 
		public int NextAddedOrder
		{
			get{ return m_NextAddedOrderNo; }
		}
		/// <summary>
		/// Numbering starts at 1 and only ever increases, so removing an item never frees its
		/// number for reuse.
		/// </summary>
		private Int32 m_NextAddedOrderNo =1 ;

		public CControlSMSs()
		{}

		public CControlSMSs( CControlSMSs objs)
		{
			for (int iLoop = 0; iLoop < objs.Count; iLoop++) 
			{
				// The items are shared with the source collection, not copied.
				CControlSMS oItem = (CControlSMS)objs.List[iLoop];
				List.Add(oItem);
			}
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}
		public CControlSMSs( CControlSMS[] arrObj)
		{
			for (int iLoop = 0; iLoop < arrObj.Length; iLoop++) 
			{
				CControlSMS oItem = arrObj[iLoop];
				oItem.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				Add(oItem);
			}
		}
		public CControlSMS this[int index]
		{ get{ return (CControlSMS)List[index] ;} }
		/// <summary>
		///  判斷某CControlSMS 物件是否存在這個集合中
		/// </summary>
		/// <param name="obj">CControlSMS 物件 </param> 
		/// <returns>bool</returns>        
		public bool Contains(CControlSMS obj)
		{
			return List.Contains((object) obj);
		}
		/// <summary>
		///  傳回在集合中 某CControlSMS 物件的位置
		/// </summary>
		/// <param name="obj">CControlSMS 物件 </param> 
		/// <returns>int</returns>        
		public int IndexOf(CControlSMS obj)
		{
			return List.IndexOf((object) obj);
		}
		/// <summary>
		///  加入某CControlSMS 物件
		/// </summary>
		/// <param name="obj">CControlSMS 物件 </param> 
		/// <returns>int</returns>        
		public int Add(CControlSMS obj)
		{
			// Every item added gets the next order number, overwriting any number it already had.
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			return List.Add((object) obj);
		}
		/// <summary>
		///  加入一集合中所有物件
		/// </summary>
		/// <param name="objs">CControlSMSs </param>         
		public void AddRange(CControlSMSs objs)
		{
			for (int iLoop = 0; iLoop < objs.Count; iLoop++) 
			{
				CControlSMS oItem = (CControlSMS)objs.List[iLoop];
				// As in the copy constructors, the numbers advance twice per item, so the orders
				// after AddRange skip one number each time.
				oItem.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				Add(oItem);
			}
		}
		/// <summary>
		///  加入陣列中所有元素
		/// </summary>
		/// <param name="arrObj">CControlSMS []</param>         
		public void AddRange( CControlSMS[] arrObj)
		{
			for (int iLoop = 0; iLoop < arrObj.Length; iLoop++) 
			{
				CControlSMS oItem = arrObj[iLoop];
				oItem.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				Add(oItem);
			}
		}
		/// <summary>
		///  插入某CControlSMS 物件
		/// </summary>
		/// <param name="index">int </param> 
		/// <param name="obj">CControlSMS 物件</param>         
		public void Insert(int index, CControlSMS obj)
		{
			// Insert changes position but not order numbers, so AddedOrderNo records when an item
			// was added, not where it sits.
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			List.Insert(index, (object) obj);
		}        
		/// <summary>
		///  刪除某CControlSMS 物件
		/// </summary>
		/// <param name="obj">CControlSMS 物件 </param>         
		public void Remove(CControlSMS obj)
		{
			List.Remove((object) obj);
		}
		/// <summary>
		///  複製至某CControlSMS 陣列
		/// </summary>
		/// <param name="arrObj">CControlSMS [] </param>
		/// <param name="index">int </param>
		public void CopyTo(CControlSMS[] arrObj, int index)
		{
			List.CopyTo(arrObj, index);
		}
		/// <summary>
		///  找尋某系統代碼編號的CControlSMS 
		/// </summary>
		/// <param name="pnSeqNO">int </param>
		/// <returns>CControlSMS </returns>
		public CControlSMS Find(int pnSeqNO)
		{
			CControlSMS oRet = null;
			for(int iLoop = 0; iLoop< Count; iLoop++)
			{
				// The first matching SeqNO is returned; the collection does not prevent
				// duplicates. A null is returned when nothing matches.
				if (((CControlSMS)List[iLoop]).SeqNO == pnSeqNO)
				{
					oRet = (CControlSMS)List[iLoop] ;
					break;
				}
			}
			return oRet;
		}
		/// <summary>
		///  找尋某次新增流水號的CControlSMS 
		/// </summary>
		/// <param name="pnAddedOrderNo">int </param>
		/// <returns>CControlSMS </returns>
		public CControlSMS FindByOrder(int pnAddedOrderNo)
		{
			CControlSMS oRet = null;
			for(int iLoop = 0; iLoop< Count; iLoop++)
			{
				// An item added to two collections carries the number from the last one, so a
				// lookup here can miss it.
				if (((CControlSMS)List[iLoop]).AddedOrderNo == pnAddedOrderNo)
				{
					oRet = (CControlSMS)List[iLoop] ;
					break;
				}
			}
			return oRet;
		}
		/// <summary>
		///  傳回集合的列舉值
		/// </summary>        
		public CControlSMSsEnumerator GetEnumerator()
		{	return new CControlSMSsEnumerator(this);}

	}//// end of class CControlSMSs
	//===============================================
	///<summary>
	/// CControlSMSsEnumerator 的摘要描述
	/// 防火牆SMS控制的系統代碼資料表
	/// 說明: 系統代碼集合類別CControlSMSs
	/// </summary>
	//===================================================   
	public class CControlSMSsEnumerator : IEnumerator
	{
		/// <summary>
		///  缺省的構造器
		/// </summary>
		/// <param name="mappings">IEnumerable</param>        
		public CControlSMSsEnumerator(CControlSMSs mappings)
		{
			this._temp = (IEnumerable)mappings;
			this._enumerator = _temp.GetEnumerator();
		}
		/// <summary>
		///  取得存取集合中元素的列舉值
		/// </summary>
		public CControlSMS Current
		{
			get {return (CControlSMS) _enumerator.Current;}  
		}
		/// <summary>
		///  取得存取集合中元素的列舉值, IEnumerator 實作
		/// </summary>
		object IEnumerator.Current
		{ get {return _enumerator.Current;}  }
		/// <summary>
		///  前進到列舉值的下一個位置
		/// </summary>
		public bool MoveNext()
		{return  _enumerator.MoveNext();}
		/// <summary>
		///  前進到列舉值的下一個位置, IEnumerator 實作
		/// </summary>
		bool IEnumerator.MoveNext()
		{	return _enumerator.MoveNext();}
		/// <summary>
		///  重設列舉值
		/// </summary>
		public void  Reset()
		{	 _enumerator.Reset();	}
		/// <summary>
		///  重設列舉值, IEnumerator 實作
		/// </summary>
		void IEnumerator.Reset()
		{ _enumerator.Reset();}
		// Private Member /////////////////////////////////////
		private IEnumerator _enumerator;
		private IEnumerable _temp;
	}     
}
