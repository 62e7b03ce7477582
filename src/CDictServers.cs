/*
 * Keeps CDictServer objects in a typed list and stamps each added object with an AddedOrderNo from
 * a counter that starts at 1 and only grows, so FindByOrder can locate an item by its stamp. Items
 * are stored by reference, not copied. A typed enumerator wraps the base list's enumerator so
 * foreach yields CDictServer values.
 */
using System;
using SecWiboDal;

namespace WebBLL
{
	[Serializable]
	public class CDictServers:System.Collections.CollectionBase
	{		
		private int		m_NextAddedOrderNo=1;

		public int NextAddedOrder
		{
			get
			{
				return m_NextAddedOrderNo;
			}
		}

		public CDictServers()
		{
		}

		/// <summary>
		/// Shares the same objects as objs and keeps their stamps. The counter is copied too, so
		/// new additions continue after the source's numbers.
		/// </summary>
		public CDictServers(CDictServers objs)
		{
			for(int i=0;i<objs.Count;i++)
			{
				CDictServer obj=(CDictServer)objs.List[i];
				List.Add(obj);
			}
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}

		public CDictServers(CDictServer[] arrObj)
		{
			for(int i=0;i<arrObj.Length;i++)
			{
				CDictServer obj=(CDictServer)arrObj[i];
				// Each item is stamped here and again by Add, so the counter advances two per
				// item. Two items added to an empty list end with stamps 2 and 4 and the counter
				// at 5.
				obj.AddedOrderNo=m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(obj);
			}
		}


		public CDictServer this[int index]
		{
			get {return (CDictServer)List[index];}
		}


		public bool Contains(CDictServer obj)
		{
			return List.Contains(obj);
		}

		public int IndexOf(CDictServer obj)
		{
			return List.IndexOf(obj);
		}

		public int Add(CDictServer obj)
		{
			obj.AddedOrderNo=m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			return List.Add(obj);
		}

		public void AddRange(CDictServers objs)
		{
			for(int i=0;i<objs.Count;i++)
			{
				CDictServer obj=(CDictServer)objs.List[i];
				obj.AddedOrderNo=m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(obj);
			}
		}

		public void AddRange(CDictServer[] arrObj)
		{
			for(int i=0;i<arrObj.Length;i++)
			{
				CDictServer obj=(CDictServer)arrObj[i];
				obj.AddedOrderNo=m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(obj);
			}
		}

		/// <summary>
		/// Stamps like Add, so stamps follow the time of addition, not list position.
		/// </summary>
		public void Insert(int index, CDictServer obj)
		{
			obj.AddedOrderNo=m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			List.Insert(index,obj);
		}

		/// <summary>
		/// Removal never lowers the counter, so stamps are not reused.
		/// </summary>
		public void Remove(CDictServer obj)
		{
			List.Remove(obj);
		}

		public void CopyTo(CDictServer[] arrObj, int index)
		{
			List.CopyTo(arrObj,index);
		}

		/// <summary>
		/// Linear scan returning the first item whose AssertID equals psAssertID by ordinal string
		/// comparison, or null if none matches.
		/// </summary>
		public CDictServer Find(string psAssertID)
		{
			CDictServer lobj=null;
			for(int i=0;i<Count;i++)
			{
				if(((CDictServer)List[i]).AssertID==psAssertID)
				{
					lobj=(CDictServer)List[i];
					break;
				}
			}
			return lobj;
		}

		public CDictServer FindByOrder(int pnAddedOrderNo)
		{
			CDictServer lobj=null;
			for(int i=0;i<Count;i++)
			{
				if(((CDictServer)List[i]).AddedOrderNo==pnAddedOrderNo)
				{
					lobj=(CDictServer)List[i];
					break;
				}
			}
			return lobj;
		}

		/// <summary>
		/// new hides CollectionBase.GetEnumerator, so a foreach over this type, resolved at compile
		/// time, receives typed items.
		/// </summary>
		public new CDictServersEnumerator GetEnumerator()
		{
			return new CDictServersEnumerator(this);
		}
	}//CDictServers


	public class CDictServersEnumerator:System.Collections.IEnumerator
	{
		private System.Collections.IEnumerator _enumerator;

		/// <summary>
		/// Held as IEnumerable so the GetEnumerator call dispatches to CollectionBase's
		/// implementation rather than the hiding typed method, which would build another wrapper
		/// each time.
		/// </summary>
		private System.Collections.IEnumerable _temp;

		public CDictServersEnumerator(CDictServers mappings)
		{
			_temp = mappings;
			_enumerator = _temp.GetEnumerator();
		}

		public CDictServer Current
		{
			get {return (CDictServer)( _enumerator.Current);}
		}
		object System.Collections.IEnumerator.Current
		{
			get {return _enumerator.Current;}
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
	}//CDictServersEnumerator

}//WebBLL
