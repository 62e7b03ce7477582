using System;
using System.Data;
using SecWiboDal;

namespace WebBLL
{
    /// <summary>
    /// A business class that is used to retrieve, update, delete or insert a record from table: Coordinate.
    /// </summary>
    [Serializable]
    public class CCoordinate : CCoordinateEntity
    {
        /// <summary>
        /// Hides the base class's ClassName, so errors raised in this class start with
        /// "CCoordinate" while errors from Save start with "CCoordinateEntity".
        /// </summary>
        public static readonly string ClassName = "CCoordinate";

        public CCoordinate()
        {
		}

        #region Method used to retrieve a single object
        /// <summary>
        /// This method is to get the count of all records in table: Coordinate. 
        /// </summary>
        public static int GetCount()
        {
            // All reads and deletes go through CoordinateSelDel_sp. The second argument picks the
            // operation, and each argument is passed as a ready-quoted literal.
            int lnCount = 0;
			CDAL loDAL = null;
            try
            {
                loDAL = new CDAL();
                loDAL.CmdType = CmdType.ADOCmd;
                lnCount = loDAL.ExecInt("CoordinateSelDel_sp",
					"'zh-tw'",
					"'COUNT'"
				);
            }
            catch(Exception e)
            {
                // Only the message text is carried into the new exception, prefixed with class and
                // method name. The original exception is not attached as an inner exception.
                throw new Exception(ClassName + ".GetCount:Error occurred.-->" + e.Message);
            }
            finally
            {
				loDAL.CloseConn();
            }
            return lnCount;
        }

        /// <summary>
        /// This method is to check if the record is existing in databse.
        /// It returns true if the record exists in databse.
        /// </summary>
        public static bool Exists(int pnCoordinateID)
        {
            bool lbResult = false;
			CDAL loDAL = null;
            try
            {
                loDAL = new CDAL();
                loDAL.CmdType = CmdType.ADOCmd;
                lbResult = loDAL.ExecBoolean("CoordinateSelDel_sp",
					"'zh-tw'",
					"'EXISTS'",
                    pnCoordinateID
				);
            }
            catch(Exception e)
            {
                throw new Exception(ClassName + ".Exists:Error occurred.-->" + e.Message);
            }
            finally
            {
				loDAL.CloseConn();
            }
            return lbResult;
        }

        /// <summary>
        /// This method is to load field values from a single record and assign the value 
        /// to it's corresponding attribute.
        /// The return value indicates if the record is existing or not.
        /// Return value is "True": the record does exist.
        /// Return value is "False": the record does not exist.
        /// </summary>
        public bool Load(int pnCoordinateID)
        {
			IDataReader loDR = null;
			CDAL loDAL = null;
			bool lbIsExisted = false;
            try
            {
                loDAL = new CDAL();
                loDAL.CmdType = CmdType.ADOCmd;
                loDR = loDAL.ExecReader("CoordinateSelDel_sp",
					"'zh-tw'",
					"'ONE'",
                    pnCoordinateID
				);
                // Only the first row is read. When there is none, false is returned and the
                // object's fields keep their earlier values.
                if (loDR.Read())
                {
                    // DataFromSource clears IsNewAdded, so a later Save on this object edits the
                    // row instead of inserting it.
                    DataFromSource(loDR);
                    lbIsExisted = true;
                }
                else
                {
                    lbIsExisted = false;
                }
            }
            catch(Exception e)
            {
				throw new Exception(ClassName + ".Load:Error occurred.-->" + e.Message);
            }
			finally
			{
				// The reader is still null if ExecReader failed. When it exists, it is closed and
				// disposed before the connection is closed.
				if (loDR != null)
				{
					if (!loDR.IsClosed)
						loDR.Close();
					loDR.Dispose();
				}
				loDAL.CloseConn();
			}
            return lbIsExisted;
        }
        #endregion

        #region Methods for web
        public static System.Data.DataSet GetDataSetBySql(string psSql)
        {
            DataSet loDS = null;
            CDAL loDAL = null;
            try
            {
                loDAL = new CDAL();
                // The statement text runs exactly as given, and the DataSet is filled before
                // finally closes the connection.
                loDAL.CmdType = CmdType.SQL;
                loDS = loDAL.GetDataSet(psSql);
            }
            catch (Exception e)
            {
                throw new Exception(ClassName + ".LoadBySql:" + e.Message);
            }
            finally
            {
                loDAL.CloseConn();
            }
            return loDS;
        }
        #endregion

