/*
 * Static data-access methods for illegal-info records. Each one opens a CDAL connection, makes one
 * call to the stored procedure IllegalInfoSelDel_sp with the language 'zh-tw' and a quoted mode
 * word for the operation (COUNT, EXISTS, ONE, PAGE, ALL, IllegalCar, IllegalInfoByCarNo, WHERE,
 * DELETE), and closes the connection in finally. Reader-based methods fill one CIllegalInfo per
 * row through DataFromSource and collect them in a CIllegalInfos, whose Add numbers each item in
 * read order. The count, exists and reader-based methods wrap a failure in a new Exception
 * prefixed with ClassName. The DataSet methods log the error through CExceptionWrite and return
 * null. Delete alone can reuse a caller's CDAL, and it reports failure as false.
 */
using System;
using System.Data;
using System.Data.OleDb;
using SecWiboDal;

namespace WebBLL
{
	/// <summary>
	/// CIllegalInfo 的摘要描述。
	/// </summary>
	/// 
	[Serializable]
	public class CIllegalInfo : CIllegalInfoEntity
	{
		/// <summary>
		/// Put in front of rethrown messages so the failing method can be traced, e.g.
		/// "CIllegalInfo.GetCount:Error occurred.--&gt;" followed by the inner message.
		/// </summary>
		public static readonly string ClassName = "CIllegalInfo";

        #region "Constructor"
		public CIllegalInfo() : base()
		{
		}

	
	

		#endregion
        #region "Public Static Method"



