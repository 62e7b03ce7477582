/*
 * Reads and deletes electricity records through one stored procedure, DataElectricitySelDel_sp.
 * The operation is chosen by the quoted action word passed after the fixed 'zh-tw' argument. Each
 * method opens its own CDAL, sets the command type, makes one call and closes the connection in
 * finally; only Delete(CDAL,int) can reuse a caller's connection. The collection loads turn each
 * reader row into a new object through DataFromSource and gather them in CDataElectricitys, while
 * the Top and view queries return the DataSet as it comes. Failures are logged through
 * CExceptionWrite and rethrown as a new Exception prefixed with ClassName, except in
 * LoadElectricityTop10ByType.
 */
namespace WebBLL
{
	using System;
	using System.Data;
	using SecWiboDal;

	/// <summary>
	/// Adds database operations to the fields and the DataFromSource row mapping it inherits from
	/// CDataElectricityEntity.
	/// </summary>
	[Serializable]
	public class CDataElectricity : CDataElectricityEntity
	{
		#region Class Constructors

		public CDataElectricity() 
		{ }
		#endregion

		#region GetCount

		/// <summary>
		/// Returns the count the procedure reports for the 'COUNT' action. The fixed language and
		/// action arguments are written with their own single quotes, while caller strings in later
		/// methods go through CUtility.Quote.
		/// </summary>
		static public int GetCount() 
		{
			int lnResult = 0;
			CDAL loDAL = null;
			try
			{
				loDAL = new CDAL();

				loDAL.CmdType = CmdType.StoreProcedure;
				lnResult = 
					loDAL.ExecInt(
					"DataElectricitySelDel_sp",
					"'zh-tw'",
					"'COUNT'"
					);
			}
			catch(Exception ex)
			{
				// The original message is logged under the full method signature before it is
				// wrapped, and the caller sees it prefixed with ClassName.
				CExceptionWrite.WriteException("WebBLL.CDataElectricity.GetCount()",ex.Message.ToString());
				throw new Exception(ClassName + ".GetCount:Error occurred.-->" + ex.Message);
			}
			finally
			{
				// Runs on success and on failure, so the connection is closed even when the
				// exception above propagates.
				loDAL.CloseConn();
			}

			return lnResult;
		}

		#endregion
		
		#region Exists

		/// <summary>
		/// Asks the procedure whether a record with this ElectricityID exists; the id follows the
		/// 'EXISTS' action as the third argument.
		/// </summary>
		static public bool Exists(int pnElectricityID) 
		{
			bool lnResult = false;
			CDAL loDAL = null;
			try
			{
				loDAL = new CDAL();

				loDAL.CmdType = CmdType.StoreProcedure;
				lnResult = 
					loDAL.ExecBoolean(
					"DataElectricitySelDel_sp",
					"'zh-tw'",
					"'EXISTS'",
					pnElectricityID
					);
			}
			catch(Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDataElectricity.Exists(int)",ex.Message.ToString());
				throw new Exception(ClassName + ".Exists:Error occurred.-->" + ex.Message);
			}
			finally
			{
				loDAL.CloseConn();
			}

			return lnResult;
		}

		#endregion
		
		#region Load

	    /// <summary>
	    /// Fills this instance from the first row of the 'ONE' action. A false result means no row
	    /// matched and leaves the fields unchanged; a database error throws instead of returning
	    /// false.
	    /// </summary>
	    public bool Load(int pnElectricityID)
		{
			IDataReader dr = null;
			CDAL loDAL = null;
			bool lnResult = false;
			try
			{
				loDAL = new CDAL();

				loDAL.CmdType = CmdType.StoreProcedure;
				dr = 
					loDAL.ExecReader(
					"DataElectricitySelDel_sp",
					"'zh-tw'",
					"'ONE'",
					pnElectricityID
					);

				// Only one Read is made, so any further rows for the same id are ignored.
				if (dr.Read())
				{
					DataFromSource(dr);
					lnResult = true;
				}
				else
				{
					lnResult = false;
				}
			}
			catch(Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDataElectricity.Load(int)",ex.Message.ToString());
				throw new Exception(ClassName + ".Load:Error occurred.-->" + ex.Message);
			}
			finally
			{
				// The reader is closed and disposed before CloseConn, and only when ExecReader
				// returned one.
				if (dr != null)
				{
					if (dr.IsClosed != true)
						dr.Close();

					dr.Dispose();
				}

				loDAL.CloseConn();
			}
			return lnResult;
		}
		#endregion
		
