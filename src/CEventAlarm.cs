/*
 * Wraps a single stored procedure, EventAlarmSelDel_sp, whose second argument selects the
 * operation ('COUNT', 'ONE', 'PAGE', 'DELETE', 'ALARM' and so on) after a fixed 'zh-tw' first
 * argument, plus a few paths that run caller-supplied SQL text. Each method sets CmdType on a CDAL
 * before executing and closes the connection in finally, and only Delete(CDAL,int) can use a
 * caller's CDAL. Row loaders walk an IDataReader and fill CEventAlarm objects through the
 * inherited DataFromSource, collecting them in CEventAlarms, while the alarm and asset queries
 * hand back the DataSet as is. Failures are logged through CExceptionWrite and rethrown as a new
 * Exception carrying only the message text, except in LoadBySql2, which logs and returns null.
 */
using System;
using SecWiboDal;
using System.Data;

namespace WebBLL
{
	/// <summary>
	/// CEventAlarm did not inherits CBaseEntity because it to load data by many senarios.
	/// To prevent code duplication, we provide a CEventAlarmEntity class to implement the basic functions.
	/// Please fill free to add functions in this class.
	/// </summary>
[Serializable]
public class CEventAlarm:CEventAlarmEntity
{
		/// <summary>
		/// Prefix for the messages of the exceptions rethrown below, so callers can tell which
		/// class failed.
		/// </summary>
		public static readonly string ClassName="CEventAlarm";

		public CEventAlarm()
		{
		}

		/// <summary>
		/// Returns the integer the procedure yields for the 'COUNT' operation, or 0 if ExecInt
		/// returns nothing else.
		/// </summary>
		public static int GetCount()
		{
			int nCount=0;
			CDAL oDAL=null;

			try
			{
				oDAL=new CDAL();
				oDAL.CmdType=CmdType.StoreProcedure;
				nCount=oDAL.ExecInt("EventAlarmSelDel_sp","'zh-tw'","'COUNT'");
			}
			catch(Exception ex)
            {
                // The log entry gets the full method signature, while the rethrown message only
                // gets the class name and method name.
                CExceptionWrite.WriteException("WebBLL.CEventAlarm.GetCount()", ex.Message.ToString());
				throw new Exception(ClassName+".GetCount:Error occurred.-->"+ex.Message);
			}
			finally
			{
				// Runs whether or not the call failed, so the connection is released before the
				// exception reaches the caller.
				oDAL.CloseConn();
			}
			return nCount;
		}


