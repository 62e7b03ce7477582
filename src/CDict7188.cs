/*
 * Reads and deletes 7188 dictionary records through the CDAL data layer. Nearly every method
 * creates or borrows a CDAL, sets it to stored-procedure mode, and calls Dict7188SelDel_sp with a
 * language literal and a quoted action word that selects what the procedure does. The only
 * exception is LoadBySql, which runs caller-supplied text instead. Rows are turned into objects by
 * the inherited DataFromSource, and lists go into CDict7188s. Every failure is written through
 * CExceptionWrite and rethrown as a new Exception whose message starts with the class name, so
 * callers see only the message text of the original error.
 */
using System;
using System.Data;
using SecWiboDal;

namespace WebBLL
{
	/// <summary>
	/// Summary description for CDict7188.
	/// </summary>
	[Serializable]
	public class CDict7188 : CDict7188Entity
	{
		#region declarations
		/// <summary>
		/// Class name.
		/// </summary>
		public static readonly string ClassName = "CDict7188";
		#endregion declarations

		#region constructor
		/// <summary>
		/// Constructor.
		/// </summary>
		public CDict7188()
		{
		}
		#endregion constructor

		#region methods

        /// <summary>
        /// Returns the integer the procedure yields for the 'COUNT' action; the connection is
        /// closed in finally whether or not the call succeeded.
        /// </summary>
        public static int GetCount()
        {
            int nCount = 0;
            CDAL oDAL = null;
            try
            {
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.StoreProcedure;
                nCount = oDAL.ExecInt("Dict7188SelDel_sp", "'zh-tw'", "'COUNT'");
            }
            catch (Exception error)
            {
                CExceptionWrite.WriteException("WebBLL.CDict7188.GetCount()", error.Message.ToString());
                throw new Exception(CDict7188.ClassName + ".GetCount:Error occurred.-->" + error.Message);
            }
            finally
            {
                oDAL.CloseConn();
            }

            return nCount;
        }