		public static int GetCount()
		{
			int nCount = 0;
			CDAL loDAL = null;
			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.StoredProc;
				// Every argument is passed as text already wrapped in single quotes ('zh-tw',
				// 'COUNT'), in the order the procedure expects.
				nCount =  loDAL.ExecInt("IllegalInfoSelDel_sp"
					, "'zh-tw'"
					, "'COUNT'");
				return(nCount);
			}
			catch(Exception e)
			{
				// Only the inner exception's Message is carried into the new exception; it is not
				// attached as InnerException, so its stack trace is lost.
				throw new Exception(ClassName+ ".GetCount:Error occurred.-->" + e.Message);
			}
			finally
			{
				loDAL.CloseConn();
			}
		}
		public static bool Exists(string pnIllegalId)
		{
			bool bExists = false;
			CDAL loDAL = null;
			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.StoredProc;
				// The id goes through CUtility.ToSQL, while the mode words are passed as quoted
				// literals.
				bExists =  loDAL.ExecBoolean("IllegalInfoSelDel_sp"
					, "'zh-tw'"
					, "'EXISTS'"
					, CUtility.ToSQL(pnIllegalId));
				return(bExists);
			}
			catch(Exception e)
			{
				throw new Exception(ClassName+ ".Exists:Error occurred.-->" + e.Message);
			}
			finally
			{
				loDAL.CloseConn();
			}
		}
		public bool Load(string pnIllegalId)
		{
			IDataReader loIDR = null;
			CDAL loDAL = null;
			bool bLoaded = false;
			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.StoredProc;
				// Only the first row is used; with no row the entity keeps its current values and
				// false is returned.
				loIDR = loDAL.ExecReader("IllegalInfoSelDel_sp"
					, "'zh-tw'"
					, "'ONE'"
					, CUtility.ToSQL(pnIllegalId));
				if ( loIDR.Read() )
				{
					this.DataFromSource(loIDR);
					bLoaded = true;
				}
				else
				{
					bLoaded = false;
				}
				return bLoaded;
			}
			catch(Exception e)
			{
				throw new Exception(ClassName+ ".Load:Error occurred.-->" + e.Message);
			}
			finally
			{
				// The reader is closed only if ExecReader returned one, so a failure inside
				// ExecReader still reaches CloseConn.
				if ( loIDR != null )
				{
					if ( !loIDR.IsClosed )
						loIDR.Close();
					loIDR.Dispose();
				}
				loDAL.CloseConn();
			}
		}	
	
		public static CIllegalInfos LoadPage(int pnPageIndex, int pnPageSize)
		{
			CIllegalInfos loCIllegalInfos = null;
			CIllegalInfo loCIllegalInfo = null;
			IDataReader loIDR = null;
			CDAL loDAL = null;
			try
			{
				loCIllegalInfos = new CIllegalInfos();
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.StoredProc;
				// Page index and size are passed as plain ints; which rows make up a page is
				// decided by the procedure.
				loIDR = loDAL.ExecReader("IllegalInfoSelDel_sp"
					, "'zh-tw'"
					, "'PAGE'"
					, pnPageIndex
					, pnPageSize);
				while( loIDR.Read() )
				{
					// A new object is made for each row because DataFromSource fills the instance
					// it is called on; Add then stamps AddedOrderNo 1, 2, 3 in read order.
					loCIllegalInfo = new CIllegalInfo();
					loCIllegalInfo.DataFromSource(loIDR);
					loCIllegalInfos.Add(loCIllegalInfo);
					loCIllegalInfo = null;
				}
				return loCIllegalInfos;
			}
			catch(Exception e)
			{
				throw new Exception(ClassName+ ".LoadPage:" + e.Message);
			}
			finally
			{
				if ( loIDR != null )
				{
					if ( !loIDR.IsClosed )
						loIDR.Close();
					loIDR.Dispose();
				}
				loDAL.CloseConn();
			}
		}

		public static CIllegalInfos LoadBySql(string psSql)
		{
			CIllegalInfos loCIllegalInfos = null;
			CIllegalInfo loCIllegalInfo = null;
			IDataReader loIDR = null;
			CDAL loDAL = null;
			try
			{
				loCIllegalInfos = new CIllegalInfos();
				loDAL = new CDAL();
				// With CmdType.Sql, psSql is executed as given, as command text rather than a
				// procedure name.
				loDAL.CmdType = CmdType.Sql;
				loIDR = loDAL.ExecReader(psSql);
			
			
				while( loIDR.Read() )
				{
					loCIllegalInfo = new CIllegalInfo();
					loCIllegalInfo.DataFromSource(loIDR);
					loCIllegalInfos.Add(loCIllegalInfo);
					loCIllegalInfo = null;
				}
				return loCIllegalInfos;
			}
			catch(Exception e)
			{
				throw new Exception(ClassName+ ".LoadBySql:" + e.Message);
			}
			finally
			{
				if ( loIDR != null )
				{
					if ( !loIDR.IsClosed )
						loIDR.Close();
					loIDR.Dispose();
				}
				loDAL.CloseConn();
			}
		}

		public static System.Data.DataSet GetIllegalInfoByCarNo(string strCarNo)
		{
			
			SecWiboDal.CDAL  loDAL = null;
			DataSet ds = null;
			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.StoredProc;
				
				// The car number goes through CUtility.Quote, whereas the id-based calls use
				// ToSQL.
				ds = loDAL.GetDataSet("IllegalInfoSelDel_sp"
					, "'zh-tw'"
					, "'IllegalInfoByCarNo'"
					, SecWiboDal.CUtility.Quote(strCarNo));

			}
			catch(Exception ex)
			{
				// Errors are only logged here: ds stays null, so callers must check the result for
				// null.
				WebBLL.CExceptionWrite.WriteException("WebBLL.CIllegalInfo.GetIllegalInfoByCarNo()", ex.Message.ToString());
			}
			finally
			{
				loDAL.CloseConn();
			}
			
			return(ds);
		}

		public static System.Data.DataSet GetIllegalInfoByIllegalId(string IllegalId)
		{
			
			SecWiboDal.CDAL  loDAL = null;
			DataSet ds = null;
			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.StoredProc;
				
				ds = loDAL.GetDataSet("IllegalInfoSelDel_sp"
					, "'zh-tw'"
					, "'ONE'"
					, SecWiboDal.CUtility.ToSQL(IllegalId));
				
			}
			catch(Exception ex)
			{
				WebBLL.CExceptionWrite.WriteException("WebBLL.CIllegalInfo.GetIllegalInfoByIllegalId(int)", ex.Message.ToString());
			}
			finally
			{
				loDAL.CloseConn();
			}
			
			return(ds);
		}
		
		public static System.Data.DataSet GetAllIllegalCars()
		{
			
			CDAL  loDAL = null;
			DataSet ds = null;
			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.StoredProc;
				
				ds = loDAL.GetDataSet("IllegalInfoSelDel_sp"
					, "'zh-tw'"
					, "'IllegalCar'");
				
			}
			catch(Exception ex)
			{
				WebBLL.CExceptionWrite.WriteException("WebBLL.CIllegalInfo.GetAllCIllegalCars()", ex.Message.ToString());
			}
			finally
			{
				loDAL.CloseConn();
			}
			
			return(ds);
		}
	

		public static System.Data.DataSet GetIllegalInfoByFilter(string strFilter)
		{
			CDAL  loDAL = null;
			DataSet ds = null;
			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.StoredProc;
				
				// strFilter is quoted and passed to the procedure under the WHERE mode.
				ds = loDAL.GetDataSet("IllegalInfoSelDel_sp"
					, "'zh-tw'"
					, "'WHERE'"
					, SecWiboDal.CUtility.Quote(strFilter));

			}
			catch(Exception ex)
			{
				WebBLL.CExceptionWrite.WriteException("WebBLL.CIllegalInfo.GetIllegalInfoByFilter(string)", ex.Message.ToString());
			}
			finally
			{
				loDAL.CloseConn();
			}
			return(ds);
		}
		
		
		
		
		public static CIllegalInfos LoadAll()
		{
			CIllegalInfos loCIllegalInfos = null;
			CIllegalInfo loCIllegalInfo = null;
			IDataReader loIDR = null;
			CDAL loDAL = null;
			try
			{
				loCIllegalInfos = new CIllegalInfos();
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.StoredProc;
				loIDR = loDAL.ExecReader("IllegalInfoSelDel_sp"
					, "'zh-tw'"
					, "'ALL'");
				while( loIDR.Read() )
				{
					loCIllegalInfo = new CIllegalInfo();
					loCIllegalInfo.DataFromSource(loIDR);
					loCIllegalInfos.Add(loCIllegalInfo);
					loCIllegalInfo = null;
				}
				return loCIllegalInfos;
			}
			catch(Exception e)
			{
				throw new Exception(ClassName+ ".LoadAll:" + e.Message);
			}
			finally
			{
				if ( loIDR != null )
				{
					if ( !loIDR.IsClosed )
						loIDR.Close();
					loIDR.Dispose();
				}
				loDAL.CloseConn();
			}
			return(loCIllegalInfos);
		}
			
		
		
		
	
		/// <summary>
		/// Uses poDAL when one is given and creates its own CDAL otherwise. Any exception is
		/// swallowed and reported only as a false return.
		/// </summary>
		public static bool Delete(CDAL poDAL, string pnIllegalId)
		{
			bool bSuccess = true;
			CDAL loDAL;
			if ( poDAL == null )
			{
				loDAL = new CDAL();
			}
			else
			{
				loDAL = poDAL;
			}
			try
			{

				loDAL.CmdType = CmdType.StoredProc;
				loDAL.ExecNonQuery("IllegalInfoSelDel_sp"
					, "'zh-tw'"
					, "'DELETE'"
					,CUtility.ToSQL(pnIllegalId));
			}
			catch(Exception )
			{
				bSuccess = false;
			}
			finally
			{
				// Only a self-created DAL is closed, so a connection supplied by the caller stays
				// usable for later calls.
				if ( poDAL == null )
				{
					loDAL.CloseConn();
				}
			}
			return(bSuccess);
		}

		#endregion




	}
}
