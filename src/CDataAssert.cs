/*
 * Business logic for asset records. Almost every method opens its own CDAL and sets the command
 * type. It then calls the DataAssertSelDel_sp stored procedure with the culture name from CBLLApp,
 * an action code and any keys, and closes the connection in a finally block. Results either fill
 * this instance through DataFromSource, become a CDataAsserts list built row by row, or come back
 * as a DataSet or scalar. Delete and AssertWrite keep seven per-device detail tables (water, 7188,
 * TV wall, infrared, server, email, DVR) in step with the main row. Failures are logged through
 * CExceptionWrite and, in most methods, rethrown wrapped with ClassName.
 */
using System;
using System.Data;
using SecWiboDal;

namespace WebBLL
{
	/// <summary>
	/// Represents a CDataAssert Entity-Level business logic component.
	/// </summary>
	[Serializable]
	public class CDataAssert:CDataAssertEntity
	{
		#region Class Constructor

		/// <summary>
		/// Creates an instance with no database access; Load, Load2 or LoadTop1 fill it from a row,
		/// or a caller sets its properties before handing it to AssertWrite.
		/// </summary>
		public CDataAssert()
			:base()
		{
		}

		#endregion
		#region  Methods

		/// <summary>
		/// Get counts.
		/// </summary>
		public static int GetCount()
		{
			// Returned unchanged only on success, because any failure below rethrows before the
			// return is reached.
			int counts = 0;
			CDAL oDAL = null;

			try
			{
				// Each call builds its own CDAL rather than sharing one, so the count is read on a
				// separate connection from any other work in progress.
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoredProcedure;
				// The culture name is wrapped in single quotes by hand and always goes first, with
				// the quoted action code second. Every stored-procedure call in this class keeps
				// that argument order; here no key follows because COUNT needs none.
				counts = oDAL.ExecInt("DataAssertSelDel_sp", "'" + CBLLApp.CultureName + "'", "'COUNT'");
			}
			catch (Exception ex)
			{
				// The message is logged, then a new Exception carrying ClassName, the method label
				// and the original text is thrown. Callers get only the text, not the inner
				// exception object or its stack.
				CExceptionWrite.WriteException("WebBLL.CDataAssert.GetCount", ex.Message);
				throw new Exception(ClassName + ".GetCount:Error occurred.-->" + ex.Message);
			}
			finally
			{
				// Closes the connection whether the call succeeded or threw. Every method here
				// that creates its own CDAL ends this way.
				oDAL.CloseConn();
			}
			return counts;
		}