        #region Method used to retrieve a collection
        /// <summary>
        /// This method is to load a page size of records from table: Coordinate.
        /// </summary>
        public static CCoordinates LoadPage(int pnPageIndex, int pnPageSize)
        {
            CCoordinates loCol = null;
            CCoordinate loEntity = null;
			IDataReader loDR = null;
			CDAL loDAL = null;
            try
            {
                loCol = new CCoordinates();
                loDAL = new CDAL();
                loDAL.CmdType = CmdType.ADOCmd;
                loDR = loDAL.ExecReader("CoordinateSelDel_sp",
					"'zh-tw'",
					"'PAGE'",
					pnPageIndex,
					pnPageSize
				);
                while(loDR.Read())
                {
                    // A fresh entity is needed for each row because the collection stores the
                    // reference. Add also stamps AddedOrderNo in read order.
                    loEntity = new CCoordinate();
                    loEntity.DataFromSource(loDR);
                    loCol.Add(loEntity);
                    loEntity = null;
                }
            }
            catch(Exception e)
            {
                throw new Exception(ClassName + ".LoadPage:" + e.Message);
            }
			finally
			{
				if (loDR != null)
				{
					if (!loDR.IsClosed)
						loDR.Close();
					loDR.Dispose();
				}
				loDAL.CloseConn();
			}
			return loCol;
        }

        /// <summary>
        /// This method is to load the result from the specified SQL statement.
        /// </summary>
        public static CCoordinates LoadBySql(string psSql)
        {
            CCoordinates loCol = null;
            CCoordinate loEntity = null;
            IDataReader loDR = null;
			CDAL loDAL = null;
            try
            {
                loCol = new CCoordinates();

                loDAL = new CDAL();
                loDAL.CmdType = CmdType.SQL;
                // The result columns must include every name DataFromSource reads, or reading a
                // row fails.
                loDR = loDAL.ExecReader(psSql);
                while (loDR.Read())
                {
                    loEntity = new CCoordinate();
                    loEntity.DataFromSource(loDR);
                    loCol.Add(loEntity);
                    loEntity = null;
                }
            }
            catch (Exception e)
            {
                throw new Exception(ClassName + ".LoadBySql:" + e.Message);
            }
			finally
			{
				if (loDR != null)
				{
					if (!loDR.IsClosed)
						loDR.Close();
					loDR.Dispose();
				}
				loDAL.CloseConn();
			}
            return loCol;
        }

        /// <summary>
        /// This method is to get record by CarNo .
        /// </summary>
        public static DataSet GetCoordinateInfoByCarNo(string strCarNo)
        {
            CDAL loDAL = null;
            DataSet ds = null;

            // Unlike the other methods here, this one does not throw on failure. The message is
            // written through CExceptionWrite and null is returned, so callers must check for
            // null.
            try
            {
                loDAL = new CDAL();
                loDAL.CmdType = CmdType.ADOCmd;
                // The operation name is passed quoted, while CarNo is passed through
                // CUtility.Quote.
                ds = loDAL.GetDataSet("CoordinateSelDel_sp",
                    "'zh-tw'",
                    "'CoordinateInfoByCarNo'",
                    CUtility.Quote(strCarNo)
                    );

            }
            catch (Exception e)
            {
                CExceptionWrite.WriteException("WebBLL.CIllegalInfo.GetCoordinateInfoByCarNo()", e.Message.ToString());
            }
            finally
            {
                loDAL.CloseConn();
            }
            return ds;
        }


        /// <summary>
        /// This method is to load all the records from table: Coordinate.
        /// </summary>
        public static CCoordinates LoadAll()
        {
            CCoordinates loCol = null;
            CCoordinate loEntity = null;
			IDataReader loDR = null;
			CDAL loDAL = null;
            try
            {
                loCol = new CCoordinates();
                loDAL = new CDAL();
                loDAL.CmdType = CmdType.ADOCmd;
                loDR = loDAL.ExecReader("CoordinateSelDel_sp",
					"'zh-tw'",
					"'ALL'"
				);
                while (loDR.Read())
                {
                    loEntity = new CCoordinate();
                    loEntity.DataFromSource(loDR);
                    loCol.Add(loEntity);
                    loEntity = null;
                }
            }
            catch(Exception e)
            {
                throw new Exception(ClassName + ".LoadAll:" + e.Message);
            }
			finally
			{
				if (loDR != null)
				{
					if (!loDR.IsClosed)
						loDR.Close();
					loDR.Dispose();
				}
				loDAL.CloseConn();
			}
			return loCol;
        }
        #endregion


        #region Delete method
        
        /// <summary>
        /// This method is to delete a record from the database.
        /// poDAL is the instance created beforehand.
        /// </summary>
        public static bool Delete(CDAL poDAL, int pnCoordinateID)
        {
			bool lbResult = true;
			CDAL loDAL;

			// A CDAL supplied by the caller is used as is and left open. Only a CDAL created here
			// is closed in finally.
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
                loDAL.CmdType = CmdType.ADOCmd;
                loDAL.ExecNonQuery("CoordinateSelDel_sp",
					"'zh-tw'",
					"'DELETE'",
                    pnCoordinateID
				);
				
            }
            catch(Exception e)
            {
				throw new Exception(ClassName + ".Delete:Error occurred.-->" + e.Message);
            }
			finally
			{
				if (poDAL == null)
				{
					loDAL.CloseConn();
				}
			}
            // When this returns, the result is always true; failures surface only as exceptions.
            return lbResult;
        }
        #endregion
    }
}
