using System;
using System.Data;
using System.Collections;
using SecWiboDal;

namespace WebBLL
{
#region COperateLog

/// <summary>
/// COperateLog db access methods.
/// </summary>
[Serializable]
public class COperateLog : COperateLogEntity
{
	public static readonly string ClassName = "COperateLog";

	/// <summary>
	/// COperateLog constructor.
	/// </summary>
	public COperateLog()
		:base(){	}

	/// <summary>
	/// Gets total records count of table OperateLog.
	/// </summary>
	/// <returns>total record count</returns>
	public static int GetCount()
	{
		int nCount = 0;

		CDAL oDAL = null;

		try
		{
			oDAL = new CDAL();
			oDAL.CmdType = CmdType.StoreDProcedure;
			// One procedure serves every read and delete in this class, and the quoted second
			// argument selects which. The language code is passed already wrapped in quotes.
			nCount = oDAL.ExecInt("OperateLogSelDel_sp", "'zh-tw'", "'COUNT'");
		}
		catch (Exception e)
		{
			// The caught exception is replaced by a new one whose message is prefixed with the
			// class and method name.
			throw new Exception(ClassName + ".GetCount:Error occurred.-->" + e.Message);
		}
		finally
		{
			oDAL.CloseConn();
		}

		return nCount;
	}
	
	/// <summary>
	/// Checks if specified record OperateLog exists.
	/// </summary>

	public static bool Exists(int pnSeqNo)
	{
		bool blResult = false;

		CDAL oDAL = null;

		try
		{
			oDAL = new CDAL();
			oDAL.CmdType = CmdType.StoreDProcedure;
			blResult = oDAL.ExecBoolean("OperateLogSelDel_sp", "'zh-tw'", "'EXISTS'", pnSeqNo);
		}
		catch (Exception e)
		{
			throw new Exception(ClassName + ".Exists:Error occurred.-->" + e.Message);
		}
		finally
		{
			oDAL.CloseConn();
		}

		return blResult;
	}

	/// <summary>
	/// Loads a record of table OperateLog into this object.
	/// </summary>

	public bool Load(int pnSeqNo)
	{
		IDataReader oReader = null;
		CDAL oDAL = null;
		bool blResult = false;

		try
		{
			oDAL = new CDAL();

			oDAL.CmdType = CmdType.StoreDProcedure;
			oReader = oDAL.ExecReader("OperateLogSelDel_sp", "'zh-tw'", "'ONE'", pnSeqNo);
			if (oReader.Read())
			{
				// When no row matches, the object keeps its previous values and false is returned.
				this.DataFromSource(oReader);
				blResult = true;
			}
			else
			{
				blResult = false;
			}
		}
		catch (Exception e)
		{
			throw new Exception(ClassName + ".Load:Error occurred.-->" + e.Message);
		}
		finally
		{
			if (oReader != null)
			{
				if (!oReader.IsClosed)
					oReader.Close();
				oReader.Dispose();
			}
			oDAL.CloseConn();
		}

		return blResult;
    }

    /// <summary>
    /// Gets all records of table OperateLog with page index.
    /// </summary>
    /// <param name="pnPageIndex">page index</param>
    /// <param name="pnPageSize">page size</param>
    /// <returns>COperateLogs object</returns>
    public static COperateLogs LoadPage(int pnPageIndex, int pnPageSize)
	{
		COperateLog oCOperateLog;
		COperateLogs oCOperateLogs = null;
		IDataReader oReader = null;
		CDAL oDAL = null;

		try
		{
			oCOperateLogs = new COperateLogs();
			oDAL = new CDAL();
			oDAL.CmdType = CmdType.StoreDProcedure;
			oReader = oDAL.ExecReader("OperateLogSelDel_sp", "'zh-tw'", "'PAGE'", pnPageIndex, pnPageSize);
			// A page with no rows yields an empty collection, not null.
			while (oReader.Read())
			{
				oCOperateLog = new COperateLog();
				oCOperateLog.DataFromSource(oReader);
				oCOperateLogs.Add(oCOperateLog);
			}
		}
		catch (Exception e)
		{
			throw new Exception(ClassName + ".LoadPage:" + e.Message);
		}
		finally
		{
			if (oReader != null)
			{
				if (!oReader.IsClosed)
					oReader.Close();
				oReader.Dispose();
			}
			oDAL.CloseConn();
		}

		return oCOperateLogs;
	}

