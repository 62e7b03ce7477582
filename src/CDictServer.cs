/*
 * Reads and deletes server dictionary records and reports server connection data, mostly through
 * DictServerSelDel_sp. The procedure's second argument picks the operation: COUNT, EXISTS, ONE,
 * DETAIL, DELETE, DELETE_DETAIL, INFO or INFOBYGroup. Query helpers open their own CDAL and close
 * it in finally, while Delete and DeleteDetail can run on a caller's CDAL. Loaded rows become
 * CDictServer objects through DataFromSource and are gathered in a CDictServers collection. A few
 * methods build SQL text directly, quoting values through SqlText. Two helpers queue an Off
 * command for each server matching a level or group.
 */
using System;
using SecWiboDal;

namespace WebBLL
{
	[Serializable]
	public class CDictServer:CDictServerEntity
	{
		public static readonly string ClassName="CDictServer";

		public CDictServer()
		{
		}

		/// <summary>
		/// Doubles each single quote so a value can sit inside a quoted SQL literal: O'Neil becomes
		/// O''Neil. Null becomes an empty string.
		/// </summary>
		private static string SqlText(string psValue)
		{
			return psValue==null?string.Empty:psValue.Replace("'","''");
		}

		public static int GetCount()
		{
			int lnCount=0;
			CDAL loDAL=null;

			try
			{
				loDAL=new CDAL();
				loDAL.CmdType=SecWiboDal.CmdType.StoreProceduce;
				lnCount=loDAL.ExecInt("DictServerSelDel_sp","'zh-tw'","'COUNT'");
			}
			catch(Exception exp)
			{
				// Failures are logged through CExceptionWrite and then rethrown with a ClassName
				// prefix, the pattern used throughout this class.
				CExceptionWrite.WriteException("WebBLL.CDictServer.GetCount()",exp.Message.ToString());
				throw new Exception(ClassName+".GetCount:Error occurred.-->"+exp.Message);
			}
			finally
			{
				loDAL.CloseConn();
			}
			return lnCount;
		}

		/// <summary>
		/// Asks the procedure whether psAssertID exists, passing the ID through CUtility.Quote.
		/// </summary>
		public static bool Exists(string psAssertID)
		{
			bool lbExists=false;
			CDAL loDAL=null;

			try
			{
				loDAL=new CDAL();
				loDAL.CmdType=SecWiboDal.CmdType.StoreProceduce;
				lbExists=loDAL.ExecBoolean("DictServerSelDel_sp",
					"'zh-tw'",
					"'EXISTS'",
					CUtility.Quote(psAssertID));
			}
			catch(Exception exp)
			{
				CExceptionWrite.WriteException("WebBLL.CDictServer.Exists(string)",exp.Message.ToString());
				throw new Exception(ClassName+".Exists:Error occurred.-->"+exp.Message);
			}
			finally
			{
				loDAL.CloseConn();
			}
			return lbExists;
		}

		/// <summary>
		/// Fills this object from the first row the ONE action returns and reports whether a row
		/// was found. With no row, DataFromSource is not called and the fields keep their previous
		/// values.
		/// </summary>
		public bool Load(string psAssertID)
		{
			System.Data.IDataReader ldr=null;
			CDAL loDAL=null;
			bool lbLoaded=false;

			try
			{
				loDAL=new CDAL();
				loDAL.CmdType=SecWiboDal.CmdType.StoreProceduce;
				ldr=loDAL.ExecReader("DictServerSelDel_sp",
					"'zh-tw'",
					"'ONE'",
					CUtility.Quote(psAssertID));
				if(ldr.Read())
				{
					DataFromSource(ldr);
					lbLoaded=true;
				}
				else
				{
					lbLoaded=false;
				}			
			}
			catch(Exception exp)
			{
				CExceptionWrite.WriteException("WebBLL.CDictServer.Load(string)",exp.Message.ToString());
				throw new Exception(ClassName+".Load:Error occurred.-->"+exp.Message);
			}
			finally
			{
				// The reader is closed and disposed before the connection, and only if it was
				// opened.
				if (ldr!=null) 
				{
					if(!ldr.IsClosed)
						ldr.Close();
					ldr.Dispose();
				}
				loDAL.CloseConn();
			}
			return lbLoaded;
		}