		/// <summary>
		/// Checks existence.
		/// </summary>
		public static bool Exists(string psAssertID)
		{
			bool exi = false;
			CDAL oDAL = null;

			try
			{
				// A new connection is opened per check, so calling Exists in a loop opens one
				// connection per ID.
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoredProcedure;
				// The EXISTS action takes the asset ID, passed through CUtility.Quote, and the
				// procedure's answer is read back as a bool by ExecBoolean.
				exi = oDAL.ExecBoolean("DataAssertSelDel_sp"
					 , "'" + CBLLApp.CultureName + "'"
					 , "'EXISTS'"
					 , CUtility.Quote(psAssertID));
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssert.Exists", ex.Message);
				throw new Exception(ClassName + ".Exists:Error occurred.-->" + ex.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			return exi;
		}

		/// <summary>
		/// Checks existence.
		/// </summary>
		public static bool ExistsName(string AssertName)
		{
			bool exi = false;
			CDAL oDAL = null;

			try
			{
				// Works like Exists but looks the asset up by name under the EXISTSNAME action
				// code.
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoredProcedure;
				exi = oDAL.ExecBoolean("DataAssertSelDel_sp"
					 , "'" + CBLLApp.CultureName + "'"
					 , "'EXISTSNAME'"
					 , CUtility.Quote(AssertName));
			}
			catch (Exception ex)
			{
				// The log entry and the thrown message use the Exists label, so failures from this
				// method show up under that name.
				CExceptionWrite.WriteException("WebBLL.CDataAssert.Exists", ex.Message);
				throw new Exception(ClassName + ".Exists:Error occurred.-->" + ex.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			return exi;
		}

		/// <summary>
		/// Load By Primary key.
		/// </summary>
		public bool Load(string psAssertID)
		{
			// Declared outside the try so the finally block can close and dispose the reader even
			// when Read or DataFromSource throws.
			IDataReader oIDR = null;
			CDAL oDAL = null;
			bool loa = false;

			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoredProcedure;
				// The ONE action with the asset ID yields the row this method maps onto the
				// current instance.
				oIDR = oDAL.ExecReader("DataAssertSelDel_sp"
					 , "'" + CBLLApp.CultureName + "'"
					 , "'ONE'"
					 , CUtility.Quote(psAssertID));
				// Only the first row is copied into this instance by DataFromSource, and any
				// further rows are ignored. With no row, DataFromSource is not called, the
				// instance is left as it was, and false tells the caller nothing was found.
				if (oIDR.Read())
				{
					DataFromSource(oIDR);
					loa = true;
				}
				else
				{
					loa = false;
				}
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssert.Load", ex.Message);
				throw new Exception(ClassName + ".Load:Error occurred.-->" + ex.Message);
			}
			finally
			{
				// The reader is null if ExecReader threw. Otherwise it is closed if still open and
				// then disposed before the connection is closed, the order used by every
				// reader-based method here.
				if (oIDR != null)
				{
					if (!oIDR.IsClosed)
					{
						oIDR.Close();
					}

					oIDR.Dispose();
				}
				// Runs after the reader is released, so the connection is never closed under an
				// open reader.
				oDAL.CloseConn();
			}
			return loa;
		}

		/// <summary>
		/// Load By Name.
		/// </summary>
		public bool Load2(string AssertName)
		{
			IDataReader oIDR = null;
			CDAL oDAL = null;
			bool loa = false;

			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoredProcedure;
				// The LOADNAME action looks the asset up by name. If several rows come back, the
				// first one fills the instance, just as in Load.
				oIDR = oDAL.ExecReader("DataAssertSelDel_sp"
				  , "'" + CBLLApp.CultureName + "'"
				  , "'LOADNAME'"
				  , CUtility.Quote(AssertName));
				if (oIDR.Read())
				{
					DataFromSource(oIDR);
					loa = true;
				}
				else
				{
					loa = false;
				}
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssert.Load", ex.Message);
				// Logged and rethrown under the Load label, so failures here are indistinguishable
				// in logs from those of Load.
				throw new Exception(ClassName + ".Load:Error occurred.-->" + ex.Message);
			}
			finally
			{
				if (oIDR != null)
				{
					if (!oIDR.IsClosed)
					{
						oIDR.Close();
					}

					oIDR.Dispose();
				}
				oDAL.CloseConn();
			}
			return loa;
		}


		/// <summary>
		/// 显示资产信息
		/// </summary>
		/// <param name="strRoomID"></param>
		/// <param name="AssertName"></param>
		/// <returns></returns>
		public static DataSet GetAllAssertbyRoomIDAndAssertName(string strRoomID, string AssertName)
		{
			CDAL oDAL = null;
			DataSet oDS;

			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoredProcedure;
				// Room ID and asset name are sent in that order after the BYGROUPIDAndName action
				// code, and the rows come back untouched as a DataSet.
				oDS = oDAL.GetDataSet("DataAssertSelDel_sp"
					   , "'" + CBLLApp.CultureName + "'"
					   , "'BYGROUPIDAndName'"
					   , CUtility.Quote(strRoomID)
					   , CUtility.Quote(AssertName)
					   );
			}
			catch (Exception ex)
			{
				// Uses the GetAllAssertbyRoomID label, the same one the single-argument room
				// lookup uses.
				CExceptionWrite.WriteException("WebBLL.CDataAssert.GetAllAssertbyRoomID", ex.Message);
				throw new Exception(ClassName + ".GetAllAssertbyRoomID:" + ex.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			return oDS;
		}


		/// <summary>
		/// Load Top1 By psAssertTypeID.
		/// </summary>
		public bool LoadTop1(int psAssertTypeID)
		{
			IDataReader oIDR = null;
			CDAL oDAL = null;
			bool loa = false;

			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoredProcedure;
				// The type ID is an int and is passed as is, without CUtility.Quote, unlike the
				// string keys elsewhere. The first row the TOPTYPEID1 action returns fills the
				// instance.
				oIDR = oDAL.ExecReader("DataAssertSelDel_sp"
					 , "'" + CBLLApp.CultureName + "'"
					 , "'TOPTYPEID1'"
					 , psAssertTypeID);
				// As in Load, a false result leaves the instance untouched.
				if (oIDR.Read())
				{
					DataFromSource(oIDR);
					loa = true;
				}
				else
				{
					loa = false;
				}
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssert.LoadTop1", ex.Message);
				throw new Exception(ClassName + ".LoadTop1:Error occurred.-->" + ex.Message);
			}
			finally
			{
				if (oIDR != null)
				{
					if (!oIDR.IsClosed)
					{
						oIDR.Close();
					}

					oIDR.Dispose();
				}
				oDAL.CloseConn();
			}
			return loa;
		}

		/// <summary>
		/// Page.
		/// </summary>
		public static CDataAsserts LoadPage(int pnPageIndex, int pnPageSize)
		{
			CDataAssert oMe;
			CDataAsserts oMes = null;
			IDataReader oIDR = null;
			CDAL oDAL = null;

			try
			{
				// The list is created before any database work, so the method returns an empty
				// list, not null, when the page has no rows.
				oMes = new CDataAsserts();
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoredProcedure;
				// Page index and page size go to the PAGE action as raw ints. Whether the first
				// page is 0 or 1, and how rows are ordered, is settled inside the procedure, not
				// here.
				oIDR = oDAL.ExecReader("DataAssertSelDel_sp"
					   , "'" + CBLLApp.CultureName + "'"
					   , "'PAGE'"
					   , pnPageIndex
					   , pnPageSize);
				// Each row becomes a fresh CDataAssert filled by DataFromSource and appended, so
				// list order follows the reader's row order.
				while (oIDR.Read())
				{
					oMe = new CDataAssert();
					oMe.DataFromSource(oIDR);
					oMes.Add(oMe);
					oMe = null;
				}
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssert.LoadPage", ex.Message);
				throw new Exception(ClassName + ".LoadPage:" + ex.Message);
			}
			finally
			{
				if (oIDR != null)
				{
					if (!oIDR.IsClosed)
					{
						oIDR.Close();
					}

					oIDR.Dispose();
				}
				oDAL.CloseConn();
			}
			return oMes;
		}

		/// <summary>
		/// Load By strng sql.
		/// </summary>
		public static CDataAsserts LoadBySql(string psSql)
		{
			CDataAssert oMe;
			CDataAsserts oMes = null;
			IDataReader oIDR = null;
			CDAL oDAL = null;

			try
			{
				oMes = new CDataAsserts();
				oDAL = new CDAL();
				// Text mode runs psSql exactly as the caller wrote it, with no culture name or
				// action code added. The caller supplies the whole statement, and each returned
				// row is mapped by DataFromSource as in LoadAll.
				oDAL.CmdType = CmdType.Text;
				oIDR = oDAL.ExecReader(psSql);
				// An empty result set yields an empty list rather than null.
				while (oIDR.Read())
				{
					oMe = new CDataAssert();
					oMe.DataFromSource(oIDR);
					oMes.Add(oMe);
					oMe = null;
				}
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssert.LoadBySql", ex.Message);
				throw new Exception(ClassName + ".LoadBySql:" + ex.Message);
			}
			finally
			{
				if (oIDR != null)
				{
					if (!oIDR.IsClosed)
					{
						oIDR.Close();
					}

					oIDR.Dispose();
				}
				oDAL.CloseConn();
			}
			return oMes;
		}
		/// <summary>
		/// 根据门名称获取资产ID
		/// </summary>
		/// <returns></returns>
		public static string GetDoorAssertID(string DoorName)
		{
			string strResult = "";
			CDAL oDAL = null;
			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoredProcedure;
				// Asks the DOORID action for the asset ID that matches a door name and returns it
				// as a string.
				strResult = oDAL.ExecString("DataAssertSelDel_sp"
					   , "'" + CBLLApp.CultureName + "'"
					   , "'DOORID'"
					   , CUtility.Quote(DoorName));
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssert.GetDoorAssertID", ex.Message);
				// On failure the empty default is never returned, because the wrapped exception is
				// thrown instead.
				throw new Exception(ClassName + ".GetDoorAssertID:Error occurred.-->" + ex.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			return strResult;
		}


		/// <summary>
		/// Load all of CDataAssert.
		/// </summary>
		public static CDataAsserts LoadAll()
		{
			CDataAssert oMe;
			CDataAsserts oMes = null;
			IDataReader oIDR = null;
			CDAL oDAL = null;

			try
			{
				oMes = new CDataAsserts();
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoredProcedure;
				// The ALL action takes no key, and every row it returns is held in memory in the
				// list at once.
				oIDR = oDAL.ExecReader("DataAssertSelDel_sp", "'" + CBLLApp.CultureName + "'", "'ALL'");
				while (oIDR.Read())
				{
					oMe = new CDataAssert();
					oMe.DataFromSource(oIDR);
					oMes.Add(oMe);
					oMe = null;
				}
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssert.LoadAll", ex.Message);
				throw new Exception(ClassName + ".LoadAll:" + ex.Message);
			}
			finally
			{
				if (oIDR != null)
				{
					if (!oIDR.IsClosed)
					{
						oIDR.Close();
					}

					oIDR.Dispose();
				}
				oDAL.CloseConn();
			}
			return oMes;
		}


		/// <summary>
		/// 加载水浸主机.
		/// </summary>
		/// <param name="psAssertID"></param>
		/// <returns></returns>
		public bool LoadDictWater(string psAssertID)
		{
			// Like the six methods after it, this one is not wrapped in try/catch, so any
			// exception from LoadDetail reaches the caller unlogged.
			CDictWaters oEntities = null;
			// Loads detail rows for psAssertID, which does not have to match this instance's
			// AssertID, and replaces DictWaters with them. The true result is constant and says
			// nothing about whether rows were found.
			oEntities = CDictWater.LoadDetail(psAssertID);
			this.DictWaters = oEntities;
			return true;
		}


		/// <summary>
		/// 加载格来通CAN-BUS主机.
		/// </summary>
		/// <param name="psAssertID"></param>
		/// <returns></returns>
		public bool LoadDict7188(string psAssertID)
		{
			CDict7188s oEntities = null;
			// Same pattern as LoadDictWater, replacing Dict7188s with the detail rows for the
			// given ID.
			oEntities = CDict7188.LoadDetail(psAssertID);
			this.Dict7188s = oEntities;
			return true;
		}


		/// <summary>
		/// 加载电视墙服务器.
		/// </summary>
		/// <param name="psAssertID"></param>
		/// <returns></returns>
		public bool LoadDictTVWallServer(string psAssertID)
		{
			CDictTVWallServers oEntities = null;
			// Same pattern, replacing DictTVWallServers.
			oEntities = CDictTVWallServer.LoadDetail(psAssertID);
			this.DictTVWallServers = oEntities;
			return true;
		}


		/// <summary>
		/// 加载红外转发.
		/// </summary>
		/// <param name="psAssertID"></param>
		/// <returns></returns>
		public bool LoadDictInfraredStudy(string psAssertID)
		{
			CDictInfraredStudys oEntities = null;
			// Same pattern, replacing DictInfraredStudys.
			oEntities = CDictInfraredStudy.LoadDetail(psAssertID);
			this.DictInfraredStudys = oEntities;
			return true;
		}


		/// <summary>
		/// 加载视频服务器.
		/// </summary>
		/// <param name="psAssertID"></param>
		/// <returns></returns>
		public bool LoadDictServer(string psAssertID)
		{
			CDictServers oEntities = null;
			// Same pattern, replacing DictServers.
			oEntities = CDictServer.LoadDetail(psAssertID);
			this.DictServers = oEntities;
			return true;
		}


		/// <summary>
		/// 加载Email报警服务器设备.
		/// </summary>
		/// <param name="psAssertID"></param>
		/// <returns></returns>
		public bool LoadDictEmail(string psAssertID)
		{
			CDictEmails oEntities = null;
			// Same pattern, replacing DictEmails.
			oEntities = CDictEmail.LoadDetail(psAssertID);
			this.DictEmails = oEntities;
			return true;
		}


		/// <summary>
		/// 加载DVR硬盘录像机.
		/// </summary>
		/// <param name="psAssertID"></param>
		/// <returns></returns>
		public bool LoadDictDVR(string psAssertID)
		{
			CDictDVRs oEntities = null;
			// Same pattern, replacing DictDVRs.
			oEntities = CDictDVR.LoadDetail(psAssertID);
			this.DictDVRs = oEntities;
			return true;
		}

		/// <summary>
		/// Delete By Primary key.
		/// </summary>
		public static bool Delete(CDAL poDAL, string psAssertID)
		{
			bool bSucceed = true;
			CDAL oDAL;
			CDataAssert oAssert;
			string WaterAssertID;
			string ModuleAssertID;
			string TVWallAssertID;
			string InfraredAssertID;
			string ServerAssertID;
			string EmailAssertID;
			string DVRAssertID;

			// With no CDAL supplied, the method owns a new connection and transaction. With one
			// supplied, it joins the caller's, and commit, rollback and closing are left to the
			// caller.
			if (poDAL == null)
			{
				oDAL = new CDAL();
				oDAL.BeginTrans();
			}
			else
			{
				oDAL = poDAL;
			}

			try
			{
				// The asset is loaded first so the detail tables are cleared only when the main
				// row exists. Load opens its own CDAL, so this lookup runs outside the
				// transaction.
				oAssert = new CDataAssert();
				if (oAssert.Load(psAssertID) == true)
				{
					// Each detail table is cleared for the loaded AssertID through the same oDAL
					// as the main delete, in a fixed order from water through DVR.
					WaterAssertID = oAssert.AssertID;
					CDictWater.DeleteDetail(oDAL, WaterAssertID);

					ModuleAssertID = oAssert.AssertID;
					CDict7188.DeleteDetail(oDAL, ModuleAssertID);

					TVWallAssertID = oAssert.AssertID;
					CDictTVWallServer.DeleteDetail(oDAL, TVWallAssertID);

					InfraredAssertID = oAssert.AssertID;
					CDictInfraredStudy.DeleteDetail(oDAL, InfraredAssertID);

					ServerAssertID = oAssert.AssertID;
					CDictServer.DeleteDetail(oDAL, ServerAssertID);

					EmailAssertID = oAssert.AssertID;
					CDictEmail.DeleteDetail(oDAL, EmailAssertID);

					DVRAssertID = oAssert.AssertID;
					CDictDVR.DeleteDetail(oDAL, DVRAssertID);
				}

				// The main delete runs even when Load found no row, so an unknown ID still reaches
				// the DELETE action, with no detail deletes before it.
				oDAL.CmdType = CmdType.StoredProcedure;
				oDAL.ExecNonQuery("DataAssertSelDel_sp"
				   , "'" + CBLLApp.CultureName + "'"
				   , "'DELETE'"
				   , CUtility.Quote(psAssertID));

				// Commits only a transaction this method began; a caller's transaction stays open.
				if (poDAL == null)
				{
					oDAL.CommitTrans();
				}
			}
			catch (Exception ex)
			{
				// On failure the exception is logged and false is returned instead of thrown. A
				// caller that passed its own CDAL must check the result and roll back itself,
				// because nothing is rolled back here in that case.
				if (poDAL == null)
				{
					oDAL.RollbackTrans();
				}
				CExceptionWrite.WriteException("WebBLL.CDataAssert.Delete", ex.Message);
				bSucceed = false;
			}
			finally
			{
				if (poDAL == null)
				{
					oDAL.CloseConn();
				}
			}
			return bSucceed;
		}

		/// <summary>
		/// 根据房间名和资产名称显示资产信息
		/// </summary>
		/// <param name="RoomName"></param>
		/// <param name="AssertName"></param>
		/// <returns></returns>
		public static DataSet AssertInfoByRoomNameAndAssertName(string RoomName, string AssertName)
		{
			CDAL oDAL = null;
			DataSet oDS = null;
			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoredProcedure;
				// The GROUPANDASSERTNAME action takes the room name, then the asset name.
				oDS = oDAL.GetDataSet("DataAssertSelDel_sp", "'" + CBLLApp.CultureName + "'", "'GROUPANDASSERTNAME'", CUtility.Quote(RoomName), CUtility.Quote(AssertName));

			}
			catch (Exception ex)
			{
				// Unlike the other DataSet readers, this catch does not rethrow, so a failure
				// returns null and callers must check for it.
				CExceptionWrite.WriteException("WebBLL.CDataAssert.AssertInfoByRoomNameAndAssertName(string,string)", ex.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			return oDS;
		}
		/// <summary>
		/// 显示资产信息
		/// </summary>
		/// <param name="strRoomID"></param>
		/// <returns></returns>
		public static DataSet GetAllAssertbyRoomID(string strRoomID)
		{
			CDAL oDAL = null;
			DataSet oDS;

			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoredProcedure;
				// The BYGROUPID action takes only the room ID; the two-argument variant above adds
				// the asset name.
				oDS = oDAL.GetDataSet("DataAssertSelDel_sp"
					   , "'" + CBLLApp.CultureName + "'"
					   , "'BYGROUPID'"
					   , CUtility.Quote(strRoomID)
					   );
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssert.GetAllAssertbyRoomID", ex.Message);
				throw new Exception(ClassName + ".GetAllAssertbyRoomID:" + ex.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			return oDS;
		}






		/// <summary>
		/// 显示资产信息
		/// </summary>
		/// <param name="strSQL"></param>
		/// <returns></returns>
		public static DataSet LoadBySQL1(string strSQL)
		{
			CDAL oDAL = null;
			DataSet oDS;

			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.Text;
				// Text mode runs the caller's full SQL with a null argument list and returns the
				// result as a DataSet rather than entity objects.
				oDS = oDAL.GetDataSet(strSQL
					   , null);
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssert.LoadBySQL1(string)", ex.Message);
				// Rethrown with the GetAllAssertbyRoomID label, while the log line names
				// LoadBySQL1.
				throw new Exception(ClassName + ".GetAllAssertbyRoomID:" + ex.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			return oDS;
		}

		/// <summary>
		/// 显示资产信息
		/// </summary>
		/// <param name="strRoomID"></param>
		/// <returns></returns>
		public static DataSet GetAllNotConfigAssertbyRoomID(string strRoomID)
		{
			CDAL oDAL = null;
			DataSet oDS;

			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoredProcedure;
				// The NOTCONFIG action filters the room's assets, and the rows come back as a
				// DataSet.
				oDS = oDAL.GetDataSet("DataAssertSelDel_sp"
					   , "'" + CBLLApp.CultureName + "'"
					   , "'NOTCONFIG'"
					   , CUtility.Quote(strRoomID)
					   );
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssert.GetAllNotConfigAssertbyRoomID", ex.Message);
				throw new Exception(ClassName + ".GetAllNotConfigAssertbyRoomID:" + ex.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			return oDS;
		}

		/// <summary>
		/// Get asset ID by connection.
		/// </summary>
		public static string GetAssertIDbyConnID(string strPortType, string strConnIP, string strConnPort, string strAssertTypeID)
		{
			string strResult = "";
			CDAL oDAL = null;

			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoredProcedure;
				// The arguments are sent as IP, port, port type, then type ID. That is not the
				// order of the method's own parameters, so keep both orders in mind when changing
				// either.
				strResult = oDAL.ExecString("DataAssertSelDel_sp"
					 , "'" + CBLLApp.CultureName + "'"
					 , "'GETID'"
					 , CUtility.Quote(strConnIP)
					 , CUtility.Quote(strConnPort)
					 , CUtility.Quote(strPortType)
					 , CUtility.Quote(strAssertTypeID));
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssert.GetAssertIDbyConnID", ex.Message);
				throw new Exception(ClassName + ".GetAssertIDbyConnID:Error occurred.-->" + ex.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			return strResult;
		}


		/// <summary>
		/// 根据资产ID获取表达式
		/// </summary>
		/// <param name="psAssertID"></param>
		/// <returns></returns>
		public static string GetExpressionbyAssertID(string psAssertID)
		{
			string strResult = "";
			CDAL oDAL = null;

			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoredProcedure;
				// Sends action code E with the asset ID and returns the procedure's string result
				// unchanged.
				strResult = oDAL.ExecString("DataAssertSelDel_sp"
					 , "'" + CBLLApp.CultureName + "'"
					 , "'E'"
					 , CUtility.Quote(psAssertID));
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssert.GetExpressionbyAssertID", ex.Message);
				// Failures are logged with this method's name but rethrown under the Exists label.
				throw new Exception(ClassName + ".Exists:Error occurred.-->" + ex.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			return strResult;

		}








		/// <summary>
		/// 显示摄像头的list
		/// </summary>
		/// <param name="strRoomID"></param>
		/// <returns></returns>
		public static DataSet AssertCamListByRoomID(string strRoomID)
		{
			CDAL oDAL = null;
			DataSet oDS;

			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoredProcedure;
				// The CAM action lists camera rows for the room.
				oDS = oDAL.GetDataSet("DataAssertSelDel_sp"
					   , "'" + CBLLApp.CultureName + "'"
					   , "'CAM'"
					   , CUtility.Quote(strRoomID));
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssert.AssertCamListByRoomID", ex.Message);
				throw new Exception(ClassName + ".AssertCamListByRoomID:" + ex.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			return oDS;
		}

		/// <summary>
		/// 根据房间ID显示摄像头信息
		/// </summary>
		/// <param name="strRoomID"></param>
		/// <returns></returns>
		public static DataSet GetAssertCamByRoomID(string strRoomID)
		{
			CDAL oDAL = null;
			DataSet oDS;

			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoredProcedure;
				// The CAMBYROOMID action returns camera details for the room. It is a separate
				// action from CAM above, so the two result shapes can differ.
				oDS = oDAL.GetDataSet("DataAssertSelDel_sp"
					   , "'" + CBLLApp.CultureName + "'"
					   , "'CAMBYROOMID'"
					   , CUtility.Quote(strRoomID));
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssert.GetAssertCamByRoomID", ex.Message);
				// Rethrown under the AssertCamListByRoomID label, shared with the method above.
				throw new Exception(ClassName + ".AssertCamListByRoomID:" + ex.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			return oDS;
		}

		/// <summary>
		/// 显示资产指定类型的信息
		/// </summary>
		/// <param name="strRoomID"></param>
		/// <param name="strAssertTypeID"></param>
		/// <returns></returns>
		public static DataSet GetAssertInfoOnlyOneTypeByRoomID(string strRoomID, string strAssertTypeID)
		{
			CDAL oDAL = null;
			DataSet oDS;

			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoredProcedure;
				// The OOT action takes the room ID, then the asset type ID.
				oDS = oDAL.GetDataSet("DataAssertSelDel_sp"
					   , "'" + CBLLApp.CultureName + "'"
					   , "'OOT'"
					   , CUtility.Quote(strRoomID)
					   , CUtility.Quote(strAssertTypeID));
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssert.GetAssertInfoOnlyOneTypeByRoomID", ex.Message);
				throw new Exception(ClassName + ".GetAssertInfoOnlyOneTypeByRoomID:" + ex.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			return oDS;
		}

		/// <summary>
		/// 根据资产分类显示数据
		/// </summary>
		/// <param name="AssertTypeID"></param>
		/// <returns></returns>
		public static DataSet GetAssertInfoByAssertTypeID(string AssertTypeID)
		{
			CDAL oDAL = null;
			DataSet oDS;

			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoredProcedure;
				// The BYTYPEID action takes only the type ID, with no room filter.
				oDS = oDAL.GetDataSet("DataAssertSelDel_sp"
					   , "'" + CBLLApp.CultureName + "'"
					   , "'BYTYPEID'"
					   , CUtility.Quote(AssertTypeID));
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssert.GetAssertInfoByAssertTypeID", ex.Message);
				throw new Exception(ClassName + ".GetAssertInfoByAssertTypeID:" + ex.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			return oDS;
		}






		/// <summary>
		/// 根据名称显示资产上级信息
		/// </summary>
		/// <param name="AssertName"></param>
		/// <param name="UpperName"></param>
		/// <returns></returns>
		public static DataSet GetAssertAndUpperGroupInfoByName(string AssertName, string UpperName)
		{
			CDAL oDAL = null;
			DataSet oDS;

			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoredProcedure;
				// The GETASSERTID action takes the asset name, then the upper name, and returns a
				// DataSet, not a single ID string.
				oDS = oDAL.GetDataSet("DataAssertSelDel_sp"
					   , "'" + CBLLApp.CultureName + "'"
					   , "'GETASSERTID'"
					   , CUtility.Quote(AssertName)
					   , CUtility.Quote(UpperName));
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssert.GetAssertAndUpperGroupInfoByName", ex.Message);
				throw new Exception(ClassName + ".GetAssertAndUpperGroupInfoByName:" + ex.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			return oDS;
		}

		/// <summary>
		/// 资产的信息获取
		/// </summary>
		/// <param name="psAssertID"></param>
		/// <returns></returns>
		public static DataSet AssertInfoByAssertIDGet(string psAssertID)
		{
			CDAL oDAL = null;
			DataSet oDS;

			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoredProcedure;
				// Same ONE action as Load, but the rows come back as a DataSet instead of filling
				// an entity.
				oDS = oDAL.GetDataSet("DataAssertSelDel_sp"
					   , "'" + CBLLApp.CultureName + "'"
					   , "'ONE'"
					   , CUtility.Quote(psAssertID));
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssert.AssertInfoByAssertIDGet", ex.Message);
				throw new Exception(ClassName + ".AssertInfoByAssertIDGet:" + ex.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			return oDS;
		}
		/// <summary>
		/// 通过客户ID获取资产信息
		/// </summary>
		/// <param name="CustomerID"></param>
		public static DataSet AssertInfoByCustomerIDGet(string CustomerID)
		{
			CDAL oDAL = null;
			DataSet oDS;

			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoredProcedure;
				// The CONE action is keyed by customer ID rather than asset ID.
				oDS = oDAL.GetDataSet("DataAssertSelDel_sp"
					   , "'" + CBLLApp.CultureName + "'"
					   , "'CONE'"
					   , CUtility.Quote(CustomerID));
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssert.AssertInfoByCustomerIDGet()", ex.Message);
				// Rethrown under the AssertInfoByAssertIDGet label, while the log line names this
				// method.
				throw new Exception(ClassName + ".AssertInfoByAssertIDGet:" + ex.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			return oDS;
		}

		/// <summary>
		/// 根据上级和类别显示列表
		/// </summary>
		/// <param name="psUpperAssertID"></param>
		/// <param name="strAssertClass"></param>
		/// <returns></returns>
		public static DataSet AssertInfoByUpperAndClassGet(string psUpperAssertID, string strAssertClass)
		{
			CDAL oDAL = null;
			DataSet oDS;

			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoredProcedure;
				// The UANDC action takes the upper asset ID, then the class string.
				oDS = oDAL.GetDataSet("DataAssertSelDel_sp"
					   , "'" + CBLLApp.CultureName + "'"
					   , "'UANDC'"
					   , CUtility.Quote(psUpperAssertID)
					   , CUtility.Quote(strAssertClass));
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssert.AssertInfoByUpperAndClassGet", ex.Message);
				throw new Exception(ClassName + ".AssertInfoByUpperAndClassGet:" + ex.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			return oDS;
		}

		/// <summary>
		/// 根据上级显示可控制的资产列表
		/// </summary>
		/// <param name="psUpperAssertID"></param>
		/// <returns></returns>
		public static DataSet AssertInfoByCanControlGet(string psUpperAssertID)
		{
			CDAL oDAL = null;
			DataSet oDS;

			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoredProcedure;
				// The CANCONTROL action takes only the upper asset ID.
				oDS = oDAL.GetDataSet("DataAssertSelDel_sp"
					   , "'" + CBLLApp.CultureName + "'"
					   , "'CANCONTROL'"
					   , CUtility.Quote(psUpperAssertID));
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssert.AssertInfoByCanControlGet", ex.Message);
				// Rethrown under the AssertInfoByUpperAndClassGet label.
				throw new Exception(ClassName + ".AssertInfoByUpperAndClassGet:" + ex.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			return oDS;
		}


		/// <summary>
		/// 根据上级和类型显示列表
		/// </summary>
		/// <param name="psUpperAssertID"></param>
		/// <param name="TypeID"></param>
		/// <returns></returns>
		public static DataSet AssertInfoByGroupIDAndTypeID(string psUpperAssertID, string TypeID)
		{
			CDAL oDAL = null;
			DataSet oDS;

			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoredProcedure;
				// Sends upper ID and type ID under the JIEDIAN action. The next two methods send
				// the same pair and differ only by action code.
				oDS = oDAL.GetDataSet("DataAssertSelDel_sp"
					   , "'" + CBLLApp.CultureName + "'"
					   , "'JIEDIAN'"
					   , CUtility.Quote(psUpperAssertID)
					   , CUtility.Quote(TypeID));
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssert.AssertInfoByGroupIDAndTypeID(string,string)", ex.Message);
				throw new Exception(ClassName + ".AssertInfoByGroupIDAndTypeID:" + ex.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			return oDS;
		}
		/// <summary>
		/// 根据房间和资产类型
		/// </summary>
		/// <param name="psUpperAssertID"></param>
		/// <param name="TypeID"></param>
		/// <returns></returns>
		public static DataSet AssertInfoByGroupIDAndTypeIDGet(string psUpperAssertID, string TypeID)
		{
			CDAL oDAL = null;
			DataSet oDS;

			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoredProcedure;
				// Same two arguments as the method above, under the ZHONGDUAN action code.
				oDS = oDAL.GetDataSet("DataAssertSelDel_sp"
					   , "'" + CBLLApp.CultureName + "'"
					   , "'ZHONGDUAN'"
					   , CUtility.Quote(psUpperAssertID)
					   , CUtility.Quote(TypeID));
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssert.AssertInfoByGroupIDAndTypeIDGet(string,string)", ex.Message);
				throw new Exception(ClassName + ".AssertInfoByGroupIDAndTypeIDGet:" + ex.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			return oDS;
		}
		/// <summary>
		/// 根据上级资产和资产类型显示列表
		/// </summary>
		/// <param name="psUpperAssertID"></param>
		/// <param name="TypeID"></param>
		/// <returns></returns>
		public static DataSet AssertInfoByUpperAssetIDAndAssertTypeIDGet(string psUpperAssertID, string TypeID)
		{
			CDAL oDAL = null;
			DataSet oDS;

			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoredProcedure;
				// Same two arguments again, under the IDANDTYPE action code.
				oDS = oDAL.GetDataSet("DataAssertSelDel_sp"
					   , "'" + CBLLApp.CultureName + "'"
					   , "'IDANDTYPE'"
					   , CUtility.Quote(psUpperAssertID)
					   , CUtility.Quote(TypeID));
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssert.AssertInfoByUpperAssetIDAndAssertTypeIDGet(string,string)", ex.Message);
				// Rethrown under the AssertInfoByGroupIDAndTypeIDGet label, shared with the method
				// above.
				throw new Exception(ClassName + ".AssertInfoByGroupIDAndTypeIDGet:" + ex.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			return oDS;
		}
		/// <summary>
		/// 资产的设备类型
		/// </summary>
		/// <param name="AssertID"></param>
		/// <returns></returns>
		public static string GetDataAssertMarkKey(string AssertID)
		{
			string strResult = "";
			CDAL oDAL = null;

			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoredProcedure;
				// The MKEY action returns a single string for the asset ID.
				strResult = oDAL.ExecString("DataAssertSelDel_sp"
					 , "'" + CBLLApp.CultureName + "'"
					 , "'MKEY'"
					 , CUtility.Quote(AssertID));
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssert.GetDataAssertMarkKey", ex.Message);
				throw new Exception(ClassName + ".GetDataAssertMarkKey:Error occurred.-->" + ex.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			return strResult;
		}







		/// <summary>
		/// 资产的信息获取按上层提供
		/// </summary>
		/// <param name="psUpperAssertID"></param>
		/// <returns></returns>
		public static DataSet AssertInfoByListGet(string psUpperAssertID)
		{
			CDAL oDAL = null;
			DataSet oDS;

			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoredProcedure;
				// The LIST action is keyed by the upper asset ID and returns the rows as a
				// DataSet.
				oDS = oDAL.GetDataSet("DataAssertSelDel_sp"
					   , "'" + CBLLApp.CultureName + "'"
					   , "'LIST'"
					   , CUtility.Quote(psUpperAssertID));
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssert.AssertInfoByListGet", ex.Message);
				throw new Exception(ClassName + ".AssertInfoByListGet:" + ex.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			return oDS;
		}

		/// <summary>
		/// 资产的基本信息
		/// </summary>
		/// <param name="AssertName"></param>
		/// <returns></returns>
		public static DataSet AssertInfoByAssertNameGet(string AssertName)
		{
			CDAL oDAL = null;
			DataSet oDS;

			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.StoredProcedure;
				// The BYASSERTNAME action returns every matching row, unlike Load2, which keeps
				// only the first.
				oDS = oDAL.GetDataSet("DataAssertSelDel_sp"
					   , "'" + CBLLApp.CultureName + "'"
					   , "'BYASSERTNAME'"
					   , CUtility.Quote(AssertName));
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssert.AssertInfoByAssertNameGet", ex.Message);
				throw new Exception(ClassName + ".AssertInfoByAssertNameGet:" + ex.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			return oDS;
		}

		/// <summary>
		/// 资产的维护
		/// </summary>
		/// <param name="oDataAssert"></param>
		/// <returns></returns>
		public static string AssertWrite(CDataAssert oDataAssert)
		{
			string result = "";
			try
			{
				CDataAssert Assert = new CDataAssert();
				// A non-empty AssertID means update: the stored row is loaded so fields not copied
				// below keep their stored values. An empty ID means insert under a new ID from
				// CBLLApp.CreateDevNO. A null AssertID throws here and is logged and rethrown.
				if (oDataAssert.AssertID.Length > 0)
				{
					// Load's result is not checked, so an ID with no stored row still goes on to
					// Save with the fields copied below.
					Assert.Load(oDataAssert.AssertID);
				}
				else
				{
					Assert.AssertID = CBLLApp.CreateDevNO();
				}
				// Each listed field is copied from the input, overwriting what Load read, even
				// when the input value is empty.
				Assert.AssertLevel = oDataAssert.AssertLevel;
				Assert.AssertUpperAssetID = oDataAssert.AssertUpperAssetID;
				Assert.AssertTypeID = oDataAssert.AssertTypeID;
				Assert.StatusID = oDataAssert.StatusID;
				Assert.CustomerID = oDataAssert.CustomerID;
				Assert.AssertBrand = oDataAssert.AssertBrand;
				Assert.AssertOwner = oDataAssert.AssertOwner;
				Assert.AssertClass = oDataAssert.AssertClass;
				Assert.DefendMethod = oDataAssert.DefendMethod;
				Assert.AssertName = oDataAssert.AssertName;
				Assert.AssertValue = oDataAssert.AssertValue;
				Assert.ImageLink = oDataAssert.ImageLink;
				Assert.VideoLink = oDataAssert.VideoLink;
				Assert.AudioLink = oDataAssert.AudioLink;
				Assert.Temperature = oDataAssert.Temperature;
				Assert.Humidity = oDataAssert.Humidity;
				Assert.Lighteness = oDataAssert.Lighteness;
				Assert.Address = oDataAssert.Address;
				Assert.Reference = oDataAssert.Reference;
				Assert.Restriction = oDataAssert.Restriction;
				Assert.Expression = oDataAssert.Expression;
				Assert.CanControl = oDataAssert.CanControl;
				// 7188 扩展
				if ((oDataAssert.Dict7188s != null) && (oDataAssert.Dict7188s.Count > 0))
				{
					// Existing 7188 rows for this asset are deleted at once through
					// CDict7188.Delete with no shared CDAL, before Save runs. Only the first
					// element of the input collection is copied into a fresh one-item collection,
					// and any later elements are dropped.
					CDict7188.Delete(null, Assert.AssertID);
					Assert.Dict7188s = new CDict7188s();
					CDict7188 oDict7188 = new CDict7188();
					oDict7188.AssertID = Assert.AssertID;
					oDict7188.IP = oDataAssert.Dict7188s[0].IP;
					oDict7188.LocalPort = oDataAssert.Dict7188s[0].LocalPort;
					oDict7188.RemotePort = oDataAssert.Dict7188s[0].RemotePort;
					Assert.Dict7188s.Add(oDict7188);
				}
				// 红外转发 扩展
				if ((oDataAssert.DictInfraredStudys != null) && (oDataAssert.DictInfraredStudys.Count > 0))
				{
					// The same delete-then-copy-first-element pattern is used for infrared detail,
					// and the _Key value is carried over as well.
					CDictInfraredStudy.Delete(null, Assert.AssertID);
					Assert.DictInfraredStudys = new CDictInfraredStudys();
					CDictInfraredStudy oDictInfraredStudy = new CDictInfraredStudy();
					oDictInfraredStudy.AssertID = Assert.AssertID;
					oDictInfraredStudy.LogoLink = oDataAssert.DictInfraredStudys[0].LogoLink;
					oDictInfraredStudy.UpdPort = oDataAssert.DictInfraredStudys[0].UpdPort;
					oDictInfraredStudy.AssertCode = oDataAssert.DictInfraredStudys[0].AssertCode;
					oDictInfraredStudy.ComName = oDataAssert.DictInfraredStudys[0].ComName;
					oDictInfraredStudy.BaudRate = oDataAssert.DictInfraredStudys[0].BaudRate;
					oDictInfraredStudy.ByteSize = oDataAssert.DictInfraredStudys[0].ByteSize;
					oDictInfraredStudy.Parity = oDataAssert.DictInfraredStudys[0].Parity;
					oDictInfraredStudy.StopBits = oDataAssert.DictInfraredStudys[0].StopBits;
					oDictInfraredStudy.ReadTimeout = oDataAssert.DictInfraredStudys[0].ReadTimeout;
					oDictInfraredStudy._Key = oDataAssert.DictInfraredStudys[0]._Key;
					Assert.DictInfraredStudys.Add(oDictInfraredStudy);
				}
				// 视频服务器 扩展
				if ((oDataAssert.DictServers != null) && (oDataAssert.DictServers.Count > 0))
				{
					// Same pattern for video server detail: old rows are removed, then one new row
					// is built from element 0.
					CDictServer.Delete(null, Assert.AssertID);
					Assert.DictServers = new CDictServers();
					CDictServer oDictServer = new CDictServer();
					oDictServer.AssertID = Assert.AssertID;
					oDictServer.LogoLink = oDataAssert.DictServers[0].LogoLink;
					oDictServer.UpdPort = oDataAssert.DictServers[0].UpdPort;
					oDictServer.AssertCode = oDataAssert.DictServers[0].AssertCode;
					oDictServer.ServerLever = oDataAssert.DictServers[0].ServerLever;
					oDictServer.ServerGroup = oDataAssert.DictServers[0].ServerGroup;
					oDictServer.IPAddr = oDataAssert.DictServers[0].IPAddr;
					Assert.DictServers.Add(oDictServer);
				}
				// 电视墙服务器 扩展
				if ((oDataAssert.DictTVWallServers != null) && (oDataAssert.DictTVWallServers.Count > 0))
				{
					// Same pattern for TV wall detail, including login user and password copied
					// straight from the input.
					CDictTVWallServer.Delete(null, Assert.AssertID);
					Assert.DictTVWallServers = new CDictTVWallServers();
					CDictTVWallServer oDictTVWallServer = new CDictTVWallServer();
					oDictTVWallServer.AssertID = Assert.AssertID;
					oDictTVWallServer.IP = oDataAssert.DictTVWallServers[0].IP;
					oDictTVWallServer.IPPort = oDataAssert.DictTVWallServers[0].IPPort;
					oDictTVWallServer.LoginUser = oDataAssert.DictTVWallServers[0].LoginUser;
					oDictTVWallServer.LoginPswd = oDataAssert.DictTVWallServers[0].LoginPswd;
					oDictTVWallServer.VideoOutNum = oDataAssert.DictTVWallServers[0].VideoOutNum;
					oDictTVWallServer.SoundOutNum = oDataAssert.DictTVWallServers[0].SoundOutNum;
					Assert.DictTVWallServers.Add(oDictTVWallServer);
				}


				// 水浸 扩展
				if ((oDataAssert.DictWaters != null) && (oDataAssert.DictWaters.Count > 0))
				{
					// Same pattern for water detail.
					CDictWater.Delete(null, Assert.AssertID);
					Assert.DictWaters = new CDictWaters();
					CDictWater oDictWater = new CDictWater();
					oDictWater.AssertID = Assert.AssertID;
					oDictWater.LogoLink = oDataAssert.DictWaters[0].LogoLink;
					oDictWater.UpdPort = oDataAssert.DictWaters[0].UpdPort;
					oDictWater.AssertCode = oDataAssert.DictWaters[0].AssertCode;
					Assert.DictWaters.Add(oDictWater);
				}
				// DVR
				if ((oDataAssert.DictDVRs != null) && (oDataAssert.DictDVRs.Count > 0))
				{
					// Same pattern for DVR detail; all twelve listed DVR fields are copied from
					// element 0.
					CDictDVR.Delete(null, Assert.AssertID);
					Assert.DictDVRs = new CDictDVRs();
					CDictDVR oDictDVR = new CDictDVR();
					oDictDVR.AssertID = Assert.AssertID;
					oDictDVR.DvrName = oDataAssert.DictDVRs[0].DvrName;
					oDictDVR.DvrVideoIn = oDataAssert.DictDVRs[0].DvrVideoIn;
					oDictDVR.DvrVideoOut = oDataAssert.DictDVRs[0].DvrVideoOut;
					oDictDVR.DvrAlarmIn = oDataAssert.DictDVRs[0].DvrAlarmIn;
					oDictDVR.DvrAlarmOut = oDataAssert.DictDVRs[0].DvrAlarmOut;
					oDictDVR.DvrSoundIn = oDataAssert.DictDVRs[0].DvrSoundIn;
					oDictDVR.DvrSoundOut = oDataAssert.DictDVRs[0].DvrSoundOut;
					oDictDVR.DvrFactory = oDataAssert.DictDVRs[0].DvrFactory;
					oDictDVR.DvrIP = oDataAssert.DictDVRs[0].DvrIP;
					oDictDVR.DvrUserName = oDataAssert.DictDVRs[0].DvrUserName;
					oDictDVR.DvrPassword = oDataAssert.DictDVRs[0].DvrPassword;
					oDictDVR.DvrPort = oDataAssert.DictDVRs[0].DvrPort;

					Assert.DictDVRs.Add(oDictDVR);
				}
				// E-mail
				if ((oDataAssert.DictEmails != null) && (oDataAssert.DictEmails.Count > 0))
				{
					// Same pattern for email detail. A detail type whose input collection is null
					// or empty is neither deleted nor replaced.
					CDictEmail.Delete(null, Assert.AssertID);
					Assert.DictEmails = new CDictEmails();
					CDictEmail oDictEmail = new CDictEmail();
					oDictEmail.AssertID = Assert.AssertID;
					oDictEmail.MailFromName = oDataAssert.DictEmails[0].MailFromName;
					oDictEmail.STMPUserName = oDataAssert.DictEmails[0].STMPUserName;
					oDictEmail.STMPPswd = oDataAssert.DictEmails[0].STMPPswd;
					oDictEmail.MailSTMP = oDataAssert.DictEmails[0].MailSTMP;
					Assert.DictEmails.Add(oDictEmail);
				}


				// Save receives no CDAL, so the main row and the rebuilt detail collections are
				// written by Save itself, after the detail deletes above have already run.
				Assert.Save(null);
				// Returns the existing or newly generated ID only after Save completes, so callers
				// can use it to reload the asset.
				result = Assert.AssertID;
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssert.AssertWrite", ex.Message);
				result = "";
				// Rethrows the original exception with its stack, so the empty result assigned
				// just above never reaches a caller.
				throw;
			}
			return result;
		}
		#endregion  Methods

		/// <summary>
		/// The short name of this class.
		/// </summary>
		public static readonly string ClassName = "CDataAssert";
	}
}
