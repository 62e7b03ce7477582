using System;
using System.Data;
using System.Collections;
using SecWiboDal;

namespace WebBLL
{
#region CTongJiEntity

/// <summary>
/// CTongJi.CTongJiEntity
/// Object that maps the columns in table TongJiTable.
/// </summary>
[Serializable]
public class CTongJiEntity
{
	public static readonly string ClassName = "CTongJiEntity";
	
	private int m_TongJiID;
	private string m_PoliceNo;
	private DateTime m_LoadUpDate;
	private string m_CarNo;
	private DateTime m_IllegalDate;
	private string m_CollectionDepart;
	private string m_IllegalType;
	private bool m_IsWS;
	private string m_Status;

	// Non persistance properites.
	private int m_NewCode;
	private bool m_IsNewAdded;
	private bool m_IsDeleted;
	private int m_AddedOrderNo;

	/// <summary>
	/// used to do multilanguage for sp caller
	/// </summary>
	private string m_CallerLanguage;
	
	public int TongJiID
	{
		get	{ return m_TongJiID; }
		set	{ m_TongJiID = value; }
	}
	public string PoliceNo
	{
		get	{ return m_PoliceNo; }
		set	{ m_PoliceNo = value; }
	}
	public DateTime LoadUpDate
	{
		get	{ return m_LoadUpDate; }
		set	{ m_LoadUpDate = value; }
	}
	public string CarNo
	{
		get	{ return m_CarNo; }
		set	{ m_CarNo = value; }
	}
	public DateTime IllegalDate
	{
		get	{ return m_IllegalDate; }
		set	{ m_IllegalDate = value; }
	}
	public string CollectionDepart
	{
		get	{ return m_CollectionDepart; }
		set	{ m_CollectionDepart = value; }
	}
	public string IllegalType
	{
		get	{ return m_IllegalType; }
		set	{ m_IllegalType = value; }
	}
	public bool IsWS
	{
		get	{ return m_IsWS; }
		set	{ m_IsWS = value; }
	}
	public string Status
	{
		get	{ return m_Status; }
		set	{ m_Status = value; }
	}

	/// <summary>
	/// A non presisance property only for usage while CollectionBase object is being created.
	/// </summary>
	public int NewCode
	{
		get	{ return m_NewCode; }
		set { m_NewCode = value; }
	}

	/// <summary>
	/// A non presisance property only for usage while CollectionBase object is being created.
	/// </summary>
	public bool IsNewAdded
	{
		get	{ return m_IsNewAdded; }
		set { m_IsNewAdded = value; }
	}

	/// <summary>
	/// A non presisance property only for usage while CollectionBase object is being created.
	/// </summary>
	public bool IsDeleted
	{
		get	{ return m_IsDeleted; }
		set { m_IsDeleted = value; }
	}

	/// <summary>
	/// A non presisance property only for usage while CollectionBase object is being created.
	/// </summary>
	public int AddedOrderNo
	{
		get	{ return m_AddedOrderNo; }
		set { m_AddedOrderNo = value; }
	}

	public string CallerLanguage
	{
		get {return m_CallerLanguage;}
		set {m_CallerLanguage = value;}
	}

	public CTongJiEntity()
	{
		SetDefaultValue();
	}

	/// <summary>
	/// Creates a copy of this instance.
	/// </summary>
	public CTongJiEntity Copy()
	{
		// The copy keeps IsNewAdded, IsDeleted and AddedOrderNo, so saving it performs the same
		// action as saving the source.
		CTongJiEntity oEntity = new CTongJiEntity();

		oEntity.TongJiID = this.m_TongJiID;
		oEntity.PoliceNo = this.m_PoliceNo;
		oEntity.LoadUpDate = this.m_LoadUpDate;
		oEntity.CarNo = this.m_CarNo;
		oEntity.IllegalDate = this.m_IllegalDate;
		oEntity.CollectionDepart = this.m_CollectionDepart;
		oEntity.IllegalType = this.m_IllegalType;
		oEntity.IsWS = this.m_IsWS;
		oEntity.Status = this.m_Status;
		oEntity.NewCode = this.m_NewCode;
		oEntity.IsNewAdded = m_IsNewAdded;
		oEntity.IsDeleted = this.m_IsDeleted;
		oEntity.AddedOrderNo = this.m_AddedOrderNo;

		return oEntity;
	}

