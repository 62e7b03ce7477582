/*
 * Business-layer access to device port records, where each query runs through one stored procedure
 * (DevPortInfoSelDel_sp) and a quoted action keyword such as 'COUNT', 'ONE', 'PAGE' or 'CamList'
 * picks what it does. Every method opens a CDAL, sets the command type, runs the call and closes
 * the connection in finally, except the two delete methods, which can run on a CDAL the caller
 * passes in. Rows become objects through DataFromSource from the entity base class. List loaders
 * gather those objects in CDevPortInfos, whose Add stamps each item with a rising order number,
 * and its typed enumerator serves foreach. Most failures are logged through CExceptionWrite and
 * rethrown as a plain Exception; two DataSet lookups instead log the error and return null.
 */
namespace WebBLL{
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Data.SqlClient;
	using SecWiboDal;
	/// <summary>
	/// CDevPortInfo
	/// </summary>
	[Serializable]
	public class CDevPortInfo:CDevPortInfoEntity
	{
    /// <summary>
    /// Prefix for the messages of the exceptions that the catch blocks below rethrow, e.g.
    /// "CDevPortInfo.GetCount:Error occurred.--&gt;" followed by the inner message.
    /// </summary>
    public static readonly string ClassName = "CDevPortInfo";
    public CDevPortInfo()
		{
		}

    #region == Step 2 Other Methods  ==
    /// <summary>
    /// Runs the COUNT action and returns the scalar read by ExecInt. The language tag and action
    /// keyword are passed already wrapped in single quotes, as in every call in this class. On
    /// failure the error is logged and rethrown as a plain Exception that keeps only the original
    /// message, not its type or stack.
    /// </summary>
    public static int GetCount()
    {
      int nCount = 0;
      CDAL oDAL = null;
      try
      {
        oDAL = new CDAL();
        oDAL.CmdType = CmdType.StoreProcedure;
        nCount = oDAL.ExecInt("DevPortInfoSelDel_sp", "'zh-tw'", "'COUNT'");
      }
      catch (Exception ex)
      {
        CExceptionWrite.WriteException("WebBLL.CDevPortInfo.GetCount()", ex.Message.ToString());
        throw new Exception(CDevPortInfo.ClassName + ".GetCount:Error occurred.-->" + ex.Message);
      }
      finally { oDAL.CloseConn(); }

      return nCount;
    }

    /// <summary>
    /// Checks one record by its integer sequence number through the EXISTS action. Integer
    /// arguments are passed bare, unlike the string ids further down, which go through
    /// CUtility.Quote.
    /// </summary>
    public static bool Exists(int pnSeqNO)
    {
      bool blnExists = false;
      CDAL oDAL = null;
      try
      {
        oDAL = new CDAL();
        oDAL.CmdType = CmdType.StoreProcedure;
        blnExists = oDAL.ExecBoolean("DevPortInfoSelDel_sp", "'zh-tw'", "'EXISTS'", pnSeqNO);
      }
      catch (Exception ex)
      {
        CExceptionWrite.WriteException("WebBLL.CDevPortInfo.Exists(int)", ex.Message.ToString());
        throw new Exception(CDevPortInfo.ClassName + ".Exists:Error occurred.-->" + ex.Message);
      }
      finally { oDAL.CloseConn(); }

      return blnExists;
    }