		/// <summary>
		/// Asks the 'EXISTS' operation about one alarm ID; the integer is passed unquoted, unlike
		/// the string arguments elsewhere.
		/// </summary>
		public static bool Exists(int pnAlarmID)
		{
			bool blnRt=false;
			CDAL oDAL=null;

			try
			{
				oDAL=new CDAL();
				oDAL.CmdType=CmdType.StoreProcedure;
				blnRt=oDAL.ExecBoolean("EventAlarmSelDel_sp","'zh-tw'","'EXISTS'",pnAlarmID);
			}
			catch(Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CEventAlarm.Exists(int)", ex.Message.ToString());
				throw new Exception(ClassName+".Exists:Error occurred.-->"+ex.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			return blnRt;
		}


		/// <summary>
		/// Fills this instance from the first row of the 'ONE' result and returns true; returns
		/// false and leaves the fields untouched when the procedure yields no row.
		/// </summary>
		public bool Load(int pnAlarmID)
		{
			IDataReader drTarget=null;
			CDAL oDAL=null;
			bool blnRt=false;

			try
			{
				oDAL=new CDAL();
				oDAL.CmdType=CmdType.StoreProcedure;
				drTarget=oDAL.ExecReader("EventAlarmSelDel_sp","'zh-tw'","'ONE'",pnAlarmID);
				// Only one row is read; any further rows in the result are ignored.
				if (drTarget.Read())
				{
					DataFromSource(drTarget);
					blnRt=true;
				}
				else blnRt=false;
			}
			catch(Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CEventAlarm.Load(int)", ex.Message.ToString());
				throw new Exception(ClassName+".Load:Error occurred.-->"+ex.Message);
			}
			finally
			{
				// The reader is closed before the connection, since it still depends on that
				// connection while open.
				if (drTarget!=null)
				{
					if (!drTarget.IsClosed)
						drTarget.Close();
					drTarget.Dispose();
				}
				oDAL.CloseConn();
			}
			return blnRt;
		}

		/// <summary>
		/// Returns one page of alarms as a CEventAlarms; both page arguments go to the procedure
		/// unchanged, so paging rules live there. An empty page gives an empty collection, not
		/// null.
		/// </summary>
		public static CEventAlarms LoadPage(int pnPageIndex,int pnPageSize)
		{
			CEventAlarms oObjs=null;
			CEventAlarm oObj=null;
			IDataReader drSource=null;
			CDAL oDAL=null;

			try
			{
				oObjs=new CEventAlarms();
				oDAL=new CDAL();
				oDAL.CmdType=CmdType.StoreProcedure;
				drSource=oDAL.ExecReader("EventAlarmSelDel_sp","'zh-tw'","'PAGE'",pnPageIndex,pnPageSize);
				while(drSource.Read())
				{
					// A fresh object per row, because the collection keeps the reference and
					// reusing one would make every entry the same alarm.
					oObj=new CEventAlarm();
					oObj.DataFromSource(drSource);
					oObjs.Add(oObj);
					oObj=null;
				}
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CEventAlarm.LoadPage(int,int)", ex.Message.ToString());
				throw new Exception(ClassName+".LoadPage:"+ex.Message);
			}
			finally
			{
				if (drSource!=null)
				{
					if (!drSource.IsClosed)
						drSource.Close();
					drSource.Dispose();
				}
				oDAL.CloseConn();
			}
			return oObjs;
		}

		/// <summary>
		/// Runs psSql exactly as given, as command text, and maps each returned row to a
		/// CEventAlarm; the columns must match what DataFromSource reads.
		/// </summary>
		public static CEventAlarms LoadBySql(string psSql)
		{
			CEventAlarms oObjs=null;
			CEventAlarm oObj=null;
			IDataReader drSource=null;
			CDAL oDAL=null;

			try
			{
				oObjs=new CEventAlarms();
				oDAL=new CDAL();
				oDAL.CmdType=CmdType.Text;
				drSource=oDAL.ExecReader(psSql);
				while(drSource.Read())
				{
					oObj=new CEventAlarm();
					oObj.DataFromSource(drSource);
					oObjs.Add(oObj);
					oObj=null;
				}
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CEventAlarm.LoadBySql(string)", ex.Message.ToString());
				throw new Exception(ClassName+".LoadBySql:"+ex.Message);
			}
			finally
			{
				if (drSource!=null)
				{
					if (!drSource.IsClosed)
						drSource.Close();
					drSource.Dispose();
				}
				oDAL.CloseConn();
			}
			return oObjs;
		}

		/// <summary>
		/// Loads every row from the 'ALL' operation into a new collection, each stamped with
		/// AddedOrderNo 1, 2, 3 and so on by CEventAlarms.Add.
		/// </summary>
		public static CEventAlarms LoadAll()
		{
			CEventAlarms oObjs=null;
			CEventAlarm oObj=null;
			IDataReader drSource=null;
			CDAL oDAL=null;

			try
			{
				oObjs=new CEventAlarms();
				oDAL=new CDAL();
				oDAL.CmdType=CmdType.StoreProcedure;
				drSource=oDAL.ExecReader("EventAlarmSelDel_sp","'zh-tw'","'ALL'");
				while(drSource.Read())
				{
					oObj=new CEventAlarm();
					oObj.DataFromSource(drSource);
					oObjs.Add(oObj);
					oObj=null;
				}
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CEventAlarm.LoadAll()", ex.Message.ToString());
				throw new Exception(ClassName+".LoadAll:"+ex.Message);
			}
			finally
			{
				if (drSource!=null)
				{
					if (!drSource.IsClosed)
						drSource.Close();
					drSource.Dispose();
				}
				oDAL.CloseConn();
			}
			return oObjs;
		}

		/// <summary>
		/// Executes strSQL as text with no parameters and returns whatever ExecBoolean reports.
		/// </summary>
		public static bool Delete(string strSQL)
		{
			CDAL oDAL=null;

			try
			{
				oDAL=new CDAL();
				oDAL.CmdType=CmdType.Text;
				return oDAL.ExecBoolean(strSQL,null);
			}
			catch(Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CEventAlarm.Delete(string)", ex.Message.ToString());
				throw new Exception(ClassName+".Delete:Error occurred.-->"+ex.Message);
			}
			finally
			{
                oDAL.CloseConn();
			}
		}

		/// <summary>
		/// Deletes one alarm by ID through the 'DELETE' operation, optionally on a CDAL the caller
		/// already holds, so several deletes can share one connection.
		/// </summary>
		public static bool Delete(CDAL poDAL,int pnAlarmID)
		{
			bool blnRt=true;
			CDAL oDAL;
 
			// Ownership rule: a null poDAL means this method opens and later closes its own
			// connection; a supplied one is used as is and left open for the caller.
			if (poDAL == null) 
				oDAL=new CDAL();
			else 
				oDAL=poDAL;
 
			try
			{
				oDAL.CmdType=CmdType.StoreProcedure;
				oDAL.ExecNonQuery("EventAlarmSelDel_sp","'zh-tw'","'DELETE'",pnAlarmID);
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CEventAlarm.Delete(CDAL,int)", ex.Message.ToString());
				throw new Exception(ClassName+".Delete:Error occurred.-->"+ex.Message);
			}
			finally
			{
				// Only the connection created here is closed, so a caller's shared CDAL stays
				// usable after this call.
				if (poDAL == null)
				{
					oDAL.CloseConn();
				}
			}
				// Always true when no exception was thrown; ExecNonQuery's result is not
				// inspected, so deleting an ID that does not exist also returns true.
				return blnRt;
		}

		#region AssertAlarm


		/// <summary>
		/// Issues the same 'ALARMTOP1' call as AlarmInfoTop1byAssertIDGet, with the asset ID quoted
		/// through CUtility.Quote.
		/// </summary>
		public static DataSet AlarmInfobyAssertIDGet(string strAssertID)
		{			
			CDAL oDAL=null;
			try
			{
				oDAL=new CDAL();
				oDAL.CmdType=CmdType.StoreProcedure;
				return oDAL.GetDataSet("EventAlarmSelDel_sp","'zh-tw'","'ALARMTOP1'",CUtility.Quote(strAssertID));
			}
			catch(Exception ex)
			{
                CExceptionWrite.WriteException("WebBLL.CEventAlarm.AlarmInfobyAssertIDGet(string)", ex.Message.ToString());
                throw new Exception(ClassName + ".AssertAllbyRoomIDGet:" + ex.Message);
			}			
			finally
			{
				oDAL.CloseConn();
			}
		}





		/// <summary>
		/// Returns the DataSet from the 'ALARM' operation, which takes no further arguments.
		/// </summary>
		public static DataSet AlarmAssertIDGet()
		{			
			CDAL oDAL=null;
			try
			{
				oDAL=new CDAL();
				oDAL.CmdType=CmdType.StoreProcedure;
				return oDAL.GetDataSet("EventAlarmSelDel_sp","'zh-tw'","'ALARM'");
			}
			catch(Exception ex)
			{
                CExceptionWrite.WriteException("WebBLL.CEventAlarm.AlarmAssertIDGet()", ex.Message.ToString());
                throw new Exception(ClassName + ".AssertAllbyRoomIDGet:" + ex.Message);
			}			
			finally
			{
				oDAL.CloseConn();
			}
		}

		/// <summary>
		/// Returns the DataSet from the 'ALARMASSERT' operation.
		/// </summary>
		public static DataSet AlarmAssertInfoGet()
		{			
			CDAL oDAL=null;
			try
			{
				oDAL=new CDAL();
				oDAL.CmdType=CmdType.StoreProcedure;
				return oDAL.GetDataSet("EventAlarmSelDel_sp","'zh-tw'","'ALARMASSERT'");
			}
			catch(Exception ex)
			{
                CExceptionWrite.WriteException("WebBLL.CEventAlarm.AlarmAssertInfoGet()", ex.Message.ToString());
                throw new Exception(ClassName + ".AlarmAssertInfoGet():" + ex.Message);
			}			
			finally
			{
				oDAL.CloseConn();
			}
		}

		/// <summary>
		/// Queries the 'WEEK' operation for the span from the first day of the current week up to
		/// today.
		/// </summary>
		public static DataSet AlarmAssertByWeekGet()
		{			
			// GetFirstDateOfWeek returns a string, which is parsed back into a DateTime below so
			// that both bounds are formatted the same way.
			string   oDt=CUtility.GetFirstDateOfWeek(DateTime.Now.Date);
			CDAL oDAL=null;
			try
			{
				oDAL=new CDAL();
				oDAL.CmdType=CmdType.StoreProcedure;
				// Both bounds use ToShortDateString, so their text follows the current culture's
				// short date pattern before quoting.
				return oDAL.GetDataSet("EventAlarmSelDel_sp","'zh-tw'","'WEEK'",CUtility.Quote(DateTime.Parse(oDt).ToShortDateString()),CUtility.Quote(DateTime.Now.Date.ToShortDateString()));
			}
			catch(Exception ex)
			{
                CExceptionWrite.WriteException("WebBLL.CEventAlarm.AlarmAssertByWeekGet()", ex.Message.ToString());
                throw new Exception(ClassName + ".AssertAllbyRoomIDGet:" + ex.Message);
			}			
			finally
			{
				oDAL.CloseConn();
			}						
		}

		#endregion

		/// <summary>
		/// Runs psSql as text and returns the raw DataSet; on failure it logs and returns null
		/// instead of throwing, so callers must check for null.
		/// </summary>
		public static DataSet LoadBySql2(string psSql)
		{
			CDAL oDAL=null;
			DataSet ds=null;

			try
			{
				oDAL=new CDAL();
				oDAL.CmdType=CmdType.Text;
				ds=oDAL.GetDataSet(psSql);
			}
			catch (Exception ex)
			{
                CExceptionWrite.WriteException("WebBLL.CEventAlarm.LoadBySql2(string)", ex.Message.ToString());
			}
			finally
			{
				oDAL.CloseConn();
			}
			return ds;
		}


		/// <summary>
		/// Returns the 'ALARMTOP1' result for one asset ID, which is passed quoted.
		/// </summary>
		public static DataSet AlarmInfoTop1byAssertIDGet(string strAssertID)
		{			
			CDAL oDAL=null;
			try
			{
				oDAL=new CDAL();
				oDAL.CmdType=CmdType.StoreProcedure;
				return oDAL.GetDataSet("EventAlarmSelDel_sp","'zh-tw'","'ALARMTOP1'",CUtility.Quote(strAssertID));
			}
			catch(Exception ex)
			{
                CExceptionWrite.WriteException("WebBLL.CEventAlarm.AlarmInfoTop1byAssertIDGet(string)", ex.Message.ToString());
                throw new Exception(ClassName + ".AlarmInfoTop10byAssertIDGet:" + ex.Message);
			}			
			finally
			{
				oDAL.CloseConn();
			}
		}
		/// <summary>
		/// Returns the 'ALARMVWBYID' result for one asset ID, which is passed quoted.
		/// </summary>
		public static DataSet AlarmInfoTop10byAssertIDGet(string strAssertID)
		{			
			CDAL oDAL=null;
			try
			{
				oDAL=new CDAL();
				oDAL.CmdType=CmdType.StoreProcedure;
				return oDAL.GetDataSet("EventAlarmSelDel_sp","'zh-tw'","'ALARMVWBYID'",CUtility.Quote(strAssertID));
			}
			catch(Exception ex)
			{
                CExceptionWrite.WriteException("WebBLL.CEventAlarm.AlarmInfoTop10byAssertIDGet(string)", ex.Message.ToString());
                throw new Exception(ClassName + ".AlarmInfoTop10byAssertIDGet:" + ex.Message);
			}			
			finally
			{
				oDAL.CloseConn();
			}
		}
		/// <summary>
		/// Passes an asset type ID and a room ID, both quoted, to the 'ALARMVWBYTYPEID' operation.
		/// </summary>
		public static DataSet AlarmInfoTop10byDeviceIDGet(string strAssertTypeId,string RoomId)
		{
		    
			CDAL oDAL=null;
			try
			{
				oDAL=new CDAL();
				oDAL.CmdType=CmdType.StoreProcedure;
				return oDAL.GetDataSet("EventAlarmSelDel_sp","'zh-tw'","'ALARMVWBYTYPEID'",CUtility.Quote(strAssertTypeId),CUtility.Quote(RoomId));
			}
			catch(Exception ex)
			{
                CExceptionWrite.WriteException("WebBLL.CEventAlarm.AlarmInfoTop10byDeviceIDGet(string,string)", ex.Message.ToString());
                throw new Exception(ClassName + ".AlarmInfoTop10byAssertIDGet:" + ex.Message);
			}			
			finally
			{
				oDAL.CloseConn();
			}
		}

		/// <summary>
		/// The row limit TOPHow goes in as an unquoted integer and the device type as a quoted
		/// string to the 'ALARMHOW' operation.
		/// </summary>
		public static DataSet AlarmInfoTop20Get(int TOPHow,string DeviceType)
		{			
			CDAL oDAL=null;
			try
			{
				oDAL=new CDAL();
				oDAL.CmdType=CmdType.StoreProcedure;
				return oDAL.GetDataSet("EventAlarmSelDel_sp","'zh-tw'","'ALARMHOW'",TOPHow,CUtility.Quote(DeviceType));
			}
			catch(Exception ex)
			{
                CExceptionWrite.WriteException("WebBLL.CEventAlarm.AlarmInfoTop20Get(int,string)", ex.Message.ToString());
                throw new Exception(ClassName + ".AlarmInfoTop20Get:" + ex.Message);
			}			
			finally
			{
				oDAL.CloseConn();
			}
		}
		/// <summary>
		/// The whole where text is quoted as a single string argument of 'ALLWHERE', so the
		/// procedure, not this code, applies it.
		/// </summary>
		public static DataSet AlarmInfoByWhereGet(string strWhere)
		{			
			CDAL oDAL=null;
			try
			{
				oDAL=new CDAL();
				oDAL.CmdType=CmdType.StoreProcedure;
				return oDAL.GetDataSet("EventAlarmSelDel_sp","'zh-tw'","'ALLWHERE'",CUtility.Quote(strWhere));
			}
			catch(Exception ex)
			{
                CExceptionWrite.WriteException("WebBLL.CEventAlarm.AlarmInfoByWhereGet(string strWhere)", ex.Message.ToString());
                throw new Exception(ClassName + ".AlarmInfoByWhereGet:" + ex.Message);
			}			
			finally
			{
				oDAL.CloseConn();
			}
		}



	}
}
