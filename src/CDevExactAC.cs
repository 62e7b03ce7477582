/*
 * Reads and deletes device records through one stored procedure, DevExactACSelDel_sp, which takes
 * the fixed language argument 'zh-tw' followed by a quoted action keyword and, for most actions, a
 * quoted device value. Each method creates a CDAL, sets Parameterized mode, makes one call and
 * closes the connection in a finally block. Delete and DeleteDetail instead accept a caller's CDAL
 * so several calls can share one connection, and close only a CDAL they created themselves.
 * Reader-based loads map rows with the inherited DataFromSource, either into this instance or into
 * new elements of a CDevExactACs collection. Failures are rethrown as a new Exception whose
 * message starts with the class and method name and keeps only the inner message.
 */
using System;
using System.Data;
using SecWiboDal;

namespace WebBLL{
	/// <summary>
	/// All CDevExactAC methods.
	/// </summary>
	[Serializable]
	public class CDevExactAC : CDevExactACEntity
	{
		public static readonly string ClassName = "CDevExactAC";
		public CDevExactAC() 
		{
		}

		/// <summary>
		/// GetCount 
		/// </summary>
		public static int GetCount()
		{
			int retValue = 0;
			CDAL oDAL = null;
			try
			{				
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.Parameterized ;
				// The 'COUNT' action takes no device argument, and the integer returned by ExecInt
				// is passed back unchanged.
				retValue = oDAL.ExecInt("DevExactACSelDel_sp",								
					"'zh-tw'",
					"'COUNT'");
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName + ".GetCount:Error occurred."
					+"-->"+ex.Message);
			}
			finally
			{		
				// The finally block runs after the catch has built its wrapped exception, so the
				// connection is closed on success and on failure alike.
				oDAL.CloseConn();
			}
			return retValue;
		}
		
