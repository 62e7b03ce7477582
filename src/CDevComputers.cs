using System;
using System.Collections;
using SecWiboDal;

namespace WebBLL
{
	[Serializable]
	public class CDevComputers: System.Collections.CollectionBase
	{
		/// <summary>
		/// The counter starts at 1 and only ever grows. Remove does not lower it, so order numbers
		/// stay unique within one collection. For example, adding three items gives 1, 2 and 3;
		/// after the second is removed, the next add gets 4.
		/// </summary>
		private int m_NextAddedOrderNo=1;
		public int NextAddedOrder {
			get{ return m_NextAddedOrderNo;} 
		}
		/// <summary>
		/// 初始化
		/// </summary>
		public CDevComputers()
		{}

		/// <summary>
		/// 以一個集合作初始化
		/// </summary>
		/// <param name="objs">使用集合</param>
		public CDevComputers(CDevComputers objs)
		{
			CDevComputer obj;
			for(int i=0; i<objs.Count;i++)
			{
				obj=(CDevComputer)objs.List[i];
				// List.Add is used directly, so members keep their existing AddedOrderNo. The same
				// object references are shared with the source collection.
				List.Add(obj);
			}
			// New adds continue after the source's numbers instead of starting again at 1.
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}

		/// <summary>
		/// 以一陣列作初始化
		/// </summary>
		/// <param name="arrObj">使用陣列</param>
		public CDevComputers(CDevComputer[] arrObj)
		{
			int i;
			CDevComputer obj;
			for(i=0; i<arrObj.Length;i++)
			{
				obj=arrObj[i];
				obj.AddedOrderNo=m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(obj);
			}
		}

		/// <summary>
		/// 以索引值(0..)取得集合成員
		/// </summary>
		public CDevComputer this[int index]
		{
			get
			{
				return (CDevComputer)List[index];
			}
		}

		/// <summary>
		/// 成員中是否存有參考物件
		/// </summary>
		/// <param name="obj">參考物件</param>
		/// <returns>有=true, 否=false</returns>
		public  bool Contains(CDevComputer obj)
		{
			return List.Contains(obj);
		}	

		/// <summary>
		/// 成員中是否存有參考物件索引值
		/// </summary>
		/// <param name="obj">參考物件</param>
		/// <returns>索引值</returns>
		public  int IndexOf(CDevComputer obj)
		{
			return List.IndexOf(obj);
		}

		/// <summary>
		/// 附加一物件到集合的最後端
		/// </summary>
		/// <param name="obj">附加物件</param>
		/// <returns>新附加的索引值</returns>
		public  int Add(CDevComputer obj)
		{
			// Adding an object overwrites any order number it carried from another collection.
			obj.AddedOrderNo=m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			return List.Add(obj);
		}

		/// <summary>
		/// 附加一集合的所有成員到集合的最後端
		/// </summary>
		/// <param name="objs">附加集合</param>
		public  void AddRange(CDevComputers objs)
		{
			CDevComputer obj;
			for(int i=0; i<objs.Count;i++)
			{
				obj=(CDevComputer)objs.List[i];
				obj.AddedOrderNo=m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(obj);
			}
		}

		/// <summary>
		/// 附加一陣列的所有成員到集合的最後端
		/// </summary>
		/// <param name="arrObj">附加陣列</param>
		public  void AddRange(CDevComputer[] arrObj)
		{
			int i;
			CDevComputer obj;
			for(i=0; i<arrObj.Length;i++)
			{
				obj=arrObj[i];
				obj.AddedOrderNo=m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(obj);
			}
		}

		/// <summary>
		/// 在指定的索引值(0..)插入一成員
		/// </summary>
		/// <param name="index">索引值(0..)</param>
		/// <param name="obj">插入物件</param>
		public  void Insert(int index, CDevComputer obj)
		{
			// The number reflects when the item was added, not its position, so an item inserted
			// at index 0 can still hold the highest number.
			obj.AddedOrderNo=m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			List.Insert(index,obj);
		}

