/*
 * Adds database reads and a static delete to the CVio_jdczpEntity record, which supplies the
 * fields, Save and DataFromSource. Each method creates its own CDAL and closes it in finally. Most
 * reads call Vio_jdczpSelDel_sp with an action word such as COUNT, EXISTS, ONE, PAGE or ALL.
 * Multi-row reads build each item with DataFromSource and append it through CVio_jdczps.Add, which
 * numbers the items in read order. Errors are rethrown as a new Exception whose message carries
 * the class and method name.
 */
using System;
using System.Data;
using SecWiboDal;


namespace WebBLL{
/// <summary>
/// CVio_jdczp
/// Date:2019-01-13
/// </summary>
[Serializable]
public class CVio_jdczp : CVio_jdczpEntity
{
	/// <summary>
	/// Used only to prefix exception messages.
	/// </summary>
	public static readonly string ClassName = "CVio_jdczp"; // 当前类名
    
	// 生成的构造函数
	public CVio_jdczp()
	{
	}
	//获取符合条件的记录数

	public static int GetCount()
	{
		int	lnCount = 0;

		CDAL loDAL = null;

		try
		{
			loDAL	=	new CDAL();

			loDAL.CmdType = CmdType.StorePocedure; //don't use Text to avoid SQL Injection

			// ExecInt reads a single integer result from the COUNT action.
			lnCount =loDAL.ExecInt("Vio_jdczpSelDel_sp",
				"'zh-tw'",
				"'COUNT'"
				);
		}
		catch(Exception x)
		{
			throw new Exception(ClassName + ".GetCount:Error occurred.-->" + x.Message);
		}
		finally
		{
			// Each static read owns its connection, so it closes it whether or not the call
			// succeeded.
			loDAL.CloseConn();
		}
		return lnCount;
	}
	//检查某键值对象是否存在

	public static bool Exists(string psXH)
	{
		bool	lbFound = false;

		CDAL loDAL = null;

		try
		{
			loDAL	=	new CDAL();									

			loDAL.CmdType = CmdType.StorePocedure; //don't use Text to avoid SQL Injection

			// The key is wrapped by CUtility.Quote before being passed, in the same quoted form as
			// the literal action arguments.
			lbFound = loDAL.ExecBoolean("Vio_jdczpSelDel_sp",
				"'zh-tw'",
				"'EXISTS'",
				CUtility.Quote(psXH)
				);
		}
		catch(Exception x)
		{
			throw new Exception(ClassName + ".Exists:Error occurred.-->" + x.Message);
		}
		finally
		{
			loDAL.CloseConn();
		}
		return lbFound;
	}
	//主键加载方法 - 参数：参数和主键值

	public bool Load(string psXH)
	{
		IDataReader	ldr = null;								
		CDAL loDAL = null;
		bool lbLoaded = false;
		try
		{
			loDAL	=	new CDAL();

			loDAL.CmdType = CmdType.StorePocedure; //don't use Text to avoid SQL Injection

			ldr = loDAL.ExecReader("Vio_jdczpSelDel_sp",
				"'zh-tw'",
				"'ONE'",
				CUtility.Quote(psXH)
				);
			// Only the first row is used. With no row, the object keeps whatever values it had and
			// false is returned.
			if (ldr.Read())
			{
				// This also sets IsNewAdded to false, so a later Save on this object becomes EDIT
				// or DELETE.
				DataFromSource(ldr);
				lbLoaded = true;
			}
			else
			{
				lbLoaded = false;
			}
		}
		catch(Exception x)
		{
			throw new Exception(ClassName + ".Load:Error occurred.-->" + x.Message);
		}
		finally
		{
			// The reader is closed before the connection; it stays null if ExecReader threw.
			if (ldr != null)
			{
				if (!ldr.IsClosed)
					ldr.Close();
				ldr.Dispose();
			}
			loDAL.CloseConn();
		}
		return lbLoaded;
	}

	//分页查询法 - 返回：CVio_jdczps