    /// <summary>
    /// Fills this existing instance from the ONE action and returns true. When no row comes back it
    /// returns false and leaves the instance's current field values untouched, because
    /// DataFromSource is never called.
    /// </summary>
    public bool Load(int pnSeqNO)
    {
      IDataReader oReader = null;
      CDAL oDAL = null;
      bool blnLoad = false;

      try
      {
        oDAL = new CDAL();
        oDAL.CmdType = CmdType.StoreProcedure;
        oReader = oDAL.ExecReader("DevPortInfoSelDel_sp", "'zh-tw'", "'ONE'", pnSeqNO);
        // Only the first row is used; any further rows from the procedure are ignored.
        if (oReader.Read())
        {
          this.DataFromSource(oReader);
          blnLoad = true;
        }
        else
        {
          blnLoad = false;
        }
      }
      catch (Exception ex)
      {
        CExceptionWrite.WriteException("WebBLL.CDevPortInfo.Load(int)", ex.Message.ToString());
        throw new Exception(CDevPortInfo.ClassName + ".Load:Error occurred.-->" + ex.Message);
      }
      finally
      {
        // The reader is closed before the connection because it reads over that connection. It may
        // still be null here if ExecReader threw.
        if (null != oReader)
        {
          if (!oReader.IsClosed) oReader.Close();
          oReader.Dispose();
        }
        oDAL.CloseConn();
      }

      return blnLoad;
    }

	/// <summary>
	/// Returns one page from the PAGE action, passing index and size through unchanged, so their
	/// base and limits are whatever the procedure defines. An empty page yields an empty
	/// collection, not null.
	/// </summary>
	public static CDevPortInfos LoadPage(int pnPageIndex, int pnPageSize)
	{
	  CDevPortInfo oCDevPortInfo = null;
	  CDevPortInfos oCDevPortInfos = null;
	  IDataReader oReader = null;
		CDAL oDAL = null;

	  try
		{
      oCDevPortInfos = new CDevPortInfos();
      oDAL = new CDAL();
      oDAL.CmdType = CmdType.StoreProcedure;
      oReader = oDAL.ExecReader("DevPortInfoSelDel_sp", "'zh-tw'", "'PAGE'", pnPageIndex, pnPageSize);
      while (oReader.Read())
      {
        oCDevPortInfo = new CDevPortInfo();
        oCDevPortInfo.DataFromSource(oReader);
        // Add stamps each object with the collection's next order number, so rows loaded here get
        // 1, 2, 3 in reader order.
        oCDevPortInfos.Add(oCDevPortInfo);
        oCDevPortInfo = null;
      }
		}
		catch (Exception ex)
		{
      CExceptionWrite.WriteException("WebBLL.CDevPortInfo.LoadPage(int,int)", ex.Message.ToString());
      throw new Exception(CDevPortInfo.ClassName + ".LoadPage:" + ex.Message);
		}
		finally
		{
      if (null != oReader)
      {
        if (!oReader.IsClosed) oReader.Close();
        oReader.Dispose();
      }
      oDAL.CloseConn();
		}

	  return oCDevPortInfos;
	}


	/// <summary>
	/// Sends caller-supplied SQL to the DAL as a text command and maps each row with
	/// DataFromSource, so the statement has to return the columns that method reads.
	/// </summary>
	public static CDevPortInfos LoadBySql(string psSql)
	{
		CDevPortInfo oCDevPortInfo = null;
		CDevPortInfos oCDevPortInfos = null;
		IDataReader oReader = null;
		CDAL oDAL = null;

		try
		{
			oCDevPortInfos = new CDevPortInfos();
			oDAL = new CDAL();
			oDAL.CmdType = CmdType.TextSql;
			oReader = oDAL.ExecReader(psSql);
			while(oReader.Read())
			{
				oCDevPortInfo = new CDevPortInfo();
				oCDevPortInfo.DataFromSource(oReader);
				oCDevPortInfos.Add(oCDevPortInfo);
				oCDevPortInfo = null;
			}
		}
		catch(Exception ex)
		{
      CExceptionWrite.WriteException("WebBLL.CDevPortInfo.LoadBySql(string)", ex.Message.ToString());
      throw new Exception(CDevPortInfo.ClassName + ".LoadBySql:" + ex.Message);
		}
		finally
		{
      if (null != oReader)
      {
        if (!oReader.IsClosed) oReader.Close();
        oReader.Dispose();
      }
      oDAL.CloseConn();
    }

		return oCDevPortInfos;
	}

