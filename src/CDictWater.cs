/*
 * Static methods to read and delete rows keyed by AssertID, plus an instance Load, built on the
 * entity base class that holds the fields. Each database call creates or borrows a SecWiboDal.CDAL
 * and runs DictWaterSelDel_sp. The language literal and an action literal (COUNT, EXISTS, ONE,
 * DETAIL, DELETE_DETAIL or DELETE) pick the operation. LoadBySql runs caller-supplied SQL text
 * instead. Reader rows become objects through DataFromSource and are collected in a CDictWaters.
 * The delete methods can work on a caller's CDAL, whose connection they leave open.
 */
using System;
using System.Data;

namespace WebBLL
{
	[Serializable]
	public class CDictWater: CDictWaterEntity
	{
	 	/// <summary>
	 	/// Used as the prefix of wrapped exception messages; it hides the base class's ClassName,
	 	/// so messages from these methods name CDictWater.
	 	/// </summary>
	 	public static readonly string ClassName = "CDictWater";

		#region construction function

		public CDictWater()
		{
		}


		#endregion construction function

		#region public static mothod

		/// <summary>
		/// get the CDictWater list count
		/// </summary>
		/// <returns></returns>
		public static int GetCount()
		{
			int ret= 0;

			SecWiboDal.CDAL loDAL = null;
			try
			{
				loDAL=new SecWiboDal.CDAL();
				// The arguments that follow are strings that already contain their single quotes;
				// the methods that pass psAssertID run it through CUtility.Quote to get the same
				// form.
				loDAL.CmdType=SecWiboDal.CmdType.StoredProcedure;

				ret=loDAL.ExecInt
					(
						"DictWaterSelDel_sp",
						"'zh-tw'",
						"'COUNT'"
						);

			}
			catch(Exception ex)
			{
				// The new exception carries only the method name and the original message, not the
				// original exception object or its stack trace.
				throw(new Exception(ClassName + ".GetCount:Error occurred.-->" + ex.Message));
			}
			finally
			{
				// Runs on success and failure, so the connection opened for this single count is
				// released either way.
				loDAL.CloseConn();
			}
			return ret;
		}

		/// <summary>
		/// Asks the EXISTS action whether a row with this AssertID is present and returns the
		/// procedure's boolean answer.
		/// </summary>
		public static bool Exists(string psAssertID)
		{
			bool ret = false;
			SecWiboDal.CDAL loDAL = null;
			try
			{
				loDAL=new SecWiboDal.CDAL();
				loDAL.CmdType=SecWiboDal.CmdType.StoredProcedure;

				ret=loDAL.ExecBoolean
                    (
						"DictWaterSelDel_sp",
						"'zh-tw'",
						"'EXISTS'",
						SecWiboDal.CUtility.Quote(psAssertID)
					);

			}
			catch(Exception ex)
			{
				throw(new Exception(ClassName + ".Exists:Error occurred.-->" + ex.Message));
			}
			finally
			{
				loDAL.CloseConn();
			}
			return ret;
		}

		#endregion public static mothod

		#region public static mothod

		/// <summary>
		/// Fills this instance from the ONE action and returns true. When no row comes back it
		/// returns false and leaves the current fields, including IsNewAdded, untouched.
		/// </summary>
		public bool Load(string psAssertID)
		{
			IDataReader odr = null;
			SecWiboDal.CDAL loDAL = null;
			bool ret = false ;
			try
			{
				loDAL=new SecWiboDal.CDAL();
				loDAL.CmdType=SecWiboDal.CmdType.StoredProcedure;

				odr = loDAL.ExecReader
					(
						"DictWaterSelDel_sp",
						"'zh-tw'",
						"'ONE'",
						SecWiboDal.CUtility.Quote(psAssertID)
					);

				// Only the first row is read; any further rows are ignored.
				if (odr.Read())
				{
					DataFromSource(odr) ;
					ret=true;
				}else
				{
					ret=false;
				}
			}
			catch(Exception ex)
			{
				throw(new Exception(ClassName + ".Load:Error occurred.-->" + ex.Message));
			}
			finally
			{
				// The reader is closed and disposed before the connection is closed; odr is still
				// null here if ExecReader itself failed.
				if (odr != null)
				{
					if (!odr.IsClosed)
						odr.Close();
					odr.Dispose();
				}
				loDAL.CloseConn();
			}
			return ret;
		}

