/*
 * Holds CDataHygrothermograph objects in insertion order. Every item added through Add, Insert,
 * AddRange or the array constructor is stamped with a running AddedOrderNo, which FindByOrder
 * looks up, while Find searches by RecordID. The counter only grows, so removals leave gaps and
 * numbers are never reused. Stored items are the caller's own instances, so stamping changes them
 * wherever else they are referenced.
 */
using System;
using System.Data.SqlClient;
using SecWiboDal;
namespace WebBLL
{
	///	<summary>
	///	CDataHygrothermographs 的摘要说明。
	///	</summary>
	[Serializable()]
	public class CDataHygrothermographs : System.Collections.CollectionBase
	{
		#region 成员变量
		/// <summary>
		/// Next number to stamp. It starts at 1 and is never decremented, so after removals or
		/// double stamping it differs from Count + 1.
		/// </summary>
		private int m_NextAddedOrderNo = 1;
		public int NextAddedOrder
		{
			get { return m_NextAddedOrderNo; }
		}
		#endregion
		#region 构造函数
		/// <summary>
		///	初始化CDataHygrothermographs类的新实例。
		/// </summary>
		public CDataHygrothermographs()
		{
		}
		//从collection对象拷贝构造
		public CDataHygrothermographs(CDataHygrothermographs objs)
		{
			// Copies references without restamping and takes over the source's counter, so the
			// order numbers stay as they were in the source.
			for (int i = 0; i < objs.Count; i++)
			{
				CDataHygrothermograph obj = (CDataHygrothermograph)objs.List[i];
				List.Add(obj);
			}
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}
		//从数组对象拷贝构造
		public CDataHygrothermographs(CDataHygrothermograph[] arrObj)
		{
			// Each element is stamped here and then stamped again by Add, so the counter advances
			// by two per element. Starting from a new collection, the first array item ends with
			// AddedOrderNo 2 and the second with 4.
			for (int i = 0; i < arrObj.Length; i++)
			{
				CDataHygrothermograph obj = (CDataHygrothermograph)arrObj[i];
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(obj);
			}
		}
		#endregion
		#region 公共方法
		public CDataHygrothermograph this[int index]
		{
			get
			{
				return (CDataHygrothermograph)List[index];
			}
		}
		
		public bool Contains(CDataHygrothermograph obj)
		{
			return List.Contains(obj);
		}
			
		public int IndexOf(CDataHygrothermograph obj)
		{
			return List.IndexOf(obj);
		}
							
		public int Add(CDataHygrothermograph obj)
		{
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			return List.Add(obj);
		}
		//从collection对象添加至CDataHygrothermographs
		public void AddRange(CDataHygrothermographs objs)
		{
			// The same double stamping applies here. The source collection's objects receive the
			// new numbers too, because they are shared rather than copied.
			for (int i = 0; i < objs.Count; i++)
			{
				CDataHygrothermograph obj = (CDataHygrothermograph)objs.List[i];
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(obj);
			}
		}
		//从数组对象添加至CDataHygrothermographs
		public void AddRange(CDataHygrothermograph[] arrObj)
		{
			for (int i = 0; i < arrObj.Length; i++)
			{
				CDataHygrothermograph obj = (CDataHygrothermograph)arrObj[i];
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(obj);
			}
		}

		/// <summary>
		/// Stamps the next number regardless of index, so AddedOrderNo follows the order of
		/// insertion, not the position in the list.
		/// </summary>
		public void Insert(int index, CDataHygrothermograph obj)
		{
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			List.Insert(index,obj);
		}
								
		public void Remove(CDataHygrothermograph obj)
		{
			List.Remove(obj);
		}
		
		public void CopyTo(CDataHygrothermograph[] arrObj, int index)
		{
			List.CopyTo(arrObj,index);
		}

		/// <summary>
		/// Linear scan that returns the first item whose RecordID matches, or null when none does.
		/// </summary>
		public CDataHygrothermograph Find(int pnRecordID)
		{
			CDataHygrothermograph oDataHygrothermograph = null;
			for(int i=0; i<Count; i++)
			{
				if (((CDataHygrothermograph)List[i]).RecordID == pnRecordID)
				{
					oDataHygrothermograph = (CDataHygrothermograph)List[i];
					break;
				}
			}
			return oDataHygrothermograph;
		}

		public CDataHygrothermograph FindByOrder(int pnAddedOrderNo)
		{
			CDataHygrothermograph oDataHygrothermograph = null;
			for(int i=0; i<Count; i++)
			{
				if (((CDataHygrothermograph)List[i]).AddedOrderNo == pnAddedOrderNo)
				{
					oDataHygrothermograph = (CDataHygrothermograph)List[i];
					break;
				}
			}
			return oDataHygrothermograph;
		}

		/// <summary>
		/// Hides CollectionBase.GetEnumerator so that foreach over this type yields typed
		/// CDataHygrothermograph items.
		/// </summary>
		public new CDataHygrothermographsEnumerator GetEnumerator()
		{
			return new CDataHygrothermographsEnumerator(this);
		}
		#endregion
	}
	//定义强类型枚举器
	public class  CDataHygrothermographsEnumerator : System.Collections.IEnumerator
	{
		/// <summary>
		/// Enumerator of the underlying CollectionBase, and every member forwards to it. Changing
		/// the collection during iteration makes it fail on the next move.
		/// </summary>
		private System.Collections.IEnumerator _enumerator;
		private System.Collections.IEnumerable _temp;
		public CDataHygrothermographsEnumerator (CDataHygrothermographs mappings)
		{
			this._temp = mappings;
			this._enumerator = _temp.GetEnumerator();
		}
		public CDataHygrothermograph Current
		{
			get { return (CDataHygrothermograph) _enumerator.Current; }
		}
		object System.Collections.IEnumerator.Current
		{
			get { return _enumerator.Current; }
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
