/*
 * Reads and deletes electricity device records through the stored procedure
 * DevElectricitySelDel_sp, choosing the operation with a mode argument such as 'COUNT', 'EXISTS',
 * 'ONE', 'DETAIL' or 'DELETE'; LoadBySql instead runs caller-supplied command text. The read
 * methods each open their own CDAL, run one call and close it in finally. The two delete methods
 * accept a caller's CDAL so they can share its connection, and they close only a connection they
 * created. Reader rows are mapped with the inherited DataFromSource, either into the current
 * instance (Load) or into new instances gathered in a CDevElectricitys. Errors are rethrown as a
 * plain Exception whose message starts with the class and method name.
 */
using System;
using System.Data;
using SecWiboDal;

namespace WebBLL
{
	/// <summary>
	/// CDevElectricity 的摘要描述。
	/// 2016/5/13 11:25:47 產生
	/// </summary>
	[Serializable()]
	public class CDevElectricity : CDevElectricityEntity
	{
		/// <summary>
		/// Prefix for every rethrown message, giving text such as "CDevElectricity.GetCount:Error
		/// occurred.--&gt;" followed by the inner exception's message.
		/// </summary>
		public static readonly string ClassName = "CDevElectricity";

		public CDevElectricity() : base()
		{
		}

		// 傳回所有部叫筆數
		public static int GetCount()
		{
			int ret = 0;
			CDAL loDAL = null;

			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.View;
				// The 'COUNT' mode takes no device filter and its single scalar result comes back
				// as an int.
				ret = loDAL.ExecInt("DevElectricitySelDel_sp", "'zh-tw'", "'COUNT'");
			}
			catch (Exception ex)
			{
				throw new Exception (ClassName + ".GetCount:Error occurred.-->" + ex.Message);
			}
			finally
			{
				loDAL.CloseConn();
			}
			
			return ret;
		}

		// 檢查此筆碼錶ID是否存在
		public static bool Exists(string psDeviceID)
		{
			bool ret = false;
			CDAL loDAL = null;

			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.View;
				ret = loDAL.ExecBoolean("DevElectricitySelDel_sp", "'zh-tw'", "'EXISTS'", CUtility.Quote(psDeviceID));
			}
			catch (Exception ex)
			{
				throw new Exception (ClassName + ".Exists:Error occurred.-->" + ex.Message);
			}
			finally
			{
				loDAL.CloseConn();
			}
			
