using System;
using System.Collections;


namespace WebBLL
{
	/// <summary>
	/// CEventTypes 的摘要描述
	/// </summary>
	[Serializable]
	public class CEventTypes : CollectionBase 
	{
		// 下一個被新增進來的 Order No, 供前端網頁使用
		private int m_NextAddedOrderNo = 1;
		/// <summary>
		/// The counter starts at 1 and only grows, so removing an item never frees its number for
		/// reuse.
		/// </summary>
		public int NextAddedOrder	// Read-only
		{
			get{ return m_NextAddedOrderNo; }
		}

		#region constructor

		public CEventTypes()
		{
		}

		/// <summary>
		/// This shares the same item objects and uses List.Add directly, so their AddedOrderNo
		/// values stay as they are. Numbering continues from the source's counter.
		/// </summary>
		public CEventTypes(CEventTypes objs)
		{
			m_NextAddedOrderNo = objs.NextAddedOrder;
			for (int i = 0; i < objs.Count; i++)
			{
				CEventType poNew = objs.List[i] as CEventType;

				List.Add(poNew);
			}
		}

		public CEventTypes(CEventType[] arrObj)
		{
			for (int i = 0; i < arrObj.Length; i++)
			{
				CEventType poNew = arrObj[i] as CEventType;

				poNew.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;

				this.Add(poNew);
			}
		}

		#endregion

		#region indexer

        /// <summary>
        /// 以index找出一筆 CEventType instance
        /// </summary>
        public CEventType this[int index]
        {
            // There is no setter, so items can only enter through Add or Insert, which stamp the
            // order number.
            get{return (CEventType)List[index];}
            // No setter
        }

		#endregion

		#region methods

        /// <summary>
        /// 尋找此array中是否含有obj的成員物件
        /// </summary>
        /// <param name="obj"></param>
		/// <returns></returns>
		public bool Contains(CEventType obj)
		{
			// The entity does not override Equals, so this matches by object identity, not by
			// EventTypeID.
			return List.Contains(obj);
		}

		/// <summary>
		/// 尋找此array中是否含有obj的成員物件的 index
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public int IndexOf(CEventType obj)
		{
			return List.IndexOf(obj);
		}

        /// <summary>
        /// 加入一指定的 CEventType 物件
        /// </summary>
        public int Add(CEventType obj)
        {
			// Each added item gets the current counter. For example, a third Add gets 3 and leaves
			// the counter at 4.
			obj.AddedOrderNo = m_NextAddedOrderNo; 
			m_NextAddedOrderNo++;

			return List.Add(obj);
        }

        /// <summary>
        /// 加入一組新的 CEventType instance
        /// </summary>
        public void AddRange(CEventTypes objs)
        {
			for (int i = 0; i < objs.Count; i++)
			{
				CEventType poNew = objs.List[i] as CEventType;

				poNew.AddedOrderNo = m_NextAddedOrderNo; 
				m_NextAddedOrderNo++;

				this.Add(poNew);
			}
        }

		/// <summary>
		/// 加入一組新的 CEventType instance
		/// </summary>
		public void AddRange(CEventType[] arrObj)
		{
			for (int i = 0; i < arrObj.Length; i++)
			{
				CEventType poNew = arrObj[i] as CEventType;

				poNew.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;

				this.Add(poNew);
			}
		}

        /// <summary>
        /// 插入一個新的CEventType物件到此array中
        /// </summary>
        public void Insert(int index, CEventType obj)
        {
			// The order number reflects when an item was added, not its position, so an item
			// inserted at index 0 can still carry the highest number.
			obj.AddedOrderNo = m_NextAddedOrderNo; 
			m_NextAddedOrderNo++;

			List.Insert(index, obj);
        }

        /// <summary>
        /// 自此array中移除某一個物件
        /// </summary>
        public void Remove(CEventType obj)
        {
            List.Remove(obj);
		}

		/// <summary>
		/// 自此 array 中拷貝至 array ㄧ
		/// </summary>
		/// <param name="arrObj"></param>
		/// <param name="index"></param>
		public void CopyTo(CEventType[] arrObj, int index)
		{
			List.CopyTo(arrObj, index);
		}

		/// <summary>
		/// 根據PK來尋找一個CEventType物件，如果沒找到就回傳null
		/// </summary>
		/// <param name="pnEventTypeID"></param>
		/// <returns></returns>
		public CEventType Find(int pnEventTypeID)
		{
			CEventType _oFindItem = null;

			for(int i = 0; i < this.Count; i++)
			{
				// The first match wins. Several unsaved items can all have ID 0, and only the
				// earliest is returned.
				if (this[i].EventTypeID == pnEventTypeID)
				{
					_oFindItem = this[i];
					break;
				}
			}

			return _oFindItem;
		}

		/// <summary>
		/// 根據 AddedOrderNo 來尋找一個 CEventType 物件，
		/// 如果沒找到 就回傳 null
		/// </summary>
        public CEventType FindByOrder(int pnAddedOrderNo)
        {
			CEventType _oFindItem = null;

			for(int i = 0; i < this.Count; i++)
			{
				// The first match wins. Items taken over by the copy constructor keep their
				// numbers, which may repeat numbers already in the list.
				if (this[i].AddedOrderNo == pnAddedOrderNo)
				{
					_oFindItem = this[i];
					break;
				}
			}

			return _oFindItem;
		}

		/// <summary>
		/// 取得一個列舉器
		/// </summary>
		/// <returns></returns>
		public CEventTypesEnumerator GetEnumerator()
		{
			// Because this returns the typed enumerator, foreach yields CEventType without a cast.
			return new CEventTypesEnumerator(this);
		}

		#endregion
	}

	#region Mappings enumerator (實做 IEnumerator)
	/// <summary>
    /// Strongly typed enumerator of CEventType items.
	/// (實做 IEnumerator)
    /// </summary>
    /// <version> 1.0.0 </version>
    public class CEventTypesEnumerator : System.Collections.IEnumerator 
    {
        private System.Collections.IEnumerator  _enumerator;
        private System.Collections.IEnumerable  _temp;
        
        /// <summary>
        /// 建構子
        /// </summary>
        /// <param name="mappings"></param>
        /// <returns></returns>
        public CEventTypesEnumerator(CEventTypes mappings)
        {
            // This wraps the list's own enumerator, so changing the collection during a foreach
            // makes MoveNext throw.
            this._temp       = ((System.Collections.IEnumerable)(mappings));
            this._enumerator = this._temp.GetEnumerator();
        }

        /// <summary>
        /// 取得目前物件
        /// </summary>
		public CEventType Current
        {
            get
            {
                return ((CEventType)(this._enumerator.Current));
            }
        }

        /// <summary>
        /// 工具方法
        /// </summary>
        object System.Collections.IEnumerator.Current
        {
            get
            {
                return this._enumerator.Current;
            }
        }
        
        /// <summary>
        /// 取得下一個數值
        /// </summary>
        public bool MoveNext()
        {
            return this._enumerator.MoveNext();
        }
        
        /// <summary>
        /// 工具方法
        /// </summary>
        bool System.Collections.IEnumerator.MoveNext()
        {
            return this._enumerator.MoveNext();
        }
        
        /// <summary>
        /// 重設標示指標
        /// </summary>
        public void Reset()
        {
            _enumerator.Reset();
        }
        
        /// <summary>
        /// 工具方法
        /// </summary>
        void System.Collections.IEnumerator.Reset()
        {
            _enumerator.Reset();
        }
    }
    #endregion

}
