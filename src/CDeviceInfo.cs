/*
 * Reads and deletes device-info records through CDAL calls to one stored procedure, choosing the
 * operation with an action code such as 'COUNT', 'ONE2' or 'PAGE' that follows a fixed 'zh-tw'
 * argument. Each static method opens its own CDAL, makes one call and closes the CDAL in finally.
 * The Load methods fill the current object from the first row a reader returns. The LoadDev
 * methods attach child collections fetched by device ID. The Delete overloads remove a device's
 * detail rows for ten device kinds before deleting the device row, inside a transaction they own
 * when no CDAL is passed.
 */
using System;
using System.Data;
using System.Security.Cryptography;
using SecWiboDal;

namespace WebBLL
{
    /// <summary>
    /// DAL for CDeviceInfo
    /// </summary>
	[Serializable]
	public class CDeviceInfo : CDeviceInfoEntity
	{
		/// <summary>
		/// Prefix for the messages of the exceptions this class throws.
		/// </summary>
		public static readonly string ClassName = "CDeviceInfo";

		#region constructors and destructor

		public CDeviceInfo()
		{
		}

        #endregion

        #region CUDR operations

	    /// <summary>
	    /// Runs the 'COUNT' action and returns its scalar as an int. Any failure is rethrown with
	    /// the class and method name in the message, and the connection is closed in finally either
	    /// way.
	    /// </summary>
	    public static int GetCount()
        {
            int anCount = 0;
            CDAL oDAL = null;
            try
            {
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.StoreProcedure;

                anCount = oDAL.ExecInt("DeviceInfoSelDel_sp",
                    "'zh-tw'",
                    "'COUNT'"
                );
            }
            catch (Exception ex)
            {
                throw new Exception(ClassName + ".GetCount:Error occurred.-->" + ex.Message);
            }
            finally
            {
                oDAL.CloseConn();
            }

            return anCount;
        }


        /// <summary>
        /// Looks up a record by sequence number with the 'EXISTS' action and reads the scalar as a
        /// boolean through ExecBoolean.
        /// </summary>
        public static bool Exists(int pnSeqNo)
        {
            bool bExists = false;
            CDAL oDAL = null;
            try
            {
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.StoreProcedure;

                bExists = oDAL.ExecBoolean("DeviceInfoSelDel_sp",
                    "'zh-tw'",
                    "'EXISTS'",
				pnSeqNo

                );
            }
            catch (Exception ex)
            {
                throw new Exception(ClassName + ".Exists:Error occurred.-->" + ex.Message);
            }
            finally
            {
                oDAL.CloseConn();
            }

            return bExists;
        }

        /// <summary>
        /// Fills this instance from the first row that the 'ONE' action returns; any later rows are
        /// ignored. When no row comes back it returns false and leaves the fields unchanged.
        /// </summary>
        public bool Load(int pnSeqNo)
        {
            IDataReader dr = null;
            CDAL oDAL = null;
            bool bExist = false;
            try
            {
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.StoreProcedure;

                dr = oDAL.ExecReader("DeviceInfoSelDel_sp",
                    "'zh-tw'",
                    "'ONE'",
				pnSeqNo

                );

                if (dr.Read())
                {
                    DataFromSource(dr);
                    bExist = true;
                }
                else
                {
                    bExist = false;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ClassName + ".Load:Error occurred.-->" + ex.Message);
            }
            finally
            {
                // The reader is closed and disposed before the connection is closed.
                if (dr != null)
                {
                    if (!dr.IsClosed)
                        dr.Close();
                    dr.Dispose();
                }
                oDAL.CloseConn();
            }

            return bExist;
        }



        /// <summary>
        /// Does the same check as the int overload but is keyed by device ID, using the 'EXISTS2'
        /// action; the ID is passed through CUtility.Quote first.
        /// </summary>
        public static bool Exists(string psDeviceID)
        {
            bool bExists = false;
            CDAL oDAL = null;
            try
            {
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.StoreProcedure;

                bExists = oDAL.ExecBoolean("DeviceInfoSelDel_sp",
                    "'zh-tw'",
                    "'EXISTS2'",
				CUtility.Quote(psDeviceID)

                );
            }
            catch (Exception ex)
            {
                throw new Exception(ClassName + ".Exists:Error occurred.-->" + ex.Message);
            }
            finally
            {
                oDAL.CloseConn();
            }

            return bExists;
        }

