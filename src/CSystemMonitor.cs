/*
 * Reads and deletes system-monitor rows. Every method except LoadBySql calls the stored procedure
 * SystemMonitorSelDel_sp with a mode keyword (COUNT, EXISTS, ONE, PAGE, ALL, DELETE, LOADBYIP);
 * LoadBySql runs the caller's SQL text. Each method creates its own CDAL and closes it in finally,
 * and Delete may reuse the caller's instead. Any reader is closed and disposed before the
 * connection. Database errors come back as a new Exception prefixed with the class and method
 * name. Rows become objects through the inherited DataFromSource, and LoadSysInfoByIP instead
 * returns the raw DataSet for an IP quoted by CUtility.Quote.
 */
namespace WebBLL{using System; using System.Data; using System.Data.SqlClient; using System.Data.OleDb; using SecWiboDal; using System.Collections;
///<summary>
///CSystemMonitor:負責所有本類別資料的取得、寫入、刪除、複製……等方法
///</summary>
[Serializable]
public class CSystemMonitor : CSystemMonitorEntity
{
/// <summary>
/// Error messages built in this class use this name rather than the entity's name.
/// </summary>
public static new readonly string ClassName = "CSystemMonitor";
///<summary>///預設建構子///</summary>
public CSystemMonitor():base(){}
///<summary>///取得筆數///</summary>
public static int GetCount(){ int i=0;CDAL odal = null;try{ odal = new CDAL();odal.CmdType = CmdType.StoredProcedure;i=odal.ExecInt("SystemMonitorSelDel_sp","'zh-tw'","'COUNT'");return i; }catch(Exception ex){ throw new Exception(ClassName + ".GetCount:Error occurred.-->" + ex.Message); }finally{odal.CloseConn();}
}
///<summary>///是否存在///</summary>
public static bool Exists(int pnID){ bool bExists=false;CDAL odal = null;try{ odal = new CDAL();odal.CmdType = CmdType.StoredProcedure;bExists=odal.ExecBoolean("SystemMonitorSelDel_sp","'zh-tw'","'EXISTS'",pnID);return bExists; }catch(Exception ex){ throw new Exception(ClassName + ".Exists:Error occurred.-->" + ex.Message); }finally{odal.CloseConn();}
}
///<summary>///讀取///</summary>
public bool Load(int pnID){ IDataReader odr = null;CDAL odal = null;bool bLoad = false;try{ odal = new CDAL();odal.CmdType = CmdType.StoredProcedure;odr = odal.ExecReader("SystemMonitorSelDel_sp","'zh-tw'","'ONE'",pnID);if(odr.Read()){DataFromSource(odr);bLoad = true; }else{ bLoad = false; }}
catch(Exception ex){ throw new Exception(ClassName + ".Load:Error occurred.-->" + ex.Message); }
finally{ if (odr != null){ if (!odr.IsClosed) odr.Close(); odr.Dispose(); }odal.CloseConn();}
// Returns false when the procedure yields no row; in that case the object's fields are left as
// they were.
return bLoad;}
///<summary>///分頁讀取///</summary>
public static CSystemMonitors LoadPage(int pnPageIndex, int pnPageSize)
{CSystemMonitors  ocol= null;  CSystemMonitor oSystemMonitor; IDataReader odr = null;CDAL odal = null;try{ ocol = new CSystemMonitors();
// The page index and page size go straight to the procedure with no range check here, so the
// procedure decides which rows make up a page.
odal = new CDAL();odal.CmdType = CmdType.StoredProcedure;odr = odal.ExecReader("SystemMonitorSelDel_sp","'zh-tw'","'PAGE'",pnPageIndex,pnPageSize);
// Each row gets a fresh object. Clearing the local reference after Add does not affect the object,
// which the collection still holds.
while (odr.Read()){oSystemMonitor = new CSystemMonitor();oSystemMonitor.DataFromSource(odr);ocol.Add(oSystemMonitor);oSystemMonitor = null; }} catch(Exception ex){ throw new Exception(ClassName + ".LoadPage:" + ex.Message); } finally{ if (odr != null){ if (!odr.IsClosed) odr.Close(); odr.Dispose(); }odal.CloseConn();}
// The collection is created before the query runs, so no matching rows gives an empty collection;
// errors are thrown, never returned as null.
return ocol;}
///<summary>///自訂Sql讀取///</summary>
public static CSystemMonitors LoadBySql(string psSql)
{CSystemMonitors  ocol= null;  CSystemMonitor oSystemMonitor; IDataReader odr = null;CDAL odal = null;try{ ocol = new CSystemMonitors();
// The text is executed as given. Its result columns must carry the names DataFromSource reads, or
// filling each object fails.
odal = new CDAL();odal.CmdType = CmdType.Text;odr = odal.ExecReader(psSql);
while (odr.Read()){oSystemMonitor = new CSystemMonitor();oSystemMonitor.DataFromSource(odr);ocol.Add(oSystemMonitor);oSystemMonitor = null; }} catch(Exception ex){ throw new Exception(ClassName + ".LoadBySql:" + ex.Message); } finally{ if (odr != null){ if (!odr.IsClosed) odr.Close(); odr.Dispose(); }odal.CloseConn();}
return ocol;}
///<summary>///讀取所有///</summary>
public static CSystemMonitors LoadAll()
{CSystemMonitors  ocol= null;  CSystemMonitor oSystemMonitor; IDataReader odr = null;CDAL odal = null;try{ ocol = new CSystemMonitors();
// ALL mode takes no paging arguments and loads every row the procedure returns.
odal = new CDAL();odal.CmdType = CmdType.StoredProcedure;odr = odal.ExecReader("SystemMonitorSelDel_sp","'zh-tw'","'ALL'");
while (odr.Read()){oSystemMonitor = new CSystemMonitor();oSystemMonitor.DataFromSource(odr);ocol.Add(oSystemMonitor);oSystemMonitor = null; }} catch(Exception ex){ throw new Exception(ClassName + ".LoadAll:" + ex.Message); } finally{ if (odr != null){ if (!odr.IsClosed) odr.Close(); odr.Dispose(); }odal.CloseConn();}
return ocol;}
///<summary>///刪除///</summary>
public static bool Delete(CDAL poDAL,int pnID){ bool bDelete = true;CDAL odal;if (poDAL == null){odal = new CDAL();}else { odal = poDAL; }try{ odal.CmdType = CmdType.StoredProcedure;odal.ExecNonQuery("SystemMonitorSelDel_sp","'zh-tw'","'DELETE'",pnID);
// Returns true whenever the procedure call completes, since failure shows up only as an exception.
// A caller-supplied connection is left open.
return bDelete; }catch(Exception ex){ throw new Exception(ClassName + ".Delete:Error occurred.-->" + ex.Message); }
finally{ if (poDAL == null){odal.CloseConn();} }}
///<summary>///Load System Information///</summary>
public static DataSet LoadSysInfoByIP(string IP){ DataSet dsSata = null; CDAL odal = new CDAL();try{ odal.CmdType = CmdType.StoredProcedure;dsSata = odal.GetDataSet("SystemMonitorSelDel_sp","'zh-tw'","'LOADBYIP'",CUtility.Quote(IP)); return dsSata; }catch(Exception ex){ throw new Exception(ClassName + ".LoadSysInfoByIP:Error occurred.-->" + ex.Message); }finally{odal.CloseConn();}
}
}
}