		/// <summary>
		/// 移出指定的成員
		/// </summary>
		/// <param name="obj">移出物件</param>
		public  void Remove(CDevComputer obj)
		{
			List.Remove(obj);
		}

		/// <summary>
		/// 自指定的索引值(0..)開始，將集合所有成員複製到另一陣列
		/// </summary>
		/// <param name="arrObj">複製到的陣列</param>
		/// <param name="index">索引值(0..)</param>
		public  void CopyTo(CDevComputer[] arrObj, int index)
		{
			List.CopyTo(arrObj, index);
		}

		/// <summary>
		/// 尋找集合成員中是否有特定的成員
		/// </summary>
		/// <param name="psDeviceID"></param>
		/// <returns></returns>
		public  CDevComputer Find(string psDeviceID)
		{
			CDevComputer rtnobj=null;
			
			for(int i=0; i <Count; i++)
			{
				// The match uses ordinal string equality, so case and spacing must match exactly.
				// Only the first match is returned, and null means no match.
				if( ((CDevComputer)  List[i]).DeviceID==psDeviceID )
				{
					rtnobj= (CDevComputer) List[i];
					break;
				}
			} 
			return rtnobj;
		}

		/// <summary>
		/// 尋找內部順序號
		/// </summary>
		/// <param name="pnAddedOrderNo"></param>
		/// <returns></returns>
		public  CDevComputer FindByOrder(int pnAddedOrderNo)
		{
			CDevComputer rtnobj=null;
			
			for(int i=0; i <Count; i++)
			{
				// The number is assigned at add time and never reused, so a lookup still finds the
				// same item after other members are removed.
				if( ((CDevComputer)  List[i]).AddedOrderNo==pnAddedOrderNo )
				{
					rtnobj= (CDevComputer) List[i];
					break;
				}
			} 
			return rtnobj;

		}		

		/// <summary>
		/// 獲取列舉型別
		/// </summary>
		public CDevComputersEnumerator GetEnumerator()
		{
			// This typed enumerator lets foreach yield CDevComputer without a cast.
			return new CDevComputersEnumerator(this);
		}
	}

	/// <summary>
	/// 集合列舉類別
	/// </summary>
	public class CDevComputersEnumerator : System.Collections.IEnumerator
	{
		private System.Collections.IEnumerator _enumerator;   
		private System.Collections.IEnumerable _temp;          
		
		/// <summary>
		/// 獲取列舉型別
		/// </summary>
		public CDevComputersEnumerator(CDevComputers mappings)
		{
			this._temp = (System.Collections.IEnumerable)(mappings);
			// This wraps the underlying list's enumerator, so changing the collection during a
			// foreach makes MoveNext throw InvalidOperationException.
			this._enumerator = _temp.GetEnumerator();
		}

		/// <summary>
		/// 取得集合目前成員
		/// </summary>
		public CDevComputer Current
		{
			get{
				return (CDevComputer)(_enumerator.Current);
			}
		}

		object System.Collections.IEnumerator.Current  //  Current 
		{
			get {  return(_enumerator.Current); }
		}

		/// <summary>
		/// 移動到集合下一成員
		/// </summary>
		/// <returns>移動成功=true, 移動失敗=false</returns>
		public  bool MoveNext()
		{
			return _enumerator.MoveNext();    
		}
		
		/// <summary>
		/// The explicit interface members forward to the same inner enumerator, so typed and
		/// untyped use share one position.
		/// </summary>
		bool System.Collections.IEnumerator.MoveNext()          //  MoveNext 
		{
			return _enumerator.MoveNext();
		}

		/// <summary>
		/// 重置集合指標到起始位置
		/// </summary>
		public  void Reset()
		{                         
			_enumerator.Reset();                   
		}
		 
		void System.Collections.IEnumerator.Reset()             //  Reset 
		{
			_enumerator.Reset();
		}
	}

}