		/// <summary>
		/// Exists 
		/// </summary>
		public static bool Exists(string psDeviceID)
		{			
			bool retValue = false;
			CDAL oDAL = null;
			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.Parameterized ;
				retValue = oDAL.ExecBoolean("DevExactACSelDel_sp",
				"'zh-tw'",
				"'EXISTS'",
				CUtility.Quote(psDeviceID));			
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName + ".Exists:Error occurred."
					+ "-->" + ex.Message);
			}
			finally
			{		
				oDAL.CloseConn();
			}
			return retValue;
		}
		
		
		/// <summary>
		/// Load 
		/// </summary>
		public bool Load(string psDeviceID)
		{			
			IDataReader oReader = null;
			CDAL oDAL = null;
			bool retValue = false;
			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.Parameterized ;
				oReader=oDAL.ExecReader("DevExactACSelDel_sp",
				"'zh-tw'",
				"'ONE'",
				CUtility.Quote(psDeviceID));				
				// Only the first row is mapped, and any further rows for the same ID are ignored.
				// With no row, the method returns false and leaves this object's fields as they
				// were.
				if(oReader.Read())
				{						
					DataFromSource(oReader);
					retValue = true;
				}
				else
				{
					retValue = false;
				}
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName + ".Load:Error occurred."
					+ "-->" + ex.Message);
			}
			finally
			{				
				// The reader is closed and disposed before the connection is closed.
				if(oReader!=null)
				{
					if(!oReader.IsClosed) oReader.Close();
					oReader.Dispose();
				}
				oDAL.CloseConn();
			}
			return retValue;
		}

		/// <summary>
		/// LoadEACvw 
		/// </summary>
		public System.Data.DataSet LoadEACvw(string psDeviceID)
		{			
			CDAL oDAL = null;
			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.Parameterized ;
				// The finally block still runs after this return, so the connection is closed
				// before the caller receives the DataSet.
				return oDAL.GetDataSet("DevExactACSelDel_sp",
					"'zh-tw'",
					"'VWWHERE'",
					CUtility.Quote(psDeviceID));				
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName + ".LoadEACvw:" + ex.Message );
			}
			finally
			{		
				oDAL.CloseConn();
			}

		}

		/// <summary>
		/// LoadEACvwbyName 
		/// </summary>
		public System.Data.DataSet LoadEACvwbyName(string psDeviceName)
		{			
			CDAL oDAL = null;
			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.Parameterized ;
				// Same call shape as LoadEACvw, but the 'VWWHERENAME' action is given a device
				// name instead of an ID.
				return oDAL.GetDataSet("DevExactACSelDel_sp",
					"'zh-tw'",
					"'VWWHERENAME'",
					CUtility.Quote(psDeviceName));				
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName + ".LoadEACvw:" + ex.Message );
			}
			finally
			{		
				oDAL.CloseConn();
			}
		}

		/// <summary>
		/// LoadEACvwByAddr 
		/// </summary>
		public System.Data.DataSet LoadEACvwByAddr(string psDeviceAddr)
		{			
			CDAL oDAL = null;
			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.Parameterized ;
				// The 'VWWHERE2' action is given a device address instead of an ID.
				return oDAL.GetDataSet("DevExactACSelDel_sp",
					"'zh-tw'",
					"'VWWHERE2'",
					CUtility.Quote(psDeviceAddr));				
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName + ".LoadEACvw:" + ex.Message );
			}
			finally
			{		
				oDAL.CloseConn();
			}
		}

		/// <summary>
		/// LoadBySql 
		/// </summary>
		public static CDevExactACs LoadBySql(string psSql)
		{												
			CDevExactAC obj; 
			CDevExactACs objs = null;			
			IDataReader oReader = null;
			CDAL oDAL = null;
			try
			{				
				objs = new CDevExactACs();				
				oDAL = new CDAL();
				// In SqlString mode psSql is sent as the complete statement, not as a procedure
				// name with arguments.
				oDAL.CmdType = CmdType.SqlString ;
				oReader=oDAL.ExecReader(psSql);								
				while(oReader.Read())
				{
					// Each row gets a fresh object, and the collection's Add stamps AddedOrderNo
					// 1, 2, 3 and so on in reader order.
					obj = new CDevExactAC();
					obj.DataFromSource(oReader);	
					objs.Add(obj);
					obj = null;
				}				
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName + ".LoadBySql:" + ex.Message );
			}
			finally
			{												
				if(oReader!=null)
				{
					if(!oReader.IsClosed) oReader.Close();
					oReader.Dispose();
				}
				oDAL.CloseConn();
			}
			// When the reader yields no rows, an empty collection is returned rather than null.
			return objs;
		}


		/// <summary>
		/// LoadDetail 
		/// </summary>
		public static CDevExactACs LoadDetail(string psDeviceID)
		{												
			CDevExactAC obj; 
			CDevExactACs objs = null;			
			IDataReader oReader = null;
			CDAL oDAL = null;
			// Here the CDAL is created before the try block, so an exception from its constructor
			// is not wrapped with the class-name prefix.
			oDAL = new CDAL();
			oDAL.CmdType = CmdType.Parameterized ;

			try
			{				
				objs = new CDevExactACs();				
				// The 'DETAIL' action can return several rows for one device ID, and each row
				// becomes its own element.
				oReader=oDAL.ExecReader("DevExactACSelDel_sp",
					"'zh-tw'",
					"'DETAIL'",
					CUtility.Quote(psDeviceID));								
				while(oReader.Read())
				{
					obj = new CDevExactAC();
					obj.DataFromSource(oReader);	
					objs.Add(obj);
					obj = null;
				}				
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName + ".LoadDetail:" + ex.Message );
			}
			finally
			{												
				if(oReader!=null)
				{
					if(!oReader.IsClosed) oReader.Close();
					oReader.Dispose();
				}
				oDAL.CloseConn();
			}
			return objs;
		}

		/// <summary>
		/// DeleteDetail 
		/// </summary>
		public static bool DeleteDetail(CDAL poDAL,string psDeviceID)
		{
			bool retValue = false;
			bool blnIsPoDALNull = false;
			CDAL oDAL;
			// A null poDAL means this method owns a new connection and is responsible for closing
			// it. A supplied CDAL is left open for its caller.
			if (poDAL==null)
			{
				blnIsPoDALNull = true;
				oDAL = new CDAL();
			}
			else
			{
				oDAL = poDAL;
			} 
			// CmdType is set on the caller's CDAL when one is passed, so that object stays in
			// Parameterized mode after this call.
			oDAL.CmdType = CmdType.Parameterized ;
		
			try
			{															
				oDAL.ExecNonQuery("DevExactACSelDel_sp",
					"'zh-tw'",
					"'DELETE_DETAIL'",
					CUtility.Quote(psDeviceID));				
				// Because any failure throws, this method returns true whenever it returns at all.
				retValue = true;
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName + ".DeleteDetail:" + ex.Message );
			}	
			if (blnIsPoDALNull)
			{
				oDAL.CloseConn();
			}
			return retValue;
		}


		/// <summary>
		/// LoadEACvw 
		/// </summary>
		public static System.Data.DataSet LoadEACvw()
		{			
			CDAL oDAL = null;
			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.Parameterized ;
				// This parameterless static overload uses the 'EACVW' action and passes no device
				// value.
				return oDAL.GetDataSet("DevExactACSelDel_sp",
					"'zh-tw'",
					"'EACVW'");				
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName + ".LoadEACvw:" + ex.Message );
			}
			finally
			{		
				oDAL.CloseConn();
			}

		}

		/// <summary>
		/// Delete 
		/// </summary>
		public static bool Delete(CDAL poDAL,string psDeviceID)
		{
			bool retValue = true;
			bool blnIsPoDALNull = false;
			CDAL oDAL;
			if (poDAL==null)
			{
				blnIsPoDALNull = true;
				oDAL = new CDAL();
			}
			else
			{
				oDAL = poDAL;
			} 
			try
			{	
				oDAL.CmdType = CmdType.Parameterized ;		
				oDAL.ExecNonQuery("DevExactACSelDel_sp",
					"'zh-tw'",
					"'DELETE'",
					CUtility.Quote(psDeviceID));
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName + ".Delete:Error occurred."
					+ "-->" + ex.Message);
			}
			finally
			{
				// Only a CDAL created in this method is closed, so a caller's CDAL stays open on
				// both success and failure.
				if (blnIsPoDALNull)
				{
					oDAL.CloseConn();
				}
			}
			return retValue;

		}

		/// <summary>
		/// LoadDataExactACvw 
		/// </summary>
		public System.Data.DataSet LoadDataExactACvw(string psWhere)
		{			
			CDAL oDAL = null;
			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.Parameterized ;
				return oDAL.GetDataSet("DevExactACSelDel_sp",
					"'zh-tw'",
					"'VW'",
					CUtility.Quote(psWhere));
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName + ".LoadDataExactACvw:" + ex.Message );
			}
			finally
			{		
				oDAL.CloseConn();
			}

		}

	} //end of class CDevExactAC

}