        /// <summary>
        /// Returns whatever ExecString yields for the 'LOADID' action and the quoted device ID.
        /// </summary>
        public static string GetDeviceTypeID(string psDeviceID)
        {
            string strDevcType = "";
            CDAL oDAL = null;
            try
            {
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.StoreProcedure;

                strDevcType = oDAL.ExecString("DeviceInfoSelDel_sp",
                    "'zh-tw'",
                    "'LOADID'",
				CUtility.Quote(psDeviceID)

                );
            }
            catch (Exception ex)
            {
                throw new Exception(ClassName + ".Exists:Error occurred.-->" + ex.Message);
            }
            finally
            {
                oDAL.CloseConn();
            }

            return strDevcType;
        }



        /// <summary>
        /// Device-ID counterpart of Load(int), using the 'ONE2' action; the first matching row
        /// fills this object.
        /// </summary>
        public bool Load(string psDeviceID)
        {
            IDataReader dr = null;
            CDAL oDAL = null;
            bool bExist = false;
            try
            {
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.StoreProcedure;

                dr = oDAL.ExecReader("DeviceInfoSelDel_sp",
                    "'zh-tw'",
                    "'ONE2'",
				CUtility.Quote(psDeviceID)

                );

                if (dr.Read())
                {
                    DataFromSource(dr);
                    bExist = true;
                }
                else
                {
                    bExist = false;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ClassName + ".Load:Error occurred.-->" + ex.Message);
            }
            finally
            {
                if (dr != null)
                {
                    if (!dr.IsClosed)
                        dr.Close();
                    dr.Dispose();
                }
                oDAL.CloseConn();
            }

            return bExist;
        }

        /// <summary>
        /// Passes the page index and size to the 'PAGE' action without checking them. Each row
        /// becomes a new CDeviceInfo added in reader order, so AddedOrderNo in the result runs 1,
        /// 2, 3 in step with the rows.
        /// </summary>
        public static CDeviceInfos LoadPage(int pnPageIndex, int pnPageSize)
        {
            CDeviceInfo obj = null;
            CDeviceInfos objs = null;
            IDataReader dr = null;
            CDAL oDAL = null;
            try
            {
                objs = new CDeviceInfos();
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.StoreProcedure;

                dr = oDAL.ExecReader("DeviceInfoSelDel_sp",
                    "'zh-tw'",
                    "'PAGE'",
                    pnPageIndex,
                    pnPageSize
                );

                while (dr.Read())
                {
                    obj = new CDeviceInfo();
                    obj.DataFromSource(dr);
                    objs.Add(obj);
                    obj = null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ClassName + ".LoadPage:" + ex.Message);
            }
            finally
            {
                if (dr != null)
                {
                    if (!dr.IsClosed)
                        dr.Close();
                    dr.Dispose();
                }
                oDAL.CloseConn();
            }

            return objs;
        }

        /// <summary>
        /// Runs psSql exactly as given, with no parameters. Every returned row goes through
        /// DataFromSource, so the query must return the columns that method reads.
        /// </summary>
        public static CDeviceInfos LoadBySql(string psSql)
        {
            CDeviceInfo obj = null;
            CDeviceInfos objs = null;
            IDataReader dr = null;
            CDAL oDAL = null;
            try
            {
                objs = new CDeviceInfos();
                oDAL = new CDAL();
                // Text mode, rather than StoreProcedure, makes CDAL run psSql as a statement
                // instead of treating it as a procedure name.
                oDAL.CmdType = CmdType.Text;

                dr = oDAL.ExecReader(psSql);

                while (dr.Read())
                {
                    obj = new CDeviceInfo();
                    obj.DataFromSource(dr);
                    objs.Add(obj);
                    obj = null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ClassName + ".LoadBySql:" + ex.Message);
            }
            finally
            {
                if (dr != null)
                {
                    if (!dr.IsClosed)
                        dr.Close();
                    dr.Dispose();
                }
                oDAL.CloseConn();
            }

            return objs;
        }

