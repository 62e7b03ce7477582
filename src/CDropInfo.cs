/*
 * Adds data access to the record fields inherited from CDropInfoEntity: counting rows, checking
 * existence, loading one record, loading a page or all rows into a CDropInfos collection, running
 * caller SQL, and deleting by IllegalId. Each reading method opens its own CDAL and closes it in a
 * finally block. Most methods call DropInfoSelDel_sp with an action word such as 'COUNT' or 'ONE',
 * while LoadBySql and GetDataSetBySql run caller SQL as text. Rows become objects through
 * DataFromSource. Errors are rethrown with the class name in front, except in
 * GetDropInfoByFilterAndOrder, which logs the error and returns null.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Odbc;
using SecWiboDal;


namespace WebBLL
{
	[Serializable]
	public class CDropInfo : CDropInfoEntity 
	{
		public static readonly string ClassName = "CDropInfo";

		public CDropInfo()
		{
		}


		/// <summary>
		/// get drop information counts
		/// </summary>
		/// <returns>counts</returns>
		public static int GetCount()
		{
			int ret = 0;
			CDAL oDAL = null;
			
			try
			{
				oDAL = new CDAL();

				oDAL.CmdType = CmdType.StoredProcedure;
				// The COUNT action returns one integer, read through ExecInt.
				ret = oDAL.ExecInt("DropInfoSelDel_sp",
					"'zh-tw'",
					"'COUNT'");
			}
			catch (Exception e)
			{
				throw new Exception(ClassName + ".GetCount:Error occurred.-->" + e.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}

			return ret;
		}


		/// <summary>
		/// check whether a record exists
		/// </summary>
		/// <param name="psIllegalId">record id</param>
		/// <returns>true if the record exists</returns>
		public static bool Exists(string psIllegalId)
		{
			bool ret = false;
			CDAL oDAL = null;
			
			try
			{
				oDAL = new CDAL();

				oDAL.CmdType = CmdType.StoredProcedure;
				ret = oDAL.ExecBoolean("DropInfoSelDel_sp",
					"'zh-tw'",
					"'EXISTS'",
					CUtility.Quote(psIllegalId));
			}
			catch (Exception e)
			{
				throw new Exception(ClassName + ".Exists:Error occurred.-->" + e.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}

			return ret;
		}

		/// <summary>
		/// Fills this instance from the first row returned for the ID and returns true; when no row
		/// matches, it returns false and leaves the fields unchanged.
		/// </summary>
		public bool Load(string psIllegalId)
		{   
			IDataReader dtReader = null;
			CDAL oDAL = null;
			bool isSucc = false;

			try
			{
				oDAL = new CDAL();

				oDAL.CmdType = CmdType.StoredProcedure;
				dtReader = oDAL.ExecReader("DropInfoSelDel_sp",
					"'zh-tw'",
					"'ONE'",
					CUtility.Quote(psIllegalId));
		
				if (dtReader.Read())
				{
					DataFromSource(dtReader);

					isSucc = true;
				}
				else
				{
					isSucc = false;
				}
			}
			catch (Exception e)
			{ 
				throw new Exception(ClassName + ".Load:Error occurred.-->" + e.Message);
			}
			finally
			{
				// The reader is closed and disposed before the connection, and only if ExecReader
				// got as far as returning one.
				if (dtReader != null)
				{
					if(!dtReader.IsClosed)
						dtReader.Close();
					dtReader.Dispose();
				}
				oDAL.CloseConn();
			}

			return isSucc;
		}

		/// <summary>
		/// Page index and page size go straight to the PAGE action; the procedure decides which
		/// rows they select.
		/// </summary>
		public static CDropInfos LoadPage(int pnPageIndex, int pnPageSize)
		{
			CDropInfo obj;
			CDropInfos objs=null;
			IDataReader dtReader=null;
			CDAL oDAL = null;

			try
			{
				objs = new CDropInfos();
				
				oDAL = new CDAL();
				
				oDAL.CmdType = CmdType.StoredProcedure;
				dtReader = oDAL.ExecReader("DropInfoSelDel_sp",
					"'zh-tw'",
					"'PAGE'",
					pnPageIndex,
					pnPageSize);
		
				while(dtReader.Read())
				{
					// Each row needs a fresh object, because Add keeps the reference and stamps it
					// with the next AddedOrderNo.
					obj = new CDropInfo();

					obj.DataFromSource(dtReader);

					objs.Add(obj);

					obj = null;
				}

				// Returning inside try still runs finally, so the reader and connection are closed
				// before the caller receives the already filled collection.
				return objs;
			}
			catch (Exception e)
			{ 
				throw new Exception(ClassName + ".LoadPage:" + e.Message);
			}
			finally
			{
				if (dtReader != null)
				{
					if(!dtReader.IsClosed)
						dtReader.Close();
					dtReader.Dispose();
				}
				oDAL.CloseConn();
			}
		}

		/// <summary>
		/// load object by sql
		/// </summary>
		/// <param name="psSql">select sql string</param>
		/// <returns>CDropInfos object</returns>
		public static CDropInfos LoadBySql(string psSql)
		{
			CDropInfo obj;
			CDropInfos objs=null;
			IDataReader dtReader=null;
			CDAL oDAL = null;

			try
			{
				objs = new CDropInfos();
				
				oDAL = new CDAL();
				
				// psSql runs exactly as given, with no parameters, and each returned row must
				// carry the columns that DataFromSource reads.
				oDAL.CmdType = CmdType.Text;
				dtReader = oDAL.ExecReader(psSql);
		
				while(dtReader.Read())
				{
					obj = new CDropInfo();

					obj.DataFromSource(dtReader);

					objs.Add(obj);

					obj = null;
				}

				return objs;
			}
			catch (Exception e)
			{ 
				throw new Exception(ClassName + ".LoadBySql:" + e.Message);
			}
			finally
			{
				if (dtReader != null)
				{
					if(!dtReader.IsClosed)
						dtReader.Close();
					dtReader.Dispose();
				}
				oDAL.CloseConn();
			}
		}


		/// <summary>
		/// load dataset by sql
		/// </summary>
		/// <param name="psSql">select sql string</param>
		/// <returns>DataSet object</returns>
		public static DataSet GetDataSetBySql(string psSql)
		{
			DataSet ds = null;
			CDAL oDAL = null;

			try
			{
				oDAL = new CDAL();
				
				oDAL.CmdType = CmdType.Text;
				ds = oDAL.GetDataSet(psSql);

				return ds;
			}
			catch (Exception e)
			{ 
				throw new Exception(ClassName + ".LoadBySql:" + e.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
		}

		public static DataSet GetDropInfoByFilterAndOrder(string strFilter)
		{
			CDAL oDAL = null;
			DataSet dtRet = null;

			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoredProcedure;
				dtRet=oDAL.GetDataSet("DropInfoSelDel_sp",
					"'zh-tw'",
					"'WHEREANDORDER'", 
					CUtility.Quote(strFilter));
			}
			catch (Exception e)
			{
				// Failures are written through CExceptionWrite instead of being thrown, so callers
				// get null and must check for it.
				CExceptionWrite.WriteException(
					"WebBLL.CDropInfo.GetDropInfoByFilterAndOrder(string)",
					e.Message.ToString());
			}
			finally
			{
				oDAL.CloseConn();
			}
			
			return dtRet;
		}


		public static CDropInfos LoadAll()
		{
			CDropInfo obj;
			CDropInfos objs=null;
			IDataReader dtReader=null;
			CDAL oDAL = null;

			try
			{
				objs = new CDropInfos();
				
				oDAL = new CDAL();
				
				oDAL.CmdType = CmdType.StoredProcedure;
				dtReader = oDAL.ExecReader("DropInfoSelDel_sp",
					"'zh-tw'",
					"'ALL'");
		
				while(dtReader.Read())
				{
					obj = new CDropInfo();

					obj.DataFromSource(dtReader);

					objs.Add(obj);

					obj = null;
				}

				return objs;
			}
			catch (Exception e)
			{ 
				throw new Exception(ClassName + ".LoadAll:" + e.Message);
			}
			finally
			{
				if (dtReader != null)
				{
					if(!dtReader.IsClosed)
						dtReader.Close();
					dtReader.Dispose();
				}
				oDAL.CloseConn();
			}
		}

        
		/// <summary>
		/// Deletes by ID without loading the record first. With a caller's CDAL the connection
		/// stays open; ret never changes, so the result is true unless an exception is thrown.
		/// </summary>
		public static bool Delete(CDAL poDAL, string psIllegalId)
		{
			bool ret = true;
			CDAL DAL;
			if (poDAL == null)
			{
				DAL = new CDAL();
			}
			else
			{
				DAL = poDAL;
			}

			try
			{
				DAL.CmdType = CmdType.StoredProcedure;
				DAL.ExecNonQuery("DropInfoSelDel_sp",
					"'zh-tw'",
					"'DELETE'", 
					CUtility.Quote(psIllegalId));
			}
			catch (Exception e)
			{
				throw new Exception(ClassName + ".Delete:Error occurred.-->" + e.Message);
			}
			finally
			{
				if (poDAL == null)
				{
					DAL.CloseConn();
				}
			}

			return ret;
		}

	}
}