		#region LoadPage
		/// <summary>
		/// Returns one page of records, with pnPageIndex and pnPageSize passed through unchanged.
		/// An empty page gives an empty collection, not null.
		/// </summary>
		static public CDataElectricitys LoadPage(int pnPageIndex, int pnPageSize)
		{
			CDataElectricity loObj;
			CDataElectricitys loObjs = null;
			IDataReader dr = null;
			CDAL loDAL = null;
			try
			{
				loObjs = new CDataElectricitys();
				loDAL = new CDAL();

				loDAL.CmdType = CmdType.StoreProcedure;
				dr = 
					loDAL.ExecReader(
					"DataElectricitySelDel_sp",
					"'zh-tw'",
					"'PAGE'",
					pnPageIndex,
					pnPageSize);

				while (dr.Read())
				{
					// A fresh object is made for each row. CDataElectricitys.Add stamps its
					// AddedOrderNo, so in this new collection the first row read gets 1, the
					// second gets 2, and so on.
					loObj = new CDataElectricity();
					loObj.DataFromSource(dr);
					loObjs.Add(loObj);
					loObj = null;
				}
			}
			catch(Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDataElectricity.LoadPage(int,int)",ex.Message.ToString());
				throw new Exception(ClassName + ".LoadPage:" + ex.Message);
			}
			finally
			{
				if (dr != null)
				{
					if (dr.IsClosed != true)
						dr.Close();

					dr.Dispose();
				}

				loDAL.CloseConn();
			}

			return loObjs;
		}
		#endregion

		#region LoadBySql
		/// <summary>
		/// Runs the caller's whole SQL text as written and maps every row with DataFromSource, so
		/// the query must return the columns that mapping reads.
		/// </summary>
		static public CDataElectricitys LoadBySql(string psSql)
		{
			CDataElectricity loObj;
			CDataElectricitys loObjs = null;
			IDataReader dr = null;
			CDAL loDAL = null;
			try
			{
				loObjs = new CDataElectricitys();
				loDAL = new CDAL();

				loDAL.CmdType = CmdType.Sql;
				dr = 
					loDAL.ExecReader(psSql);

				while (dr.Read())
				{
					loObj = new CDataElectricity();
					loObj.DataFromSource(dr);
					loObjs.Add(loObj);
					loObj = null;
				}
			}
			catch(Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDataElectricity.LoadBySql(string)",ex.Message.ToString());
				throw new Exception(ClassName + ".LoadBySql:" + ex.Message);
			}
			finally
			{
				if (dr != null)
				{
					if (dr.IsClosed != true)
						dr.Close();

					dr.Dispose();
				}
				
				loDAL.CloseConn();
			}

			return loObjs;
		}
		#endregion
		
		#region LoadAll
		/// <summary>
		/// Same loop as LoadPage, but with the 'ALL' action and no paging arguments.
		/// </summary>
		static public CDataElectricitys LoadAll()
		{
			CDataElectricity loObj;
			CDataElectricitys loObjs = null;
			IDataReader dr = null;
			CDAL loDAL = null;

			try
			{
				loObjs = new CDataElectricitys();
				loDAL = new CDAL();

				loDAL.CmdType = CmdType.StoreProcedure;
				dr = loDAL.ExecReader(
					"DataElectricitySelDel_sp",
					"'zh-tw'",
					"'ALL'");

				while (dr.Read())
				{
					loObj = new CDataElectricity();
					loObj.DataFromSource(dr);
					loObjs.Add(loObj);
					loObj = null;
				}
			}
			catch(Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDataElectricity.LoadAll()",ex.Message.ToString());
				throw new Exception(ClassName + ".LoadAll:" + ex.Message);
			}
			finally
			{
				if (dr != null)
				{
					if (dr.IsClosed != true)
						dr.Close();

					dr.Dispose();
				}

				loDAL.CloseConn();
			}

			return loObjs;
		}
		#endregion