	/// <summary>
	/// Same mapping loop as LoadPage, applied to every row of the ALL action.
	/// </summary>
	public static CDevPortInfos LoadAll()
	{
		CDevPortInfo oCDevPortInfo = null;
		CDevPortInfos oCDevPortInfos = null;
		IDataReader oReader = null;
		CDAL oDAL = null;

		try
		{
			oCDevPortInfos = new CDevPortInfos();
			oDAL = new CDAL();
      oDAL.CmdType = CmdType.StoreProcedure;
      oReader = oDAL.ExecReader("DevPortInfoSelDel_sp", "'zh-tw'", "'ALL'");
			while(oReader.Read())
			{
				oCDevPortInfo = new CDevPortInfo();
				oCDevPortInfo.DataFromSource(oReader);
				oCDevPortInfos.Add(oCDevPortInfo);
				oCDevPortInfo = null;
			}
		}
		catch(Exception ex)
		{
      CExceptionWrite.WriteException("WebBLL.CDevPortInfo.LoadAll()", ex.Message.ToString());
      throw new Exception(CDevPortInfo.ClassName + ".LoadAll:" + ex.Message);
		}
		finally
		{
      if (null != oReader)
      {
        if (!oReader.IsClosed) oReader.Close();
        oReader.Dispose();
      }
      oDAL.CloseConn();
    }

		return oCDevPortInfos;
	}

	/// <summary>
	/// Deletes by sequence number through the DELETE action, either on the caller's CDAL, so the
	/// delete shares that connection with the caller's other work, or on a new one. The result is
	/// always true; a failure shows only as an exception.
	/// </summary>
	public static bool Delete(CDAL poDAL, int pnSeqNO)
	{
		bool blnDelete = true;
		CDAL loDAL = null;

		if (poDAL == null)
		{
			loDAL = new CDAL();
		}
		else
		{
			loDAL = poDAL;
		}

		try
		{
      loDAL.CmdType = CmdType.StoreProcedure;
      loDAL.ExecNonQuery("DevPortInfoSelDel_sp", "'zh-tw'", "'DELETE'", pnSeqNO);
		}
		catch (Exception ex)
		{
      CExceptionWrite.WriteException("WebBLL.CDevPortInfo.Delete(CDAL,int)", ex.Message.ToString());
      throw new Exception(CDevPortInfo.ClassName + ".Delete:Error occurred.-->" + ex.Message);
		}
		finally
		{
			//Close the internal created connection
			if (poDAL == null)
			{
				// A CDAL passed in is left open, so the caller owns closing it after its remaining
				// work.
				loDAL.CloseConn();
			}
		}

		return blnDelete;
	}
	#endregion

	#region == Step 3 Related Methods  ==

	/// <summary>
	/// 透過Camera執法單位ID取得該DVR端的設備資訊，
	/// 將通訊埠經過計算後，得出DVR上該攝影機(資產)的資訊，
	/// 例如ＩＰ，主機名稱，用戶帳號密碼。
	/// </summary>
	/// <param name="AssertGroupID">Camera執法單位的Id</param>
	/// <returns>DVR資訊的Dataset</returns>
	public static DataSet GetDVRAndCamInfobyAssertGroupID(string AssertGroupID)
	{
		// Unlike most methods here, a failure is only logged: the exception is swallowed and ds
		// stays null, so callers must check for a null DataSet.
		CDAL oDal = null;
		DataSet ds = null;
		try
		{
			oDal = new CDAL();
			oDal.CmdType = CmdType.StoreProcedure;
			//得到DVR及攝影機資訊
			ds = oDal.GetDataSet("DevPortInfoSelDel_sp","'zh-tw'","'CamList'", CUtility.Quote(AssertGroupID));
		}
		catch(Exception ex)
		{
			CExceptionWrite.WriteException("WebBLL.CDevPortInfo.GetDVRAndCamInfobyAssertGroupID(string)",ex.Message.ToString());
		}
		finally
		{
			oDal.CloseConn();
		}
		return ds;
	}
	
