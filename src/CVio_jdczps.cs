/*
 * Typed list of CVio_jdczp objects built on CollectionBase, which stamps each item added through
 * Add or Insert with a running AddedOrderNo. The counter starts at 1 and only grows. Remove never
 * gives numbers back, so FindByOrder can still locate an item after others are removed.
 * GetEnumerator returns a typed enumerator, so foreach yields CVio_jdczp items without casts.
 */
using System;
using System.Collections;
using SecWiboDal;
namespace WebBLL{
[Serializable]
public class CVio_jdczps : CollectionBase
{
	public static readonly string ClassName = "CVio_jdczps"; // 当前类名

	//变量声明
	private int	m_NextAddedOrderNo = 1;

	//属性成员

	public int NextAddedOrder
	{
		// Read-only: the number the next added item will receive.
		get
		{
			return m_NextAddedOrderNo;
		}
	}	

	/*生成的构建函数*/

	public CVio_jdczps() :	base()
	{
	}

	/// <summary>
	/// Adds the source's item references directly, so they keep their AddedOrderNo and are shared,
	/// not copied. The counter is then taken from the source, so new additions continue its
	/// numbering.
	/// </summary>
	public CVio_jdczps(CVio_jdczps objs) :	base()
	{
		for(int i=0;i<objs.Count;i++)
		{		
			CVio_jdczp loObj = (CVio_jdczp)objs.List[i];
			List.Add(loObj);		
		}
		m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
	}

	public CVio_jdczps(CVio_jdczp[] arrObj) :	base()
	{
		for(int i=0;i<arrObj.Length;i++)
		{
			CVio_jdczp loObj = arrObj[i];
			loObj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			Add(loObj);
		}		
	}

	//集合成员

	public CVio_jdczp this[int index] 
	{
    		get  
			  {
				    return (CVio_jdczp)List[index];
			  }  	
	}


	public bool Contains(CVio_jdczp obj) 
	{
		return List.Contains(obj);
	}


	public int IndexOf(CVio_jdczp obj) 
	{
		return List.IndexOf(obj);
	}

	public int Add(CVio_jdczp obj)
	{
		// Example: in a new collection the first Add sets AddedOrderNo to 1 and leaves the counter
		// at 2. The value returned by List.Add is the item's index.
		obj.AddedOrderNo = m_NextAddedOrderNo;
		m_NextAddedOrderNo++;
		return List.Add(obj); 
	}

	public void AddRange(CVio_jdczps objs)
	{
		for(int i=0;i<objs.Count;i++)
		{		
			CVio_jdczp loObj = (CVio_jdczp)objs.List[i];
			loObj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			Add(loObj);		
		}
	}

	public void AddRange(CVio_jdczp[] arrObj)
	{
		for(int i=0;i<arrObj.Length;i++)
		{
			CVio_jdczp loObj = arrObj[i];
			loObj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			Add(loObj);
		}		
	}

	public void Insert(int index, CVio_jdczp obj) 
	{
		// The order number reflects when an item was added, not its position: inserting at index 0
		// after two Adds gives that item 3.
		obj.AddedOrderNo = m_NextAddedOrderNo;
		m_NextAddedOrderNo++;
		List.Insert(index,obj);  
	}


	public void Remove(CVio_jdczp obj) 
	{
		// The counter is not lowered, so later items never reuse a removed item's number.
		List.Remove(obj);  
	}

	public void CopyTo(CVio_jdczp[] arrObj, int index)
	{
		List.CopyTo(arrObj,index);	
	}

	public CVio_jdczp Find(string psXH)
	{
		CVio_jdczp loObj = null;

		for(int i=0;i<Count;i++)
		{
			// Compares XH by string value and returns the first match, or null when nothing
			// matches.
			if( ((CVio_jdczp)List[i]).XH  == psXH  )
			{
				loObj = (CVio_jdczp) List[i];
				break;
			}		
		}
			

		return loObj;
	}	

	public CVio_jdczp FindByOrder(int pnAddedOrderNo)
	{
		CVio_jdczp loObj = null;

		for(int i=0;i<Count;i++)
		{
			// AddedOrderNo is set by this collection, so it identifies an item even after inserts
			// and removals shift the indexes.
			if( ((CVio_jdczp)List[i]).AddedOrderNo  == pnAddedOrderNo  )
			{
				loObj = (CVio_jdczp) List[i];
				break;
			}		
		}
			

		return loObj;
	}	


	/// <summary>
	/// Hides CollectionBase.GetEnumerator so that foreach gets the typed Current.
	/// </summary>
	public new CVio_jdczpsEnumerator GetEnumerator()
	{
		return new CVio_jdczpsEnumerator(this);
	}
}
//枚举可遍历集合的方法 - 继承IEnumerator类

public class CVio_jdczpsEnumerator : IEnumerator
{
	//变量声明
	private IEnumerator _enumerator;
	private IEnumerable _temp;


	//成员属性
	public CVio_jdczpsEnumerator(CVio_jdczps mappings)
	{
		_temp =  mappings;
		// Wraps the collection's own list enumerator; the typed Current only casts its element.
		_enumerator = _temp.GetEnumerator();
	}

	public CVio_jdczp Current
	{
		get
		{
			return (CVio_jdczp) _enumerator.Current;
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