			return ret;
		}


		public bool Load(string psDeviceID)
		{
			IDataReader loData = null;
			CDAL loDAL = null;
			bool ret = false;
		
			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.View;
				loData = loDAL.ExecReader("DevElectricitySelDel_sp", "'zh-tw'", "'ONE'", CUtility.Quote(psDeviceID));
				
				// Only the first row is used. When no row matches, DataFromSource is never called,
				// so the object's fields stay as they were and the method returns false.
				if(loData.Read())
				{
					DataFromSource(loData);
					ret = true;
				}
				else
				{
					ret = false;
				}
			}
			catch (Exception ex)
			{
				throw new Exception (ClassName + ".Load:Error occurred.-->" + ex.Message);
			}
			finally
			{
				// loData stays null if ExecReader threw, hence the check; the reader is closed and
				// disposed before the connection is released.
				if (loData != null)
				{
					if (!loData.IsClosed) loData.Close();
					loData.Dispose();
				}
				loDAL.CloseConn();
			}
		
			return ret;
		}


		public static CDevElectricitys LoadBySql(string psSql)
		{
			CDevElectricity loObj;
			CDevElectricitys loObjs = null;
			IDataReader loData = null;
			CDAL loDAL = null;

			try
			{
				loObjs = new CDevElectricitys();
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.Text;
				// psSql runs as raw command text (CmdType.Text), so its columns must be ones
				// DataFromSource can map; each row becomes a new object, and Add stamps
				// AddedOrderNo 1, 2, 3… in row order.
				loData = loDAL.ExecReader(psSql);
				while(loData.Read())
				{
					loObj = new CDevElectricity();
					loObj.DataFromSource(loData);
					loObjs.Add(loObj);
					loObj = null;
				}
			}
			catch (Exception ex)
			{
				throw new Exception (ClassName + ".LoadBySql:" + ex.Message);
			}
			finally
			{
				if (loData != null)
				{
					if (!loData.IsClosed) loData.Close();
					loData.Dispose();
				}
				loDAL.CloseConn();
			}
			
			return loObjs;						
		}

		public static CDevElectricitys LoadDetail(string psDeviceID)
		{
			CDevElectricity loObj;
			CDevElectricitys loObjs = null;
			IDataReader loData = null;
			// Unlike the other loaders, the CDAL is created before the try, so a failure while
			// constructing it reaches the caller unwrapped.
			CDAL loDAL = new CDAL();
			loDAL.CmdType = CmdType.View;
			
			try
			{
				loObjs = new CDevElectricitys();
				loData = loDAL.ExecReader("DevElectricitySelDel_sp", "'zh-tw'", "'DETAIL'", CUtility.Quote(psDeviceID));
				while(loData.Read())
				{
					loObj = new CDevElectricity();
					loObj.DataFromSource(loData);
					loObjs.Add(loObj);
					loObj = null;
				}
			}
			catch (Exception ex)
			{
				throw new Exception (ClassName + ".LoadDetail:" + ex.Message);
			}
			finally
			{
				if (loData != null)
				{
					if (!loData.IsClosed) loData.Close();
					loData.Dispose();
				}
				loDAL.CloseConn();
			}
			
			return loObjs;			    
		}


		/// <summary>
		/// With a non-null poDAL the 'DELETE_DETAIL' call runs on the caller's connection and
		/// leaves it open for the caller's further calls; with null it uses and then closes a
		/// private one.
		/// </summary>
		public static bool DeleteDetail(CDAL poDAL, string psDeviceID)
		{
			bool ret = false;

			CDAL loDAL;
			if(poDAL==null)
			{
				loDAL = new CDAL();
			}
			else
			{
				loDAL = poDAL;
			}

			loDAL.CmdType = CmdType.View;

			try
			{
				loDAL.ExecNonQuery("DevElectricitySelDel_sp", "'zh-tw'", "'DELETE_DETAIL'", CUtility.Quote(psDeviceID));
				// ret becomes true only when ExecNonQuery returns; any failure is thrown rather
				// than reported as false.
				ret = true;
			}
			catch (Exception ex)
			{
				throw new Exception (ClassName + ".DeleteDetail:" + ex.Message);
			}

			// Only a connection created here is closed; a borrowed poDAL remains the caller's to
			// close.
			if(poDAL==null)
			{
				loDAL.CloseConn();
			}

			return ret;
		}

		public static bool Delete(CDAL poDAL, string psDeviceID)
		{
			// ret is never changed, so Delete either returns true or throws; the outcome of
			// ExecNonQuery is not inspected.
			bool ret = true;

			CDAL loDAL;
			if(poDAL==null)
			{
				loDAL = new CDAL();
			}
			else
			{
				loDAL = poDAL;
			}
			
			try
			{
				loDAL.CmdType = CmdType.View;
				loDAL.ExecNonQuery("DevElectricitySelDel_sp", "'zh-tw'", "'DELETE'", CUtility.Quote(psDeviceID));
			}
			catch (Exception ex)
			{
				throw new Exception (ClassName + ".Delete:Error occurred.-->" + ex.Message);
			}
			finally
			{
				if(poDAL==null)
				{
					loDAL.CloseConn();
				}
			}
			
			return ret;
		}
		public static DataSet LoadElectricityvw()
		{
			CDAL loDAL = null;
			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.View;
				// The DataSet is returned from inside the try, and finally still closes the
				// connection after GetDataSet has filled it.
				return loDAL.GetDataSet("DevElectricitySelDel_sp", "'zh-tw'","'EACVW'");
			}
			catch (Exception ex)
			{
				throw new Exception(ClassName + ".LoadElectricityvw:" + ex.Message);
			}
			finally
			{
				loDAL.CloseConn();
			}
		}
		public DataSet LoadElectricityvwByAddr(string psDeviceAddr)
		{
			CDAL loDAL = null;
			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.View;
				// Filters with the 'VWWHERE2' mode by device address; its error text reuses the
				// LoadElectricityvw label.
				return loDAL.GetDataSet("DevElectricitySelDel_sp", "'zh-tw'","'VWWHERE2'", CUtility.Quote(psDeviceAddr));
			}
			catch (Exception ex)
			{
				throw new Exception(ClassName + ".LoadElectricityvw:" + ex.Message);
			}
			finally
			{
				loDAL.CloseConn();
			}
		}
		/// <summary>
		/// Instance overload that filters with 'VWWHERE' by device ID; it reads no instance state.
		/// </summary>
		public DataSet LoadElectricityvw(string psDeviceID)
		{
			CDAL loDAL = null;
			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.View;
				return loDAL.GetDataSet("DevElectricitySelDel_sp", "'zh-tw'","'VWWHERE'", CUtility.Quote(psDeviceID));
			}
			catch (Exception ex)
			{
				throw new Exception(ClassName + ".LoadElectricityvw:" + ex.Message);
			}
			finally
			{
				loDAL.CloseConn();
			}
		}
	}
}