		/// <summary>
		/// Executes psSql as given, as plain SQL text. Each row becomes a CDictServer, numbered in
		/// read order by CDictServers.Add. No rows yields an empty collection, not null.
		/// </summary>
		public static CDictServers LoadBySql(string psSql)
		{
			CDictServers loObjs=null;
			CDictServer loObj=null;
			System.Data.IDataReader ldr=null;
			CDAL	loDAL=null;

			try
			{
				loObjs=new CDictServers();
				loDAL=new CDAL();
				loDAL.CmdType=SecWiboDal.CmdType.SQLString;
				ldr=loDAL.ExecReader(psSql);
				while(ldr.Read())
				{
					loObj=new CDictServer();
					loObj.DataFromSource(ldr);
					loObjs.Add(loObj);
					loObj=null;
				}
			}
			catch(Exception exp)
			{
				CExceptionWrite.WriteException("WebBLL.CDictServer.LoadBySql(string)",exp.Message.ToString());
				throw new Exception(ClassName+".LoadBySql:"+exp.Message);
			}
			finally
			{
				if (ldr!=null) 
				{
					if(!ldr.IsClosed)
						ldr.Close();
					ldr.Dispose();
				}
				loDAL.CloseConn();
			}
			return loObjs;
		}

		public static CDictServers LoadDetail(string psAssertID)
		{
			CDictServers loObjs=null;
			CDictServer loObj=null;
			System.Data.IDataReader ldr=null;
			CDAL loDAL=null;

			// The CDAL is created before the try, so a failure while constructing it is neither
			// logged nor rewrapped.
			loDAL=new CDAL();
			loDAL.CmdType=SecWiboDal.CmdType.StoreProceduce;
			try
			{
				loObjs=new CDictServers();				
				ldr=loDAL.ExecReader("DictServerSelDel_sp",
					"'zh-tw'",
					"'DETAIL'",
					CUtility.Quote(psAssertID));
				while(ldr.Read())
				{
					loObj=new CDictServer();
					loObj.DataFromSource(ldr);
					loObjs.Add(loObj);
					loObj=null;
				}
			}
			catch(Exception exp)
			{
				CExceptionWrite.WriteException("WebBLL.CDictServer.LoadDetail(string)",exp.Message.ToString());
				throw new Exception(ClassName+".LoadDetail:"+exp.Message);
			}
			finally
			{
				if (ldr!=null) 
				{
					if(!ldr.IsClosed)
						ldr.Close();
					ldr.Dispose();
				}
				loDAL.CloseConn();
			}
			return loObjs;
		}

		/// <summary>
		/// Removes the detail rows for psAssertID via the DELETE_DETAIL action. A caller-supplied
		/// CDAL stays open; a private one is closed after a successful call.
		/// </summary>
		public static bool DeleteDetail(CDAL poDAL,string psAssertID)
		{
			bool lbDeleted=false;		
			CDAL	loDAL;

			if(poDAL==null)
			{
				loDAL=new CDAL();
			}
			else
			{
				loDAL=poDAL;
			}

			loDAL.CmdType=SecWiboDal.CmdType.StoreProceduce;
			try
			{
				loDAL.ExecNonQuery("DictServerSelDel_sp",
					"'zh-tw'",
					"'DELETE_DETAIL'",
					CUtility.Quote(psAssertID));
				lbDeleted=true;
			}
			catch(Exception exp)
			{
				CExceptionWrite.WriteException("WebBLL.CDictServer.DeleteDetail(CDAL,string)",exp.Message.ToString());
				throw new Exception(ClassName+".DeleteDetail:"+exp.Message);
			}
			if(poDAL==null)
			{
				loDAL.CloseConn();
			}

			return lbDeleted;
		}

