using System;
using System.Data;
using SecWiboDal;
 
namespace WebBLL
{
	/// <summary>
	///CDevWater class
	/// </summary>
	[Serializable]
	public class CDevWater : CDevWaterEntity
	{
		/// <summary>
		/// Hides the base class field of the same name, so errors raised here are prefixed
		/// "CDevWater" while those from Save are prefixed "CDevWaterEntity".
		/// </summary>
		public static readonly string ClassName = "CDevWater";

		/// <summary>
		/// Default Constructor
		/// </summary>
		public CDevWater(){}

		/// <summary>
		/// Return the number of records.
		/// </summary>
		public static int GetCount()
		{
			int lnCount = 0;
			CDAL loDAL = null;

			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.StoreProcedure;
				// Every call in this class goes to one procedure. The second argument picks the
				// operation and, like the language argument, is passed with its single quotes
				// included.
				lnCount = loDAL.ExecInt("DevWaterSelDel_sp", "'zh-tw'", "'COUNT'");
			}
			catch(Exception e)
			{
				// Only the message is kept. Callers get a plain Exception prefixed with class and
				// method name, without the original as inner exception.
				throw (new Exception(ClassName + ".GetCount:Error occurred.-->" + e.Message));
			}
			finally
			{
				loDAL.CloseConn();
			}

			return lnCount;
		}

		/// <summary>
		/// Determine if the specified device exists or not.
		/// </summary>
		/// <param name="psDeviceID">Device ID</param>
		/// <returns>true - Exists; false - Not exists.</returns>
		public static bool Exists(string psDeviceID)
		{
			bool lbRetVal = false;
			CDAL loDAL = null;

			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.StoreProcedure;
				lbRetVal = loDAL.ExecBoolean("DevWaterSelDel_sp", "'zh-tw'", "'EXISTS'", CUtility.Quote(psDeviceID));
			}
			catch(Exception e)
			{
				throw (new Exception(ClassName + ".Exists:Error occurred.-->" + e.Message));
			}
			finally
			{
				loDAL.CloseConn();
			}
			