		/// <summary>
		/// The AssertID is passed through CUtility.Quote before reaching the procedure, and the
		/// 'EXISTS' action's result is returned as the boolean from ExecBoolean.
		/// </summary>
		public static bool Exists(string psAssertID)
		{
			bool bExist = false;
			CDAL oDAL = null;
			try
			{
				oDAL = new CDAL();
				oDAL.CmdType=CmdType.StoreProcedure;
				bExist = oDAL.ExecBoolean("Dict7188SelDel_sp","'zh-tw'","'EXISTS'",CUtility.Quote(psAssertID));
			}
			catch (Exception error)
			{
                CExceptionWrite.WriteException("WebBLL.CDict7188.Exists(string)", error.Message.ToString());
                throw new Exception(CDict7188.ClassName + ".Exists:Error occurred.-->" + error.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}

			return bExist;
		}

		/// <summary>
		/// Fills this instance, not a new one, from the first row of the 'ONE' action.
		/// DataFromSource also clears IsNewAdded and IsDeleted, so a later Save on this object runs
		/// as EDIT.
		/// </summary>
		public bool Load(string psAssertID)
		{
			IDataReader oDR = null;
			CDAL oDAL = null;

			bool bLoad= false;
			try
			{
				oDAL = new CDAL();
				oDAL.CmdType=CmdType.StoreProcedure;
				oDR = oDAL.ExecReader("Dict7188SelDel_sp","'zh-tw'","'ONE'",CUtility.Quote(psAssertID));

				// Only the first row is read; with no row the fields keep their previous values
				// and false is returned.
				if (oDR.Read())
				{
					this.DataFromSource(oDR);
					bLoad= true;
				}
				else
				{
					bLoad= false;
				}
			}
			catch (Exception error)
			{
                CExceptionWrite.WriteException("WebBLL.CDict7188.Load(string)", error.Message.ToString());
                throw new Exception(CDict7188.ClassName + ".Load:Error occurred.-->" + error.Message);
			}
			finally
			{
				if (oDR != null)
				{
					if (!oDR.IsClosed) oDR.Close();
					oDR.Dispose();
				}

				oDAL.CloseConn();
			}

			return bLoad;
		}

		/// <summary>
		/// Runs psSql as plain text, so the statement must return every column DataFromSource reads
		/// (AssertID, IP, LocalPort, RemotePort, STX, ETX).
		/// </summary>
		public static CDict7188s LoadBySql(string psSql)
		{
			CDict7188 oCls;

            CDict7188s oClss = null;

			IDataReader oDR = null;
			CDAL oDAL = null;

			try
			{
				oClss = new CDict7188s();
				oDAL = new CDAL();
				oDAL.CmdType=CmdType.TextSQL;
				oDR = oDAL.ExecReader(psSql);

				while (oDR.Read())
				{
					oCls = new CDict7188();
					oCls.DataFromSource(oDR);
					// Add numbers entities in arrival order: three rows get AddedOrderNo 1, 2 and
					// 3, leaving NextAddedOrder at 4. A query with no rows gives an empty
					// collection rather than null.
					oClss.Add(oCls);
					oCls = null;
				}

			}
			catch (Exception error)
			{
                CExceptionWrite.WriteException("WebBLL.CDict7188.LoadBySql(string)", error.Message.ToString());
                throw new Exception(CDict7188.ClassName + ".LoadBySql:" + error.Message);
			}
			finally
			{
				if (oDR != null)
				{
					if (!oDR.IsClosed) oDR.Close();
					oDR.Dispose();
				}

				oDAL.CloseConn();
			}

			return oClss;
		}

		/// <summary>
		/// Same row-to-collection loop as LoadBySql, but rows come from the 'DETAIL' action for one
		/// AssertID.
		/// </summary>
		public static CDict7188s LoadDetail(string psAssertID)
		{
			CDict7188 oCls;

            CDict7188s oClss = null;

			IDataReader oDR = null;
			CDAL oDAL = null;
			// The CDAL is built before the try block here, so a failure while constructing it is
			// not logged or wrapped like the other errors.
			oDAL = new CDAL();
			oDAL.CmdType=CmdType.StoreProcedure;

			try
			{
				oClss = new CDict7188s();
				oDR = oDAL.ExecReader("Dict7188SelDel_sp","'zh-tw'","'DETAIL'",CUtility.Quote(psAssertID));
				while (oDR.Read())
				{
					oCls = new CDict7188();
					oCls.DataFromSource(oDR);
					oClss.Add(oCls);
					oCls = null;
				}
			}
			catch (Exception error)
			{
                CExceptionWrite.WriteException("WebBLL.CDict7188.LoadDetail(string)", error.Message.ToString());
                throw new Exception(CDict7188.ClassName + ".LoadDetail:" + error.Message);
			}
			finally
			{
				if (oDR != null)
				{
					if (!oDR.IsClosed) oDR.Close();
					oDR.Dispose();
				}

				oDAL.CloseConn();
			}

			return oClss;
		}

		/// <summary>
		/// The caller may pass its own CDAL to share a connection, for example alongside Save
		/// calls; when null, a private CDAL is created.
		/// </summary>
		public static bool DeleteDetail(CDAL poDAL, string psAssertID)
		{
			bool bDeleted = false;

			CDAL oDAL;
			if (poDAL == null)
			{
				oDAL = new CDAL();
			}
			else
			{
				oDAL = poDAL;
			}
			oDAL.CmdType=CmdType.StoreProcedure;
			
			try
			{
				oDAL.ExecNonQuery("Dict7188SelDel_sp","'zh-tw'","'DELETE_DETAIL'",CUtility.Quote(psAssertID));

				bDeleted = true;
			}
			catch (Exception error)
			{
                CExceptionWrite.WriteException("WebBLL.CDict7188.DeleteDetail(CDAL,string)", error.Message.ToString());
                throw new Exception(CDict7188.ClassName + ".DeleteDetail:" + error.Message);
			}

			// The connection is closed only when this method created it, so a borrowed CDAL stays
			// open for the caller.
			if (poDAL == null)
			{
				oDAL.CloseConn();
			}

			return bDeleted;
		}


        /// <summary>
        /// bDeleted starts as true and is never changed, so the method returns true whenever
        /// ExecNonQuery does not throw.
        /// </summary>
        public static bool Delete(CDAL poDAL, string psAssertID)
		{
			bool bDeleted = true;

			CDAL oDAL;
			if (poDAL == null)
			{
				oDAL = new CDAL();
			}
			else
			{
				oDAL = poDAL;
			}

			try
			{
				oDAL.CmdType = CmdType.StoreProcedure;
				oDAL.ExecNonQuery("Dict7188SelDel_sp", "'zh-tw'", "'DELETE'", CUtility.Quote(psAssertID));
			}
			catch (Exception error)
			{
                CExceptionWrite.WriteException("WebBLL.CDict7188.Delete(CDAL,string)", error.Message.ToString());
                throw new Exception(CDict7188.ClassName + ".Delete:Error occurred.-->" + error.Message);
			}
			finally
			{
				// Placed in finally so a private connection is closed on both success and failure;
				// a CDAL passed in by the caller is left open.
				if (poDAL == null)
				{
					oDAL.CloseConn();
				}
			}

			return bDeleted;
		}
		public static DataSet Dev7188InfoGet()
		{
			DataSet oDS;
			CDAL oDAL = null;
			try
			{
				oDAL = new CDAL();
				oDAL.CmdType=CmdType.StoreProcedure;
				oDS = oDAL.GetDataSet("Dict7188SelDel_sp","'zh-tw'","'INFO'");
			}
			catch (Exception error)
			{
                CExceptionWrite.WriteException("WebBLL.CDict7188.Dev7188InfoGet()", error.Message.ToString());
                throw new Exception(CDict7188.ClassName + ".7188InfoGet:" + error.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}

			return oDS;
		}

        /// <summary>
        /// Issues the same 'INFO' call as Dev7188InfoGet; only the name in the logged and rethrown
        /// messages differs.
        /// </summary>
        public static DataSet LoadAll()
        {
            DataSet oDS;
            CDAL oDAL = null;
            try
            {
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.StoreProcedure;
                oDS = oDAL.GetDataSet("Dict7188SelDel_sp", "'zh-tw'", "'INFO'");
            }
            catch (Exception error)
            {
                CExceptionWrite.WriteException("WebBLL.CDict7188.LoadAll()", error.Message.ToString());
                throw new Exception(CDict7188.ClassName + ".LoadAll:" + error.Message);
            }
            finally
            {
                oDAL.CloseConn();
            }

            return oDS;
        }

	    /// <summary>
	    /// Returns whatever string the 'BYIP' action yields for the quoted IP; this method does not
	    /// check or convert it.
	    /// </summary>
	    public static string Get7188IDbyIP(string strIP)
        {
            string AssertId;
            CDAL oDAL = null;
            try
            {
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.StoreProcedure;
                AssertId = oDAL.ExecString("Dict7188SelDel_sp", "'zh-tw'", "'BYIP'",CUtility.Quote(strIP));
            }
            catch (Exception error)
            {
                CExceptionWrite.WriteException("WebBLL.CDict7188.Get7188IDbyIP(string)", error.Message.ToString());
                throw new Exception(CDict7188.ClassName + ".Get7188IDbyIP:" + error.Message);
            }
            finally
            {
                oDAL.CloseConn();
            }

            return AssertId;
        }

	


		#endregion methods
	}
}
