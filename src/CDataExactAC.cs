/*
 * Reads and deletes DataExactAC rows for the entity class it extends. All methods except
 * Delete(string) and LoadBySql call the stored procedure DataExactACSelDel_sp with a language
 * argument and an action keyword that picks the query, such as COUNT, EXISTS, ONE, PAGE, ALL,
 * DELETE or a TOP variant. The other two send raw SQL. Every method except Delete(CDAL,int) opens
 * its own CDAL and closes it in finally. Reader-based loaders turn each row into a CDataExactAC
 * through DataFromSource and collect the results in a CDataExactACs. Failures are logged through
 * CExceptionWrite and then rethrown with the class name prefixed.
 */
using System;
using SecWiboDal;
using System.Data;

namespace WebBLL {
	/// <exclude />
	[Serializable]
	public class CDataExactAC : CDataExactACEntity {
		/// <summary>
		/// Class name.
		/// </summary>
		public static readonly string ClassName = "CDataExactAC";

		/// <exclude />
		public CDataExactAC () {
		}
		/// <summary>
		/// Get the number of records from data table DataExactAC.
		/// </summary>
		/// <returns>The number of records</returns>
		public static int GetCount() {
			int nCount = 0;
			CDAL oDAL=null;
			try {
			    oDAL = new CDAL();
			    oDAL.CmdType = CmdType.SPName;
				// The COUNT action's scalar result is read as an int by ExecInt. The exception is
				// logged before it is rethrown, so the original message reaches the log.
				nCount = oDAL.ExecInt("DataExactACSelDel_sp", "'zh-tw'"
							,"'COUNT'"
							);
			} catch(Exception ex) {
				         CExceptionWrite.WriteException("WebBLL.CDataExactAC.GetCount()", ex.Message.ToString());
				         throw new Exception(ClassName+".GetCount:Error occurred.-->"+ex.Message);
			} finally {
			    oDAL.CloseConn();
			}
			return nCount;
		}

        /// <summary>
        /// Determine whether the specified DataExactAC exists in the database.
        /// </summary>
        /// <returns>true if the DataExactAC exist; false otherwise.</returns>
		public static bool Exists(int pnAirID) {
			bool bRet = false;
			CDAL oDAL=null;
			try {
			    oDAL = new CDAL();
			    oDAL.CmdType = CmdType.SPName;
				// The EXISTS action's result, keyed by AirID, is read as a bool through
				// ExecBoolean.
				bRet = oDAL.ExecBoolean("DataExactACSelDel_sp", "'zh-tw'"
							,"'EXISTS'"
							,pnAirID
							);
			}
			catch(Exception ex) {
				 CExceptionWrite.WriteException("WebBLL.CDataExactAC.Exists(int)", ex.Message.ToString());
				 throw new Exception(ClassName+".Exists:Error occurred.-->"+ex.Message);
			}
			finally {
			    oDAL.CloseConn();
			}
			return(bRet);
		}

        /// <summary>
        /// Select the DataExactAC with given AirID.
        /// </summary>
		/// <returns>true if successfully selected; false otherwise.</returns>
		public bool Load(int pnAirID) {
			IDataReader oDR=null;
			CDAL oDAL=null;
			bool bRet = false;

			try {
                oDAL = new CDAL();
			    oDAL.CmdType = CmdType.SPName;
				// Only the first row from the ONE action is used. With no row, this instance is
				// left untouched and false is returned, so callers must check the result before
				// reading fields.
				oDR = oDAL.ExecReader("DataExactACSelDel_sp", "'zh-tw'"
								,"'ONE'"
								,pnAirID
							);
				if(oDR.Read()) {
					// DataFromSource comes from the base entity class and fills this instance in
					// place.
					DataFromSource(oDR);
					bRet = true;
				}
				else {
					bRet = false;
				}
			}
			catch(Exception ex) {
			     CExceptionWrite.WriteException("WebBLL.CDataExactAC.Load(int)", ex.Message.ToString());
			     throw new Exception(ClassName+".Load:Error occurred.-->"+ex.Message);
			}
			finally {
			    // The reader is closed and disposed before the connection, and only if ExecReader
			    // got as far as returning one.
			    if(oDR!=null) {
				    if(!oDR.IsClosed)
				        oDR.Close();
				    oDR.Dispose();
				}
                oDAL.CloseConn();
			}
			return(bRet);
		}

