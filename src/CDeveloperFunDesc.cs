/*
 * Reads and deletes developer function description rows, keyed by SeqNO, through CDAL and a single
 * stored procedure whose mode argument selects count, existence, one row, a page, all rows or
 * delete. Every read opens a fresh CDAL, runs one call and closes the reader and connection in
 * finally; Delete can instead run on a connection the caller passes in. Rows become
 * CDeveloperFunDesc objects through DataFromSource and are gathered in a CDeveloperFunDescs in the
 * order the reader returns them. Errors are rethrown as a new Exception holding the class and
 * method name and the inner message only.
 */
using WebBLL;
using System;
using System.Data;
using SecWiboDal;

namespace WebBLL
{
	/// <summary>
	/// CDeveloperFunDesc represent a row in DEVELOPERFUNDESC data entity.
	/// </summary>
	[Serializable]
	public class CDeveloperFunDesc : CDeveloperFunDescEntity 
	{
		public static readonly string ClassName = "CDeveloperFunDesc";
		public CDeveloperFunDesc() : base() {}

		#region Methods of CDeveloperFunDesc

		public static int GetCount() 
		{
			int nCount = 0;
			CDAL odal = null ;
			try
			{
				odal = new CDAL();
				odal.CmdType = CmdType.StoredProcedure;
				// The count comes back as a single integer from the COUNT mode; a failure is
				// rethrown with its message, never returned as zero.
				nCount = odal.ExecInt("DeveloperFunDescSelDel_sp", "'zh-tw'","'COUNT'");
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


		public static bool Exists(int pnSeqNO)
		{
			bool blnResult = false;
			CDAL odal = null ;
			try
			{
				odal = new CDAL();
				odal.CmdType = CmdType.StoredProcedure;
				blnResult = odal.ExecBoolean("DeveloperFunDescSelDel_sp", "'zh-tw'","'EXISTS'",pnSeqNO);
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
		/// Loads the row with this SeqNO into the current object; returns false without touching
		/// its fields when the procedure returns no row.
		/// </summary>
		public bool Load(int pnSeqNO)
		{
			IDataReader odr = null;
			CDAL odal = null ;
			bool blnResult = false;
			try
			{
				odal = new CDAL();
				odal.CmdType = CmdType.StoredProcedure;
				odr = odal.ExecReader("DeveloperFunDescSelDel_sp","'zh-tw'", "'ONE'", pnSeqNO);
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
				// Releasing the reader here comes before closing the connection, even when Read or
				// DataFromSource threw.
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
		/// Page index and size are passed through unchecked; the procedure alone decides where the
		/// page starts, and no rows gives an empty collection.
		/// </summary>
		public static CDeveloperFunDescs LoadPage(int pnPageIndex, int pnPageSize)
		{
			CDeveloperFunDesc oObj;
			CDeveloperFunDescs oObjs = null;
			IDataReader odr = null;
			CDAL odal = null ;
			try
			{
				oObjs = new CDeveloperFunDescs();
				odal = new CDAL();
				odal.CmdType = CmdType.StoredProcedure;
				odr = odal.ExecReader("DeveloperFunDescSelDel_sp","'zh-tw'", "'PAGE'", pnPageIndex, pnPageSize);
				while (odr.Read())
				{
					oObj = new CDeveloperFunDesc();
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
		/// Sends the text as a plain SQL command instead of a stored procedure, and expects the
		/// columns DataFromSource reads in every row.
		/// </summary>
		public static CDeveloperFunDescs LoadBySql(string psSql)
		{
			CDeveloperFunDesc oObj;
			CDeveloperFunDescs oObjs = null;
			IDataReader odr = null;
			CDAL odal = null ;
			try
			{
				oObjs = new CDeveloperFunDescs();
				odal = new CDAL();
				odal.CmdType = CmdType.SqlString;
				odr = odal.ExecReader(psSql);
				while (odr.Read())
				{
					oObj = new CDeveloperFunDesc();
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
		
		public static CDeveloperFunDescs LoadAll()
		{
			CDeveloperFunDesc oObj;
			CDeveloperFunDescs oObjs = null;
			IDataReader odr = null;
			CDAL odal = null ;
			try
			{
				oObjs = new CDeveloperFunDescs();
				odal = new CDAL();
				odal.CmdType = CmdType.StoredProcedure;
				odr = odal.ExecReader("DeveloperFunDescSelDel_sp", "'zh-tw'","'ALL'");
				while (odr.Read())
				{
					oObj = new CDeveloperFunDesc();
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
		/// With a non-null CDAL the delete runs on that connection and leaves it open for the
		/// caller; with null a local one is created and closed. The result is true unless an
		/// exception is thrown.
		/// </summary>
		public static bool Delete(CDAL poDAL, int pnSeqNO)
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
				odal.ExecNonQuery("DeveloperFunDescSelDel_sp", "'zh-tw'","'DELETE'",pnSeqNO);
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