	/// <summary>
	/// Inserts a new record or updates for deletes excited record in table TongJiTable.
	/// </summary>
	/// <param name="poDAL">CDAL object to use for saving data.</param>
	public bool Save(CDAL poDAL)
	{
		// IsNewAdded and IsDeleted together decide the action. New and deleted means the row never
		// reached the table, so nothing is written. New alone inserts, existing and deleted
		// deletes, and existing otherwise edits.
		string strSaveType = "";

		if (this.IsNewAdded == true)
		{
			if (this.IsDeleted == true)
			{
				// Returns before any connection is opened or any command is sent.
				return true;
			}
			else
			{
				strSaveType = "NEW";
			}
		}
		else
		{
			if (this.IsDeleted == true)
			{
				strSaveType = "DELETE";
			}
			else
			{
				strSaveType = "EDIT";
			}
		}

		if (strSaveType != "NEW")
		{
			// Edit and delete need the key. 0 is both the value of an unsaved object and what a
			// null TongJiID reads as, so it is refused here.
			if (m_TongJiID == 0)
				throw new Exception(ClassName + ".Save:TongJiID can not be empty.");
		}

		// If poDAL is not null, we use it to connect database, otherwise we need new one.
		CDAL oDAL;
		// A CDAL passed in is never closed by this method, so several saves can run on one
		// connection. One created here is closed on both success and failure.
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
			// Deleting calls the delete SP.
			if (strSaveType == "DELETE")
			{
				oDAL.CmdType = CmdType.StoreDProcedure;
				oDAL.ExecNonQuery("TongJiSelDel_sp", "'zh-tw'", "'DELETE'", m_TongJiID);
			}
			else
			{
				oDAL.CmdType = CmdType.StoreDProcedure;
				// String and date fields go through CUtility.ToSQL, and IsWS is sent as an
				// integer. TongJiID is sent for inserts too, where it is normally 0. m_NewCode
				// goes last, and for a loaded row it equals TongJiID unless it was changed.
				oDAL.ExecNonQuery("TongJiNewEdt_sp", "'zh-tw'", strSaveType, m_TongJiID, CUtility.ToSQL(m_PoliceNo, "STRING"), CUtility.ToSQL(m_LoadUpDate, "DATE"), CUtility.ToSQL(m_CarNo, "STRING"), CUtility.ToSQL(m_IllegalDate, "DATE"), CUtility.ToSQL(m_CollectionDepart, "STRING"), CUtility.ToSQL(m_IllegalType, "STRING"), CUtility.BoolToInt(m_IsWS), CUtility.ToSQL(m_Status, "STRING"), m_NewCode);
			}

			if (poDAL == null)
			{
				oDAL.CloseConn();
			}

			return true;
		}
		catch (Exception e)
		{
			if (poDAL == null)
			{
				oDAL.CloseConn();
			}
			// ClassName here is always CTongJiEntity, even for a CTongJi instance, because the
			// static field is resolved in this class.
			throw new Exception(ClassName + ".Save:" + e.Message);
		}
	}

	/// <summary>
	/// Sets the default values for some fields.
	/// </summary>
	private void SetDefaultValue()
	{
		// A new object counts as not yet in the table, so its first Save inserts. String fields
		// start empty, so an unset string is saved as an empty value.
		m_IsNewAdded = true;
		m_IsDeleted = false;

		m_PoliceNo = "";
		m_CarNo = "";
		m_CollectionDepart = "";
		m_IllegalType = "";
		m_Status = "";

	}

