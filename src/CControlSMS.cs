/*
 * Reads and deletes SMS control records held in the firewall system-code table. Every database
 * call goes through CDAL and the single stored procedure ControlSMSSelDel_sp, and an action word
 * such as 'COUNT', 'ONE', 'PAGE' or 'DELETE' picks what it does. Static methods return counts,
 * DataSets or CControlSMSs collections. The instance method Load fills the current object. Each
 * method opens its own CDAL and closes it in finally; the exception is Delete, which can reuse a
 * CDAL the caller passes in. Failures are rethrown as a new Exception carrying the class and
 * method name plus the original message only, without the inner exception.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SecWiboDal;

namespace WebBLL
{
	/// <summary>
	/// Serializable entity whose rows are built by passing an open reader to DataFromSource, both
	/// in Load and in the collection loaders below.
	/// </summary>
	[Serializable()]
	/// <summary>
	/// CControlSMS 的摘要描述。
	/// 防火牆SMS控制的系統代碼資料表
	/// </summary>
	public class CControlSMS :CControlSMSEntity
	{
		/// <summary>
		/// 類別名稱
		/// </summary>
		public static readonly string ClassName = "CControlSMS";

		/// <summary>
		/// 預設的建構器
		/// </summary>
		public CControlSMS()
		{}
		/// <summary>
		///  取得系統代碼筆數
		/// </summary>
		/// <returns>int</returns>
		public static int GetCount()
		{
			int iRet =0;      
			CDAL oDAL =null;
			try{
				oDAL = new CDAL();
				// In SqlText mode the arguments are embedded as literal SQL text, which is why the
				// language and action values carry their own single quotes.
				oDAL.CmdType = CmdType.SqlText;			
				// The 'COUNT' action is expected to return a single integer, which ExecInt returns
				// as the row count.
				iRet = oDAL.ExecInt("ControlSMSSelDel_sp","'zh-tw'","'COUNT'");
			}catch(Exception ex){ throw new Exception(ClassName+ ".GetCount:Error occurred.-->"+ex.Message);}
			finally{oDAL.CloseConn();}
			return iRet;
		}
		/// <summary>
		///  判斷某系統代碼, 是否已存在
		/// </summary>
		/// <param name="pnSeqNO"></param>       
		/// <returns>bool,true =存在, false=不存在</returns>
		public static bool Exists(int pnSeqNO)
		{
			bool bRet =false;      
			CDAL oDAL =null;
			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.SqlText;			
				// pnSeqNO is passed unquoted because it is a number; 'EXISTS' makes the procedure
				// answer with a boolean.
				bRet = oDAL.ExecBoolean("ControlSMSSelDel_sp", "'zh-tw'", "'EXISTS'" ,pnSeqNO);
			}
			catch(Exception ex){ throw new Exception(ClassName+ ".Exists:Error occurred.-->"+ex.Message);}
			finally{oDAL.CloseConn();}
			return bRet;
		}

		/// <summary>
		///  取得相同簡訊內容與手機號的資料
		/// </summary>
		/// <param name="SMStxt">string</param>       
		/// <param name="MobilPhone">string</param>       
		/// <returns>DataSet</returns>
		public static DataSet ExistsTheSame(string SMStxt,string MobilPhone)
		{
			DataSet dsRet = new DataSet();      
			CDAL oDAL =null;
			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.SqlText;			
				// Both free-text values pass through CUtility.Quote before being embedded, unlike
				// the integer parameters elsewhere; the result holds every row matching this text
				// and phone pair.
				dsRet = oDAL.GetDataSet("ControlSMSSelDel_sp", "'zh-tw'", "'SAME'" ,CUtility.Quote(SMStxt),CUtility.Quote(MobilPhone));
			}
			catch(Exception ex){ throw new Exception(ClassName+ ".ExistsTheSame:" + ex.Message);}
			finally{oDAL.CloseConn();}
			return dsRet;
		}

		/// <summary>
		/// 載入某系統代碼
		/// </summary>
		/// <param name="pnSeqNO">int</param>
		/// <returns>bool,true=已載入, false=沒有載入</returns>
		public bool Load(int pnSeqNO)
		{
			IDataReader orReader =null;
			CDAL oDAL =null;
			bool bHasRow =false; 
			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.SqlText;
				orReader = oDAL.ExecReader("ControlSMSSelDel_sp", "'zh-tw'", "'ONE'",pnSeqNO);
				// Only the first row is read into this object; any further rows are ignored. When
				// there is no row, false is returned and the fields are left untouched.
				if (orReader.Read())
				{
					DataFromSource(orReader);
					bHasRow = true;
				}
				else{ bHasRow =false; }
			}catch(Exception ex){ throw new Exception(ClassName+ ".Load:Error occurred.-->"+ex.Message);}
			finally
			{
				// The reader is closed and disposed before the connection is closed, and this runs
				// whether or not the query succeeded.
				if (orReader != null)
				{
					if (!orReader.IsClosed) orReader.Close();
					orReader.Dispose();
				}	
				oDAL.CloseConn();
			}
			return bHasRow;
		}
		/// <summary>
		/// 系統代碼(分頁)
		/// </summary>
		/// <param name="pnPageIndex">int, 頁數</param>
		/// <param name="pnPageSize">int, 每頁幾筆</param>
		/// <returns></returns>
		public static CControlSMSs LoadPage( int pnPageIndex, int pnPageSize)
		{
			CControlSMS oItem;
			CControlSMSs oItems = null;
			IDataReader orReader =null;
			CDAL oDAL=null;
			try
			{
				oItems = new CControlSMSs();
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.SqlText;
				// Page index and page size are passed to the procedure unchanged; this method does
				// no range checking, so a page past the end simply gives an empty collection.
				orReader = oDAL.ExecReader("ControlSMSSelDel_sp","'zh-tw'", "'PAGE'",pnPageIndex,pnPageSize);
				while (orReader.Read())
				{
					oItem = new CControlSMS();
					oItem.DataFromSource(orReader);
					// Add stamps each item with AddedOrderNo, starting at 1, in the order the rows
					// are read.
					oItems.Add(oItem);
					oItem = null;
				}			
			}catch(Exception ex){throw new Exception(ClassName + ".LoadPage:" + ex.Message);}
			finally
			{
				if (orReader != null)
				{
					if (!orReader.IsClosed) orReader.Close();
					orReader.Dispose();
				}
				oDAL.CloseConn();
			}
			return oItems;
		}
		/// <summary>
		/// 透過Sql條件取得資料集合
		/// </summary>
		/// <param name="psSql">string</param>
		/// <returns>集合CControlSMSs</returns>
		public static CControlSMSs LoadBySql(string psSql )
		{
			CControlSMS oItem;
			CControlSMSs oItems = null;
			IDataReader orReader =null;
			CDAL oDAL=null;
			try
			{	
				oItems = new CControlSMSs();
				oDAL = new CDAL();
				// Unlike the other loaders, this one uses SqlCommand mode and runs psSql exactly
				// as given, so the caller must supply the complete statement.
				oDAL.CmdType = CmdType.SqlCommand;
				orReader = oDAL.ExecReader(psSql);
				while (orReader.Read())
				{
					oItem = new CControlSMS();
					oItem.DataFromSource(orReader);
					oItems.Add(oItem);
					oItem = null;
				}

			}catch(Exception ex){throw new Exception(ClassName + ".LoadBySql:" + ex.Message);}
			finally
			{
				if (orReader != null)
				{
					if (!orReader.IsClosed) 
						orReader.Close();
					orReader.Dispose();
				}
				oDAL.CloseConn();
			}
			return oItems;
		}

		/// <summary>
		///  讀取系統代碼top20 
		/// </summary>
		/// <returns>DataSet</returns>
		public static DataSet LoadSMSTop20()
		{
			DataSet dsRet = new DataSet();      
			CDAL oDAL =null;
			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.SqlText;			
				// 'TOP20' returns a DataSet rather than entity objects, so callers bind or read it
				// directly.
				dsRet = oDAL.GetDataSet("ControlSMSSelDel_sp", "'zh-tw'", "'TOP20'");
			}
			catch(Exception ex){ throw new Exception(ClassName+ ".LoadSMSTop20:" + ex.Message);}
			finally{oDAL.CloseConn();}
			return dsRet;
		}
		/// <summary>
		///  讀取所有系統代碼
		/// </summary>
		/// <returns>集合CControlSMSs</returns>
		public static CControlSMSs LoadAll()
		{
			CControlSMS oItem;
			CControlSMSs oItems = null;
			IDataReader orReader =null;
			CDAL oDAL=null;
			try
			{
				oItems = new CControlSMSs();
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.SqlText;
				orReader = oDAL.ExecReader("ControlSMSSelDel_sp","'zh-tw'","'ALL'");
				while (orReader.Read())
				{
					oItem = new CControlSMS();
					oItem.DataFromSource(orReader);
					oItems.Add(oItem);
					oItem = null;
				} 
			}catch(Exception ex){throw new Exception(ClassName + ".LoadAll:" + ex.Message);}
			finally
			{
				if (orReader != null)
				{
					if (!orReader.IsClosed) orReader.Close();
					orReader.Dispose();
				}
				oDAL.CloseConn();
			}
			return oItems;
		}

		/// <summary>
		///  讀取管控中的手機號
		/// </summary>
		/// <returns>DataSet</returns>
		public static DataSet LoadControlList()
		{
			DataSet dsRet = new DataSet();      
			CDAL oDAL =null;
			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.SqlText;			
				// The 'LOCKFALSE' action gives the list of controlled phone numbers as a DataSet.
				dsRet = oDAL.GetDataSet("ControlSMSSelDel_sp", "'zh-tw'", "'LOCKFALSE'");
			}
			catch(Exception ex){ throw new Exception(ClassName+ ".LoadControlList:" + ex.Message);}
			finally{oDAL.CloseConn();}
			return dsRet;
		}

		/// <summary>
		/// 刪除某系統代碼
		/// </summary>
		/// <param name="poDAL">CDAL物件, null 自理資料庫連線</param>           
		/// <param name="pnSeqNO">int</param>
		/// <returns>bool</returns>
		public static bool Delete(CDAL poDAL, int pnSeqNO)
		{
			bool bRet = true;
			CDAL oDAL;

			// A null poDAL means this method owns the connection; otherwise the caller's CDAL, and
			// its connection, is reused.
			if (poDAL == null){oDAL = new CDAL();}
			else{oDAL = poDAL;}
			try
			{              
				oDAL.CmdType = CmdType.SqlText;
				oDAL.ExecNonQuery("ControlSMSSelDel_sp","'zh-tw'", "'DELETE'",pnSeqNO);
			}catch(Exception ex){ throw new Exception(ClassName+ ".Delete:Error occurred.-->"+ex.Message);}
			finally
			{
				// The connection is closed only when it was created here, so a shared CDAL stays
				// open for the caller's later calls.
				if (poDAL == null) {oDAL.CloseConn();}
			}
			// Always true; a failed delete surfaces as an exception, never as false.
			return bRet;
		}

	}// end of class CControlSMS
}