        /// <summary>
        /// Deletes DataExactAC based on SQL's "where" clause.
        /// </summary>
		/// <param name="strWhere">
        /// A sql statement's "where" clause. 
        /// e.g. Where AID = 'A001' and Name='Admin'.
        /// </param>
		public static string Delete(string strWhere) {
		    CDAL oDAL=null;
			string strRet="";	

			try {
			    oDAL = new CDAL();
			    oDAL.CmdType = CmdType.SQLString;
				// strWhere is appended after 'where 1=1 ', so it must begin with a connector.
				// Passing "and AirID=5" gives "DELETE DataExactAC where 1=1 and AirID=5". An empty
				// string leaves only 1=1, which matches every row.
				string strSql="DELETE DataExactAC where 1=1 "+strWhere;
				// The string result of ExecNonQuery is handed back unchanged.
				strRet=oDAL.ExecNonQuery(strSql);
			}
			catch(Exception ex) {
				CExceptionWrite.WriteException("WebBLL.CDataExactAC.Delete(string)", ex.Message.ToString());
				throw new Exception(ClassName+".Delete:Error occurred.-->"+ex.Message);
			}
			finally {
			    oDAL.CloseConn();
			}
			return strRet;
		}

        /// <summary>
        /// Select a paging result.
        /// </summary>
        /// <param name="pnPageIndex">The target page index.</param>
		/// <param name="pnPageSize">The page size.</param>
		/// <returns>A paging result.</returns>
		public static CDataExactACs LoadPage(int pnPageIndex,int pnPageSize) {
			 CDataExactACs oRecords=null;
			 CDataExactAC oRecord=null;
			 IDataReader oDR=null;
			 CDAL oDAL=null;
			 try {
				 oRecords = new CDataExactACs(); 
			     oDAL = new CDAL();
			     oDAL.CmdType = CmdType.SPName;
				// pnPageIndex and pnPageSize go to the PAGE action unchanged. The procedure
				// decides which rows a page covers.
				oDR = oDAL.ExecReader("DataExactACSelDel_sp", "'zh-tw'"
								,"'PAGE'"
								,pnPageIndex
								,pnPageSize
							);
				 while(oDR.Read()) {
					// A fresh instance is built per row. CDataExactACs.Add stamps AddedOrderNo 1,
					// 2, 3 in read order, so the first row read gets 1.
					oRecord = new CDataExactAC();
		            oRecord.DataFromSource(oDR);
		            oRecords.Add(oRecord);
		            oRecord=null;
				 }
			}
			catch(Exception ex) {
				CExceptionWrite.WriteException("WebBLL.CDataExactAC.LoadPage(int,int)", ex.Message.ToString());
				throw new Exception(ClassName+".LoadPage:"+ex.Message);
			}
			finally {
			    if(oDR!=null) {
				    if(!oDR.IsClosed)
				        oDR.Close();
				    oDR.Dispose();
				}	
                oDAL.CloseConn();
			}
		    return(oRecords);
		}