		#region Delete
		/// <summary>
		/// Deletes one record by id. When poDAL is given, the call runs on that connection and
		/// leaves it open for the caller to close. When poDAL is null, a private connection is
		/// opened and closed here. The result is true on success; a failure throws rather than
		/// returning false.
		/// </summary>
		static public bool Delete(CDAL poDAL, int pnElectricityID) 
		{
		
			bool lnResult = true;

			CDAL loDAL;
			if (poDAL == null)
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
				loDAL.ExecNonQuery(
					"DataElectricitySelDel_sp",
					"'zh-tw'",
					"'DELETE'",
					pnElectricityID);
			}
			catch(Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDataElectricity.Delete(CDAL,int)",ex.Message.ToString());
				throw new Exception(ClassName + ".Delete:Error occurred.-->" + ex.Message);
			}
			finally
			{
				if (poDAL == null)
				{
					loDAL.CloseConn();
				}
			}

			return lnResult;
		}


		/// <summary>
		/// The caller's condition is appended after "where 1=1 ", so strWhere is expected to begin
		/// with AND. An empty strWhere leaves only 1=1, which matches every row. The method returns
		/// whatever string ExecNonQuery gives back.
		/// </summary>
		static public string Delete(string strWhere)
		{
		
			CDAL loDAL = null;
			string lnResult="";

			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.Sql;
				string strSql = "DELETE DataElectricity where 1=1 "+ strWhere;
				lnResult = loDAL.ExecNonQuery(strSql);
			}
			catch(Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDataElectricity.Delete(string)",ex.Message.ToString());
				throw new Exception(ClassName + ".Delete:Error occurred.-->" + ex.Message);
			}
			finally
			{
				loDAL.CloseConn();
			}