	/// <summary>
	/// Sets data into current object instance from the current row of the passed in SqlDataReader.
	/// </summary>
	/// <param name="pdr">SqlDataReader to set object's data from.</param>
	public void DataFromSource(IDataReader pdr)
	{
		// A loaded row counts as existing, so a later Save edits or deletes it instead of
		// inserting.
		m_IsNewAdded = false;
		m_IsDeleted = false;

		// A null key reads as 0, which Save then rejects for edit and delete.
		m_TongJiID = Convert.ToInt32( pdr["TongJiID"] == DBNull.Value ? 0 : pdr["TongJiID"]);
		// Loaded strings are trimmed and nulls become empty strings, so surrounding spaces do not
		// survive a load and save.
		m_PoliceNo = pdr["PoliceNo"] == DBNull.Value ? string.Empty : pdr["PoliceNo"].ToString().Trim();
		// Convert.ToDateTime(null) returns DateTime.MinValue, so a null date reads as that value
		// and is written back as such.
		m_LoadUpDate = Convert.ToDateTime( pdr["LoadUpDate"] == DBNull.Value ? null : pdr["LoadUpDate"]);
		m_CarNo = pdr["CarNo"] == DBNull.Value ? string.Empty : pdr["CarNo"].ToString().Trim();
		m_IllegalDate = Convert.ToDateTime( pdr["IllegalDate"] == DBNull.Value ? null : pdr["IllegalDate"]);
		m_CollectionDepart = pdr["CollectionDepart"] == DBNull.Value ? string.Empty : pdr["CollectionDepart"].ToString().Trim();
		m_IllegalType = pdr["IllegalType"] == DBNull.Value ? string.Empty : pdr["IllegalType"].ToString().Trim();
		// A null flag reads as false.
		m_IsWS = Convert.ToBoolean( pdr["IsWS"] == DBNull.Value ? 0 : pdr["IsWS"]);
		m_Status = pdr["Status"] == DBNull.Value ? string.Empty : pdr["Status"].ToString().Trim();

		// Set the non persistance properties.
		this.m_NewCode = this.m_TongJiID;
	}
}
#endregion

#region CTongJi

/// <summary>
/// CTongJi db access methods.
/// </summary>
[Serializable]
public class CTongJi : CTongJiEntity
{
	/// <summary>
	/// This hides the base field. Messages from methods declared here say CTongJi, and those from
	/// inherited methods say CTongJiEntity.
	/// </summary>
	public static readonly string ClassName = "CTongJi";

	/// <summary>
	/// CTongJi constructor.
	/// </summary>
	public CTongJi()
		:base(){	}

