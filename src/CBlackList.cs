/*
 * Reads and deletes blacklist rows through the CDAL data layer, sending every request to one
 * stored procedure whose second argument picks the operation: count, existence, one row, a page,
 * all rows, lookup by car number, or delete. Each method opens its own CDAL, sets the command
 * type, makes one call and closes the connection in finally, except Delete, which closes it only
 * when it created it. Reader-based loads fill new CBlackList objects through DataFromSource and
 * add them to a CBlackLists, which numbers them in read order. Failures are rethrown as a new
 * Exception carrying the class and method name in front of the original message, except
 * GetBlackListInfoByCarNo, which logs and returns null.
 */
using WebBLL;
using System;
using System.Data;
using SecWiboDal;

namespace WebBLL
{
	/// <summary>
	/// CBlackList represent a row in BLACKLIST data entity.
	/// </summary>
	[Serializable]
	public class CBlackList : CBlackListEntity 
	{
		public static readonly string ClassName = "CBlackList";
		public CBlackList() : base() {}

		#region Methods of CBlackList

		public static int GetCount() 
		{
			int nCount = 0;
			CDAL odal = null ;
			try
			{
				odal = new CDAL();
				odal.CmdType = CmdType.StoredProcedure;
				// The language and the mode are passed as text that already holds its own single
				// quotes, the same way as in every other call to this procedure here.
				nCount = odal.ExecInt("BlackListSelDel_sp", "'zh-tw'","'COUNT'");
			}
			catch(Exception e)
			{
				throw new Exception(ClassName + ".GetCount:Error occurred.-->" + e.Message);
			}
			finally
			{
				odal.CloseConn() ;
			}
			return nCount;
		}


		/// <summary>
		/// Answers whether a row with this ID exists without loading it; ExecBoolean turns the
		/// EXISTS result into a bool.
		/// </summary>
		public static bool Exists(int pnBlackListID)
		{
			bool blnResult = false;
			CDAL odal = null ;
			try
			{
				odal = new CDAL();
				odal.CmdType = CmdType.StoredProcedure;
				blnResult = odal.ExecBoolean("BlackListSelDel_sp", "'zh-tw'","'EXISTS'",pnBlackListID);
			}
			catch(Exception e)
			{
				throw new Exception(ClassName + ".Exists:Error occurred.-->" + e.Message);
			}
			finally
			{
				odal.CloseConn() ;
			}
			return blnResult;
		}

		/// <summary>
		/// Fills this instance from the first row returned for the ID and returns true; when no row
		/// comes back it returns false and leaves the fields as they were.
		/// </summary>
		public bool Load(int pnBlackListID)
		{
			IDataReader odr = null;
			CDAL odal = null ;
			bool blnResult = false;
			try
			{
				odal = new CDAL();
				odal.CmdType = CmdType.StoredProcedure;
				odr = odal.ExecReader("BlackListSelDel_sp","'zh-tw'", "'ONE'", pnBlackListID);
				if (odr.Read())
				{
					DataFromSource(odr);
					blnResult = true;
				}
				else
				{
					blnResult = false;
				}
			}
			catch(Exception e)
			{
				throw new Exception(ClassName + ".Load:Error occurred.-->" + e.Message);
			}
			finally
			{
				// The reader is closed and disposed before the connection is closed, whether or
				// not reading succeeded.
				if (odr != null)
				{
					if (!odr.IsClosed)
						odr.Close();
					odr.Dispose();
				}
				odal.CloseConn() ;
			}
			return blnResult;
		}


		/// <summary>
		/// Returns one page of rows; the index and size are handed straight to the procedure, which
		/// decides where the page starts. An empty page gives an empty collection, not null.
		/// </summary>
		public static CBlackLists LoadPage(int pnPageIndex, int pnPageSize)
		{
			CBlackList oObj;
			CBlackLists oObjs = null;
			IDataReader odr = null;
			CDAL odal = null ;
			try
			{
				oObjs = new CBlackLists();
				odal = new CDAL();
				odal.CmdType = CmdType.StoredProcedure;
				odr = odal.ExecReader("BlackListSelDel_sp","'zh-tw'", "'PAGE'", pnPageIndex, pnPageSize);
				while (odr.Read())
				{
					oObj = new CBlackList();
					oObj.DataFromSource(odr);
					oObjs.Add(oObj);
					oObj = null;
				}
			}
			catch(Exception e)
			{
				throw new Exception (ClassName + ".LoadPage:"+e.Message);
			}
			finally
			{
				if (odr != null)
				{
					if (!odr.IsClosed)
						odr.Close();
					odr.Dispose();
				}
				odal.CloseConn() ;
			}
			return oObjs;
		}

