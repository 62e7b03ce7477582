/*
 * Reads and deletes CUserDefaultAssertGroup records through the UserDefaultAssertGroupSelDel_sp
 * stored procedure, which picks its operation from a mode word passed after the fixed 'zh-tw'
 * argument. LoadBySql runs caller-supplied SQL text instead. Each method opens its own CDAL and
 * closes it in finally, except the two Delete overloads, which close only a CDAL they created
 * themselves. Load fills the current instance through DataFromSource, while LoadPage, LoadBySql
 * and LoadAll build one object per row into a CUserDefaultAssertGroups numbered by its Add. Every
 * failure is rethrown as a plain Exception whose message starts with the class and method name.
 */
using System;
using System.Data;
using SecWiboDal;

namespace WebBLL
{
	/// <summary>
	/// CUserDefaultAssertGroup，自動產生
	/// </summary>
	[Serializable]
	public class CUserDefaultAssertGroup : CUserDefaultAssertGroupEntity
	{
		public CUserDefaultAssertGroup ()
		{
		}

		/// <summary>
		/// Prefix for rethrown messages; for example, "CUserDefaultAssertGroup.Load:Error
		/// occurred.--&gt;" followed by the original message.
		/// </summary>
		public static readonly String ClassName = "CUserDefaultAssertGroup";
		public static int GetCount()
		{
			int iRows =0;
			CDAL poDAL = null;
			try 
			{
				poDAL = new CDAL();
				poDAL.CmdType = CmdType.StoreProcedure ;
				// Mode 'COUNT' returns the record count, which ExecInt converts to an int.
				iRows = poDAL.ExecInt("UserDefaultAssertGroupSelDel_sp", "'zh-tw'", "'COUNT'");			
			}
			catch (Exception ex)
			{
				throw new Exception(ClassName + ".GetCount:Error occurred.-->" + ex.Message);
			}
			finally
			{
				// Runs after success or failure, so the connection opened above is always closed
				// before the method leaves.
				poDAL.CloseConn();
			}
			return iRows;
		}

			

		public static bool Exists(int pnSeqNO)
		{			
			bool isExistSame = false;
			CDAL poDAL = null;
			try 
			{
				poDAL = new CDAL();
				poDAL.CmdType = CmdType.StoreProcedure ;
				// Mode 'EXISTS' checks the given SeqNO, and ExecBoolean turns the procedure's
				// result into the returned flag.
				isExistSame = poDAL.ExecBoolean("UserDefaultAssertGroupSelDel_sp", "'zh-tw'", "'EXISTS'", pnSeqNO);
			}
			catch (Exception ex)
			{
				throw new Exception(ClassName + ".Exists:Error occurred.-->" + ex.Message);
			}
			finally
			{
				poDAL.CloseConn();
			}
			return isExistSame;
		}

		public bool Load(int pnSeqNO)
			{
			IDataReader poRdr = null;
			CDAL poDAL = null;
			bool isExist = false;

			try 
			{
				poDAL = new CDAL();
				poDAL.CmdType = CmdType.StoreProcedure ;
				// Mode 'ONE' fetches the record for this SeqNO, and only the first returned row is
				// copied into this instance.
				poRdr = poDAL.ExecReader("UserDefaultAssertGroupSelDel_sp", "'zh-tw'", "'ONE'",pnSeqNO);
				// 存在
				if (poRdr.Read())
				{
					DataFromSource(poRdr);
					isExist = true;
				}
				// 不存在
				else
				{
					// When no row is found, false is returned and the instance's fields are left
					// as they were.
					isExist = false;
				}
			}
			catch (Exception ex)
			{
				throw new Exception(ClassName + ".Load:Error occurred.-->" + ex.Message);
			}
			finally
			{
				// The reader is released before the connection, and it can still be null if
				// ExecReader threw.
				if (poRdr != null)
				{
					if (!poRdr.IsClosed)
						poRdr.Close();
					poRdr.Dispose();
				}
				poDAL.CloseConn();
			}
			return isExist;
		}

		public static CUserDefaultAssertGroups LoadPage(int pnPageIndex, int pnPageSize)
		{
			CUserDefaultAssertGroup work;
			CUserDefaultAssertGroups works = null;
			IDataReader poRdr = null;
			CDAL poDAL = null;		
			try 
			{
				works = new CUserDefaultAssertGroups();
				poDAL = new CDAL();
				poDAL.CmdType = CmdType.StoreProcedure ;
				
				// Mode 'PAGE' receives index and size unchanged. Rows are then numbered 1, 2 and
				// onward in read order by the collection's Add.
				poRdr = poDAL.ExecReader("UserDefaultAssertGroupSelDel_sp", "'zh-tw'", "'PAGE'",pnPageIndex, pnPageSize);
				
				while (poRdr.Read())
				{
					work =  new CUserDefaultAssertGroup();
					work.DataFromSource(poRdr);
					works.Add(work);
					work = null;
				}

			}
			catch (Exception ex)
			{
				throw new Exception(ClassName + ".LoadPage:" + ex.Message);
			}
			finally
			{
				if (poRdr != null)
				{
					if (!poRdr.IsClosed)
						poRdr.Close();
					poRdr.Dispose();
				}
				poDAL.CloseConn();
			}
			return works;
		}

