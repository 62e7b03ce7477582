/*
 * Adds database access for DVR device records on top of the entity base class. Most methods create
 * a CDAL, call DevDVRSelDel_sp with an action keyword, and either map reader rows into CDevDVR
 * objects through DataFromSource or return a scalar or DataSet. A method that creates its own CDAL
 * closes it in a finally block. Delete and DeleteDetail can instead run on a caller's CDAL, which
 * they leave open. Failures are rethrown as new exceptions whose message starts with ClassName and
 * the method name. GetDVRIPList reads the table with plain SQL and builds name/IP list items.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using SecWiboDal;

namespace WebBLL
{
	/// <summary>
	/// CDevDVR 的摘要描述
	/// </summary>
	[Serializable]
	public class CDevDVR:CDevDVREntity
	{
		public static readonly string ClassName = "CDevDVR";

		public CDevDVR()
		{
		}
		#region GetCount
		/// <summary>
		/// Returns the row count that the COUNT action of the procedure reports; ExecInt's result
		/// is cast to int.
		/// </summary>
		public static int GetCount()
		{
			int nCount = 0;
			CDAL oDAL = null;
			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoreProceduce;
				nCount = (int) oDAL.ExecInt("DevDVRSelDel_sp","'zh-tw'","'COUNT'");
			}
			catch (Exception ex) 
			{
				throw new Exception(ClassName + ".GetCount:Error occurred.-->" + ex.Message);
			}
			finally{oDAL.CloseConn();}

			return nCount;
		}
		#endregion

		#region Exists
		/// <summary>
		/// Asks the procedure's EXISTS action about one device ID, which is quoted with
		/// CUtility.Quote.
		/// </summary>
		public static bool Exists(string psDeviceID)
		{
			bool blnRes = false;
			CDAL oDAL = null;
			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoreProceduce;
				blnRes = (bool) oDAL.ExecBoolean("DevDVRSelDel_sp","'zh-tw'","'EXISTS'",
					CUtility.Quote(psDeviceID));
			}
			catch (Exception ex) 
			{
				throw new Exception(ClassName + ".Exists:Error occurred.-->" + ex.Message);
			}
			finally{oDAL.CloseConn();}

			return blnRes;
		}
		#endregion

		#region Load
		/// <summary>
		/// Fills this instance from the first row only. If no row matches, it returns false and
		/// leaves the fields unchanged.
		/// </summary>
		public bool Load(string psDeviceID)
		{
			IDataReader dr = null;
			CDAL oDAL = null;
			bool blnRes = false;
			try
			{				
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoreProceduce;
				dr = oDAL.ExecReader("DevDVRSelDel_sp","'zh-tw'","'ONE'",
					CUtility.Quote(psDeviceID));
								
				if(dr.Read())
				{
					DataFromSource(dr);
					blnRes = true;
				}
				else
				{
					blnRes = false;
				}
			}
			catch (Exception ex) 
			{
				throw new Exception(ClassName + ".Load:Error occurred.-->" + ex.Message);
			}
			finally
			{
				// The reader is closed and disposed before the connection is closed, on both the
				// success and the error path.
				if(dr != null)
				{
					if(!dr.IsClosed) dr.Close();
					dr.Dispose();
				}
				oDAL.CloseConn();
			}

			return blnRes;
		}
		#endregion

		#region LoadBySql
		/// <summary>
		/// Runs the caller's SQL text as given, with SingleSql. Each returned row must contain the
		/// columns that DataFromSource reads. An empty result gives an empty collection.
		/// CDevDVRs.Add numbers AddedOrderNo 1, 2, 3… in row order.
		/// </summary>
		public static CDevDVRs LoadBySql(string psSql)
		{
			CDevDVR objTemp;
			CDevDVRs objs = null;
			IDataReader dr = null;
			CDAL oDAL = null;

			try
			{						
				objs = new CDevDVRs();

				oDAL  = new CDAL();
				oDAL.CmdType = CmdType.SingleSql;

				dr = oDAL.ExecReader(psSql);
				while(dr.Read())
				{
					objTemp = new CDevDVR();
					objTemp.DataFromSource(dr);
					objs.Add(objTemp);
					objTemp = null;
				}

			}
			catch (Exception ex) 
			{
				throw new Exception(ClassName + ".LoadBySql:" + ex.Message);
			}
			finally
			{
				if(dr != null)
				{
					if(!dr.IsClosed) dr.Close();
					dr.Dispose();
				}
				oDAL.CloseConn();
			}

			return objs;
		}
		#endregion 

		#region LoadDetail
		/// <summary>
		/// The CDAL is created before the try block, so a failure while building it is not wrapped
		/// with the class prefix.
		/// </summary>
		public static CDevDVRs LoadDetail(string psDeviceID)
		{
			CDevDVR objTemp;
			CDevDVRs objs = null;
			IDataReader dr = null;
			CDAL oDAL = null;
			oDAL = new CDAL();
			oDAL.CmdType = CmdType.StoreProceduce;

			try
			{
				objs = new CDevDVRs();				

				dr = oDAL.ExecReader("DevDVRSelDel_sp","'zh-tw'","'DETAIL'",
					CUtility.Quote(psDeviceID));				
				while(dr.Read())
				{
					objTemp = new CDevDVR();
					objTemp.DataFromSource(dr);
					objs.Add(objTemp);
					objTemp = null;
				}

			}
			catch (Exception ex) 
			{
				throw new Exception(ClassName + ".LoadDetail:" + ex.Message);
			}
			finally
			{
				if(dr != null)
				{
					if(!dr.IsClosed) dr.Close();
					dr.Dispose();
				}			
				oDAL.CloseConn();
			}

			return objs;
		}
		#endregion 

		#region DeleteDetail
		/// <summary>
		/// Removes the detail rows of one device through the DELETE_DETAIL action and returns true
		/// once the call completes.
		/// </summary>
		public static bool DeleteDetail(CDAL poDAL, string psDeviceID)
		{
			bool blnRes = false;
			CDAL oDAL;
			if(poDAL == null)
			{
				oDAL = new CDAL();
			}
			else
			{
				oDAL  =  poDAL;
			}			
			oDAL.CmdType = CmdType.StoreProceduce;

			try
			{
				oDAL.ExecNonQuery("DevDVRSelDel_sp","'zh-tw'","'DELETE_DETAIL'",
					CUtility.Quote(psDeviceID));
				blnRes = true;
			}
			catch (Exception ex) 
			{
				throw new Exception(ClassName + ".DeleteDetail:" + ex.Message);
			}

			if(poDAL == null)
			{
				oDAL.CloseConn();
			}

			return blnRes;
		}
		#endregion

		#region Delete
		/// <summary>
		/// blnRes starts true and is never cleared, so the method either returns true or throws.
		/// The finally block closes only a CDAL this method created.
		/// </summary>
		public static bool Delete(CDAL poDAL, string psDeviceID)
		{
			bool blnRes = true;
			CDAL oDAL;
			if(poDAL == null)
			{
				oDAL = new CDAL();
			}
			else
			{
				oDAL  =  poDAL;
			}
			
			try
			{					
				oDAL.CmdType = CmdType.StoreProceduce;
				oDAL.ExecNonQuery("DevDVRSelDel_sp","'zh-tw'","'DELETE'",
					CUtility.Quote(psDeviceID));				
			}
			catch (Exception ex) 
			{
				throw new Exception(ClassName + ".Delete:Error occurred.-->" + ex.Message);
			}

			finally
			{
				if(poDAL == null)
				{
					oDAL.CloseConn();
				}
			}

			return blnRes;
		}		
		#endregion

		#region 	
		/// <summary>
		/// The return inside try still runs the finally block, so the connection is closed before
		/// the DataSet reaches the caller.
		/// </summary>
		public static DataSet LoadDVRvw()
		{
			CDAL oDAL = null;
			try
			{		
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoreProceduce;				
				return	oDAL.GetDataSet("DevDVRSelDel_sp","'zh-tw'","'EACVW'");						
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName + ".LoadDVRvw:" + ex.Message);
			}
			finally{oDAL.CloseConn();}

		}
		#endregion	
		#region 	
		/// <summary>
		/// Looks up DVR rows by IP address through the IPADDR action; the address is quoted before
		/// it is sent.
		/// </summary>
		public static DataSet GetDevDVRByIPAddr(string strIPAddr)
		{
			CDAL oDAL = null;
			try
			{		
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoreProceduce;				
				return	oDAL.GetDataSet("DevDVRSelDel_sp","'zh-tw'","'IPADDR'",
					CUtility.Quote(strIPAddr));						
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName + ".GetDevDVRByIPAddr:" + ex.Message);
			}
			finally{oDAL.CloseConn();}

		}
		#endregion	
		#region 	
		/// <summary>
		/// Same pattern as the IP lookup, using the DEVID action with a quoted device ID.
		/// </summary>
		public static DataSet GetDevDVRByDevID(string strDeviceID)
		{
			CDAL oDAL = null;
			try
			{		
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoreProceduce;				
				return	oDAL.GetDataSet("DevDVRSelDel_sp","'zh-tw'","'DEVID'",
					CUtility.Quote(strDeviceID));						
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName + ".GetDevDVRByDevID:" + ex.Message);
			}
			finally{oDAL.CloseConn();}

		}
		#endregion

        #region  GetDVRIList
        /// <summary>
        /// Builds one ListItem per row, in row order, with the trimmed DeviceName as Text and the
        /// trimmed IPAddr as Value. For example, three rows give a three-element array. A DBNull
        /// column becomes "" because DBNull.ToString returns an empty string.
        /// </summary>
        public static ListItem[] GetDVRIPList()
        {
            CDAL oDAL = null;
            ListItem[] oListItemCollecton=null;
            try
            {
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.SingleSql;
                string strSql = "select DeviceName,IPAddr from DevDVR(nolock)";
                
                System.Data.DataSet oDS = oDAL.GetDataSet(strSql);

                int count = oDS.Tables[0].Rows.Count;

                oListItemCollecton = new ListItem[count];

                for (int i = 0; i < count; i++)
                {
                    ListItem oListItem = new ListItem();
                    oListItem.Text = oDS.Tables[0].Rows[i]["DeviceName"].ToString().Trim();
                    oListItem.Value = oDS.Tables[0].Rows[i]["IPAddr"].ToString().Trim();

                    oListItemCollecton[i] = oListItem;
                }
           }
            catch (Exception ex)
            {
                // The message tag reads "GetDVRIP", not the method name, so search logs for that
                // text.
                throw new Exception(ClassName + ".GetDVRIP:" + ex.Message);
            }
            finally { oDAL.CloseConn(); }
            return oListItemCollecton;
        }
        #endregion

    }

}