	/// <summary>
	/// Gets the records of table OperateLog returned by a sql statement.
	/// </summary>
	/// <param name="psSql">sql statement</param>
	/// <returns>COperateLogs object</returns>
	public static COperateLogs LoadBySql(string psSql)
	{
		COperateLog oCOperateLog;
		COperateLogs oCOperateLogs = null;
		IDataReader oReader = null;
		CDAL oDAL = null;

		try
		{
			oCOperateLogs = new COperateLogs();
			oDAL = new CDAL();
			oDAL.CmdType = CmdType.Text;
			// psSql runs unchanged as a text command. Each row must carry the columns that
			// DataFromSource reads.
			oReader = oDAL.ExecReader(psSql);
			while (oReader.Read())
			{
				oCOperateLog = new COperateLog();
				oCOperateLog.DataFromSource(oReader);
				oCOperateLogs.Add(oCOperateLog);
			}
		}
		catch (Exception e)
		{
			throw new Exception(ClassName + ".LoadBySql:" + e.Message);
		}
		finally
		{
			if (oReader != null)
			{
				if (!oReader.IsClosed)
					oReader.Close();
				oReader.Dispose();
			}
			oDAL.CloseConn();
		}

		return oCOperateLogs;
    }

    /// <summary>
    /// Gets all records of table OperateLog.
    /// </summary>
    /// <returns>COperateLogs object</returns>
    public static COperateLogs LoadAll()
	{
		COperateLog oCOperateLog;
		COperateLogs oCOperateLogs = null;
		IDataReader oReader = null;
		CDAL oDAL = null;
		try
		{
			oCOperateLogs = new COperateLogs();
			oDAL = new CDAL();
			oDAL.CmdType = CmdType.StoreDProcedure;
			oReader = oDAL.ExecReader("OperateLogSelDel_sp", "'zh-tw'", "'ALL'");
			while (oReader.Read())
			{
				oCOperateLog = new COperateLog();
				oCOperateLog.DataFromSource(oReader);
				oCOperateLogs.Add(oCOperateLog);
			}
		}
		catch (Exception e)
		{
			throw new Exception(ClassName + ".LoadAll:" + e.Message);
		}
		finally
		{
			if (oReader != null)
			{
				if (!oReader.IsClosed)
					oReader.Close();
				oReader.Dispose();
			}
			oDAL.CloseConn();
		}

	    return oCOperateLogs;
    }
	
	/// <summary>
	/// Deletes a record from table OperateLog by its primary key.
	/// </summary>
	/// <param name="poDAL">CDAL object to use for saving data. Assigned null if do not use.</param>
	/// <param name="pnSeqNo">primary key of the record to delete</param>
	/// <returns>
	/// Returns true if operation is successful, otherwise false.
	/// poDAL will be closed if passed in value is null
	/// </returns>
	public static bool Delete(CDAL poDAL, int pnSeqNo)
	{
		// A failure throws, so whenever this method returns, the result is true.
		bool blResult = true;

		CDAL oDAL;
		// If poDAL is not null, we use it to connect database.
		if (poDAL == null)
		{
			oDAL = new CDAL();
		}
		else
		{
			oDAL = poDAL;
		}

		try
		{
			oDAL.CmdType = CmdType.StoreDProcedure;
			oDAL.ExecNonQuery("OperateLogSelDel_sp", "'zh-tw'", "'DELETE'", pnSeqNo);
		}
		catch (Exception e)
		{
			throw new Exception(ClassName + ".Delete:Error occurred.-->" + e.Message);
		}
		finally
		{
			// If poDAL is null, we created the database connection, so we need to close the connection.
			if (poDAL == null)
			{
				// A CDAL supplied by the caller is left open so the caller can keep using it.
				oDAL.CloseConn();
			}
		}

		return blResult;
	}


}
#endregion

#region COperateLogs

/// <summary>
/// Defines a COperateLog objects collection.
/// </summary>
[Serializable]
public class COperateLogs : CollectionBase
{
	/// <summary>
	/// The order number the next added item will receive.
	/// </summary>
	public int NextAddedOrder
	{
			get	{return m_NextAddedOrderNo;}
	}
	private int m_NextAddedOrderNo = 1;

