/*
 * Loads, counts, checks and deletes DataAssertGroup records through SecWiboDal.CDAL. Nearly every
 * query goes to the stored procedure DataAssertGroupSelDel_sp, with a mode string as its second
 * argument. Each method opens its own CDAL, sets CmdType, makes one call and closes the connection
 * in finally; Delete is the exception, since it can borrow a caller's CDAL. Row-returning methods
 * either fill CDataAssertGroup objects through the inherited DataFromSource and collect them in a
 * CDataAssertGroups, or return a DataSet. Failures are logged with CExceptionWrite and rethrown as
 * a plain Exception that carries the class name, the method name and the original message.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SecWiboDal;

namespace WebBLL
{
	/// <summary>
	 /// Table name: DataAssertGroup
	/// </summary>
	[Serializable]
	public class CDataAssertGroup : CDataAssertGroupEntity
	{
		/// <summary>
		/// Prefix for the messages of rethrown exceptions; the method names written to the log are
		/// spelled out separately in each catch.
		/// </summary>
		public static readonly String ClassName = "CDataAssertGroup";

		public CDataAssertGroup() : base()
		{
		}

		/// <summary>
		/// Returns the integer ExecInt gives for mode 'COUNT'. Literal string arguments carry their
		/// single quotes inside the literal, caller strings elsewhere go through CUtility.Quote,
		/// and integers are passed unquoted.
		/// </summary>
		public static int GetCount() 
		{
			int nResult = 0;
			SecWiboDal.CDAL oDal = null;
			try 
			{
				oDal = new SecWiboDal.CDAL();
				oDal.CmdType = CmdType.Sql;
				nResult = oDal.ExecInt("DataAssertGroupSelDel_sp",
					"'zh-tw'",
					"'COUNT'");
			}
			catch(Exception oE)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssertGroup.GetCount()", oE.Message.ToString());
				// The new Exception is built from the message text alone, so the original
				// exception's type and stack trace do not reach the caller; only the log entry and
				// this text keep them.
				throw new Exception(ClassName + ".GetCount:Error occurred.-->" + oE.Message);
			}			
			finally
			{
				oDal.CloseConn();
			}
			return nResult;
		}

		/// <summary>
		/// Returns whatever ExecBoolean yields for mode 'EXISTS' and the quoted ID; a failed call
		/// throws rather than returning false.
		/// </summary>
		public static bool Exists(string  psAssertGroupID) 
		{
			bool blResult = false;
			SecWiboDal.CDAL oDal = null;
			try 
			{
				oDal = new SecWiboDal.CDAL();
				oDal.CmdType = CmdType.Sql;
				blResult = oDal.ExecBoolean("DataAssertGroupSelDel_sp",
					"'zh-tw'",
					"'EXISTS'",
					SecWiboDal.CUtility.Quote(psAssertGroupID) );
			}
			catch(Exception oE)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssertGroup.Exists(string)", oE.Message.ToString());
				throw new Exception(ClassName + ".Exists:Error occurred.-->" + oE.Message);
			}			
			finally
			{
				oDal.CloseConn();
			}
			return blResult;
		} 

		/// <summary>
		/// Fills this instance from the first row of mode 'ONE' for the quoted ID and returns true.
		/// With no row it returns false and leaves the fields as they were, because DataFromSource
		/// is never called.
		/// </summary>
		public bool Load(string psAssertGroupID) 
		{
			IDataReader r = null;
			SecWiboDal.CDAL oDal = null;
			bool blResult = false;
			try 
			{
				oDal = new SecWiboDal.CDAL();
				oDal.CmdType = CmdType.Sql;
				r = oDal.ExecReader("DataAssertGroupSelDel_sp",
					"'zh-tw'",
					"'ONE'",
					SecWiboDal.CUtility.Quote(psAssertGroupID) );
				// Only the first row is read; any further rows the reader holds are ignored.
				if (r.Read()) 
				{
					DataFromSource(r);
					blResult = true;					
				}
				else
				{
					blResult = false;
				}
			}
			catch(Exception oE)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssertGroup.Load(string)", oE.Message.ToString());
				throw new Exception(ClassName + ".Load:Error occurred.-->" + oE.Message);
			}
			finally 
			{
				// The reader is closed and disposed before the connection is closed, and the null
				// check covers a failure that happens before ExecReader returns.
				if (r != null) 
				{
					if (!r.IsClosed) r.Close();
					r.Dispose();
				}
				oDal.CloseConn();
			}			
			return blResult;
		}

		/// <summary>
		/// Passes the page index and size as raw integers with mode 'PAGE' and builds a collection
		/// from every returned row. Rows go through CDataAssertGroups.Add, so a new collection
		/// numbers them 1, 2, 3 in reader order; three rows leave NextAddedOrder at 4.
		/// </summary>
		public static CDataAssertGroups LoadPage(int pnPageIndex, int pnPageSize) 
		{
			CDataAssertGroup oRow;
			CDataAssertGroups objs = null;
			IDataReader r = null;
			SecWiboDal.CDAL oDal = null;
			try 
			{
				objs = new CDataAssertGroups();
				oDal = new SecWiboDal.CDAL();
				oDal.CmdType = CmdType.Sql;
				r = oDal.ExecReader("DataAssertGroupSelDel_sp",
					"'zh-tw'",
					"'PAGE'",
					pnPageIndex,
					pnPageSize);
				while (r.Read())
				{
					oRow = new CDataAssertGroup();
					oRow.DataFromSource(r);	
					objs.Add(oRow);
					oRow = null;
				}
				
			}
			catch(Exception oE)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssertGroup.LoadPage(int,int)", oE.Message.ToString());
				throw new Exception(ClassName + ".LoadPage:" + oE.Message);
			}
			finally 
			{
				if (r != null) 
				{
					if (!r.IsClosed) r.Close();
					r.Dispose();
				}
				oDal.CloseConn();
			}
			return objs;
		}

		/// <summary>
		/// Runs caller-supplied SQL text as is, with CmdType.Other, and maps each row through
		/// DataFromSource in the same loop LoadPage uses.
		/// </summary>
		public static CDataAssertGroups LoadBySql(string psSql) 
		{
			CDataAssertGroup oRow;
			CDataAssertGroups objs = null;
			IDataReader r = null;
			SecWiboDal.CDAL oDal = null;
			try 
			{
				objs = new CDataAssertGroups();
				oDal = new SecWiboDal.CDAL();
				oDal.CmdType = CmdType.Other;
				r = oDal.ExecReader(psSql);
				while (r.Read())
				{
					oRow = new CDataAssertGroup();
					oRow.DataFromSource(r);	
					objs.Add(oRow);
					oRow = null;
				}
				
			}
			catch(Exception oE)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssertGroup.LoadBySql(string)", oE.Message.ToString());
				throw new Exception(ClassName + ".LoadBySql:" + oE.Message);
			}
			finally 
			{
				if (r != null) 
				{
					if (!r.IsClosed) r.Close();
					r.Dispose();
				}
				oDal.CloseConn();
			}
			return objs;
		}

		/// <summary>
		/// Same row-to-object loop as LoadPage, for mode 'ALL' with no further arguments; an empty
		/// result gives an empty collection, not null.
		/// </summary>
		public static CDataAssertGroups LoadAll() 
		{
			CDataAssertGroup oRow;
			CDataAssertGroups objs = null;
			IDataReader r = null;
			SecWiboDal.CDAL oDal = null;
			try 
			{
				objs = new CDataAssertGroups();
				oDal = new SecWiboDal.CDAL();
				oDal.CmdType = CmdType.Sql;
				r = oDal.ExecReader("DataAssertGroupSelDel_sp",
					"'zh-tw'",
					"'ALL'");
				while (r.Read())
				{
					oRow = new CDataAssertGroup();
					oRow.DataFromSource(r);	
					objs.Add(oRow);
					oRow = null;
				}
				
			}
			catch(Exception oE)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssertGroup.LoadAll()", oE.Message.ToString());
				throw new Exception(ClassName + ".LoadAll:" + oE.Message);
			}
			finally 
			{
				if (r != null) 
				{
					if (!r.IsClosed) r.Close();
					r.Dispose();
				}
				oDal.CloseConn();
			}
			return objs;
		}

		/// <summary>
		/// Runs mode 'DELETE' for the quoted ID. A non-null poDAL is used as is and left open, so
		/// the caller can run the delete on a connection it controls and must close it; with null,
		/// a private CDAL is created here and closed. The result is true whenever no exception is
		/// thrown.
		/// </summary>
		public static bool Delete(SecWiboDal.CDAL poDAL, string psAssertGroupID) 
		{
			bool blResult = true;
			SecWiboDal.CDAL oDal;
			if ( poDAL == null ) 
			{
				oDal = new SecWiboDal.CDAL();
			}
			else 
			{
				oDal = poDAL;
			}
			
			try 
			{
				// CmdType is set on a supplied CDAL too, so the caller's object leaves this method
				// in Sql mode.
				oDal.CmdType = CmdType.Sql;
				oDal.ExecNonQuery("DataAssertGroupSelDel_sp",
					"'zh-tw'",
					"'DELETE'",
					SecWiboDal.CUtility.Quote(psAssertGroupID) );
			}
			catch(Exception oE)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssertGroup.Delete(CDAL,string)", oE.Message.ToString());
				throw new Exception(ClassName + ".Delete:Error occurred.-->" + oE.Message);
			}			
			finally
			{
				if ( poDAL == null ) 
				{
					oDal.CloseConn();
				}
			}
			return blResult;
		}

		/// <summary>
		/// Instance method that reads no instance state; it returns the mode 'ALL' result as a
		/// DataSet, the same call AssertGroupListGet makes.
		/// </summary>
		public DataSet LoadDataSetAll() 
		{
			SecWiboDal.CDAL oDal = null;
			try 
			{
				oDal = new SecWiboDal.CDAL();
				oDal.CmdType = CmdType.Sql;
				// Returning inside try still runs finally, so the connection closes after
				// GetDataSet returns; a DataSet holds its rows in memory, so it stays readable
				// afterwards.
				return oDal.GetDataSet("DataAssertGroupSelDel_sp",
					"'zh-tw'",
					"'ALL'" );
			}
			catch(Exception oE)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssertGroup.LoadDataSetAll()", oE.Message.ToString());
				throw new Exception(ClassName + ".LoadDataSetAll:" + oE.Message);
			}			
			finally
			{
				oDal.CloseConn();
			}
		}

		/// <summary>
		/// Passes the level as an unquoted integer with mode 'AGL'.
		/// </summary>
		public static DataSet LoadDataSetByGroupLevel(int AssertGroupLevel) 
		{
			SecWiboDal.CDAL oDal = null;
			try 
			{
				oDal = new SecWiboDal.CDAL();
				oDal.CmdType = CmdType.Sql;
				return oDal.GetDataSet("DataAssertGroupSelDel_sp",
					"'zh-tw'",
					"'AGL'",
					AssertGroupLevel);
			}
			catch(Exception oE)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssertGroup.LoadDataSetByGroupLevel(int)", oE.Message.ToString());
				throw new Exception(ClassName + ".LoadDataSetByGroupLevel:" + oE.Message);
			}			
			finally
			{
				oDal.CloseConn();
			}
		}

		public static DataSet LoadDataSetByUpperAssetID(string UpperAssetID) 
		{
			SecWiboDal.CDAL oDal = null;
			try 
			{
				oDal = new SecWiboDal.CDAL();
				oDal.CmdType = CmdType.Sql;
				return oDal.GetDataSet("DataAssertGroupSelDel_sp",
					"'zh-tw'",
					"'GUAID'",
					SecWiboDal.CUtility.Quote(UpperAssetID));
			}
			catch(Exception oE)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssertGroup.LoadDataSetByUpperAssetID(string)", oE.Message.ToString());
				throw new Exception(ClassName + ".LoadDataSetByUpperAssetID:" + oE.Message);
			}			
			finally
			{
				oDal.CloseConn();
			}
		}

		/// <summary>
		/// Mode 'AGALARM' takes no argument beyond the mode.
		/// </summary>
		public static DataSet AssertGroupListByAlarm() 
		{
			SecWiboDal.CDAL oDal = null;
			try 
			{
				oDal = new SecWiboDal.CDAL();
				oDal.CmdType = CmdType.Sql;
				return oDal.GetDataSet("DataAssertGroupSelDel_sp",
					"'zh-tw'",
					"'AGALARM'");
			}
			catch(Exception oE)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssertGroup.AssertGroupListByAlarm()", oE.Message.ToString());
				throw new Exception(ClassName + ".AssertGroupListByAlarm:" + oE.Message);
			}			
			finally
			{
				oDal.CloseConn();
			}
		}

		/// <summary>
		/// Mode 'WALLROOM' with the quoted mobile value as its third argument.
		/// </summary>
		public static DataSet AssertGroupNameByOwnerMobile(string  OwnerMobile) 
		{
			SecWiboDal.CDAL oDal = null;
			try 
			{
				oDal = new SecWiboDal.CDAL();
				oDal.CmdType = CmdType.Sql;
				return oDal.GetDataSet("DataAssertGroupSelDel_sp",
					"'zh-tw'",
                    "'WALLROOM'",
					SecWiboDal.CUtility.Quote(OwnerMobile));
			}
			catch(Exception oE)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssertGroup.AssertGroupNameByOwnerMobile(string)", oE.Message.ToString());
				throw new Exception(ClassName + ".AssertGroupNameByOwnerMobile:" + oE.Message);
			}			
			finally
			{
				oDal.CloseConn();
			}
		}

		public static DataSet AssertGroupInfoByAssertGroupName(string  AssertGroupName) 
		{
			SecWiboDal.CDAL oDal = null;
			try 
			{
				oDal = new SecWiboDal.CDAL();
				oDal.CmdType = CmdType.Sql;
				return oDal.GetDataSet("DataAssertGroupSelDel_sp",
					"'zh-tw'",
					"'GETID'",
					SecWiboDal.CUtility.Quote(AssertGroupName));
			}
			catch(Exception oE)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssertGroup.AssertGroupInfoByAssertGroupName(string)", oE.Message.ToString());
				throw new Exception(ClassName + ".AssertGroupNameByOwnerMobile:" + oE.Message);
			}			
			finally
			{
				oDal.CloseConn();
			}
		}

		/// <summary>
		/// Same mode 'ONE' query as Load, but returned as a DataSet instead of filling an object,
		/// so an empty result is not checked for.
		/// </summary>
		public static DataSet AssertGroupListByAssetIDGet(string psAssertGroupID) 
		{
			SecWiboDal.CDAL oDal = null;
			try 
			{
				oDal = new SecWiboDal.CDAL();
				oDal.CmdType = CmdType.Sql;
				return oDal.GetDataSet("DataAssertGroupSelDel_sp",
					"'zh-tw'",
					"'ONE'",
					SecWiboDal.CUtility.Quote(psAssertGroupID) );
			}
			catch(Exception oE)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssertGroup.AssertGroupListByAssetIDGet(string)", oE.Message.ToString());
				throw new Exception(ClassName + ".AssertGroupListByAssetIDGet:" + oE.Message);
			}			
			finally
			{
				oDal.CloseConn();
			}
		}

		/// <summary>
		/// Returns ExecInt's value for mode 'MAXLEVEL'; nResult starts at 0, but a failed call
		/// throws instead of returning it.
		/// </summary>
		public static int AssertGroupLevelMaxIDGet() 
		{
			SecWiboDal.CDAL oDal = null;
			int nResult = 0;
			try 
			{
				oDal = new SecWiboDal.CDAL();
				oDal.CmdType = CmdType.Sql;
				nResult = oDal.ExecInt("DataAssertGroupSelDel_sp",
					"'zh-tw'",
					"'MAXLEVEL'" );
			}
			catch(Exception oE)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssertGroup.AssertGroupLevelMaxIDGet()", oE.Message.ToString());
				throw new Exception(ClassName + ".AssertGroupLevelMaxIDGet:" + oE.Message);
			}			
			finally
			{
				oDal.CloseConn();
			}
			return nResult;
		}

		public static DataSet AssertGroupLevelLowIDGet() 
		{
			SecWiboDal.CDAL oDal = null;
			try 
			{
				oDal = new SecWiboDal.CDAL();
				oDal.CmdType = CmdType.Sql;
				return oDal.GetDataSet("DataAssertGroupSelDel_sp",
					"'zh-tw'",
					"'LOWLEVEL'" );
			}
			catch(Exception oE)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssertGroup.AssertGroupLevelLowIDGet()", oE.Message.ToString());
				throw new Exception(ClassName + ".AssertGroupLevelMaxIDGet:" + oE.Message);
			}			
			finally
			{
				oDal.CloseConn();
			}
		}

		/// <summary>
		/// The argument is complete SQL text, not an ID: it runs with CmdType.Other and a null
		/// second argument to GetDataSet.
		/// </summary>
		public static DataSet AssertGroupGetByAssertGroupID(string strSQL) 
		{
			SecWiboDal.CDAL oDal = null;
			try 
			{
				oDal = new SecWiboDal.CDAL();
				oDal.CmdType = CmdType.Other;
				return oDal.GetDataSet(strSQL, null);
			}
			catch(Exception oE)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssertGroup.AssertGroupGetByAssertGroupID(string)", oE.Message.ToString());
				throw new Exception(ClassName + ".AssertGroupGetByAssertGroupID:" + oE.Message);
			}			
			finally
			{
				oDal.CloseConn();
			}
		}

		public static DataSet AssertGroupListByTypeIDGet(string  strTypeID) 
		{
			SecWiboDal.CDAL oDal = null;
			try 
			{
				oDal = new SecWiboDal.CDAL();
				oDal.CmdType = CmdType.Sql;
				return oDal.GetDataSet("DataAssertGroupSelDel_sp",
					"'zh-tw'",
					"'TYPEID'",
					SecWiboDal.CUtility.Quote(strTypeID));
			}
			catch(Exception oE)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssertGroup.AssertGroupListByTypeIDGet(stirng)", oE.Message.ToString());
				throw new Exception(ClassName + ".AssertGroupListByTypeIDGet:" + oE.Message);
			}			
			finally
			{
				oDal.CloseConn();
			}
		}
        /// <summary>
        /// inputs:strTypeID, 資產型態   HaveTopItem 輸出的DataTable是否包含TOP Item  
        /// reponse: 某個型態的資產叢集
        /// </summary>
        /// <param name="strTypeID">資產型態 </param>
        /// <param name="HaveTopItem"> 輸出的DataTable是否包含TOP Item  </param>
        /// <returns>某個型態的資產叢集</returns>
        public static DataSet AssertGroupListByTypeIDGet(string strTypeID, bool HaveTopItem)
        {
            SecWiboDal.CDAL oDal = null;
            try
            {
                oDal = new SecWiboDal.CDAL();
                oDal.CmdType = CmdType.Sql;
                // The flag only picks the mode: 'TYPEIDANDTOP' when true and 'TYPEID' when false,
                // the latter matching the one-argument overload exactly.
                if (HaveTopItem)
                {
                    return oDal.GetDataSet("DataAssertGroupSelDel_sp",
                    "'zh-tw'",
                    "'TYPEIDANDTOP'",
                    SecWiboDal.CUtility.Quote(strTypeID));
                }
                else
                {
                    return oDal.GetDataSet("DataAssertGroupSelDel_sp",
                    "'zh-tw'",
                    "'TYPEID'",
                    SecWiboDal.CUtility.Quote(strTypeID));
                }

               
            }
            catch (Exception oE)
            {
                CExceptionWrite.WriteException("WebBLL.CDataAssertGroup.AssertGroupListByTypeIDGet(stirng)", oE.Message.ToString());
                throw new Exception(ClassName + ".AssertGroupListByTypeIDGet:" + oE.Message);
            }
            finally
            {
                oDal.CloseConn();
            }
        }

		/// <summary>
		/// The whole filter is quoted as one string and sent with mode 'SEARCH'.
		/// </summary>
		public static DataSet AssertGroupListGetByParam(String filter) 
		{
			SecWiboDal.CDAL oDal = null;
			try 
			{
				oDal = new SecWiboDal.CDAL();
				oDal.CmdType = CmdType.Sql;
				return oDal.GetDataSet("DataAssertGroupSelDel_sp",
					"'zh-tw'",
					"'SEARCH'",
					SecWiboDal.CUtility.Quote(filter));
			}
			catch(Exception oE)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssertGroup.AssertGroupListGetByParam(string)", oE.Message.ToString());
				throw new Exception(ClassName + ".AssertGroupListGet:" + oE.Message);
			}			
			finally
			{
				oDal.CloseConn();
			}
		}

		/// <summary>
		/// Mode 'ALL' as a DataSet; LoadAll makes the same call and returns the rows as objects.
		/// </summary>
		public static DataSet AssertGroupListGet() 
		{
			SecWiboDal.CDAL oDal = null;
			try 
			{
				oDal = new SecWiboDal.CDAL();
				oDal.CmdType = CmdType.Sql;
				return oDal.GetDataSet("DataAssertGroupSelDel_sp",
					"'zh-tw'",
					"'ALL'");
			}
			catch(Exception oE)
			{
				CExceptionWrite.WriteException("WebBLL.CDataAssertGroup.AssertGroupListGet()", oE.Message.ToString());
				throw new Exception(ClassName + ".AssertGroupListGet:" + oE.Message);
			}			
			finally
			{
				oDal.CloseConn();
			}
		}
	}

}
