/*
 * Reads and deletes rows of a view that joins violation records with their tickets. Every call
 * goes to the stored procedure IllegalInfoAllSelDel_sp except LoadBySql, which runs
 * caller-supplied text. Each method opens its own CDAL, sets the command type, makes one call and
 * closes the connection in finally; only Delete can reuse a CDAL the caller passes in. Rows become
 * objects through the inherited DataFromSource, one object per reader row, gathered into a
 * CIllegalInfoAlls. The four DataSet methods log errors and return null, while every other method
 * rethrows them.
 */
using System;
using System.Data;
using SecWiboDal;

namespace WebBLL
{
	/// <summary>
	/// 違章資料表與違章罰單表視圖
	/// </summary>
	[Serializable]
	public class CIllegalInfoAll:  CIllegalInfoAllEntity   
	{
		/// <summary>
		/// Prefix for the messages of rethrown exceptions, e.g. "CIllegalInfoAll.GetCount:Error
		/// occurred.--&gt;" followed by the inner message.
		/// </summary>
		public static readonly string ClassName="CIllegalInfoAll";

		public CIllegalInfoAll(){}

		/// <summary>
		/// 取得資料筆數
		/// </summary>
		public static int GetCount()
		{
			int ret=0; CDAL oDAL=null;

			try
			{
				oDAL=new CDAL();
				oDAL.CmdType=CmdType.StoreProc;
				// The arguments are strings that already carry their single quotes, and the
				// keyword in the second one is what sets this call apart from the others sent to
				// the same procedure.
				ret=oDAL.ExecInt("IllegalInfoAllSelDel_sp",
									"'zh-tw'",
									"'COUNT'");
			}
			catch(Exception e)
			{
				// Only the message survives, so callers get a plain Exception and cannot catch the
				// underlying database exception type.
				throw new Exception(ClassName+".GetCount:Error occurred.-->"+e.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			
			return ret;
		}

		/// <summary>
		/// 判斷違章資料表與違章罰單表視圖資料是否存在
		/// </summary>
		public static bool Exists(string psIllegalId)
		{
			bool ret=false; CDAL oDAL=null;

			try
			{
				oDAL=new CDAL();
				oDAL.CmdType=CmdType.StoreProc;
				ret=oDAL.ExecBoolean("IllegalInfoAllSelDel_sp",
									 "'zh-tw'",
									 "'"+"EXISTS"+"'",
									 CUtility.Quote(psIllegalId));
			}
			catch(Exception e)
			{
				throw new Exception(ClassName+".Exists:Error occurred.-->"+e.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			
			return ret;
		}

		/// <summary>
		/// 根據主鍵載入違章資料表與違章罰單表視圖資料及相關資料
		/// </summary>
		public bool Load(string psIllegalId)
		{
			// Fills this instance in place instead of returning a new one; the return value only
			// says whether a row came back.
			IDataReader oReader=null;
			CDAL oDAL=null;
			bool li_ret=false;

			try
			{
				oDAL=new CDAL();
				oDAL.CmdType=CmdType.StoreProc;
				oReader=oDAL.ExecReader("IllegalInfoAllSelDel_sp",
										"'zh-tw'",
										"'"+"ONE"+"'",
										CUtility.Quote(psIllegalId));

				// Only the first row is used; if there is none, the fields keep whatever values
				// they already had and false is returned.
				if(oReader.Read())
				{
					DataFromSource(oReader);
					li_ret=true;
				}
				else
				{
					li_ret=false;
				}
			}
			catch(Exception e)
			{
				throw new Exception(ClassName+".Load:Error occurred.-->"+e.Message);
			}
			finally
			{
				if(oReader!=null)
				{
					if(!oReader.IsClosed)oReader.Close();
					oReader.Dispose();
				}
				oDAL.CloseConn();
			}
			
			return li_ret;
		}

		/// <summary>
		/// 分頁功能取得資料
		/// </summary>
		public static CIllegalInfoAlls LoadPage(int pnPageIndex,int pnPageSize)
		{
			CIllegalInfoAll obj=null;
			CIllegalInfoAlls objs=null;
			IDataReader oReader=null;
			CDAL oDAL=null;

			try
			{
				objs=new CIllegalInfoAlls();
				oDAL=new CDAL();
				oDAL.CmdType=CmdType.StoreProc;
				// Page index and size are passed unquoted as integers, and the procedure decides
				// which rows they select.
				oReader=oDAL.ExecReader("IllegalInfoAllSelDel_sp",
										"'zh-tw'",
										"'"+"PAGE"+"'",
										pnPageIndex,
										pnPageSize);

				// Each row becomes a fresh object, and Add stamps it with the next AddedOrderNo,
				// so a page numbers its items 1, 2, 3 in reader order.
				while(oReader.Read())
				{
					obj=new CIllegalInfoAll();
					obj.DataFromSource(oReader);
					objs.Add(obj);
					obj=null;
				}

			}
			catch(Exception e)
			{
				throw new Exception(ClassName+".LoadPage:"+e.Message);
			}
			finally
			{
				if(oReader!=null)
				{
					if(!oReader.IsClosed)oReader.Close();
					oReader.Dispose();
				}
				oDAL.CloseConn();
			}

			return objs;
		}

		/// <summary>
		/// 依自訂條件取資料
		/// </summary>
		public static CIllegalInfoAlls LoadBySql(string psSql)
		{
			CIllegalInfoAll obj=null;
			CIllegalInfoAlls objs=null;
			IDataReader oReader=null;
			CDAL oDAL=null;

			try
			{
				objs=new CIllegalInfoAlls();
				oDAL=new CDAL();
				// Text mode: psSql is run as written, with no keyword or language argument.
				oDAL.CmdType=CmdType.Text;
				oReader=oDAL.ExecReader(psSql);

				while(oReader.Read())
				{
					obj=new CIllegalInfoAll();
					obj.DataFromSource(oReader);
					objs.Add(obj);
					obj=null;
				}
			}
			catch(Exception e)
			{
				throw new Exception(ClassName+".LoadBySql:"+e.Message);
			}
			finally
			{
				if(oReader!=null)
				{
					if(!oReader.IsClosed)oReader.Close();
					oReader.Dispose();
				}
				oDAL.CloseConn();
			}

			return objs;
		}

		/// <summary>
		/// 取得所有違章資料表與違章罰單表視圖資料
		/// </summary>
		public static CIllegalInfoAlls LoadAll()
		{
			CIllegalInfoAll obj=null;
			CIllegalInfoAlls objs=null;
			IDataReader oReader=null;
			CDAL oDAL=null;

			try
			{
				objs=new CIllegalInfoAlls();
				oDAL=new CDAL();
				oDAL.CmdType=CmdType.StoreProc;
				oReader=oDAL.ExecReader("IllegalInfoAllSelDel_sp",
										"'zh-tw'",
										"'"+"ALL"+"'");

				while(oReader.Read())
				{
					obj=new CIllegalInfoAll();
					obj.DataFromSource(oReader);
					objs.Add(obj);
					obj=null;
				}

			}
			catch(Exception e)
			{
				throw new Exception(ClassName+".LoadAll:"+e.Message);
			}
			finally
			{
				if(oReader!=null)
				{
					if(!oReader.IsClosed)oReader.Close();
					oReader.Dispose();
				}
				oDAL.CloseConn();
			}

			return objs;
		}

		public static DataSet GetIllegalInfoByIllegalId(string IllegalId)
		{
			CDAL oDAL=null;
			DataSet DSet=null;
			try
			{
				oDAL=new CDAL();
				oDAL.CmdType=CmdType.StoreProc;
				// Makes the same ONE call as Load, but the id goes through CUtility.ToSQL and the
				// rows come back as a DataSet instead of filling an object.
				DSet=oDAL.GetDataSet("IllegalInfoAllSelDel_sp",
									  "'zh-tw'",
                                      "'"+"ONE"+"'",
                                      CUtility.ToSQL(IllegalId));
			}
			catch(Exception ex)
			{
				// Errors are logged, not thrown, so a failed call returns null and callers must
				// check for null before using the DataSet.
				CExceptionWrite.WriteException("WebBLL.CIllegalInfoAll.GetIllegalInfoByIllegalId(int)",ex.Message.ToString());
			}
			finally
			{
				oDAL.CloseConn();
			}
			return DSet;			
		}

		public static DataSet IllegalInfoGetByDepart(string strDepart)
		{
			CDAL oDAL=null;
			DataSet DSet=null;
			try
			{
				oDAL=new CDAL();
				oDAL.CmdType=CmdType.StoreProc;
				DSet=oDAL.GetDataSet("IllegalInfoAllSelDel_sp",
					"'zh-tw'",
					"'DEPART'",
					CUtility.Quote(strDepart));
			}
			catch(Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CIllegalInfoAll.IllegalInfoGetByDepart(string)",ex.Message.ToString());
			}
			finally
			{
				oDAL.CloseConn();
			}
			return DSet;			
		}


		public static DataSet GetIllegalInfoByFilter(string strFilter)
		{
			CDAL oDAL=null;
			DataSet DSet=null;
			try
			{
				oDAL=new CDAL();
				oDAL.CmdType=CmdType.StoreProc;
				// strFilter goes as one quoted argument after the WHERE keyword; the WHEREANDORDER
				// call below has the same shape.
				DSet=oDAL.GetDataSet("IllegalInfoAllSelDel_sp",
					"'zh-tw'",
					"'" + "WHERE" + "'",
					CUtility.Quote(strFilter));
			}
			catch(Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CIllegalInfoAll.GetIllegalInfoByFilter(string)",ex.Message.ToString());
			}
			finally
			{
				oDAL.CloseConn();
			}
			return DSet;			
		}
		/// <summary>
		/// 根據輸入的比較條件及特定排序字符串實现條件選擇和特定方式的排序
		/// </summary>
		/// <param name="strFilter">比較條件和排序字符串</param>
		/// <returns></returns>
		public static DataSet GetIllegalInfoByFilterAndOrder(string strFilter)
		{
			CDAL oDAL=null;
			DataSet DSet=null;
			try
			{
				oDAL=new CDAL();
				oDAL.CmdType=CmdType.StoreProc;
				DSet=oDAL.GetDataSet("IllegalInfoAllSelDel_sp",
					"'zh-tw'",
					"'" + "WHEREANDORDER" + "'",
					CUtility.Quote(strFilter));
			}
			catch(Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CIllegalInfoAll.GetIllegalInfoByFilter(string)",ex.Message.ToString());
			}
			finally
			{
				oDAL.CloseConn();
			}
			return DSet;			
		}

		/// <summary>
		/// 刪除目前記錄
		/// </summary>
		public static bool Delete(CDAL poDAL,string psIllegalId)
		{
			// ret is never set to false, so the method either returns true or throws.
			bool ret=true; CDAL oDAL;

			// A supplied CDAL is used as is and left open afterwards, so the caller can run
			// several calls on one connection; a null one gets a private CDAL that is closed here.
			if(poDAL==null)
			{
				oDAL=new CDAL();
			}
			else
			{
				oDAL=poDAL;
			}

			try
			{
                oDAL.CmdType=CmdType.StoreProc;
                oDAL.ExecNonQuery("IllegalInfoAllSelDel_sp",
                    "'zh-tw'",
                    "'" + "DELETE" + "'",
                    CUtility.Quote(psIllegalId));
			}
			catch(Exception e)
			{
				throw new Exception(ClassName+".Delete:Error occurred.-->"+e.Message);
			}
			finally
			{
				if(poDAL==null)
				{
					oDAL.CloseConn();
				}
			}

			return ret;
		}
	}
}