	#region Basic Funtioin
	/// <summary>
	/// COperateLogs constructor.
	/// </summary>
	public COperateLogs()
	{
	}

	/// <summary>
	/// COperateLogsss constructor, add items to COperateLogsss.
	/// </summary>
	/// <param name="objs">COperateLogsss object.</param>
	public COperateLogs(COperateLogs objs)
	{
		// The items are shared, not cloned, and keep their AddedOrderNo because List.Add skips the
		// numbering in Add. The counter is copied as well, so the next Add here continues after
		// the source's last number.
		for (int i = 0; i < objs.Count; i++)
		{
			COperateLog obj = (COperateLog)objs.List[i];
			List.Add(obj);
		}
		this.m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
	}

	/// <summary>
	/// COperateLogsss constructor,add items to COperateLogsss.
	/// </summary>
	/// <param name="arrObj">COperateLog object array.</param>
	public COperateLogs(COperateLog[] arrObj)
	{
		for (int i = 0; i < arrObj.Length; i++)
		{
			COperateLog obj = (COperateLog)arrObj[i];
			obj.AddedOrderNo = this.m_NextAddedOrderNo;
			this.m_NextAddedOrderNo++;
			this.Add(obj);
		}
	}


	/// <summary>
	/// Gets a COperateLog object at the specified index.
	/// </summary>
	public COperateLog this[int index]
	{
		get	{ return (COperateLog)List[index];}
	}

	/// <summary>
	/// Checks if a COperateLog object is in this COperateLogCollecton.
	/// </summary>
	/// <param name="obj">COperateLog input COperateLog object.</param>
	/// <returns>true if input COperateLog object is in this COperateLogCollecton, otherwise false.</returns>
	public bool Contains(COperateLog obj)
	{
		return List.Contains(obj);
	}

	/// <summary>
	/// Indexes the first occurrence.
	/// </summary>
	/// <param name="obj">input COperateLog.</param>
	/// <returns>index of input COperateLog object.</returns>
	public int IndexOf(COperateLog obj)
	{
		return List.IndexOf(obj);
	}

    /// <summary>
	/// Adds a COperateLog object to this collection.
	/// </summary>
	/// <param name="obj">COperateLog a COperateLog object.</param>
	/// <returns>The index of COperateLog.</returns>
	public int Add(COperateLog obj)
	{
		// Numbers start at 1 and follow the order of adds. Remove never frees a number, so three
		// adds to a new collection give 1, 2 and 3 and leave NextAddedOrder at 4 even after one is
		// removed.
		obj.AddedOrderNo = this.m_NextAddedOrderNo;
		this.m_NextAddedOrderNo++;
		return List.Add(obj);
	}

	/// <summary>
	/// Adds all COperateLog objects contained in a collection to this collection.
	/// </summary>
	/// <param name="objs">COperateLogss object.</param>
	public void AddRange(COperateLogs objs)
	{
		for (int i = 0; i < objs.Count; i++)
		{
			COperateLog obj = (COperateLog)objs.List[i];
			obj.AddedOrderNo = this.m_NextAddedOrderNo;
			this.m_NextAddedOrderNo++;
			this.Add(obj);
		}
	}

