/*
 * Reads and deletes patrol car rows through the stored procedure PoliceCarSelDel_sp, while
 * LoadBySql and GetDataSetBySql run caller-supplied SQL text instead. Each method builds its own
 * CDAL, makes a single call and closes the connection in finally, except Delete, which leaves a
 * caller-supplied CDAL open. Rows are turned into CPoliceCar objects by the inherited
 * DataFromSource and collected into CPoliceCars, whose Add numbers them in read order. All
 * failures are rethrown as plain Exceptions whose messages start with the class and method name.
 */
using System;
using System.Data;
using SecWiboDal;

namespace WebBLL
{
	[Serializable]
	public class CPoliceCar:  CPoliceCarEntity   
	{
		public static readonly string ClassName="CPoliceCar";

		public CPoliceCar(){}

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
				// The keyword in the second argument, COUNT here, is what distinguishes the calls
				// sent to this one procedure; the language argument is the same in every call.
				ret=oDAL.ExecInt("PoliceCarSelDel_sp",
									"'zh-tw'",
									"'COUNT'");
			}
			catch(Exception e)
			{
				throw new Exception(ClassName+".GetCount:Error occurred.-->"+e.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			
			return ret;
		}

		/// <summary>
		/// 判斷巡邏車資料是否存在
		/// </summary>
		public static bool Exists(int pnPoliceCarID)
		{
			bool ret=false; CDAL oDAL=null;

			try
			{
				oDAL=new CDAL();
				oDAL.CmdType=CmdType.StoreProc;
				// The numeric id goes in unquoted, while string arguments pass through
				// CUtility.Quote.
				ret=oDAL.ExecBoolean("PoliceCarSelDel_sp",
									 "'zh-tw'",
									 "'"+"EXISTS"+"'",
									 pnPoliceCarID);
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
		/// 判斷巡邏車資料是否存在
		/// </summary>
		public static bool Exists(string carNo)
		{
			bool ret=false; CDAL oDAL=null;

			try
			{
				oDAL=new CDAL();
				oDAL.CmdType=CmdType.StoreProc;
				// Overload by car number: it calls the same procedure with the EXISTSBYCARNO
				// keyword and passes the number through CUtility.Quote.
				ret=oDAL.ExecBoolean("PoliceCarSelDel_sp",
									 "'zh-tw'",
									 "'"+"EXISTSBYCARNO"+"'",
									 CUtility.Quote(carNo));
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
		/// 根據主鍵載入巡邏車資料及相關資料
		/// </summary>
		public bool Load(int pnPoliceCarID)
		{
			IDataReader oReader=null;
			CDAL oDAL=null;
			bool li_ret=false;

			try
			{
				oDAL=new CDAL();
				oDAL.CmdType=CmdType.StoreProc;
				oReader=oDAL.ExecReader("PoliceCarSelDel_sp",
										"'zh-tw'",
										"'"+"ONE"+"'",
										pnPoliceCarID);

				// Only the first row fills this instance; with no row the fields are left
				// unchanged, and false tells the caller nothing was loaded.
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
				// The reader is released before the connection, and only if ExecReader returned
				// one.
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
		public static CPoliceCars LoadPage(int pnPageIndex,int pnPageSize)
		{
			CPoliceCar obj=null;
			CPoliceCars objs=null;
			IDataReader oReader=null;
			CDAL oDAL=null;

			try
			{
				objs=new CPoliceCars();
				oDAL=new CDAL();
				oDAL.CmdType=CmdType.StoreProc;
				// Page index and size go as unquoted integers, and the procedure decides which
				// rows make up a page.
				oReader=oDAL.ExecReader("PoliceCarSelDel_sp",
										"'zh-tw'",
										"'"+"PAGE"+"'",
										pnPageIndex,
										pnPageSize);

				// Creates a new object per row; objs.Add numbers them 1, 2, 3 in reader order,
				// starting again with each call.
				while(oReader.Read())
				{
					obj=new CPoliceCar();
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
		public static CPoliceCars LoadBySql(string psSql)
		{
			CPoliceCar obj=null;
			CPoliceCars objs=null;
			IDataReader oReader=null;
			CDAL oDAL=null;

			try
			{
				objs=new CPoliceCars();
				oDAL=new CDAL();
				oDAL.CmdType=CmdType.Text;
				oReader=oDAL.ExecReader(psSql);

				while(oReader.Read())
				{
					obj=new CPoliceCar();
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
		/// 依自訂條件返回DataSet
		/// </summary>
		public static DataSet GetDataSetBySql(string psSql)
		{
			DataSet rk=null;  CDAL oDAL=null;
			try
			{
				oDAL=new CDAL();
				// Text mode with the whole query supplied by the caller; the result is a DataSet,
				// not objects.
				oDAL.CmdType=CmdType.Text;
				rk=oDAL.GetDataSet(psSql);
			}
			catch(Exception e)
			{
				throw new Exception(ClassName+".LoadBySql:"+e.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}

			return rk;
		}

		/// <summary>
		/// 取得所有巡邏車資料
		/// </summary>
		public static CPoliceCars LoadAll()
		{
			CPoliceCar obj=null;
			CPoliceCars objs=null;
			IDataReader oReader=null;
			CDAL oDAL=null;

			try
			{
				objs=new CPoliceCars();
				oDAL=new CDAL();
				oDAL.CmdType=CmdType.StoreProc;
				oReader=oDAL.ExecReader("PoliceCarSelDel_sp",
										"'zh-tw'",
										"'"+"ALL"+"'");

				while(oReader.Read())
				{
					obj=new CPoliceCar();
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

		/// <summary>
		/// 刪除目前記錄
		/// </summary>
		public static bool Delete(CDAL poDAL,int pnPoliceCarID)
		{
			bool ret=true; CDAL oDAL;

			// With no CDAL given, one is created and closed here. A given CDAL is used and left
			// open, so the caller owns its connection and can run more calls on it.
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
					oDAL.ExecNonQuery ("PoliceCarSelDel_sp",
										"'zh-tw'",
										"'"+"DELETE"+"'",
										pnPoliceCarID);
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
			
			// Always true when reached, because failures surface as exceptions, not as false.
			return ret;
		}
	}
}