			return lbRetVal;
		}

		/// <summary>
		/// Loads the specific instance of CDevWater from database base on
		///	sepcified device ID.
		/// </summary>
		/// <param name="psDeviceID">Device ID.</param>
		/// <returns>true -- succssed; false -- failed</returns>
		public bool Load(string psDeviceID)
		{
			IDataReader lor = null;
			CDAL loDAL = null;
			bool lbRetVal = false;

			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.StoreProcedure;
				// Only the first row is used; any further rows are ignored.
				lor = loDAL.ExecReader("DevWaterSelDel_sp", "'zh-tw'", "'ONE'", CUtility.Quote(psDeviceID));
				// With no row, this instance is left unchanged and false is returned. A row
				// overwrites every field and marks the instance as already stored.
				if(lor.Read())
				{
					DataFromSource(lor);
					lbRetVal = true;
				}
				else
				{
					lbRetVal = false;
				}
			}
			catch(Exception e)
			{
				throw (new Exception(ClassName + ".Load:Error occurred.-->" + e.Message));
			}
			finally
			{
				// The reader is closed before the connection it reads from.
				if (lor != null)
				{
					if(!lor.IsClosed) lor.Close();
					lor.Dispose();
				}
				loDAL.CloseConn();
			}
			
			return lbRetVal;
		}

		/// <summary>
		/// Loads an array of instances that fits criteria that passed in.
		/// </summary>
		/// <param name="psSql">Criteria.</param>
		/// <returns>CDevWaters</returns>
		public static CDevWaters LoadBySql(string psSql)
		{
			CDevWater loDevWater;
			CDevWaters loDevWaters = null;
			IDataReader lor = null;
			CDAL loDAL = null;

			try
			{
				loDevWaters = new CDevWaters();
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.Text;
				// psSql is run as plain text exactly as given, and it must return every column
				// DataFromSource reads.
				lor = loDAL.ExecReader(psSql);
				
				// No rows gives an empty collection, never null. Add numbers the rows 1, 2, 3 in
				// read order.
				while(lor.Read())
				{
					loDevWater = new CDevWater();
					loDevWater.DataFromSource(lor);
					loDevWaters.Add(loDevWater); 
					loDevWater = null;
				}

			}
			catch(Exception e)
			{
				throw (new Exception(ClassName + ".LoadBySql:" + e.Message));
			}
			finally
			{
				if (lor != null)
				{
					if(!lor.IsClosed) lor.Close();
					lor.Dispose();
				}
				loDAL.CloseConn();
			}

			return loDevWaters;
		}

		/// <summary>
		/// Loads the detail info which is base on parameter to state which kind of detail for specific device
		/// </summary>
		/// <param name="psDeviceID"></param>
		/// <returns>CDevWaters</returns>
		public static CDevWaters LoadDetail(string psDeviceID)
		{
			CDevWater loDevWater;
			CDevWaters loDevWaters = null;
			IDataReader lor = null;
			CDAL loDAL = null;

			// The DAL is built outside the try, so a failure constructing it reaches the caller
			// unwrapped.
			loDAL = new CDAL();
			loDAL.CmdType = CmdType.StoreProcedure;
			try
			{
				loDevWaters = new CDevWaters();
				lor = loDAL.ExecReader("DevWaterSelDel_sp", "'zh-tw'", "'DETAIL'", CUtility.Quote(psDeviceID));
				
				while(lor.Read())
				{
					loDevWater = new CDevWater();
					loDevWater.DataFromSource(lor);
					loDevWaters.Add(loDevWater); 
					loDevWater = null;

				}

			}
			catch(Exception e)
			{
				throw (new Exception(ClassName + ".LoadDetail:" + e.Message));
			}
			finally
			{
				if (lor != null)
				{
					if(!lor.IsClosed) lor.Close();
					lor.Dispose();
				}
				loDAL.CloseConn();
			}

			return loDevWaters;
		}

		/// <summary>
		/// Delete the detail of CDevWater from database base on
		///	sepcified device ID.
		/// </summary>
		/// <param name="psDeviceID">Device ID.</param>
		/// <returns>true -- succssed; false -- failed</returns>
		public static bool DeleteDetail(CDAL poDAL, string psDeviceID)
		{
			bool lbRetVal = false;
			CDAL loDAL;

			// A DAL supplied by the caller stays open so several deletes and saves can share it;
			// only a DAL created here is closed.
			if(poDAL == null)
			{
				loDAL = new CDAL();
			}
			else
			{
				loDAL = poDAL;
			}	
		
			loDAL.CmdType = CmdType.StoreProcedure;
			try
			{
				loDAL.ExecNonQuery("DevWaterSelDel_sp", "'zh-tw'", "'DELETE_DETAIL'", CUtility.Quote(psDeviceID));
				// Failure throws, so this method never returns false.
				lbRetVal = true;
			}
			catch(Exception e)
			{
				throw (new Exception(ClassName + ".DeleteDetail:" + e.Message));
			}

			if (poDAL == null)
			{
				loDAL.CloseConn();
			}
			
			return lbRetVal;
		}

		/// <summary>
		/// Delete the instance of CDevWater from database base on
		///	sepcified device ID.
		/// </summary>
		/// <param name="psDeviceID">Device ID.</param>
		/// <returns>true -- succssed; false -- failed</returns>
		public static bool Delete(CDAL poDAL, string psDeviceID)
		{
			// Starts true and is never changed; a failed delete throws instead of returning false.
			bool lbRetVal = true;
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
				loDAL.CmdType = CmdType.StoreProcedure;
				loDAL.ExecNonQuery("DevWaterSelDel_sp", "'zh-tw'", "'DELETE'", CUtility.Quote(psDeviceID));
			}
			catch(Exception e)
			{
				throw (new Exception(ClassName + ".Delete:Error occurred.-->" + e.Message));
			}
			finally
			{
				if (poDAL == null)
				{
					loDAL.CloseConn();
				}
			}
			
			return lbRetVal;
		}

		/// <summary>
		/// Returns the dataset as the procedure produces it; no entity mapping is applied.
		/// </summary>
		public static DataSet LoadWatervw()
		{
			CDAL loDAL = null;
			DataSet loDs;

			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.StoreProcedure;
				loDs = loDAL.GetDataSet("DevWaterSelDel_sp", "'zh-tw'", "'EACVW'");
			}
			catch(Exception e)
			{
				throw (new Exception(ClassName + ".LoadWatervw:" + e.Message));
			}
			finally
			{
				loDAL.CloseConn();
			}

			return loDs;
		}

		public DataSet LoadWatervwByAddr(string psDeviceAddr)
		{
			CDAL loDAL = null;
			DataSet loDs;

			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.StoreProcedure;
				loDs = loDAL.GetDataSet("DevWaterSelDel_sp", "'zh-tw'", "'VWWHERE2'", CUtility.Quote(psDeviceAddr));
			}
			catch(Exception e)
			{
				throw (new Exception(ClassName + ".LoadWatervw:" + e.Message));
			}
			finally
			{
				loDAL.CloseConn();
			}

			return loDs;
		}

		/// <summary>
		/// Instance method, but it reads no instance state; the result depends only on psDeviceID.
		/// </summary>
		public DataSet LoadWatervw(string psDeviceID)
		{
			CDAL loDAL = null;
			DataSet loDs;

			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.StoreProcedure;
				loDs = loDAL.GetDataSet("DevWaterSelDel_sp", "'zh-tw'", "'VWWHERE'", CUtility.Quote(psDeviceID));
			}
			catch(Exception e)
			{
				throw (new Exception(ClassName + ".LoadWatervw:" + e.Message));
			}
			finally
			{
				loDAL.CloseConn();
			}

			return loDs;
		}
	}
}