	/// <summary>
	/// Adds all COperateLog objects contained in an array to this collection.
	/// </summary>
	/// <param name="arrObj">COperateLog array of objects.</param>
	public void AddRange(COperateLog[] arrObj)
	{
		for (int i = 0; i < arrObj.Length; i++)
		{
			COperateLog obj = (COperateLog)arrObj[i];
			obj.AddedOrderNo = this.m_NextAddedOrderNo;
			this.m_NextAddedOrderNo++;
			this.Add(obj);
		}
	}

	/// <summary>
	/// Inserts a COperateLog object to this collection at a specific position.
	/// </summary>
	/// <param name="index">represents a specific position.</param>
	/// <param name="obj">COperateLog represents a COperateLog object.</param>
	public void Insert(int index, COperateLog obj)
	{
		// Insert takes the next order number whatever the index, so AddedOrderNo records arrival
		// order, not position in the list.
		obj.AddedOrderNo = this.m_NextAddedOrderNo;
		this.m_NextAddedOrderNo++;
		List.Insert(index, obj);
	}

	/// <summary>
	/// Removes the first occurrence of a specified COperateLog object.
	/// </summary>
	/// <param name="obj">COperateLog object.</param>
	public void Remove(COperateLog obj)
	{
		List.Remove(obj);
	}

	/// <summary>
	/// Copies the element of this collection to an array, starting at a specific index.
	/// </summary>
	/// <param name="arrObj">COperateLog array of objects.</param>
	/// <param name="index">starting at a specific index.</param>
	public void CopyTo(COperateLog[] arrObj, int index)
	{
		List.CopyTo(arrObj, index);
	}

	/// <summary>
	/// Find object with input PK
	/// </summary>
	public COperateLog Find(int pnSeqNo)
	{
		COperateLog obj = null;
		for (int i = 0; i < this.Count; i++)
		{
			// Returns the first match, or null when no item has that SeqNo.
			if(((COperateLog)List[i]).SeqNo == pnSeqNo)
			{
				obj = (COperateLog)List[i];
				break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Find object with input AddedOrderNo
	/// </summary>
	public COperateLog FindByOrder(int pnAddedOrderNo)
	{
		COperateLog obj = null;
		for (int i = 0; i < this.Count; i++)
		{
			// Returns the first item with that order number, or null when there is none.
			if(((COperateLog)List[i]).AddedOrderNo == pnAddedOrderNo)
			{
				obj = (COperateLog)List[i];
				break;
			}
		}
		return obj;
	}


	
	/// <summary>
	/// Returns an enumerator that can iterate through a collection.
	/// </summary>
	/// <returns>mappingsenumerator object.</returns>
	public COperateLogsEnumerator GetEnumerator()
	{
		// A public GetEnumerator of this type lets foreach yield COperateLog items without casts.
		return new COperateLogsEnumerator(this);
	}

	#endregion
}

/// <summary>
/// A strong-typed enumerator over the enumummerable mapping objects.
/// </summary>
public class COperateLogsEnumerator : IEnumerator
{
	private IEnumerator _enumerator;
	private IEnumerable _temp;

	/// <summary>
	/// Constructor.
	/// </summary>
	/// <param name="mappings"></param>
	public COperateLogsEnumerator(COperateLogs mappings)
	{
		// This wraps the collection's own enumerator, so changing the collection during a foreach
		// makes MoveNext throw.
		this._temp = (IEnumerable)(mappings);
		this._enumerator = _temp.GetEnumerator();
	}

	///<summary>
	///Gets the current element in the collection
	///</summary>
	public COperateLog Current
	{
		get{ return (COperateLog)(this._enumerator.Current);}
	}
	
	///<summary>
	///Gets the current element in the collection
	///</summary>
	object IEnumerator.Current
	{
		get{ return this._enumerator.Current;}
	}

	/// <summary>
	/// Advances to the next element in collecton.
	/// </summary>
	public bool MoveNext()
	{
		return this._enumerator.MoveNext();
	}
		
	bool IEnumerator.MoveNext()
	{
		return this._enumerator.MoveNext();
	}

	public void Reset()
	{
		this._enumerator.Reset();
	}
		
	void IEnumerator.Reset()
	{
		this._enumerator.Reset();
	}
}


#endregion
}