	/// <summary>
	/// Gets total records count of table TongJiTable.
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
			// One procedure serves every read, the filter query and delete; the quoted second
			// argument selects which.
			nCount = oDAL.ExecInt("TongJiSelDel_sp", "'zh-tw'", "'COUNT'");
		}
		catch (Exception e)
		{
			throw new Exception(ClassName + ".GetCount:Error occurred.-->" + e.Message);
		}
		finally
		{
			oDAL.CloseConn();
		}

		return nCount;
	}
	
	/// <summary>
	/// Checks if specified record TongJiTable exists.
	/// </summary>

	public static bool Exists(int pnTongJiID)
	{
		bool blResult = false;

		CDAL oDAL = null;

		try
		{
			oDAL = new CDAL();
			oDAL.CmdType = CmdType.StoreDProcedure;
			blResult = oDAL.ExecBoolean("TongJiSelDel_sp", "'zh-tw'", "'EXISTS'", pnTongJiID);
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
	/// Loads a record of table TongJiTable into this object.
	/// </summary>

	public bool Load(int pnTongJiID)
	{
		IDataReader oReader = null;
		CDAL oDAL = null;
		bool blResult = false;

		try
		{
			oDAL = new CDAL();

			oDAL.CmdType = CmdType.StoreDProcedure;
			oReader = oDAL.ExecReader("TongJiSelDel_sp", "'zh-tw'", "'ONE'", pnTongJiID);
			// When no row matches, the object keeps its previous values and false is returned.
			if (oReader.Read())
			{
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
	/// Gets all records of table TongJiTable with page index.
	/// </summary>
	/// <param name="pnPageIndex">page index</param>
	/// <param name="pnPageSize">page size</param>
	/// <returns>CTongJis object</returns>
	public static CTongJis LoadPage(int pnPageIndex, int pnPageSize)
	{
		CTongJi oCTongJi;
		CTongJis oCTongJis = null;
		IDataReader oReader = null;
		CDAL oDAL = null;

		try
		{
			oCTongJis = new CTongJis();
			oDAL = new CDAL();
			oDAL.CmdType = CmdType.StoreDProcedure;
			oReader = oDAL.ExecReader("TongJiSelDel_sp", "'zh-tw'", "'PAGE'", pnPageIndex, pnPageSize);
			// A page with no rows yields an empty collection, not null.
			while (oReader.Read())
			{
				oCTongJi = new CTongJi();
				oCTongJi.DataFromSource(oReader);
				oCTongJis.Add(oCTongJi);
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

		return oCTongJis;
	}

	/// <summary>
	/// Gets the records of table TongJiTable returned by a sql statement.
	/// </summary>
	/// <param name="psSql">sql statement</param>
	/// <returns>CTongJis object</returns>
	public static CTongJis LoadBySql(string psSql)
	{
		CTongJi oCTongJi;
		CTongJis oCTongJis = null;
		IDataReader oReader = null;
		CDAL oDAL = null;

		try
		{
			oCTongJis = new CTongJis();
			oDAL = new CDAL();
			oDAL.CmdType = CmdType.Text;
			// psSql runs unchanged as a text command. Each row must carry every column that
			// DataFromSource reads.
			oReader = oDAL.ExecReader(psSql);
			while (oReader.Read())
			{
				oCTongJi = new CTongJi();
				oCTongJi.DataFromSource(oReader);
				oCTongJis.Add(oCTongJi);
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

		return oCTongJis;
	}

    public static DataSet GetTongJiByFilter(string strFilter)
    {
        CDAL oDAL = null;
        DataSet ds = null;
        try
        {

            oDAL = new CDAL();
            oDAL.CmdType = CmdType.StoreDProcedure;
            // The filter text goes through CUtility.Quote before being handed to the procedure's
            // WHERE mode.
            ds = oDAL.GetDataSet("TongJiSelDel_sp", "'zh-tw'", "'WHERE'", CUtility.Quote(strFilter));
        }
        catch (Exception e)
        {
            // Unlike the other methods here, a failure is logged and not rethrown. The caller then
            // gets null and must check for it.
            CExceptionWrite.WriteException("WebBLL.CTongJi.GetTongJiByFilter(string)", e.Message.ToString());
        }
        finally
        {
            oDAL.CloseConn();            
        }
        return ds;
    }

	/// <summary>
	/// Gets all records of table TongJiTable.
	/// </summary>
	/// <returns>CTongJis object</returns>
	public static CTongJis LoadAll()
	{
		CTongJi oCTongJi;
		CTongJis oCTongJis = null;
		IDataReader oReader = null;
		CDAL oDAL = null;
		try
		{
			oCTongJis = new CTongJis();
			oDAL = new CDAL();
			oDAL.CmdType = CmdType.StoreDProcedure;
			oReader = oDAL.ExecReader("TongJiSelDel_sp", "'zh-tw'", "'ALL'");
			while (oReader.Read())
			{
				oCTongJi = new CTongJi();
				oCTongJi.DataFromSource(oReader);
				oCTongJis.Add(oCTongJi);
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

	    return oCTongJis;
    }
	
	/// <summary>
	/// Deletes a record from table TongJiTable by its primary key.
	/// </summary>
	/// <param name="poDAL">CDAL object to use for saving data. Assigned null if do not use.</param>
	/// <param name="pnTongJiID">primary key of the record to delete</param>
	/// <returns>
	/// Returns true if operation is successful, otherwise false.
	/// poDAL will be closed if passed in value is null
	/// </returns>
	public static bool Delete(CDAL poDAL, int pnTongJiID)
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
			oDAL.ExecNonQuery("TongJiSelDel_sp", "'zh-tw'", "'DELETE'", pnTongJiID);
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

#region CTongJis

/// <summary>
/// Defines a CTongJi objects collection.
/// </summary>
[Serializable]
public class CTongJis : CollectionBase
{
	public int NextAddedOrder
	{
			get	{return m_NextAddedOrderNo;}
	}
	private int m_NextAddedOrderNo = 1;

	#region Basic Funtioin
	/// <summary>
	/// CTongJis constructor.
	/// </summary>
	public CTongJis()
	{
	}

	/// <summary>
	/// CTongJiss constructor, add items to CTongJiss.
	/// </summary>
	/// <param name="objs">CTongJiss object.</param>
	public CTongJis(CTongJis objs)
	{
		// The items are shared, not cloned, and keep their AddedOrderNo because List.Add skips the
		// numbering in Add. The counter is copied too, so numbering continues after the source's
		// last number.
		for (int i = 0; i < objs.Count; i++)
		{
			CTongJi obj = (CTongJi)objs.List[i];
			List.Add(obj);
		}
		this.m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
	}

	/// <summary>
	/// CTongJiss constructor,add items to CTongJiss.
	/// </summary>
	/// <param name="arrObj">CTongJi object array.</param>
	public CTongJis(CTongJi[] arrObj)
	{
		for (int i = 0; i < arrObj.Length; i++)
		{
			CTongJi obj = (CTongJi)arrObj[i];
			obj.AddedOrderNo = this.m_NextAddedOrderNo;
			this.m_NextAddedOrderNo++;
			this.Add(obj);
		}
	}


	/// <summary>
	/// Gets a CTongJi object at the specified index.
	/// </summary>
	public CTongJi this[int index]
	{
		get	{ return (CTongJi)List[index];}
	}

	/// <summary>
	/// Checks if a CTongJi object is in this CTongJiCollecton.
	/// </summary>
	/// <param name="obj">CTongJi input CTongJi object.</param>
	/// <returns>true if input CTongJi object is in this CTongJiCollecton, otherwise false.</returns>
	public bool Contains(CTongJi obj)
	{
		return List.Contains(obj);
	}

	/// <summary>
	/// Indexes the first occurrence.
	/// </summary>
	/// <param name="obj">input CTongJi.</param>
	/// <returns>index of input CTongJi object.</returns>
	public int IndexOf(CTongJi obj)
	{
		return List.IndexOf(obj);
	}

    /// <summary>
	/// Adds a CTongJi object to this collection.
	/// </summary>
	/// <param name="obj">CTongJi a CTongJi object.</param>
	/// <returns>The index of CTongJi.</returns>
	public int Add(CTongJi obj)
	{
		// Numbers start at 1 and follow the order of adds, and Remove never frees one. Three adds
		// to a new collection give 1, 2 and 3 and leave NextAddedOrder at 4.
		obj.AddedOrderNo = this.m_NextAddedOrderNo;
		this.m_NextAddedOrderNo++;
		return List.Add(obj);
	}

	/// <summary>
	/// Adds all CTongJi objects contained in a collection to this collection.
	/// </summary>
	/// <param name="objs">CTongJiss object.</param>
	public void AddRange(CTongJis objs)
	{
		for (int i = 0; i < objs.Count; i++)
		{
			CTongJi obj = (CTongJi)objs.List[i];
			obj.AddedOrderNo = this.m_NextAddedOrderNo;
			this.m_NextAddedOrderNo++;
			this.Add(obj);
		}
	}

	/// <summary>
	/// Adds all CTongJi objects contained in an array to this collection.
	/// </summary>
	/// <param name="arrObj">CTongJi array of objects.</param>
	public void AddRange(CTongJi[] arrObj)
	{
		for (int i = 0; i < arrObj.Length; i++)
		{
			CTongJi obj = (CTongJi)arrObj[i];
			obj.AddedOrderNo = this.m_NextAddedOrderNo;
			this.m_NextAddedOrderNo++;
			this.Add(obj);
		}
	}

	/// <summary>
	/// Inserts a CTongJi object to this collection at a specific position.
	/// </summary>
	/// <param name="index">represents a specific position.</param>
	/// <param name="obj">CTongJi represents a CTongJi object.</param>
	public void Insert(int index, CTongJi obj)
	{
		// Insert takes the next order number whatever the index, so AddedOrderNo records arrival
		// order, not position in the list.
		obj.AddedOrderNo = this.m_NextAddedOrderNo;
		this.m_NextAddedOrderNo++;
		List.Insert(index, obj);
	}

	/// <summary>
	/// Removes the first occurrence of a specified CTongJi object.
	/// </summary>
	/// <param name="obj">CTongJi object.</param>
	public void Remove(CTongJi obj)
	{
		List.Remove(obj);
	}

	/// <summary>
	/// Copies the element of this collection to an array, starting at a specific index.
	/// </summary>
	/// <param name="arrObj">CTongJi array of objects.</param>
	/// <param name="index">starting at a specific index.</param>
	public void CopyTo(CTongJi[] arrObj, int index)
	{
		List.CopyTo(arrObj, index);
	}

	/// <summary>
	/// Find object with input PK
	/// </summary>
	public CTongJi Find(int pnTongJiID)
	{
		CTongJi obj = null;
		for (int i = 0; i < this.Count; i++)
		{
			// Returns the first match, or null when no item has that TongJiID.
			if(((CTongJi)List[i]).TongJiID == pnTongJiID)
			{
				obj = (CTongJi)List[i];
				break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Find object with input AddedOrderNo
	/// </summary>
	public CTongJi FindByOrder(int pnAddedOrderNo)
	{
		CTongJi obj = null;
		for (int i = 0; i < this.Count; i++)
		{
			// Returns the first item with that order number, or null when there is none.
			if(((CTongJi)List[i]).AddedOrderNo == pnAddedOrderNo)
			{
				obj = (CTongJi)List[i];
				break;
			}
		}
		return obj;
	}


	
	/// <summary>
	/// Returns an enumerator that can iterate through a collection.
	/// </summary>
	/// <returns>mappingsenumerator object.</returns>
	public CTongJisEnumerator GetEnumerator()
	{
		// A public GetEnumerator of this type lets foreach yield CTongJi items without casts.
		return new CTongJisEnumerator(this);
	}

	#endregion
}

/// <summary>
/// A strong-typed enumerator over the enumummerable mapping objects.
/// </summary>
public class CTongJisEnumerator : IEnumerator
{
	private IEnumerator _enumerator;
	private IEnumerable _temp;

	/// <summary>
	/// Constructor.
	/// </summary>
	/// <param name="mappings"></param>
	public CTongJisEnumerator(CTongJis mappings)
	{
		// This wraps the collection's own enumerator, so changing the collection during a foreach
		// makes MoveNext throw.
		this._temp = (IEnumerable)(mappings);
		this._enumerator = _temp.GetEnumerator();
	}

	///<summary>
	///Gets the current element in the collection
	///</summary>
	public CTongJi Current
	{
		get{ return (CTongJi)(this._enumerator.Current);}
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