        /// <summary>
        /// Returns the raw DataSet of the 'ALL2' action. Unlike the other methods it does not
        /// throw: a failure is written through CExceptionWrite and the method returns null, so
        /// callers must check for null.
        /// </summary>
        public static DataSet LoadAllDeviceType()
        {
            CDAL oDAL = null;
            DataSet otDS = null;

            try
            {
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.StoreProcedure;

                otDS = oDAL.GetDataSet("DeviceInfoSelDel_sp",
                    "'zh-tw'",
                    "'ALL2'"
                );
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CDataAssert.LoadAllDeviceType()", ex.Message.ToString());
            }
            finally
            {
                oDAL.CloseConn();
            }
            return otDS;
        }

        /// <summary>
        /// Loads every row of the 'ALL' action into a new collection; an empty result gives an
        /// empty collection, not null.
        /// </summary>
        public static CDeviceInfos LoadAll()
        {
            CDeviceInfo obj = null;
            CDeviceInfos objs = null;
            IDataReader dr = null;
            CDAL oDAL = null;
            try
            {
                objs = new CDeviceInfos();
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.StoreProcedure;

                dr = oDAL.ExecReader("DeviceInfoSelDel_sp",
                    "'zh-tw'",
                    "'ALL'"
                );

                while (dr.Read())
                {
                    obj = new CDeviceInfo();
                    obj.DataFromSource(dr);
                    objs.Add(obj);
                    obj = null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ClassName + ".LoadAll:" + ex.Message);
            }
            finally
            {
                if (dr != null)
                {
                    if (!dr.IsClosed)
                        dr.Close();
                    dr.Dispose();
                }
                oDAL.CloseConn();
            }

            return objs;
        }

        #endregion


        #region Sub tables operations
        /// <summary>
        /// Each LoadDev method replaces the matching child collection with what LoadDetail returns
        /// for the given ID and always returns true. None of them checks that psDeviceID matches
        /// this object's DeviceID.
        /// </summary>
        public bool LoadDevExactAC(string psDeviceID)
        {
            CDevExactACs objMappings = null;

            objMappings = CDevExactAC.LoadDetail(psDeviceID);

            DevExactACs = objMappings;
            return true;
        }
        public bool LoadDevHygrothermograph(string psDeviceID)
        {
            CDevHygrothermographs objMappings = null;

            objMappings = CDevHygrothermograph.LoadDetail(psDeviceID);

            DevHygrothermographs = objMappings;
            return true;
        }
        public bool LoadDevUPS(string psDeviceID)
        {
            CDevUPSs objMappings = null;

            objMappings = CDevUPS.LoadDetail(psDeviceID);

            DevUPSs = objMappings;
            return true;
        }
        public bool LoadDevElectricity(string psDeviceID)
        {
            CDevElectricitys objMappings = null;

            objMappings = CDevElectricity.LoadDetail(psDeviceID);

            DevElectricitys = objMappings;
            return true;
        }
        public bool LoadDevInfraredRay(string psDeviceID)
        {
            CDevInfraredRays objMappings = null;

            objMappings = CDevInfraredRay.LoadDetail(psDeviceID);

            DevInfraredRays = objMappings;
            return true;
        }
        public bool LoadDevDoor(string psDeviceID)
        {
            CDevDoors objMappings = null;

            objMappings = CDevDoor.LoadDetail(psDeviceID);

            DevDoors = objMappings;
            return true;
        }
        public bool LoadDevComputer(string psDeviceID)
        {
            CDevComputers objMappings = null;

            objMappings = CDevComputer.LoadDetail(psDeviceID);

            DevComputers = objMappings;
            return true;
        }
        public bool LoadDevIrDAStudy(string psDeviceID)
        {
            CDevIrDAStudys objMappings = null;

            objMappings = CDevIrDAStudy.LoadDetail(psDeviceID);

            DevIrDAStudys = objMappings;
            return true;
        }
		public bool LoadDevWater(string psDeviceID)
		{
			CDevWaters objMappings = null;

			objMappings = CDevWater.LoadDetail(psDeviceID);

			DevWaters = objMappings;
			return true;
		}
		public bool LoadDevDVR(string psDeviceID)
        {
            CDevDVRs objMappings = null;

            objMappings = CDevDVR.LoadDetail(psDeviceID);

            DevDVRs = objMappings;
            return true;
        }
        #endregion


        #region CUDR operations