		public static CUserDefaultAssertGroups LoadBySql(string psSql)
		{
			CUserDefaultAssertGroup work;
			CUserDefaultAssertGroups works = null;
			IDataReader poRdr = null;
			CDAL poDAL = null;
			try 
			{
				works = new CUserDefaultAssertGroups();
				poDAL = new CDAL();
				// CmdType.Text executes psSql as given, and each row it returns is mapped by
				// DataFromSource like procedure rows.
				poDAL.CmdType = CmdType.Text;
				poRdr = poDAL.ExecReader(psSql);
				
				while (poRdr.Read())
				{
					work =  new CUserDefaultAssertGroup();
					work.DataFromSource(poRdr);
					works.Add(work);
					work = null;
				}
			}
			catch (Exception ex)
			{
				throw new Exception(ClassName + ".LoadBySql:" + ex.Message);
			}
			finally
			{
				if (poRdr != null)
				{
					if (!poRdr.IsClosed)
						poRdr.Close();
					poRdr.Dispose();
				}
				poDAL.CloseConn();
			}
			return works;
		}

		public static CUserDefaultAssertGroups LoadAll()
		{
			CUserDefaultAssertGroup work;
			CUserDefaultAssertGroups works = null;
			IDataReader poRdr = null;
			CDAL poDAL = null;		
			try 
			{
				works = new CUserDefaultAssertGroups();
				poDAL = new CDAL();
				poDAL.CmdType = CmdType.StoreProcedure ;
				
				// Mode 'ALL' reads every record without paging.
				poRdr = poDAL.ExecReader("UserDefaultAssertGroupSelDel_sp", "'zh-tw'","'ALL'");
				
				while (poRdr.Read())
				{
					work =  new CUserDefaultAssertGroup();
					work.DataFromSource(poRdr);
					works.Add(work);
					work = null;
				}

			}
			catch (Exception ex)
			{
				throw new Exception(ClassName + ".LoadAll:" + ex.Message);
			}
			finally
			{
				if (poRdr != null)
				{
					if (!poRdr.IsClosed)
						poRdr.Close();
					poRdr.Dispose();
				}
				poDAL.CloseConn();
			}
			return works;
		}

		public static bool Delete(CDAL poDAL, int pnSeqNO)
		{
			// The result is true whenever the call completes; failures arrive as exceptions, never
			// as false.
			bool lbResult = true;
			// The connection is closed here only when this method created the CDAL. A caller
			// passing its own keeps it open for further commands and closes it itself.
			bool lbNew = (poDAL == null);
			if(lbNew)
				poDAL = new CDAL();
			try
			{
				poDAL.CmdType = CmdType.StoreProcedure; // 設定為儲存程序			
				// 執行刪除的語法
				poDAL.ExecNonQuery("UserDefaultAssertGroupSelDel_sp", "'zh-tw'","'DELETE'", pnSeqNO);
			}
			catch (Exception ex)
			{
				throw new Exception(ClassName + ".Delete:Error occurred.-->" + ex.Message);
			}
			finally
			{
				if(lbNew)
				{
					poDAL.CloseConn();
				}
			}
			return lbResult;
		}

		public static bool Delete(CDAL poDAL, string strAssertGroupID, string strUserCode)
		{
			bool lbResult = true;
			bool lbNew = (poDAL == null);
			if(lbNew)
				poDAL = new CDAL();
			try
			{
				// Mode 'DELETE2' deletes by assert group ID and user code, in that argument order,
				// both passed through CUtility.Quote.
				poDAL.CmdType = CmdType.StoreProcedure; // 設定為儲存程序			
				// 執行刪除的語法
				poDAL.ExecNonQuery("UserDefaultAssertGroupSelDel_sp", "'zh-tw'","'DELETE2'", CUtility.Quote(strAssertGroupID), CUtility.Quote(strUserCode));
			}
			catch (Exception ex)
			{
				throw new Exception(ClassName + ".Delete:Error occurred.-->" + ex.Message);
			}
			finally
			{
				if(lbNew)
				{
					poDAL.CloseConn();
				}
			}
			return lbResult;
		}

		// 依使用者所擁有的群組
		public static DataSet AssertGroupListByUserDefault(string strUserCode)
		{
			CDAL poDAL = null;
			DataSet poDataSet;
			try 
			{
				poDAL = new CDAL();
				poDAL.CmdType = CmdType.StoreProcedure ;
				// Mode 'AGLBD' with the quoted user code; the result is returned as a DataSet
				// without mapping to objects.
				poDataSet = poDAL.GetDataSet("UserDefaultAssertGroupSelDel_sp", "'zh-tw'","'AGLBD'", CUtility.Quote(strUserCode));
		
			}
			catch (Exception ex)
			{
				// Rethrowing here is what makes returning poDataSet valid: it is read only after
				// GetDataSet has succeeded.
				throw new Exception(ClassName + ".AssertGroupListByUserDefault:" + ex.Message);
			}
			finally
			{
			poDAL.CloseConn();
			}
			return poDataSet;
		}

	}
}