		/// <summary>
		/// Runs the given text as a plain SQL command rather than a stored procedure; each row is
		/// mapped by DataFromSource, so the result must have the columns it reads.
		/// </summary>
		public static CBlackLists LoadBySql(string psSql)
		{
			CBlackList oObj;
			CBlackLists oObjs = null;
			IDataReader odr = null;
			CDAL odal = null ;
			try
			{
				oObjs = new CBlackLists();
				odal = new CDAL();
				odal.CmdType = CmdType.SqlString;
				odr = odal.ExecReader(psSql);
				while (odr.Read())
				{
					oObj = new CBlackList();
					oObj.DataFromSource(odr);
					oObjs.Add(oObj);
					oObj = null;
				}
			}
			catch(Exception e)
			{
				throw new Exception (ClassName + ".LoadBySql:"+e.Message);
			}
			finally
			{
				if (odr != null)
				{
					if (!odr.IsClosed)
						odr.Close();
					odr.Dispose();
				}
				odal.CloseConn() ;
			}
			return oObjs;
		}
		
		public static CBlackLists LoadAll()
		{
			CBlackList oObj;
			CBlackLists oObjs = null;
			IDataReader odr = null;
			CDAL odal = null ;
			try
			{
				oObjs = new CBlackLists();
				odal = new CDAL();
				odal.CmdType = CmdType.StoredProcedure;
				odr = odal.ExecReader("BlackListSelDel_sp", "'zh-tw'","'ALL'");
				while (odr.Read())
				{
					oObj = new CBlackList();
					oObj.DataFromSource(odr);
					oObjs.Add(oObj);
					oObj = null;
				}
			}
			catch(Exception e)
			{
				throw new Exception (ClassName + ".LoadAll:"+e.Message);
			}
			finally
			{
				if (odr != null)
				{
					if (!odr.IsClosed)
						odr.Close();
					odr.Dispose();
				}
				odal.CloseConn() ;
			}
			return oObjs;
		}
		



		/// <summary>
		/// Returns a list of BLACKLIST that match the specified params.
		/// </summary>
		/// <param name="strCarNo">The CARNO param description.</param>
		/// <returns>A DataSet containing all matched BLACKLIST.</returns>
		public static DataSet GetBlackListInfoByCarNo(String strCarNo)
		{
			CDAL oDAL = null;
			DataSet oDS = null;
			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoredProcedure;
				// The car number is passed through CUtility.Quote, while the integer IDs in the
				// other calls are passed as they are.
				oDS = oDAL.GetDataSet("BlackListSelDel_sp",
					"'zh-tw'",
					"'BlackListByCarNo'",
					 CUtility.Quote(strCarNo));		
			}
			catch (Exception oEx)
			{
				// Errors are logged instead of thrown, so the caller gets null on failure and must
				// check for it before using the DataSet.
				CExceptionWrite.WriteException (
					"WebBLL.CIllegalInfo.GetBlackListInfoByCarNo()",
					oEx.Message.ToString());
			}
			finally
			{
				oDAL.CloseConn();
			}
				
			return oDS;
		}

		/// <summary>
		/// Pass an open CDAL to run the delete on the caller's connection, which is left open
		/// afterwards; pass null to have one created and closed here. Returns true whenever the
		/// call does not throw.
		/// </summary>
		public static bool Delete(CDAL poDAL, int pnBlackListID)
		{
			bool blnResult = true;
			CDAL odal;
			if(poDAL == null)
			{
				odal = new CDAL();
			}
			else
			{
				odal = poDAL;
			}
			try
			{
				odal.CmdType = CmdType.StoredProcedure;
				odal.ExecNonQuery("BlackListSelDel_sp", "'zh-tw'","'DELETE'",pnBlackListID);
			}
			catch(Exception e)
			{
				throw new Exception(ClassName + ".Delete:Error occurred.-->" + e.Message);
			}
			finally
			{
				if(poDAL == null)
				{
					odal.CloseConn();
				}
			}
			return blnResult;
		}

		#endregion
	}


}