	public static CVio_jdczps LoadPage(int pnPageIndex, int pnPageSize)
	{
		CVio_jdczps	loCVio_jdczps = null;

		CVio_jdczp loCVio_jdczp = null;

		IDataReader	ldr = null;

		CDAL loDAL = null;

		try
		{
			loCVio_jdczps = new CVio_jdczps();

			loDAL = new CDAL();

			loDAL.CmdType = CmdType.StorePocedure; //don't use Text to avoid SQL Injection

			// pnPageIndex and pnPageSize are handed to the procedure unchanged; this method does
			// no range check on them.
			ldr = loDAL.ExecReader("Vio_jdczpSelDel_sp",
				"'zh-tw'",
				"'PAGE'",
				pnPageIndex,
				pnPageSize
				);
			while (ldr.Read())
			{
				loCVio_jdczp = new CVio_jdczp();
				loCVio_jdczp.DataFromSource(ldr);
				// Add stamps AddedOrderNo, so the items are numbered 1, 2, 3 and so on in read
				// order within this new collection.
				loCVio_jdczps.Add(loCVio_jdczp);
				loCVio_jdczp = null;
			}
			// Although this returns from inside try, the finally block still closes the reader and
			// connection before the caller gets the collection.
			return loCVio_jdczps;
		}
		catch(Exception x)
		{
			throw new Exception(ClassName + ".LoadPage:" + x.Message);
		}
		finally
		{
			if (ldr != null)
			{
				if (!ldr.IsClosed)
					ldr.Close();
				ldr.Dispose();
			}
			loDAL.CloseConn();
		}
	}
	//通过Sql语句获得对象集合

	public static CVio_jdczps LoadBySql(string psSql)
	{
		CVio_jdczps	loCVio_jdczps = null;

		CVio_jdczp loCVio_jdczp = null;

		IDataReader	ldr = null;

		CDAL loDAL = null;

		try
		{
			loCVio_jdczps = new CVio_jdczps();

			loDAL = new CDAL();

			// Text mode runs psSql exactly as given. Its result must include every column name
			// that DataFromSource reads, or reading the row fails.
			loDAL.CmdType = CmdType.Text;

			ldr = loDAL.ExecReader(psSql);

			while (ldr.Read())
			{
				loCVio_jdczp = new CVio_jdczp();
				loCVio_jdczp.DataFromSource(ldr);
				loCVio_jdczps.Add(loCVio_jdczp);
				loCVio_jdczp = null;
			}
			return loCVio_jdczps;
		}
		catch(Exception x)
		{
			throw new Exception(ClassName + ".LoadBySql:" + x.Message);
		}
		finally
		{
			if (ldr != null)
			{
				if (!ldr.IsClosed)
					ldr.Close();
				ldr.Dispose();
			}
			loDAL.CloseConn();
		}
	}

	//加载整个表 - 返回：CVio_jdczps


	public static CVio_jdczps LoadAll()
	{
		CVio_jdczps	loCVio_jdczps = null;

		CVio_jdczp loCVio_jdczp = null;

		IDataReader	ldr = null;

		CDAL loDAL = null;

		try
		{
			loCVio_jdczps = new CVio_jdczps();

			loDAL = new CDAL();

			loDAL.CmdType = CmdType.StorePocedure; //don't use Text to avoid SQL Injection

			// The ALL action reads every row, and the whole result is held in memory.
			ldr = loDAL.ExecReader("Vio_jdczpSelDel_sp",
				"'zh-tw'",
				"'ALL'"
				);
			while (ldr.Read())
			{
				loCVio_jdczp = new CVio_jdczp();
				loCVio_jdczp.DataFromSource(ldr);
				loCVio_jdczps.Add(loCVio_jdczp);
				loCVio_jdczp = null;
			}
			return loCVio_jdczps;
		}
		catch(Exception x)
		{
			throw new Exception(ClassName + ".LoadAll:" + x.Message);
		}
		finally
		{
			if (ldr != null)
			{
				if (!ldr.IsClosed)
					ldr.Close();
				ldr.Dispose();
			}
			loDAL.CloseConn();
		}
	}	


	//静态删除 - 参数：删除的键值

	public static bool Delete(CDAL poDAL, string psXH)
	{
		// Stays true; a failure is reported by an exception, not by a false result.
		bool	lbDone = true;

		CDAL loDAL;
		
		if(poDAL == null)
		{
			loDAL = new CDAL();  
		}
		else
		{
			loDAL = poDAL;
		}

		try
		{
			//unConstrained Delete                        

			loDAL.CmdType = CmdType.StorePocedure; //don't use Text to avoid SQL Injection

			// This needs only the key and does not load or check the row first, unlike the delete
			// path of Save, which needs a loaded object.
			loDAL.ExecNonQuery("Vio_jdczpSelDel_sp",
				"'zh-tw'",
				"'DELETE'",
				CUtility.Quote(psXH)
				);

		}
		catch(Exception x)
		{
			throw new Exception(ClassName + ".Delete:Error occurred.-->" + x.Message);
		}
		finally
		{
			
			// A caller-supplied CDAL is left open so it can be reused.
			if(poDAL == null)
			{
				loDAL.CloseConn();
			}
		}
		return lbDone;
	}
}
}
