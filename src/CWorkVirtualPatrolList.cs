/*
 * Reads and deletes virtual patrol list rows through a CDAL data access object, mostly by calling
 * the stored procedure WorkVirtualPatrolListSelDel_sp with a language argument and an operation
 * keyword such as COUNT, EXISTS, ONE, PAGE, ALL or DELETE. Methods that read rows hand each record
 * to the inherited DataFromSource, so fetched objects come back flagged as existing rows, ready
 * for the inherited Save. Multi-row loads gather the objects in a CWorkVirtualPatrolLists
 * collection, which numbers them in read order. Every method wraps a failure in a new exception
 * whose message starts with the class and method name, and the reader-based methods close their
 * reader before the connection.
 */
using System;
using System.Data;
using SecWiboDal;

namespace WebBLL
{
	/// <summary>
	/// CWorkVirtualPatrolList 的摘要描述。
	/// </summary>
	[Serializable]
	public class CWorkVirtualPatrolList : CWorkVirtualPatrolListEntity
	{
		#region Member variable definition.
		/// <summary>
		/// Prefixed to every exception message thrown here; it hides the base class's static
		/// ClassName field of the same name, so messages from these methods name this class.
		/// </summary>
		public static readonly string ClassName = "CWorkVirtualPatrolList";
		#endregion

		#region Constructor
		public CWorkVirtualPatrolList()
		{
		}
		#endregion

		#region Interface method
		public static int GetCount()
		{
			int lnCount = 0;
			CDAL loDAL = null;

			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.StoredProcedure;
				// The integer the procedure returns for the COUNT keyword is taken as the row
				// count; the language and keyword arguments carry their own single quotes inside
				// the string.
				lnCount = loDAL.ExecInt("WorkVirtualPatrolListSelDel_sp"
					, "'zh-tw'"
					, "'COUNT'"
					);
			}
			catch(Exception ex)
			{
				throw new System.Exception(ClassName + ".GetCount:Error occurred.-->" + ex.Message);
			}
			finally
			{
				loDAL.CloseConn();
			}
			return lnCount;
		}
	
