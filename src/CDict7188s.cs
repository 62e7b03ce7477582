using System;
using System.Collections;


namespace WebBLL
{
	/// <summary>
	/// This class provides the property OrderNo extending From CDict7188
	/// , acting simular to the Index. But OrderNo deosn't identify the Entity.
	/// Usually, the OrderNo provide helpful functions in project.
	/// </summary>
	[Serializable]
	public class CDict7188s:CollectionBase
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public CDict7188s()
		{
		}

		/// <summary>
		/// Add objects automatically for a CDict7188s input variable, and keep their AddedOrderNo.
		/// </summary>
		/// <param name="objs">The CDict7188s input variable.</param>
		public CDict7188s(CDict7188s objs)
		{
			for (int i = 0; i<objs.Count; i++ )
			{
				CDict7188 o = (CDict7188)objs.List[i];

				List.Add(o);
			}
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}

		/// <summary>
		/// Add objects automatically for a CDict7188 Array, and assign the AddedOrderNo automatically.
		/// </summary>
		/// <param name="arrObj">The Array variable.</param>
		public CDict7188s(CDict7188 [] arrObj)
		{
			for (int i = 0; i< arrObj.Length; i++)
			{
				CDict7188 o = arrObj[i];

				o.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;

				Add(o);
			}
		}

		/// <summary>
		/// Starts at 1 and only grows; Remove never lowers it, so order numbers are never reused
		/// within one collection.
		/// </summary>
		private int m_NextAddedOrderNo = 1;

		/// <summary>
		/// Retrieves the next Order No will be added as. At present only for internal using.
		/// </summary>
		public int NextAddedOrder
		{
			get
			{
				return m_NextAddedOrderNo;
			}
		}

		/// <summary>
		/// 取得指定順序CDict7188s
		/// </summary>
		public CDict7188 this [int index]
		{
			get
			{
				return (CDict7188) List[index];
			}

		}
		/// <summary>
		/// 判斷是否存在指定CDict7188s
		/// </summary>
		/// <param name="obj">CDict7188s</param>
		public bool Contains(CDict7188 obj)
		{
			return List.Contains(obj);
		}
		/// <summary>
		/// 取得指定CDict7188s的順序
		/// </summary>
		/// <param name="obj">CDict7188s</param>
		public int IndexOf(CDict7188 obj)
		{
			return List.IndexOf(obj);
		}

		/// <summary>
		/// 新增CDict7188 解決版本過低無法呼叫get_NextOrder查出下個被呼叫數
		/// </summary>
		public int Add(CDict7188 obj)
		{
			//Set the OrderNo has this added
			obj.AddedOrderNo = m_NextAddedOrderNo;
			// Add always overwrites AddedOrderNo, so a number set beforehand by the caller is
			// lost.
			m_NextAddedOrderNo++;

			return(List.Add(obj));
		}

		/// <summary>
		/// 新增CDict7188s
		/// </summary>
		/// <param name="objs">CDict7188s</param>
		public void AddRange(CDict7188s objs)
		{
			for (int i = 0; i<objs.Count; i++ )
			{
				CDict7188 o = (CDict7188)objs.List[i];

				// As in the copy constructors, this number is overwritten by Add, so every added
				// item skips one counter value.
				o.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;

				Add(o);
			}
		}
		/// <summary>
		/// 新增CDict7188
		/// </summary>
		/// <param name="arrObj">CDict7188 Array.</param>
		public void AddRange(CDict7188 [] arrObj)
		{
			for (int i = 0; i< arrObj.Length; i++)
			{
				CDict7188 o = arrObj[i];

				o.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;

				Add(o);
			}
		}
		/// <summary>
		/// 新增CDict7188於指定位置
		/// </summary>
		/// <param name="index">指定位置.</param>
		/// <param name="obj">CDict7188.</param>
		public void Insert(int index,CDict7188 obj)
		{
			//Set the OrderNo has this added
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;

			// The insert position does not affect AddedOrderNo; a later number can sit earlier in
			// the list.
			List.Insert(index,obj);
		}
		/// <summary>
		/// 刪除 CDict7188
		/// </summary>
		/// <param name="obj">CDict7188.</param>
		public void Remove(CDict7188 obj)
		{
			List.Remove(obj);
		}
		/// <summary>
		/// 拷貝
		/// </summary>
		/// <param name="arrObj">CDict7188 Array.</param>
		/// <param name="index">Array 中的順序</param>
		public void CopyTo(CDict7188[] arrObj,int index)
		{
			List.CopyTo(arrObj,index);
		}


		/// <summary>
		/// Find a CDict7188 in this list with the specified AssertID. If not found, return null.
		/// </summary>
		/// <param name="psAssertID">The specified AssertID </param>
		/// <returns>The CDict7188 Entity.</returns>
		public CDict7188 Find(string psAssertID)
		{
			CDict7188 o = null;
			for (int i = 0; i < this.Count; i++)
			{
				// Plain string equality, so case and padding must match exactly; the first match
				// wins.
				if (((CDict7188)(List[i])).AssertID == psAssertID)
				{
					o = (CDict7188)(List[i]);
					break;
				}
			}
			return o;
		}

		/// <summary>
		/// Find a CDict7188 in this list with the specified AddedOrderNo. If not found, return null.
		/// </summary>
		/// <param name="pnAddedOrderNo">The specified number.</param>
		/// <returns>The CDict7188 Entity.</returns>
		public CDict7188 FindByOrder(int pnAddedOrderNo)
		{
			CDict7188 o = null;
			for (int i = 0; i < this.Count; i++)
			{
				// A collection gives unique order numbers, but items added to two collections
				// carry only the number from the latest one.
				if (((CDict7188)(List[i])).AddedOrderNo == pnAddedOrderNo)
				{
					o = (CDict7188)(List[i]);
					break;
				}
			}
			return o;
		}

		/// <summary>
		///	 Returns the enumerator object with the specified strong type. 
		/// </summary>
		/// <returns></returns>
		public CDict7188sEnumerator GetEnumerator()
		{
			return new CDict7188sEnumerator(this);
		}
	}

	/// <summary>
	///	The class provides the enumerator object with the specified strong type. 
	/// </summary>
	public class CDict7188sEnumerator : IEnumerator 
	{
		private IEnumerator _enumerator;
		private IEnumerable _temp;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="mappings">The CDict7188s</param>
		public CDict7188sEnumerator (CDict7188s mappings)
		{
			// The cast to IEnumerable reaches CollectionBase's own enumerator, avoiding recursion
			// into the typed GetEnumerator.
			_temp = (IEnumerable) (mappings);
			_enumerator = _temp.GetEnumerator();
		}

		/// <summary>
		/// Get CDict7188 Current
		/// </summary>
		public CDict7188 Current
		{
			get {
				return (CDict7188) (_enumerator.Current);
			}
		}

		object IEnumerator.Current 
		{
			get {
				return (_enumerator.Current);
			}
		}

		/// <summary>
		/// MoveNext.
		/// </summary>
		/// <returns></returns>
		public bool MoveNext() 
		{
			return _enumerator.MoveNext();
		}
  
		bool IEnumerator.MoveNext() 
		{
			return _enumerator.MoveNext();
		}
  
		/// <summary>
		/// Reset.
		/// </summary>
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
