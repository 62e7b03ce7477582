/*
 * Typed list of CEventAlarm built on CollectionBase that stamps each item with a running
 * AddedOrderNo as it is added or inserted, so FindByOrder can find items by when they arrived
 * rather than by position. The counter starts at 1, never goes down and is carried over by the
 * copy constructor, while Find looks items up by AlarmID instead. GetEnumerator returns
 * CEventAlarmsEnumerator, so foreach yields typed items.
 */
using System;
using System.Collections;


namespace WebBLL
{

	[Serializable]
	public class CEventAlarms:CollectionBase
	{
		/// <summary>
		/// Number given to the next added or inserted item; removing items never lowers it, so
		/// numbers are not reused.
		/// </summary>
		private int m_NextAddedOrderNo=1;
		public int NextAddedOrder
		{
			get
			{
				return m_NextAddedOrderNo;
			}
		}

		public CEventAlarms()
		{
				
		}

		/// <summary>
		/// Copies references without restamping, so items keep their numbers, and the counter is
		/// taken over so later adds continue after the source's.
		/// </summary>
		public CEventAlarms(CEventAlarms objs)
		{
			for(int i=0;i<objs.Count;i++)
			{
				CEventAlarm obj=(CEventAlarm)objs.List[i];
				List.Add(obj);
			}			
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}

		public CEventAlarms(CEventAlarm[] arrObj)
		{
			for(int i=0;i<arrObj.Length;i++)
			{
				CEventAlarm obj=arrObj[i];
				obj.AddedOrderNo=m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(obj);
			}			
		}

		public CEventAlarm this[int index] 
		{
			get 
			{
				return (CEventAlarm)this.List[index]; 
			}
		}

		public bool Contains(CEventAlarm obj)
		{
			return this.List.Contains(obj);
		}

		public int IndexOf(CEventAlarm obj)
		{
			return List.IndexOf(obj); 
		}

		/// <summary>
		/// Stamps and then appends: adding three alarms to a new collection gives them 1, 2 and 3
		/// and leaves NextAddedOrder at 4. The number is written on the object itself, so an alarm
		/// held by two collections shows the last stamp.
		/// </summary>
		public int Add(CEventAlarm obj)
		{
			obj.AddedOrderNo=m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			return this.List.Add(obj);
		}
		public void AddRange(CEventAlarms objs)
		{
			for(int i=0;i<objs.Count;i++)
			{
				CEventAlarm obj=(CEventAlarm)objs.List[i];
				obj.AddedOrderNo=m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(obj);
			}			
		}

		public void AddRange(CEventAlarm[] arrObj)
		{
			for(int i=0;i<arrObj.Length;i++)
			{
				CEventAlarm obj=arrObj[i];
				obj.AddedOrderNo=m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(obj);
			}			
		}

		/// <summary>
		/// Insert also takes the next number, so order numbers follow arrival and not list
		/// position.
		/// </summary>
		public void Insert(int index, CEventAlarm obj)
		{
			obj.AddedOrderNo=m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			this.List.Insert(index,obj);
		}

		public void Remove(CEventAlarm obj)
		{
			this.List.Remove(obj);
		}

		public void CopyTo(CEventAlarm[] arrObj, int index)
		{
			this.List.CopyTo(arrObj,index);
		}

		/// <summary>
		/// Linear scan returning the first alarm with that AlarmID, or null when none matches.
		/// </summary>
		public CEventAlarm Find(int pnAlarmID)
		{
			CEventAlarm oEventAlarm=null;
			for (int i=0;i<Count;i++)
			{
				if (((CEventAlarm)List[i]).AlarmID == pnAlarmID)
				{
					oEventAlarm=(CEventAlarm)List[i];
					break;
				}
			}
			return oEventAlarm;
		}

		/// <summary>
		/// Linear scan returning the item with that stamp, or null when none matches.
		/// </summary>
		public CEventAlarm FindByOrder(int pnAddedOrderNo)
		{
			CEventAlarm oEventAlarm=null;
			for (int i=0;i<Count;i++)
			{
				if (((CEventAlarm)List[i]).AddedOrderNo == pnAddedOrderNo)
				{
					oEventAlarm=(CEventAlarm)List[i];
					break;
				}
			}
			return oEventAlarm;
		}

		public CEventAlarmsEnumerator GetEnumerator()
		{
			return new CEventAlarmsEnumerator(this);
		}
	}

	

	/// <summary>
	/// Thin typed wrapper over the collection's own enumerator; Current casts each element to
	/// CEventAlarm.
	/// </summary>
	public class CEventAlarmsEnumerator:IEnumerator
	{
		private IEnumerator _enumerator;
		private IEnumerable _temp;
		public CEventAlarmsEnumerator(CEventAlarms mappings)
		{
			_temp = (IEnumerable)mappings;
			_enumerator = _temp.GetEnumerator();
		}
		public CEventAlarm Current
		{
			get
			{
				return (CEventAlarm)_enumerator.Current;
			}
		}
		object IEnumerator.Current
		{
			get
			{
				return _enumerator.Current;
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
}