		/// <summary>
        /// Select the DataExactAC with given SQL string.
        /// </summary>
		public static CDataExactACs LoadBySql(string psSql) {
			 CDataExactACs oRecords=null;
			 CDataExactAC oRecord=null;
			 IDataReader oDR=null;
			 CDAL oDAL=null;

			 try {
				 oRecords = new CDataExactACs(); 
			     oDAL = new CDAL();
			     oDAL.CmdType = CmdType.SQLString;
				// psSql is run exactly as given, as a SQL string. Each row it returns is mapped by
				// the same DataFromSource as in the other loaders.
				oDR = oDAL.ExecReader(psSql
							);
				 while(oDR.Read()) {
					oRecord = new CDataExactAC();
		            oRecord.DataFromSource(oDR);
		            oRecords.Add(oRecord);
		            oRecord=null;
				 }
			}
			catch(Exception ex) {
				CExceptionWrite.WriteException("WebBLL.CDataExactAC.LoadBySql(string)", ex.Message.ToString());
				throw new Exception(ClassName+".LoadBySql:"+ex.Message);
			}
			finally {
			    if(oDR!=null) {
				    if(!oDR.IsClosed)
				        oDR.Close();
				    oDR.Dispose();
				}
                oDAL.CloseConn();
			}
			return(oRecords);
		}
		/// <summary>
        /// Select all records.
        /// </summary>
		public static CDataExactACs LoadAll() {
			 CDataExactACs oRecords=null;
			 CDataExactAC oRecord=null;
			 IDataReader oDR=null;
			 CDAL oDAL=null;
			 try {
				 oRecords = new CDataExactACs(); 
			     oDAL = new CDAL();
			     oDAL.CmdType = CmdType.SPName;
				oDR = oDAL.ExecReader("DataExactACSelDel_sp", "'zh-tw'"
								,"'ALL'"
							);
				 while(oDR.Read()) {
					oRecord = new CDataExactAC();
		            oRecord.DataFromSource(oDR);
		            oRecords.Add(oRecord);
		            oRecord=null;
				 }
			}
			catch(Exception ex) {
				CExceptionWrite.WriteException("WebBLL.CDataExactAC.LoadAll()", ex.Message.ToString());
				throw new Exception(ClassName+".LoadAll:"+ex.Message);
			}
			finally {
			    if(oDR!=null) {
				    if(!oDR.IsClosed)
				        oDR.Close();
				    oDR.Dispose();
				}
                oDAL.CloseConn();
			}
		    return(oRecords);
		}

		/// <summary>
        /// Delete a sample by given key.
        /// </summary>
        /// <param name="poDAL">The CDAL instance.</param>
        /// <param name="pnAirID">The primary key.</param>
        /// <returns>Always true, or throws an exception.</returns>
		public static bool Delete(CDAL poDAL
									,int pnAirID
							) {
			bool bRet = true;
			CDAL oDAL;
			// A passed-in CDAL stays open for the caller, and only one created here is closed in
			// finally. This lets several deletes share one connection.
			if(poDAL==null) {
			   oDAL = new CDAL();
			} else {
			   oDAL = poDAL;
			}

			try {
			    oDAL.CmdType = CmdType.SPName;
				oDAL.ExecNonQuery("DataExactACSelDel_sp", "'zh-tw'"
								,"'DELETE'"
								,pnAirID
							);
			}
			catch(Exception ex) {
				CExceptionWrite.WriteException("WebBLL.CDataExactAC.Delete(CDAL,int)", ex.Message.ToString());
				throw new Exception(ClassName+".Delete:Error occurred.-->"+ex.Message);
			}
			finally {
			    if (poDAL == null) {
			       oDAL.CloseConn();
			    }
			}
			// bRet never changes from true, so failure is reported only by the exception.
			return(bRet);
		}