        /// <summary>
        /// Deletes a device by ID together with its rows in the ten detail tables. With no CDAL
        /// passed, it opens one, begins a transaction, commits on success, rolls back on failure
        /// and closes the connection. A passed CDAL is used as it is, and the caller controls its
        /// transaction and its closing.
        /// </summary>
        public static bool Delete(CDAL poDAL, string strDeviceID)
        {
            bool ok = true;

            CDAL oDAL;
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
                CDeviceInfo obj = new CDeviceInfo();
                // Load opens its own CDAL, so this check reads outside oDAL's transaction. Detail
                // rows are removed only when the device is found, but the 'DELETE2' call below
                // runs in either case.
                if (obj.Load(strDeviceID))
                {
                    CDevExactAC.DeleteDetail(oDAL, strDeviceID);
                    CDevHygrothermograph.DeleteDetail(oDAL, strDeviceID);
                    CDevUPS.DeleteDetail(oDAL, strDeviceID);
                    CDevElectricity.DeleteDetail(oDAL, strDeviceID);
                    CDevInfraredRay.DeleteDetail(oDAL, strDeviceID);
                    CDevDoor.DeleteDetail(oDAL, strDeviceID);
                    CDevComputer.DeleteDetail(oDAL, strDeviceID);
                    CDevIrDAStudy.DeleteDetail(oDAL, strDeviceID);
					CDevWater.DeleteDetail(oDAL, strDeviceID);
					CDevDVR.DeleteDetail(oDAL, strDeviceID);
                }

                // The device row is deleted last, after its detail rows.
                oDAL.CmdType = CmdType.StoreProcedure;
                oDAL.ExecNonQuery("DeviceInfoSelDel_sp",
                    "'zh-tw'",
                    "'DELETE2'",
                    CUtility.Quote(strDeviceID)
                );

                if (poDAL == null)
                {
                    oDAL.CommitTrans();
                }
            }
            catch (Exception ex)
            {
                if (poDAL == null)
                {
                    oDAL.RollbackTrans();
                }
                // On failure the owned transaction is rolled back before the exception is
                // rethrown; ok is returned only on success and is then always true.
                throw new Exception(ClassName + ".Delete:Error occurred.-->" + ex.Message);
            }
            finally
            {
                if (poDAL == null)
                {
                    oDAL.CloseConn();
                }
            }

            return ok;
        }

        /// <summary>
        /// Sequence-number variant. It loads the record first to learn its DeviceID, because the
        /// detail deletes are keyed by device ID, and then deletes the main row with the 'DELETE'
        /// action and pnSeqNo.
        /// </summary>
        public static bool Delete(CDAL poDAL, int pnSeqNo)
        {
            bool ok = true;

            CDAL oDAL;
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
                CDeviceInfo obj = new CDeviceInfo();
                if (obj.Load(pnSeqNo))
                {
                    // If no record has this sequence number, the detail tables are not touched,
                    // but the main delete below still runs.
                    String strDeviceID = obj.DeviceID;

                    CDevExactAC.DeleteDetail(oDAL, strDeviceID);
                    CDevHygrothermograph.DeleteDetail(oDAL, strDeviceID);
                    CDevUPS.DeleteDetail(oDAL, strDeviceID);
                    CDevElectricity.DeleteDetail(oDAL, strDeviceID);
                    CDevInfraredRay.DeleteDetail(oDAL, strDeviceID);
                    CDevDoor.DeleteDetail(oDAL, strDeviceID);
                    CDevComputer.DeleteDetail(oDAL, strDeviceID);
                    CDevIrDAStudy.DeleteDetail(oDAL, strDeviceID);
					CDevWater.DeleteDetail(oDAL, strDeviceID);
					CDevDVR.DeleteDetail(oDAL, strDeviceID);
                }

                oDAL.CmdType = CmdType.StoreProcedure;
                oDAL.ExecNonQuery("DeviceInfoSelDel_sp",
                    "'zh-tw'",
                    "'DELETE'",
                    pnSeqNo
                );

                if (poDAL == null)
                {
                    oDAL.CommitTrans();
                }
            }
            catch (Exception ex)
            {
                if (poDAL == null)
                {
                    oDAL.RollbackTrans();
                }
                throw new Exception(ClassName + ".Delete:Error occurred.-->" + ex.Message);
            }
            finally
            {
                if (poDAL == null)
                {
                    oDAL.CloseConn();
                }
            }

            return ok;
        }


        #endregion

    }
}