	/// <summary>
	/// 用攝影機資產名稱取得DVR攝影機的資訊
	/// </summary>
	/// <param name="AssertName"></param>
	/// <returns></returns>
	public static DataSet GetDVRAndCamInfobyAssertName(string AssertName)
	{
		// Same contract as the group-id lookup: the CamInfo action keyed on the quoted asset name,
		// returning null on any error.
		CDAL oDal = null;
		DataSet ds = null;
		try
		{
			oDal = new CDAL();
			oDal.CmdType = CmdType.StoreProcedure;
			//得到DVR及攝影機資訊
			ds = oDal.GetDataSet("DevPortInfoSelDel_sp","'zh-tw'","'CamInfo'", CUtility.Quote(AssertName));
		}
		catch(Exception ex)
		{
			CExceptionWrite.WriteException("WebBLL.CDevPortInfo.GetDVRAndCamInfobyAssertName(string)",ex.Message.ToString());
		}
		finally
		{
			oDal.CloseConn();
		}
		
		return ds;
	}

	/// <summary>
	/// 透過ＴＡｓｓｅｒｔＩｄ(ＴＡｓｓｅｒｔＴｙｐｅＩｄ４）得到DVR的攝影機資訊ＩＰ與主機名稱(Devport_Ｎ Assert_Ｉｄ)
	/// </summary>
	/// <param name="TAssertID">ＴＡｓｓｅｒｔＩｄ</param>
	/// <returns>設備通訊連接埠與攝影機的關聯檔Ｄａｔａｓｅｔ</returns>
	public static DataSet GetDVRInfobyCamID(string TAssertID)
	{
		CDAL oDal = null;
		try
		{
			oDal = new CDAL();
			oDal.CmdType = CmdType.StoreProcedure;			
			// The DataSet is returned from inside try. The finally block still runs afterwards and
			// closes the connection, and a filled DataSet keeps its rows in memory, so it stays
			// usable.
			return  oDal.GetDataSet("DevPortInfoSelDel_sp","'zh-tw'","'GETCAMDVR'",  CUtility.Quote(TAssertID));	
		}
		catch(Exception ex)
		{
			CExceptionWrite.WriteException("WebBLL.CDevPortInfo.GetDVRInfobyCamID(string)",ex.Message.ToString());
			throw new Exception(CDevPortInfo.ClassName + ".GetNAssertInfobyTAssertID:" + ex.Message);
		}
		finally
		{
			oDal.CloseConn();
		}
	}
	#endregion

	#region Methods for Extending
	/// <summary>
	/// Deletes by the quoted asset id through the DELETE2 action. It follows the same
	/// connection-ownership rule and always-true result as Delete(CDAL,int).
	/// </summary>
	public static bool DeleteByAssertID(CDAL poDAL, string AssertID)
	{
		bool blnDelete = true;
		CDAL loDAL = null;

		if (poDAL == null)
		{
			loDAL = new CDAL();
		}
		else
		{
			loDAL = poDAL;
		}

		try
		{
			loDAL.CmdType = CmdType.StoreProcedure;
			loDAL.ExecNonQuery("DevPortInfoSelDel_sp","'zh-tw'","'DELETE2'", CUtility.Quote(AssertID));
		}
		catch (Exception ex)
		{
      CExceptionWrite.WriteException("WebBLL.CDevPortInfo.DeleteByAssertID(CDAL,string)", ex.Message.ToString());
      throw new Exception(CDevPortInfo.ClassName + ".Delete:Error occurred.-->" + ex.Message);
		}
		finally
		{
			//Close the internal created connection
			if (poDAL == null)
			{
				loDAL.CloseConn();
			}
		}

		return blnDelete;
	}