		public static bool Delete(CDAL poDAL,string psAssertID)
		{
			// Stays true unless the call throws, so the method either returns true or raises an
			// exception.
			bool lbDeleted=true;			
			CDAL	loDAL;

			if(poDAL==null)
			{
				loDAL=new CDAL();
			}
			else
			{
				loDAL=poDAL;
			}
			try
			{
				loDAL.CmdType=SecWiboDal.CmdType.StoreProceduce;
				loDAL.ExecNonQuery("DictServerSelDel_sp",
					"'zh-tw'",
					"'DELETE'",
					CUtility.Quote(psAssertID));				
			}
			catch(Exception exp)
			{
				CExceptionWrite.WriteException("WebBLL.CDictServer.Delete(CDAL,string)",exp.Message.ToString());
				throw new Exception(ClassName+".Delete:Error occurred.-->"+exp.Message);
			}
			finally
			{
				if(poDAL==null)
				{
					loDAL.CloseConn();
				}
			}

			return lbDeleted;
		}

		public static System.Data.DataSet GetServerInfo()
		{
			CDAL loDAL=null;
		
			System.Data.DataSet lds;
		
			try
			{
				loDAL=new CDAL();
				loDAL.CmdType=SecWiboDal.CmdType.StoreProceduce;
				lds=loDAL.GetDataSet("DictServerSelDel_sp",
					"'zh-tw'",
					"'INFO'");
			}
			catch(Exception exp)
			{
				CExceptionWrite.WriteException("WebBLL.CDictServer.GetServerInfo()",exp.Message.ToString());
				throw new Exception(ClassName+".GetServerInfo:"+exp.Message);
			}
			finally
			{
				loDAL.CloseConn();
			}
			return lds;
		}

		public static string ServerInfoByGroupID(string AssertGroupID)
		{
			CDAL loDAL=null;
		
			string lds=string.Empty;
		
			try
			{
				loDAL=new CDAL();
				loDAL.CmdType=SecWiboDal.CmdType.SQLString;
				// The = comparison needs the subquery to find at most one matching DataAssert row
				// for the group. SQL Server raises an error for more, which is then logged and
				// rethrown. The result is that server's IPAddr.
				lds=loDAL.ExecString("select IPAddr from dbo.DictServer where AssertID = (select AssertID from  dbo.DataAssert where AssertName like '%存储%' and AssertUpperAssetID='"+SqlText(AssertGroupID)+"')",null);
			}
			catch(Exception exp)
			{
				CExceptionWrite.WriteException("WebBLL.CDictServer.ServerInfoByGroupID(string)",exp.Message.ToString());
				throw new Exception(ClassName+".ServerInfoByGroupID:"+exp.Message);
			}
			finally
			{
				loDAL.CloseConn();
			}
			return lds;
		}

		/// <summary>
		/// Builds a stream address from the group's server IP and the first DictDVR row whose DvrIP
		/// equals IP. With no DVR row it returns an empty string.
		/// </summary>
		public static string MediaUrlGetByIPAndPortNum(string AssertGroupID, string IP, int portNum)
		{
			CDAL loDAL=null;
			string lds= string.Empty;
			try
			{
				string sqlStr = "select DvrIP,DvrUserName,DvrPassWord,DvrPort,DvrFactory from dbo.DictDVR where DvrIP='"+SqlText(IP)+"'";
				System.Data.DataSet ds=null;
				loDAL=new CDAL();
				loDAL.CmdType=SecWiboDal.CmdType.SQLString;
				string lsServerIP=loDAL.ExecString("select IPAddr from dbo.DictServer where AssertID = (select AssertID from  dbo.DataAssert where AssertName like '%存储%' and AssertUpperAssetID='"+SqlText(AssertGroupID)+"')",null);
				ds = loDAL.GetDataSet(sqlStr,null);
				if (ds != null && ds.Tables[0].Rows.Count>0)
					lds= "rtsp://"+lsServerIP+"/"+ds.Tables[0].Rows[0]["DvrIP"]+":"+ds.Tables[0].Rows[0]["DvrPort"]+":"+ds.Tables[0].Rows[0]["DvrFactory"]+":"+(portNum-1)+":0:"+ds.Tables[0].Rows[0]["DvrUserName"]+":"+ds.Tables[0].Rows[0]["DvrPassWord"]+"/av_stream";
			}
			catch(Exception exp)
			{
				CExceptionWrite.WriteException("WebBLL.CDictServer.MediaUrlGetByIPAndPortNum(string,string,int)",exp.Message.ToString());
				throw new Exception(ClassName+".GetServerInfo:"+exp.Message);
			}
			finally
			{
				loDAL.CloseConn();
			}
			return lds;
		}