		public static bool Exists(int pnSeqNO)
		{
			bool lbExist = false;
			CDAL loDAL = null;

			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.StoredProcedure;
				lbExist = loDAL.ExecBoolean("WorkVirtualPatrolListSelDel_sp"
					, "'zh-tw'"
					, "'EXISTS'"
					, pnSeqNO
					);
			}
			catch(Exception ex)
			{
				throw new System.Exception(ClassName + ".Exists:Error occurred.-->" + ex.Message);
			}
			finally
			{
				loDAL.CloseConn();
			}
			return lbExist;
		}

		public bool Load(int pnSeqNO)
		{
			IDataReader ldr = null;
			CDAL loDAL = null;
			bool lbLoaded = false;
			
			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.StoredProcedure;
				ldr = loDAL.ExecReader("WorkVirtualPatrolListSelDel_sp"
					, "'zh-tw'"
					, "'ONE'"
					, pnSeqNO
					);

				// Only the first row is used; if the procedure returns no row, the object's fields
				// are left as they were and false is returned.
				if (ldr.Read())
				{
					DataFromSource(ldr);
					lbLoaded = true;
				}
				else
				{
					lbLoaded = false;
				}
			}
			catch(Exception ex)
			{
				throw new System.Exception(ClassName + ".Load:Error occurred.-->" + ex.Message);
			}
			finally
			{
				if (ldr != null)
				{
					if (!ldr.IsClosed) ldr.Close();
					ldr.Dispose();
				}
				// The reader is closed and disposed before the connection is closed, whether or
				// not the read succeeded.
				loDAL.CloseConn();
			}	
			return lbLoaded;			
		}
		
		public static CWorkVirtualPatrolLists LoadPage(int pnPageIndex, int pnPageSize)
		{
			CWorkVirtualPatrolList	loObj;
			CWorkVirtualPatrolLists	loObjs = null;
			IDataReader				ldr = null;
			CDAL					loDAL = null;

			try
			{
				loObjs = new CWorkVirtualPatrolLists();
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.StoredProcedure;
				// Page index and size go to the procedure unchanged; how they map to rows is
				// decided there, and an empty result gives an empty collection.
				ldr = loDAL.ExecReader("WorkVirtualPatrolListSelDel_sp"
					, "'zh-tw'"
					, "'PAGE'"
					, pnPageIndex
					, pnPageSize
					);
		
				// Add gives each object the next AddedOrderNo, so the first row read gets 1, the
				// second 2, and so on.
				while (ldr.Read())
				{
					loObj = new CWorkVirtualPatrolList();
					loObj.DataFromSource(ldr);
					loObjs.Add(loObj);
					loObj = null;
				}
			}
			catch(Exception ex)
			{
				throw new System.Exception(ClassName + ".LoadPage:" + ex.Message);
			}
			finally
			{
				if (ldr != null)
				{
					if (!ldr.IsClosed) ldr.Close();
					ldr.Dispose();
				}
				loDAL.CloseConn();
			}
			return loObjs;
		}
		
		public static CWorkVirtualPatrolLists LoadBySql(string psSql)
		{
			CWorkVirtualPatrolList  loObj;
			CWorkVirtualPatrolLists	loObjs = null;
			IDataReader				ldr = null;
			CDAL					loDAL = null;

			try
			{
				loObjs = new CWorkVirtualPatrolLists();
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.Text;
				// The caller's SQL text is run as is; its result must include the SeqNO, CamID,
				// PatrolSTime, PatrolETime, Notes and CreateName columns that DataFromSource reads
				// by name.
				ldr = loDAL.ExecReader(psSql);
		
				while (ldr.Read())
				{
					loObj = new CWorkVirtualPatrolList();
					loObj.DataFromSource(ldr);
					loObjs.Add(loObj);
					loObj = null;
				}			
			}
			catch(Exception ex)
			{
				throw new System.Exception(ClassName + ".LoadBySql:" + ex.Message);
			}
			finally
			{
				if (ldr != null)
				{
					if (!ldr.IsClosed) ldr.Close();
					ldr.Dispose();
				}
				loDAL.CloseConn();
			}
			return loObjs;			
		}

		public static CWorkVirtualPatrolLists LoadAll()
		{
			CWorkVirtualPatrolList	loObj;
			CWorkVirtualPatrolLists	loObjs = null;
			IDataReader				ldr = null;
			CDAL					loDAL = null;

			try
			{
				loObjs = new CWorkVirtualPatrolLists();
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.StoredProcedure;
				ldr = loDAL.ExecReader("WorkVirtualPatrolListSelDel_sp"
					, "'zh-tw'"
					, "'ALL'"
					);
				while (ldr.Read())
				{
					loObj = new CWorkVirtualPatrolList();
					loObj.DataFromSource(ldr);
					loObjs.Add(loObj);
					loObj = null;
				}
			}
			catch(Exception ex)
			{
				throw new System.Exception(ClassName + ".LoadAll:" + ex.Message);
			}
			finally
			{
				if (ldr != null)
				{
					if (!ldr.IsClosed) ldr.Close();
					ldr.Dispose();
				}
				loDAL.CloseConn();
			}
			return loObjs;
		}

		/// <summary>
		/// Returns true or throws; when poDAL is given, the caller keeps ownership of its
		/// connection and it is not closed here, so several calls can share one connection.
		/// </summary>
		public static bool Delete(CDAL poDAL, int pnSeqNO)
		{
			bool lbSucceed = true;
			CDAL loDAL;
			if(poDAL == null)
			{
				//建立CDAL
				loDAL = new CDAL();
			}
			else
			{
				loDAL = poDAL;
			}
		
			try
			{
				loDAL.CmdType = CmdType.StoredProcedure;
				loDAL.ExecNonQuery("WorkVirtualPatrolListSelDel_sp"
					, "'zh-tw'"
					, "'DELETE'"
					, pnSeqNO
					);
			}
			catch(Exception ex)
			{
				throw new System.Exception(ClassName + ".Delete:Error occurred.-->" + ex.Message);
			}
			finally
			{
				if(poDAL == null)
				{
					loDAL.CloseConn();
				}
			}
			return lbSucceed;
		}

		/// <summary>
		/// 依條件刪除表數據
		/// </summary>
		/// <param name="strWhere">where條件部分</param>
		public static string Delete(string strWhere)
		{
			CDAL loDAL = null;
			string rst = "";
			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.Text;
				// strWhere is appended right after where 1=1, so it must begin with a connector
				// such as AND; an empty strWhere leaves only 1=1, which matches every row of the
				// table.
				string sSql = "DELETE WorkVirtualPatrolList where 1=1 " + strWhere;
				// Whatever ExecNonQuery returns for the statement is handed back to the caller as
				// the string result.
				rst = loDAL.ExecNonQuery(sSql);
			}
			catch(Exception ex)
			{
				// The failure is logged through CExceptionWrite under this method's full name
				// before being rethrown with the class prefix.
				CExceptionWrite.WriteException("WebBLL.CWorkVirtualPatrolList.Delete(string)",ex.Message.ToString());
				throw new System.Exception(ClassName + ".Delete:Error occurred.-->" + ex.Message);
			}
			finally
			{
				loDAL.CloseConn();
			}

			return rst;
		}
		#endregion
	}
}
