/*
 * Typed list of CControlVoice objects on top of CollectionBase, used by the load methods to return
 * query results. Add, Insert, AddRange and the array constructor stamp each item's AddedOrderNo
 * from a counter that starts at 1 and only grows. Those numbers therefore record insertion
 * sequence, are not reused after Remove, and can be looked up with FindByOrder, while Find
 * searches by SeqNO. GetEnumerator returns a wrapper so foreach yields CControlVoice values
 * directly.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using SecWiboDal;

namespace WebBLL
{
	#region CControlVoices集合类
	[Serializable]
	public class CControlVoices: CollectionBase
	{
		private int m_NextAddedOrderNo = 1;

		/// <summary>
		/// The number the next Add or Insert will assign, which is one more than the last number
		/// handed out.
		/// </summary>
		public int NextAddedOrder
		{
			get
			{
				return m_NextAddedOrderNo;
			}
		}

		public CControlVoices()
		{}

		/// <summary>
		/// Shares the same element objects without renumbering them and copies the counter, so a
		/// later Add here continues after the source collection's numbers.
		/// </summary>
		public CControlVoices(CControlVoices objs)
		{
			for(int i=0; i<objs.Count; i++)
			{
				CControlVoice o = (CControlVoice)objs.List[i];
				List.Add(o);
			}
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}

		public CControlVoices(CControlVoice[] arrObj)
		{
			for(int i=0; i<arrObj.Length; i++)
			{
				CControlVoice o = (CControlVoice)arrObj[i];
				o.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(o);
			}
		}

		public CControlVoice this[int index]
		{    
			get
			{        
				return (CControlVoice)List[index];    
			}
		}
        
		public bool Contains(CControlVoice obj)
		{        
			return List.Contains(obj);    
		}    
  
		public int IndexOf(CControlVoice obj)
		{        
			return List.IndexOf(obj);    
		}

		public int Add(CControlVoice obj)
		{
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			return List.Add(obj);
		}

		public void AddRange(CControlVoices objs)
		{
			for(int i=0; i<objs.Count; i++)
			{
				CControlVoice o = (CControlVoice)objs.List[i];
				o.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(o);
			}
		}

		public void AddRange(CControlVoice[] arrObj)
		{
			for(int i=0; i<arrObj.Length; i++)
			{
				CControlVoice o = (CControlVoice)arrObj[i];
				o.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(o);
			}
		}

		/// <summary>
		/// The new item gets the next number regardless of its position. After three Adds (1, 2,
		/// 3), Insert(0, x) puts x first with AddedOrderNo 4.
		/// </summary>
		public void Insert(int index, CControlVoice obj)
		{
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			List.Insert(index, obj);
		}

		public void Remove(CControlVoice obj)
		{    
			List.Remove(obj);   
		}

		public void CopyTo(CControlVoice[] arrObj, int index)
		{               
			List.CopyTo(arrObj, index);
		}

		/// <summary>
		/// Linear scan that returns the first item whose SeqNO matches, or null when none does.
		/// </summary>
		public CControlVoice Find(int pnSeqNO)
		{
			CControlVoice voCControlVoice = null;
			for(int i=0; i<Count; i++)
			{
				if(((CControlVoice)List[i]).SeqNO == pnSeqNO)
				{
					voCControlVoice = ((CControlVoice)List[i]);
					break;
				}
			}

			return voCControlVoice;
		}

		public CControlVoice FindByOrder(int pnAddedOrderNo)
		{
			CControlVoice voCControlVoice = null;
			for(int i=0; i<Count; i++)
			{
				if(((CControlVoice)List[i]).AddedOrderNo == pnAddedOrderNo)
				{
					voCControlVoice = ((CControlVoice)List[i]);
					break;
				}
			}

			return voCControlVoice;
		}

		/// <summary>
		/// Because this public method has a typed return, foreach picks it up and loop variables
		/// come out as CControlVoice without a cast.
		/// </summary>
		public CControlVoicesEnumerator GetEnumerator()
		{
			return new CControlVoicesEnumerator(this);
		}
	}
	#endregion


	#region CControlVoices集合枚举对象类
	/// <summary>
	/// Forwards every call to the collection's own enumerator. The typed Current casts each
	/// element, and the explicit interface members route to the same calls.
	/// </summary>
	public class CControlVoicesEnumerator:IEnumerator
	{
		private IEnumerator _enumerator;

		private IEnumerable _temp;

		public CControlVoicesEnumerator(CControlVoices mappings)
		{
			this._temp=(IEnumerable) (mappings);

			this._enumerator=_temp.GetEnumerator();
		}

		public CControlVoice Current
		{
			get
			{
 				return((CControlVoice)(_enumerator.Current));
			}
		}

		object IEnumerator.Current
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
	#endregion
}