		public static System.Data.DataSet GetServerInfoByAssertID(string AssertID)
		{
			CDAL loDAL=null;
			System.Data.DataSet lds;
		
			try
			{
				// UserPassWord and UserName are aliases for LogoLink and AssertCode, so readers of
				// the returned DataSet must use the alias names.
				string sqlstr = "SELECT AssertID,LogoLink as UserPassWord,UpdPort,AssertCode as UserName,ServerLever,ServerGroup,IPAddr FROM DictServer where AssertID='"+SqlText(AssertID)+"'";
				loDAL=new CDAL();
				loDAL.CmdType=SecWiboDal.CmdType.SQLString;
				lds=loDAL.GetDataSet(sqlstr,null);
			}
			catch(Exception exp)
			{
				CExceptionWrite.WriteException("WebBLL.CDictServer.GetServerInfoByAssertID()",exp.Message.ToString());
				throw new Exception(ClassName+".GetServerInfo:"+exp.Message);
			}
			finally
			{
				loDAL.CloseConn();
			}
			return lds;
		}


		public static System.Data.DataSet GetServerInfo(string AssertGroupID)
		{
			CDAL loDAL=null;
		
			System.Data.DataSet lds;
		
			try
			{
				loDAL=new CDAL();
				loDAL.CmdType=SecWiboDal.CmdType.StoreProceduce;
				lds=loDAL.GetDataSet("DictServerSelDel_sp",
					"'zh-tw'",
					"'INFOBYGroup'",CUtility.Quote(AssertGroupID));
			}
			catch(Exception exp)
			{
				CExceptionWrite.WriteException("WebBLL.CDictServer.GetServerInfo()",exp.Message.ToString());
				throw new Exception(ClassName+".GetServerInfo:"+exp.Message);
			}
			finally
			{
				loDAL.CloseConn();
			}
			return lds;
		}

		/// <summary>
		/// Takes every server from the INFO result and keeps rows whose Serverlever equals nLevel.
		/// For each one it writes an IPAddr;Off entry keyed by AssertId through CEventControl. It
		/// returns true whenever no exception escapes, including when nothing matches.
		/// </summary>
		public static bool ColseServerByLevel(int nLevel)
		{
			System.Data.DataSet lds=CDictServer.GetServerInfo();

			System.Data.DataView loDataView=lds.Tables[0].DefaultView;
			loDataView.RowFilter="Serverlever="+nLevel;

			for(int i=0;i<loDataView.Count;i++)
			{
				CEventControl.WriteControlList(loDataView[i]["AssertId"].ToString(),loDataView[i]["IPAddr"].ToString()+";Off");
			}

			return true;
		}
	
		public static bool ColseServerByGroup(int nGroup)
		{
			System.Data.DataSet lds=CDictServer.GetServerInfo();

			System.Data.DataView loDataView=lds.Tables[0].DefaultView;
			loDataView.RowFilter="ServerGroup="+nGroup;

			int lncount=loDataView.Count;

			// lnsucess is incremented after each written entry. If the loop completes it equals
			// lncount and true is returned; a failing write throws out of the method instead.
			int lnsucess=0;
			int i=0;
			while(i<lncount)
			{
				CEventControl.WriteControlList(loDataView[i]["AssertId"].ToString(),loDataView[i]["IPAddr"].ToString()+";Off");
				lnsucess=lnsucess+1;
				i=i+1;
			}

			if(lnsucess==lncount)
				return true;
			else
				return false;
		}

	}//class CDictServer
}//WebBLL
