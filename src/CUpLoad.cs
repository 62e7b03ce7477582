/*
 * Adds database access to the upload entity. Static methods count, test, page, list or delete
 * upload records, and Load fills the current instance from one record. Each reading method opens
 * its own CDAL, builds items through DataFromSource, and in finally closes the reader before the
 * connection. Every procedure call passes the same language argument plus an action code that
 * selects the operation. Failures are rethrown with the class and method name in front of the
 * message.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SecWiboDal;
using System.Web;

namespace WebBLL
{
	[Serializable]
	public class CUpLoad : CUpLoadEntity
	{
		public static readonly string ClassName = "CUpLoad";

		public CUpLoad()
		{
		}

		public static int GetCount()
		{
			int lnResult = 0;
			CDAL poDAL = null;

			try
			{
				poDAL = new CDAL();
				poDAL.CmdType = CmdType.StoreProcedure;
				lnResult = poDAL.ExecInt("UpLoadSelDel_sp", "'zh-tw'", "'COUNT'");
			}
			catch (Exception ex)
			{
				throw new Exception(ClassName + ".GetCount:Error occurred.-->" + ex.Message);
			}
			finally
			{
				poDAL.CloseConn();
			}

			return lnResult;
		}

		public static bool Exists(int pnRecordID)
		{
			bool lnResult = false;
			CDAL poDAL = null;

			try
			{
				poDAL = new CDAL();
				poDAL.CmdType = CmdType.StoreProcedure;
				lnResult = poDAL.ExecBoolean("UpLoadSelDel_sp", "'zh-tw'", "'EXISTS'", pnRecordID);
			}
			catch (Exception ex)
			{
				throw new Exception(ClassName + ".Exists:Error occurred.-->" + ex.Message);
			}
			finally
			{
				poDAL.CloseConn();
			}

			return lnResult;
		}

		/// <summary>
		/// Fills this instance from the first row returned for pnRecordID and returns true. When no
		/// row matches, it leaves the instance unchanged and returns false.
		/// </summary>
		public bool Load(int pnRecordID)
		{
			IDataReader pdr = null;
			CDAL poDAL = null;
			bool bolResult = false;
			try
			{
				poDAL = new CDAL();
				poDAL.CmdType = CmdType.StoreProcedure;
				pdr = poDAL.ExecReader("UpLoadSelDel_sp", "'zh-tw'", "'ONE'", pnRecordID);
				if (pdr.Read())
				{
					DataFromSource(pdr);
					bolResult = true;
				}
				else
				{
					bolResult = false;
				}
			}
			catch (Exception ex)
			{
				throw new Exception(ClassName + ".Load:Error occurred.-->" + ex.Message);
			}
			finally
			{
				// The reader is closed and disposed before CloseConn. The null check covers an
				// exception thrown before ExecReader returned.
				if (pdr != null)
				{
					if (!pdr.IsClosed) pdr.Close();
					pdr.Dispose();
				}
				poDAL.CloseConn();
			}
			return bolResult;
		}

		/// <summary>
		/// Builds a fresh CUpLoads in reader order, and Add stamps the items with order numbers.
		/// How pnPageIndex and pnPageSize select rows is decided by the procedure.
		/// </summary>
		public static CUpLoads LoadPage(int pnPageIndex, int pnPageSize)
		{
			CUpLoad oReturn;
			CUpLoads oReturns = null;
			IDataReader pdr = null;

			CDAL poDAL = null;

			try
			{
				oReturns = new CUpLoads();
				poDAL = new CDAL();
				poDAL.CmdType = CmdType.StoreProcedure;
				pdr = poDAL.ExecReader("UpLoadSelDel_sp", "'zh-tw'", "'PAGE'", pnPageIndex, pnPageSize);

				while (pdr.Read())
				{
					oReturn = new CUpLoad();
					oReturn.DataFromSource(pdr);
					oReturns.Add(oReturn);
					oReturn = null;
				}
			}
			catch (Exception ex)
			{
				throw new Exception(ClassName + ".LoadPage:" + ex.Message);
			}
			finally
			{
				if (pdr != null)
				{
					if (!pdr.IsClosed) pdr.Close();
					pdr.Dispose();
				}
				poDAL.CloseConn();
			}
			return oReturns;
		}

		/// <summary>
		/// Runs psSql as a plain text command instead of a stored procedure. Its result must
		/// contain every column DataFromSource reads by name.
		/// </summary>
		public static CUpLoads LoadBySql(string psSql)
		{
			CUpLoad oReturn;
			CUpLoads oReturns = null;
			IDataReader pdr = null;
			CDAL poDAL = null;

			try
			{
				oReturns = new CUpLoads();
				poDAL = new CDAL();
				poDAL.CmdType = CmdType.SQL;
				pdr = poDAL.ExecReader(psSql);

				while (pdr.Read())
				{
					oReturn = new CUpLoad();
					oReturn.DataFromSource(pdr);
					oReturns.Add(oReturn);
					oReturn = null;
				}
			}
			catch (Exception ex)
			{
				throw new Exception(ClassName + ".LoadBySql:" + ex.Message);
			}
			finally
			{
				if (pdr != null)
				{
					if (!pdr.IsClosed) pdr.Close();
					pdr.Dispose();
				}
				poDAL.CloseConn();
			}
			return oReturns;
		}

		public static CUpLoads LoadAll()
		{
			CUpLoad oReturn;
			CUpLoads oReturns = null;
			IDataReader pdr = null;

			CDAL poDAL = null;

			try
			{
				oReturns = new CUpLoads();
				poDAL = new CDAL();
				poDAL.CmdType = CmdType.StoreProcedure;
				pdr = poDAL.ExecReader("UpLoadSelDel_sp", "'zh-tw'", "'ALL'");

				while (pdr.Read())
				{
					oReturn = new CUpLoad();
					oReturn.DataFromSource(pdr);
					oReturns.Add(oReturn);
					oReturn = null;
				}
			}
			catch (Exception ex)
			{
				throw new Exception(ClassName + ".LoadAll:" + ex.Message);
			}
			finally
			{
				if (pdr != null)
				{
					if (!pdr.IsClosed) pdr.Close();
					pdr.Dispose();
				}
				poDAL.CloseConn();
			}
			return oReturns;
		}

		/// <summary>
		/// Like Save, this closes only a CDAL it created and leaves a caller's CDAL open. It
		/// returns true whenever the procedure call does not throw.
		/// </summary>
		public static bool Delete(CDAL poDAL, int pnRecordID)
		{
			bool lnResult = true;
			CDAL oDAL;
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
				oDAL.CmdType = CmdType.StoreProcedure;
				oDAL.ExecNonQuery("UpLoadSelDel_sp", "'zh-tw'", "'DELETE'", pnRecordID);
				
			}
			catch (Exception ex)
			{
				throw new Exception(ClassName + ".Delete:Error occurred.-->" + ex.Message);
			}
			finally
			{
				if (poDAL == null)
				{
					oDAL.CloseConn();
				}
			}

			return lnResult;
		}
	}
}