	/// <summary>
	/// 透過T Id得到DVR的資產序號關聯設定
	/// </summary>
	/// <param name="TAssertID">T 執法單位ID</param>
	/// <returns>設備通訊連接埠與T 主機名稱關聯檔Ｄａｔａｓｅｔ</returns>
	public static DataSet GetPortInfobyTID(string TAssertID)
	{
		// Returns the result of the T action for the quoted id; errors are logged and rethrown.
		CDAL oDal = null;
		try
		{
			oDal = new CDAL();
			oDal.CmdType = CmdType.StoreProcedure;			
			return  oDal.GetDataSet("DevPortInfoSelDel_sp","'zh-tw'","'T'",  CUtility.Quote(TAssertID));	
		}
		catch(Exception ex)
		{
			CExceptionWrite.WriteException("WebBLL.CDevPortInfo.GetPortInfobyTID(string)",ex.Message.ToString());
			throw new Exception(CDevPortInfo.ClassName + ".GetPortInfobyTID:" + ex.Message);
		}
		finally
		{
			oDal.CloseConn();
		}
	}

	/// <summary>
	/// 透過N Id得到DVR的資產序號關聯設定
	/// </summary>
	/// <param name="NAssertID">N 執法單位編號</param>
	/// <returns>設備通訊連接埠與N 主機名稱關聯檔Ｄａｔａｓｅｔ</returns>
	public static DataSet GetPortInfobyNID(string NAssertID)
	{
		// Mirror of GetPortInfobyTID, using the N action.
		CDAL oDal = null;
		try
		{
			oDal = new CDAL();
			oDal.CmdType = CmdType.StoreProcedure;			
			return  oDal.GetDataSet("DevPortInfoSelDel_sp","'zh-tw'","'N'",  CUtility.Quote(NAssertID));	
		}
		catch(Exception ex)
		{
			CExceptionWrite.WriteException("WebBLL.CDevPortInfo.GetPortInfobyNID(string)",ex.Message.ToString());
			throw new Exception(CDevPortInfo.ClassName + ".GetPortInfobyNID:" + ex.Message);
		}
		finally
		{
			oDal.CloseConn();
		}
	}

	/// <summary>
	/// 取得所有資訊
	/// </summary>
	/// <returns></returns>
	public static DataSet GetPortInfobyALL()
	{
		// Calls the TN action with only the language tag and action keyword; the overload below
		// sends the same action with a quoted type id added.
		CDAL oDal = null;
		try
		{
			oDal = new CDAL();
			oDal.CmdType = CmdType.StoreProcedure;			
			return  oDal.GetDataSet("DevPortInfoSelDel_sp","'zh-tw'","'TN'");	
		}
		catch(Exception ex)
		{
			CExceptionWrite.WriteException("WebBLL.CDevPortInfo.GetPortInfobyALL()",ex.Message.ToString());
			throw new Exception(CDevPortInfo.ClassName + ".GetPortInfobyALL:" + ex.Message);
		}
		finally
		{
			oDal.CloseConn();
		}
	}	