		/// <summary>
		///  Load by SQL text
		/// </summary>
		/// <param name="psSql">the SQL text</param>
		/// <returns></returns>
		public static CDictWaters LoadBySql(string psSql)
		{
			CDictWater loObj;
			CDictWaters loObjs= null;

			IDataReader odr=null;
			SecWiboDal.CDAL loDAL=null;

			try
			{
				// An empty result still returns this empty collection rather than null.
				loObjs = new CDictWaters();

				loDAL = new SecWiboDal.CDAL();
				loDAL.CmdType= SecWiboDal.CmdType.Text;

				// psSql runs as plain text, and every row goes through DataFromSource, so the
				// query must return the AssertID, LogoLink, UpdPort and AssertCode columns.
				odr = loDAL.ExecReader (psSql);

				while (odr.Read())
				{
					// Each row gets a fresh object that DataFromSource marks as not new, and Add
					// numbers them 1, 2, 3 in row order.
					loObj = new CDictWater();
					loObj.DataFromSource(odr);
					loObjs.Add(loObj);
					loObj = null;
				}

			}
			catch(Exception ex)
			{
				throw(new Exception(ClassName+ ".LoadBySql:" + ex.Message));
			}
			finally
			{
				if (odr != null)
				{
					if (!odr.IsClosed)
						odr.Close();
					odr.Dispose();
				}
				loDAL.CloseConn();
			}
			return loObjs;
		}

		/// <summary>
		/// Returns every row of the DETAIL action for one AssertID, or an empty collection when
		/// there are none.
		/// </summary>
		public static CDictWaters LoadDetail(string psAssertID)
		{
			CDictWater loObj;
			CDictWaters loObjs = null;

			IDataReader odr=null;
			SecWiboDal.CDAL loDAL=null;

			// The CDAL is created before the try, so a failure while constructing it reaches the
			// caller without the ClassName prefix.
			loDAL=new SecWiboDal.CDAL();
			loDAL.CmdType= SecWiboDal.CmdType.StoredProcedure;
			try
			{
				loObjs = new CDictWaters();

				odr =loDAL.ExecReader
					(
						"DictWaterSelDel_sp",
						"'zh-tw'",
						"'DETAIL'",
						SecWiboDal.CUtility.Quote(psAssertID)
					);

				while (odr.Read())
				{
					loObj = new CDictWater();
					loObj.DataFromSource(odr);
					loObjs.Add(loObj);
					loObj = null;
				}

			}
			catch(Exception ex)
			{
				throw(new Exception(ClassName + ".LoadDetail:" + ex.Message));
			}
			finally
			{
				if (odr != null)
				{
					if (!odr.IsClosed)
						odr.Close();
					odr.Dispose();
				}
				loDAL.CloseConn();
			}
			return loObjs;
		}

		/// <summary>
		/// Runs the DELETE_DETAIL action. With a null poDAL it creates and closes its own CDAL.
		/// Otherwise it uses the caller's and leaves that connection open for further calls.
		/// </summary>
		public static bool DeleteDetail(SecWiboDal.CDAL poDAL, string psAssertID)
		{
			bool ret = false;
			SecWiboDal.CDAL loDAL;

			
			if(poDAL==null)
			{
				loDAL= new SecWiboDal.CDAL();
			}else
			{
				loDAL=poDAL;
			}

			loDAL.CmdType=SecWiboDal.CmdType.StoredProcedure;
			try
			{
				loDAL.ExecNonQuery
					(
						"DictWaterSelDel_sp",
						"'zh-tw'",
						"'DELETE_DETAIL'",
						SecWiboDal.CUtility.Quote(psAssertID)
					);
				// This point is reached only when ExecNonQuery did not throw, so failures surface
				// as exceptions, never as a false result.
				ret = true;
			}
			catch(Exception ex)
			{
				throw(new Exception(ClassName + ".DeleteDetail:" + ex.Message));
			}

			if(poDAL==null)
			{
				loDAL.CloseConn();				
			}			

			return ret;
		}

		/// <summary>
		/// Follows the same connection ownership rule as DeleteDetail but runs the DELETE action.
		/// An owned connection is closed in finally, and the method returns true whenever it
		/// returns.
		/// </summary>
		public static bool Delete(SecWiboDal.CDAL poDAL,string psAssertID)
		{
			bool lbRet = true;

			SecWiboDal.CDAL loDAL;
			if(poDAL==null)
			{
				loDAL= new SecWiboDal.CDAL();
			}else
			{
				loDAL=poDAL;
			}
			try
			{
				loDAL.CmdType=SecWiboDal.CmdType.StoredProcedure;

				loDAL.ExecNonQuery
					(
						"DictWaterSelDel_sp",
						"'zh-tw'",
						"'DELETE'",
						SecWiboDal.CUtility.Quote(psAssertID)
					);
			}
			catch(Exception ex)
			{
				throw(new Exception(ClassName + ".Delete:Error occurred.-->" + ex.Message));
			}
			finally
			{
				if(poDAL==null)
				{
					loDAL.CloseConn();				
				}
			}
			return lbRet;
		}

		#endregion public static mothod

	}
}
