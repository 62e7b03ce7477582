/*
 * Reads and deletes computer device records through one stored procedure, DevComputerSelDel_sp,
 * picking the operation by an action keyword such as COUNT, EXISTS, ONE, DETAIL, DELETE or ALL,
 * passed after the 'zh-tw' argument. Each reader method makes its own CDAL, sets its command type,
 * makes one call and closes the connection in finally. The two delete methods can instead run on a
 * caller's CDAL and leave it open. A single row is copied into this object by DataFromSource,
 * several rows become a CDevComputers collection, and view-style queries return a DataSet as is.
 * Failures are rethrown as a new Exception whose message starts with ClassName and the method
 * name.
 */
using System;
using System.Data;
using SecWiboDal;

namespace WebBLL
{
	/// <summary>
	/// 電腦資料設定檔 類別
	/// </summary>
	[Serializable]
	public class CDevComputer:CDevComputerEntity
	{
		public CDevComputer()
		{
		}
		/// <summary>
		/// 取得筆數
		/// <para>Return:筆數</para>
		/// </summary>
		public static int GetCount()
		{
			int nRtn=0;
			CDAL oDAL=null;
			try
			{
				oDAL=new CDAL();
				oDAL.CmdType=CmdType.StoreProcedure;
				// The language and action arguments carry their own single quotes inside the C#
				// strings, the form every call below uses for these two arguments.
				nRtn=(int)oDAL.ExecInt("DevComputerSelDel_sp", "'zh-tw'","'COUNT'");
			}
			catch(System.Exception ex)
			{
				// Only the message of the caught exception is kept, giving text such as
				// "CDevComputer.GetCount:Error occurred.-->" followed by it.
				throw new System.Exception(ClassName+".GetCount:Error occurred.-->"+ex.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			return nRtn;
		}
		/// <summary>
		/// 確定該筆資料是否存在
		/// <para>Param:設備ID</para>
		/// <para>Return:資料存在與否</para>
		/// </summary>
		public static bool Exists(string psDeviceID)
		{
			bool bRtn=false;
			CDAL oDAL=null;
			try
			{
				oDAL=new CDAL();
				oDAL.CmdType=CmdType.StoreProcedure;
				// The caller's device ID goes through CUtility.Quote rather than being written
				// with quotes like the fixed arguments.
				bRtn=oDAL.ExecBoolean("DevComputerSelDel_sp", "'zh-tw'","'EXISTS'", CUtility.Quote(psDeviceID));
			}
			catch(System.Exception ex)
			{
				throw new System.Exception(ClassName+".Exists:Error occurred.-->"+ex.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			return bRtn;
		}//End of Exists
		/// <summary>
		/// 以設備ID取得資料
		/// </summary>
		/// <param name="psDeviceID"></param>
		/// <returns></returns>
		public bool Load(string psDeviceID)
		{
			IDataReader odr=null;
			CDAL oDAL=null;
			bool bRtn=false;
			try
			{
				oDAL=new CDAL();
				oDAL.CmdType=CmdType.StoreProcedure;
				odr=oDAL.ExecReader("DevComputerSelDel_sp", "'zh-tw'","'ONE'",
					CUtility.Quote(psDeviceID));
				// Only the first row is read. When no row comes back, the fields of this instance
				// are left as they were and false is returned.
				if(odr.Read())
				{
					this.DataFromSource(odr);
					bRtn=true;
				}	
				else
					bRtn=false;
			}
			catch(System.Exception e)
			{
				throw new System.Exception(ClassName+".Load:Error occurred.-->"+e.Message);
			}
			finally
			{
				// odr is still null when ExecReader failed, so the check is needed before closing
				// and disposing; the reader is released before the connection is closed.
				if(odr!=null)
				{
					if(! odr.IsClosed)
						odr.Close();
					odr.Dispose();
				}
				oDAL.CloseConn();
			}
			return bRtn;
		}//End of Load

		/// <summary>
		/// 自SQL字串中取得資料集
		/// </summary>
		/// <param name="psSql">SQL 字串</param>
		/// <returns></returns>
		public static CDevComputers LoadBySql(string psSql)
		{
			IDataReader odr=null;
			CDAL oDAL=null;
			CDevComputer obj=null;
			CDevComputers objs=null;
			try
			{
				objs=new CDevComputers();
				oDAL=new CDAL();
				// SqlString runs psSql as given, while every other method here names the stored
				// procedure.
				oDAL.CmdType=CmdType.SqlString;
				odr=oDAL.ExecReader(psSql);
				while(odr.Read())
				{
					// Each row becomes a new object. CDevComputers.Add stamps it with the
					// collection's next AddedOrderNo, so three rows get 1, 2 and 3 in read order.
					obj=new CDevComputer();
					obj.DataFromSource(odr);
					objs.Add(obj);
					obj=null;
				}
			}
			catch(System.Exception ex)
			{
				throw new System.Exception(ClassName+".LoadBySql:" + ex.Message);
			}
			finally
			{
				if(odr!=null)
				{
					if(! odr.IsClosed)
						odr.Close();
					odr.Dispose();
				}
				oDAL.CloseConn();
			}
			return objs;

		}//End of LoadBySql
		
		/// <summary>
		/// 資料庫資料轉成物件群
		/// </summary>
		/// <returns>集合Collection物件</returns>
		public static CDevComputers LoadDetail(string psDeviceID)
		{
			IDataReader odr=null;
			CDAL oDAL=null;
			CDevComputer obj=null;
			CDevComputers objs=null;
			// Unlike the other loaders, the CDAL is built before the try, so an error while
			// constructing it reaches the caller without the ClassName prefix.
			oDAL=new CDAL();
			oDAL.CmdType=CmdType.StoreProcedure;
			try
			{

				objs=new CDevComputers();
				odr=oDAL.ExecReader("DevComputerSelDel_sp", "'zh-tw'", "'DETAIL'",
					CUtility.Quote(psDeviceID)); 
				while(odr.Read())
				{
					obj=new CDevComputer();
					obj.DataFromSource(odr);
					objs.Add(obj);
					obj=null;
				}
			}
			catch(System.Exception e)
			{
				throw new System.Exception(ClassName+".LoadDetail:" + e.Message);
			}
			finally
			{
				if(odr!=null)
				{
					if(! odr.IsClosed)
						odr.Close();
					odr.Dispose();
				}
				oDAL.CloseConn();
			}
			return objs;
		} //End of LoadDetail
		/// <summary>
		/// 刪除細目資料
		/// </summary>
		/// <returns></returns>
		public static bool DeleteDetail(CDAL poDAL, string psDeviceID)
		{
			bool bRtn=false;
			CDAL oDAL;
			// With no caller connection, a private CDAL is made. A passed one is used as is and
			// left open for the caller to close, which lets several deletes share one CDAL.
			if(poDAL==null)
			{
				oDAL=new CDAL();
			}
			else
				oDAL=poDAL;
			oDAL.CmdType=CmdType.StoreProcedure;
			try
			{
				oDAL.ExecNonQuery("DevComputerSelDel_sp", "'zh-tw'", "'DELETE_DETAIL'",
					CUtility.Quote(psDeviceID));
				bRtn=true;
			}
			catch(System.Exception e)
			{
				throw new System.Exception(ClassName+".DeleteDetail:" + e.Message);
			}
			// Reached only when ExecNonQuery returned normally, because the catch above always
			// rethrows.
			if(poDAL==null)
			{
				oDAL.CloseConn();
			}
			return bRtn;
		} //End of DeleteDetail
		/// <summary>
		/// 刪除一筆資料
		/// </summary>
		/// <param name="psDeviceID"></param>
		/// <returns></returns>
		public static bool Delete(CDAL poDAL, string psDeviceID)
		{
			// Starts true and is never changed, so the method returns true whenever it does not
			// throw.
			bool bRtn=true;
			CDAL oDAL;
			if(poDAL==null)
			{
				oDAL=new CDAL();
			}
			else
				oDAL=poDAL;
			try
			{
				oDAL.CmdType=CmdType.StoreProcedure;
				oDAL.ExecNonQuery("DevComputerSelDel_sp", "'zh-tw'","'DELETE'",
					CUtility.Quote(psDeviceID));
			}
			catch(System.Exception ex)
			{
				throw new System.Exception(ClassName+".Delete:Error occurred.-->"+ex.Message);
			}
			finally
			{
				// Closes only a connection this method created itself.
				if(poDAL==null)
				{
					oDAL.CloseConn();
				}
			}
			return bRtn;
		} //End of Delete

		public  static  DataSet LoadComputervw()
		{
			CDAL odal=null;
			DataSet ds1;
			try
			{
				odal=new CDAL();
				odal.CmdType = CmdType.StoreProcedure;
				// The EACVW action takes no argument beyond the language and the action, and
				// GetDataSet's result is cast to DataSet.
				ds1 =(DataSet)odal.GetDataSet("DevComputerSelDel_sp", "'zh-tw'", 
					"'EACVW'");
			}
			catch(System.Exception ex)
			{
				throw new System.Exception(ClassName+".LoadComputervw:"+ex.Message);
			}
			finally
			{
				odal.CloseConn();
			}
			return ds1;
		}

		public static DataSet GetDevComputerInfoByDevID(string strDeviceID)
		{
			CDAL odal=null;
			DataSet ds1;
			try
			{
				odal=new CDAL();
				odal.CmdType = CmdType.StoreProcedure;
				// DEVID takes the quoted device ID and returns every table the procedure produces
				// for it.
				ds1 =(DataSet)odal.GetDataSet("DevComputerSelDel_sp", "'zh-tw'", 
					"'DEVID'",CUtility.Quote(strDeviceID));
			}
			catch(System.Exception ex)
			{
				throw new System.Exception(ClassName+".GetDevComputerInfoByDevID:"+ex.Message);
			}
			finally
			{
				odal.CloseConn();
			}
			return ds1;
		}

		public static DataSet LoadComputerAll()
		{
			CDAL odal=null;
			DataSet ds1;
			try
			{
				odal=new CDAL();
				odal.CmdType = CmdType.StoreProcedure;
				ds1 =(DataSet)odal.GetDataSet("DevComputerSelDel_sp", "'zh-tw'", 
					"'ALL'");
			}
			catch(System.Exception ex)
			{
				throw new System.Exception(ClassName+".LoadComputervw:"+ex.Message);
			}
			finally
			{
				odal.CloseConn();
			}
			return ds1;
		}

		public static DataSet LoadComputerByGroupID(string strGroupID)
		{
			CDAL odal=null;
			DataSet ds1;
			try
			{
				odal=new CDAL();
				odal.CmdType = CmdType.StoreProcedure;
				// BYGROUP filters on the group ID passed through CUtility.Quote.
				ds1 =(DataSet)odal.GetDataSet("DevComputerSelDel_sp", "'zh-tw'", 
					"'BYGROUP'",CUtility.Quote(strGroupID));
			}
			catch(System.Exception ex)
			{
				throw new System.Exception(ClassName+".LoadComputerByGroupID:"+ex.Message);
			}
			finally
			{
				odal.CloseConn();
			}
			return ds1;

		}
		/// <summary>
		/// 依照層級類別找出電腦
		/// </summary>
		/// <param name="strLeverID"></param>
		/// <returns></returns>
		public static DataSet LoadComputerByLeverID(string strLeverID)
		{
			CDAL odal=null;
			DataSet ds1;
			try
			{
				odal=new CDAL();
				odal.CmdType = CmdType.StoreProcedure;
				// BYLEVER filters on the given level ID in the same way.
				ds1 =(DataSet)odal.GetDataSet("DevComputerSelDel_sp", "'zh-tw'", 
					"'BYLEVER'",CUtility.Quote(strLeverID));
			}
			catch(System.Exception ex)
			{
				throw new System.Exception(ClassName+".LoadComputerByLeverID:"+ex.Message);
			}
			finally
			{
				odal.CloseConn();
			}
			return ds1;

		}

		/// <summary>
		/// This is an instance method, but it reads no field of this object. VWWHERE2 takes a
		/// device address, whereas VWWHERE below takes a device ID.
		/// </summary>
		public DataSet LoadComputervwByAddr(string psDeviceAddr)
		{
			CDAL odal=null;
			DataSet ds1;
			try
			{
				odal=new CDAL();
				odal.CmdType = CmdType.StoreProcedure;
				ds1 =(DataSet)odal.GetDataSet("DevComputerSelDel_sp", "'zh-tw'", 
					"'VWWHERE2'",CUtility.Quote(psDeviceAddr));
			}
			catch(System.Exception ex)
			{
				throw new System.Exception(ClassName+".LoadComputervw:"+ex.Message);
			}
			finally
			{
				odal.CloseConn();
			}
			return ds1;
		}
		public DataSet LoadComputervw(string psDeviceID)
		{
			CDAL odal=null;
			DataSet ds1;

			try
			{

				odal=new CDAL();
				odal.CmdType = CmdType.StoreProcedure;
				ds1 =(DataSet)odal.GetDataSet("DevComputerSelDel_sp", "'zh-tw'", 
					"'VWWHERE'",CUtility.Quote(psDeviceID));
		
			}
			catch(System.Exception ex)
			{
				throw new System.Exception(ClassName+".LoadComputervw:"+ex.Message);
			}
			finally
			{
				odal.CloseConn();

			}
			return ds1;

		}

		/// <summary>
		/// Used as the first part of every wrapped error message in this class.
		/// </summary>
		public static readonly string ClassName="CDevComputer";
	}
}