    /// <summary>
    /// 取得所有資訊
    /// </summary>
    /// <returns></returns>
    public static DataSet GetPortInfobyALL(string NAssertTypeId)
    {
        CDAL oDal = null;
        try
        {
            oDal = new CDAL();
            oDal.CmdType = CmdType.StoreProcedure;
            return oDal.GetDataSet("DevPortInfoSelDel_sp", "'zh-tw'", "'TN'", CUtility.Quote(NAssertTypeId));
        }
        catch (Exception ex)
        {
            CExceptionWrite.WriteException("WebBLL.CDevPortInfo.GetPortInfobyALL()", ex.Message.ToString());
            throw new Exception(CDevPortInfo.ClassName + ".GetPortInfobyALL:" + ex.Message);
        }
        finally
        {
            oDal.CloseConn();
        }
    }	

	
	/// <summary>
	/// Pair form of Exists: the EXISTS2 action with both ids quoted, N first and then T, so
	/// swapping the arguments changes the query.
	/// </summary>
	public static bool Exists(string NAssertID, string TAssertID)
	{
		bool blnExists = false;
		CDAL oDAL = null;
		try
		{
			oDAL = new CDAL();
			oDAL.CmdType = CmdType.StoreProcedure;
			blnExists = oDAL.ExecBoolean("DevPortInfoSelDel_sp", "'zh-tw'", "'EXISTS2'", CUtility.Quote(NAssertID),CUtility.Quote(TAssertID));
		}
		catch(Exception ex)
		{
      CExceptionWrite.WriteException("WebBLL.CDevPortInfo.Exists(string,string)", ex.Message.ToString());
      throw new Exception(CDevPortInfo.ClassName + ".Exists:Error occurred.-->" + ex.Message);
		}
		finally
		{
			oDAL.CloseConn();
		}

		return blnExists;
	}	

	/// <summary>
	/// Pair form of Load through the ONE2 action, with the same rule: true and filled from the
	/// first row, or false with the instance unchanged.
	/// </summary>
	public bool Load(string NAssertID,string TAssertID)
	{
	  IDataReader oReader = null;
		CDAL oDAL = null;
		bool blnLoad = false;

		try
		{
			oDAL = new CDAL();
			oDAL.CmdType = CmdType.StoreProcedure;
      oReader = oDAL.ExecReader("DevPortInfoSelDel_sp", "'zh-tw'", "'ONE2'", CUtility.Quote(NAssertID),CUtility.Quote(TAssertID));
			if(oReader.Read())
			{
				this.DataFromSource(oReader);
			    blnLoad = true;
			}
			else
			{
				blnLoad = false;
			}
		}
		catch(Exception ex)
		{
      CExceptionWrite.WriteException("WebBLL.CDevPortInfo.Load(string,string)", ex.Message.ToString());
      throw new Exception(CDevPortInfo.ClassName + ".Load:Error occurred.-->" + ex.Message);
		}
		finally
		{
      if (null != oReader)
      {
        if (!oReader.IsClosed) oReader.Close();
        oReader.Dispose();
      }
      oDAL.CloseConn();
		}

		return blnLoad;
	}

	/// <summary>
	/// 取得多工卡通道所對應的攝影機編號
	/// </summary>
	/// <param name="strDvrIP">DVR IP</param>
	/// <param name="strDvrPortNum">通道號碼</param>
	/// <returns></returns>
	public static DataSet GetCamInfoByDVRIPAndPortNum(string strDvrIP,string strDvrPortNum)
	{
		CDAL oDal = null;
		try
		{
			oDal = new CDAL();
			oDal.CmdType = CmdType.StoreProcedure;
			// int.Parse runs inside try, so a null or non-numeric channel number such as "3a" is
			// logged and rethrown like a database error, while "3" is sent as the integer 3.
			return oDal.GetDataSet("DevPortInfoSelDel_sp","'zh-tw'","'CAMDVR'",CUtility.Quote(strDvrIP),int.Parse(strDvrPortNum));
		}
		catch(Exception ex)
		{
			CExceptionWrite.WriteException("WebBLL.CDevPortInfo.GetCamInfoByDVRIPAndPortNum(string,string)",ex.Message.ToString());
			throw new Exception(CDevPortInfo.ClassName + ".GetCamInfoByDVRIPAndPortNum:" + ex.Message);
		}
		finally
		{
			oDal.CloseConn();
		}

	}