		/// <summary>
        /// Select the DataExactAC with given string.
        /// </summary>
		public DataSet LoadDataExactACvw(string psWhere) {
			 CDAL oDAL=null;

			 try {
			     oDAL = new CDAL();
			     oDAL.CmdType = CmdType.SPName;
				// The DataSet is returned from inside try, and finally still closes the connection
				// afterwards. A DataSet holds its rows in memory, so it stays readable after the
				// connection is closed.
				return oDAL.GetDataSet("DataExactACSelDel_sp", "'zh-tw'"
								,"'VW'"
								,CUtility.Quote(psWhere)
							);
			}
			catch(Exception ex) {
				CExceptionWrite.WriteException("WebBLL.CDataExactAC.LoadDataExactACvw(string)", ex.Message.ToString());
				 throw new Exception(ClassName+".LoadDataExactACvw:"+ex.Message);
			}
			finally {
			    oDAL.CloseConn();
			}
		}
		/// <summary>
        /// Select the DataExactAC with given DeviceID.
        /// </summary>
		public DataSet LoadDataExactACTop1(string strDeviceID) {
			 CDAL oDAL=null;

			 try {
			     oDAL = new CDAL();
			     oDAL.CmdType = CmdType.SPName;
				// Follows the same pattern with the TOP1 action keyed by a device ID. It is an
				// instance method, though it uses no instance state.
				return oDAL.GetDataSet("DataExactACSelDel_sp", "'zh-tw'"
								,"'TOP1'"
								,CUtility.Quote(strDeviceID)
							);
			}
			catch(Exception ex) {
				CExceptionWrite.WriteException("WebBLL.CDataExactAC.LoadDataExactACTop1(string)", ex.Message.ToString());
				 throw new Exception(ClassName+".LoadDataExactACTop1:"+ex.Message);
			}
			finally {
			    oDAL.CloseConn();
			}
		}
		/// <summary>
        /// Select the DataExactAC with given RoomID.
        /// </summary>
		public static DataSet LoadDataExactACTop20(string strRoomID) {
			 CDAL oDAL=null;

			 try {
			     oDAL = new CDAL();
			     oDAL.CmdType = CmdType.SPName;
				// TOP20 action keyed by a room ID. The DataSet is filled before finally closes the
				// connection.
				return oDAL.GetDataSet("DataExactACSelDel_sp", "'zh-tw'"
								,"'TOP20'"
								,CUtility.Quote(strRoomID)
							);
			}
			catch(Exception ex) {
				CExceptionWrite.WriteException("WebBLL.CDataExactAC.LoadDataExactACTop20(string)", ex.Message.ToString());
				 throw new Exception(ClassName+".LoadDataExactACTop20:"+ex.Message);
			}
			finally {
			    oDAL.CloseConn();
			}
		}

        /// <summary>
        /// Same DataSet pattern as the other TOP loaders, using the NEWTOP10 action keyed by a room
        /// ID.
        /// </summary>
        public static DataSet LoadDataExactACByRoomIdTop10(String RoomId) {            CDAL oDAL=null;             try {			     oDAL = new CDAL();			     oDAL.CmdType = CmdType.SPName;				return oDAL.GetDataSet("DataExactACSelDel_sp", "'zh-tw'"								,"'NEWTOP10'"								,CUtility.Quote(RoomId)							);			}			catch(Exception ex) {				CExceptionWrite.WriteException("WebBLL.CDataExactAC.LoadDataExactACByRoomIdTop10(string)", ex.Message.ToString());				 throw new Exception(ClassName+".LoadDataExactACByRoomIdTop10:"+ex.Message);			}			finally {			    oDAL.CloseConn();			}		}

		/// <summary>
        /// Select the DataExactAC with given DeviceID.
        /// </summary>
		public static DataSet LoadDataExactACTop10(string strDeviceID) {
			 CDAL oDAL=null;

			 try {
			     oDAL = new CDAL();
			     oDAL.CmdType = CmdType.SPName;
				// TOP10 action keyed by a device ID. Its structure matches the TOP20 loader apart
				// from the keyword and key.
				return oDAL.GetDataSet("DataExactACSelDel_sp", "'zh-tw'"
								,"'TOP10'"
								,CUtility.Quote(strDeviceID)
							);
			}
			catch(Exception ex) {
				CExceptionWrite.WriteException("WebBLL.CDataExactAC.LoadDataExactACTop10(string)", ex.Message.ToString());
				 throw new Exception(ClassName+".LoadDataExactACTop10:"+ex.Message);
			}
			finally {
			    oDAL.CloseConn();
			}
		}

	}
}