			return lnResult;
		}
		#endregion


		#region LoadDataElectricityvw
		/// <summary>
		/// Returns the 'VW' result as a DataSet, filtered by psWhere after it passes through
		/// CUtility.Quote. The instance's own fields are not used.
		/// </summary>
		public DataSet LoadDataElectricityvw(string psWhere)
		{
			CDAL loDAL = null;

			try
			{
				loDAL = new CDAL();

				loDAL.CmdType = CmdType.StoreProcedure;

				// The return inside try still lets finally close the connection, and that happens
				// after GetDataSet has built the DataSet.
				return loDAL.GetDataSet(
					"DataElectricitySelDel_sp",
					"'zh-tw'",
					"'VW'",
					CUtility.Quote(psWhere)
					);
			}
			catch(Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDataElectricity.LoadDataElectricityvw(string)",ex.Message.ToString());
				throw new Exception(ClassName + ".LoadEACvw:" + ex.Message);
			}
			finally
			{
				loDAL.CloseConn();
			}
		}
		#endregion

		#region Top records

		/// <summary>
		/// 获取某设备的第一条记录
		/// </summary>
		/// <param name="strDeviceID">设备id</param>
		/// <returns></returns>
		public DataSet LoadDataElectricityTop1(string strDeviceID)
		{
			CDAL loDAL = null;

			try
			{
				loDAL = new CDAL();

				loDAL.CmdType = CmdType.StoreProcedure;

				return loDAL.GetDataSet(
					"DataElectricitySelDel_sp",
					"'zh-tw'",
					"'TOP1'",
					CUtility.Quote(strDeviceID)
					);
			}
			catch(Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDataElectricity.LoadDataElectricityTop1(string)",ex.Message.ToString());
				throw new Exception(ClassName + ".LoadDataHvwTop1:" + ex.Message);
			}
			finally
			{
				loDAL.CloseConn();
			}
		}

		/// <summary>
		/// Same pattern with the 'TOP20' action, keyed by a room id.
		/// </summary>
		public static DataSet LoadDataElectricityTop20(string strRoomID)
		{
            CDAL loDAL = null;

            try
            {
                loDAL = new CDAL();

                loDAL.CmdType = CmdType.StoreProcedure;

                return loDAL.GetDataSet(
                    "DataElectricitySelDel_sp",
                    "'zh-tw'",
                    "'TOP20'",
                    CUtility.Quote(strRoomID)
                    );

            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CDataElectricity.LoadDataElectricityTop20(string)", ex.Message.ToString());
                throw new Exception(ClassName + ".LoadDataHvwTop1:" + ex.Message);
            }
            finally
            {
                loDAL.CloseConn();
            }
		}

        /// <summary>
        /// 按照room_id 来拿Top10
        /// </summary>
        /// <param name="RoomID"></param>
        /// <returns></returns>
        public static DataSet LoadElectricityByRoomIdTop10(string RoomID)
        {
            // Uses the 'NEWTOP10' action keyed by room id. This is a different action from the
            // device-keyed 'TOP10' used below.
            CDAL loDAL = null;

            try
            {
                loDAL = new CDAL();

                loDAL.CmdType = CmdType.StoreProcedure;

                return loDAL.GetDataSet(
                    "DataElectricitySelDel_sp",
                    "'zh-tw'",
                    "'NEWTOP10'",
                    CUtility.Quote(RoomID)
                    );
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CDataElectricity.LoadElectricityByRoomIdTop10(string)", ex.Message.ToString());
                throw new Exception(ClassName + ".LoadDataElectricityTop10:" + ex.Message);
            }
            finally
            {
                loDAL.CloseConn();
            }
        }


		/// <summary>
		/// 获取某设备的前10条节能记录
		/// </summary>
		/// <param name="strDeviceID"></param>
		/// <returns></returns>
		public static DataSet LoadDataElectricityTop10(string strDeviceID)
        {
            // Keyed by device id and sent with the 'TOP10' action.
            CDAL loDAL = null;

            try
            {
                loDAL = new CDAL();

                loDAL.CmdType = CmdType.StoreProcedure;

                return loDAL.GetDataSet(
                    "DataElectricitySelDel_sp",
                    "'zh-tw'",
                    "'TOP10'",
                    CUtility.Quote(strDeviceID)
                    );
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CDataElectricity.LoadDataElectricityTop10(string)", ex.Message.ToString());
                throw new Exception(ClassName + ".LoadDataElectricityTop10:" + ex.Message);
            }
            finally
            {
                loDAL.CloseConn();
            }
		}

	    /// <summary>
	    /// Runs caller SQL as plain text and, unlike the other methods, only logs a failure. On
	    /// failure the result is null, so callers must check it before use.
	    /// </summary>
	    public static DataSet LoadElectricityTop10ByType(string sql)
	    {
	        CDAL loDAL = null;
	        DataSet dateSet = null;
	        try
	        {
	            loDAL = new CDAL();
	            loDAL.CmdType = CmdType.Sql;
	            dateSet = loDAL.GetDataSet(sql, null);
	        }
	        catch (Exception ex)
	        {
	            CExceptionWrite.WriteException("WebBLL.CDataElectricity.LoadElectricityTop10ByType(string)", ex.Message);
	        }
	        finally
	        {
	            loDAL.CloseConn();
	        }
	        return dateSet;
	    }

	    #endregion

		/// <summary>
		/// Prefix used in the rethrown error messages of this class.
		/// </summary>
		public static readonly string ClassName = "CDataElectricity";
    }
}