    /// <summary>
    /// 以N Id與通道號碼取得設備通訊連接埠資訊
    /// </summary>
    /// <param name="strNAssertID">N Id</param>
    /// <param name="strDvrPortNum">通道號碼</param>
    /// <returns></returns>
    public static DataSet GetDevPortInfoByNAssertIDAndPortNum(string strNAssertID, string strDvrPortNum)
    {
        CDAL oDal = null;
        try
        {
            oDal = new CDAL();
            oDal.CmdType = CmdType.StoreProcedure;
            // Same parsing rule as GetCamInfoByDVRIPAndPortNum, with the quoted N id in place of
            // the DVR IP, through the NIDNUM action.
            return oDal.GetDataSet("DevPortInfoSelDel_sp", "'zh-tw'", "'NIDNUM'", CUtility.Quote(strNAssertID), int.Parse(strDvrPortNum));
        }
        catch (Exception ex)
        {
            CExceptionWrite.WriteException("WebBLL.CDevPortInfo.GetCamInfoByDVRIPAndPortNum(string,string)", ex.Message.ToString());
            throw new Exception(CDevPortInfo.ClassName + ".GetCamInfoByDVRIPAndPortNum:" + ex.Message);
        }
        finally
        {
            oDal.CloseConn();
        }

    }
	
	public static DataSet GetAssertInfoByTAssertType(string strTAssertTypeID)
	{
		CDAL oDal = null;
		try
		{
			oDal = new CDAL();
			oDal.CmdType = CmdType.StoreProcedure;
			// Looks up asset info for a quoted T type id through the TTYPEID action; errors are
			// logged and rethrown.
			return oDal.GetDataSet("DevPortInfoSelDel_sp","'zh-tw'","'TTYPEID'",CUtility.Quote(strTAssertTypeID));
		}
		catch(Exception ex)
		{
			CExceptionWrite.WriteException("WebBLL.CDevPortInfo.GetAssertInfoByTAssertType(string,string)",ex.Message.ToString());
			throw new Exception(CDevPortInfo.ClassName + ".GetAssertInfoByTAssertType:" + ex.Message);
		}
		finally
		{
			oDal.CloseConn();
		}
	}
	#endregion

	}
}

namespace WebBLL{
	using System;
	using System.Data;
	using System.Collections;
	using SecWiboDal;

	/// <summary>
	/// CDevPortInfo
	/// </summary>
	[Serializable]
	public class CDevPortInfos:CollectionBase
	{
		public CDevPortInfos()
		{
		}

		/// <summary>
		/// Copy constructor. It adds the same object references, not clones, through List.Add
		/// directly, so their existing AddedOrderNo values are kept. It then copies the counter, so
		/// later Adds continue the source's numbering.
		/// </summary>
		public CDevPortInfos(CDevPortInfos objs)
		{
			for(int i=0;i<objs.Count;i++)
			{
				CDevPortInfo oT = (CDevPortInfo)objs.List[i];
				List.Add(oT);
			}
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}
		public CDevPortInfos(CDevPortInfo[] arrObj)
		{
			for(int i=0;i<arrObj.Length;i++)
			{
				CDevPortInfo oT = arrObj[i];
				oT.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo ++;
				this.Add(oT);
			}
		}

	/// <summary>
	/// Read-only typed indexer; an out-of-range index throws from the underlying list.
	/// </summary>
	public CDevPortInfo this[int index]
		{
			get{ return (CDevPortInfo)List[index];}
		}


  /// <summary>
  /// Next order number to hand out, starting at 1. It only grows, so numbers of removed items are
  /// never reused.
  /// </summary>
  private int m_NextAddedOrderNo = 1;
  public int NextAddedOrder
	{
		get
		{
			return m_NextAddedOrderNo;
		}
	}

	public bool Contains(CDevPortInfo obj)
    {
		return List.Contains(obj);
	}

    public int IndexOf(CDevPortInfo obj)
    {
		return List.IndexOf(obj);
    }

    /// <summary>
    /// Stamps the item before adding it: on a new collection, three Adds give 1, 2 and 3 and leave
    /// NextAddedOrder at 4. The number is stored on the object itself, so an item shared with
    /// another collection gets renumbered for both.
    /// </summary>
    public int Add(CDevPortInfo obj)
	{
		obj.AddedOrderNo = m_NextAddedOrderNo;
		m_NextAddedOrderNo ++;

		return List.Add(obj);
	}

	public void AddRange(CDevPortInfos objs)
	{
		for(int i=0;i<objs.Count;i++)
		{
			CDevPortInfo oT = (CDevPortInfo)objs.List[i];
			oT.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo ++;
			this.Add(oT);
		}
	}
	public void AddRange(CDevPortInfo[] arrObj)
	{
		for(int i=0;i<arrObj.Length;i++)
		{
			CDevPortInfo oT = arrObj[i];
			oT.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo ++;
			this.Add(oT);
		}
	}

	/// <summary>
	/// Insert also takes the next number whatever the position, so AddedOrderNo follows the time of
	/// addition, not the list index.
	/// </summary>
	public void Insert(int index,CDevPortInfo obj)
	{
		obj.AddedOrderNo = m_NextAddedOrderNo;
		m_NextAddedOrderNo ++;

		List.Insert(index,obj);
	}

	/// <summary>
	/// Removal leaves the counter alone; remaining items keep their numbers.
	/// </summary>
	public void Remove(CDevPortInfo obj)
	{
		List.Remove(obj);
	}

    public void CopyTo(CDevPortInfo[] arrObj, int index)
    {
      List.CopyTo(arrObj,index);
    }


  /// <summary>
  /// Linear search by SeqNO that returns the first match, or null when none matches; duplicates
  /// after the first can't be reached this way.
  /// </summary>
  public CDevPortInfo Find(int pnSeqNO)
  {
    CDevPortInfo oFind = null;
    for(int i=0;i<this.Count;i++)
    {
      if (((CDevPortInfo)List[i]).SeqNO == pnSeqNO)
      {
        oFind = ((CDevPortInfo)List[i]);
        break;
      }
    }
    return oFind;
  }

  /// <summary>
  /// Linear search by the stamp that Add or Insert assigned; returns null when no item carries it.
  /// </summary>
  public CDevPortInfo FindByOrder(int pnAddedOrderNo)
  {
    CDevPortInfo oFind = null;
    for(int i=0;i<this.Count;i++)
    {
      if (((CDevPortInfo)List[i]).AddedOrderNo == pnAddedOrderNo)
      {
        oFind = ((CDevPortInfo)List[i]);
        break;
      }
    }
    return oFind;
  }


	/// <summary>
	/// Typed enumerator, so foreach yields CDevPortInfo without casts. It hides the base
	/// collection's untyped GetEnumerator.
	/// </summary>
	public CDevPortInfosEnumerator GetEnumerator()
	{
		return new CDevPortInfosEnumerator(this);
	}
	
	}

	public class CDevPortInfosEnumerator: IEnumerator
	{
		IEnumerator		_enumerator;
		IEnumerable	_temp;

      public CDevPortInfosEnumerator(CDevPortInfos mappings)
		{
				// Going through IEnumerable reaches the base collection's enumerator. Calling
				// mappings.GetEnumerator() would pick the typed method above and construct this
				// class again without end.
				_temp = (IEnumerable) (mappings);
				_enumerator = _temp.GetEnumerator();
		}
		/// <summary>
		/// Casts the wrapped enumerator's current element. Read before the first MoveNext or after
		/// the end, it throws as the wrapped enumerator does.
		/// </summary>
		public CDevPortInfo Current 
		{
			get
			{
				return( (CDevPortInfo) _enumerator.Current);
			}
		}
		
		object IEnumerator.Current
		{
			get
			{
				return(_enumerator.Current);
			}
		}

    /// <summary>
    /// The public and explicit interface members both forward to the one wrapped enumerator, so
    /// they share a single position.
    /// </summary>
    public bool MoveNext()
    {
      return(_enumerator.MoveNext() );
    }
		bool IEnumerator.MoveNext()
		{
			return(_enumerator.MoveNext() );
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
