/*
 * Counts, checks, loads and deletes CDevUPS records and their detail rows through the stored
 * procedure DevUPSSelDel_sp, whose quoted operation keyword, such as 'ONE', 'DETAIL',
 * 'DELETE_DETAIL' or 'VWWHERE', picks the action. Every device id or address is passed through
 * CUtility.Quote. Each method opens a CDAL, runs one command and closes it in finally, except the
 * two delete methods, which reuse and leave open a connection the caller supplies. Row results
 * become CDevUPS objects gathered in a CDevUPSs, the view methods return the DataSet unchanged,
 * and all failures are rethrown with a class and method prefix.
 */
using System;
using SecWiboDal;
using System.Data;

namespace WebBLL
{
	/// <version>0.00.0001</version>
	/// <date>5/21/2014 5:53:54 PM</date>
	/// <summary>
	/// <para>Class Name  :(CDevUPS</para>
	/// <para>Description : This type supports the Business Logic Layer of the application.</para>
	/// </summary>
	[Serializable]
	public class CDevUPS:CDevUPSEntity
	{
		#region Privates & reset...

		/// <summary>
		/// Put in front of every rethrown message so that the class can be told from the text.
		/// </summary>
		public static readonly string ClassName="CDevUPS";
        
		#endregion

		#region Construction & Destruction...
		/// <summary>
		/// Constructor.
		/// </summary>
		public CDevUPS():base()
		{
			

		}

		#endregion

		#region Method...

		#region GetCount()
		/// <summary>
		/// GetCount() 
		/// </summary>
		/// <returns>返回记录条数</returns>
		public static int GetCount()
		{
			int iCount=0;
			CDAL loDAL=null;

			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.StoredProcedure;
				// The count is whatever integer ExecInt gets back from the 'COUNT' operation; no
				// filter argument is passed.
				iCount = loDAL.ExecInt("DevUPSSelDel_sp","'zh-tw'",
													"'COUNT'");
				
			}
			catch (Exception lo)
			{
				throw new Exception(ClassName + ".GetCount:Error occurred.-->" + lo.Message);
			}
			finally
			{
				loDAL.CloseConn();
			}
			return iCount;
		}
		#endregion

		#region Exists()
		/// <summary>
		/// Exists() 
		/// </summary>
		/// <param name="psDeviceID"></param>
		/// <returns>存在返回true，否则返回false</returns>
		public static bool Exists(string psDeviceID)
		{
			bool blnResult=false;
			CDAL loDAL=null;

			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.StoredProcedure;
				// Returns true when the 'EXISTS' operation reports the device id. Unlike
				// CBayonetInfo.Exists, the id is quoted with CUtility.Quote.
				blnResult = loDAL.ExecBoolean("DevUPSSelDel_sp","'zh-tw'",
														"'EXISTS'",
														CUtility.Quote(psDeviceID));
				
			}
			catch (Exception lo)
			{
				throw new Exception(ClassName + ".Exists:Error occurred.-->" + lo.Message);
			}
			finally
			{
				loDAL.CloseConn();
			}
			return blnResult;
		}
		#endregion

		#region Load() 按照主键装入一条记录
		
		/// <summary>
		/// Load() 按照主键装入一条记录
		/// </summary>
		/// <param name="psDeviceID"></param>
		/// <returns>记录存在返回true，否则返回false</returns>
		public bool Load(string psDeviceID)
		{
			bool blnResult=false;
			IDataReader loData=null;
			CDAL loDAL = null;

			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.StoredProcedure;
				loData = loDAL.ExecReader("DevUPSSelDel_sp","'zh-tw'",
											"'ONE'",
											CUtility.Quote(psDeviceID));
				// Only the first row fills this instance; with no row, the fields keep their
				// previous values and false comes back.
				if (loData.Read())
				{
					DataFromSource(loData);
					blnResult = true;
				}
				else
				{
					blnResult = false;
				}
			}
			catch (Exception lo)
			{
				throw new Exception(ClassName + ".Load:Error occurred.-->" + lo.Message);
			}
			finally
			{
				if (loData != null)
				{
					if (!loData.IsClosed)
						loData.Close();
					loData.Dispose();
				}
				loDAL.CloseConn();
			}
			return blnResult;
		}
		#endregion

		#region LoadBySql() 传入SQL语句执行[一般查询时使用]
		/// <summary>
		/// LoadBySql()
		/// </summary>
		/// <param name="psSql">String</param>
		/// <returns>
		///		记录集合。  
		/// </returns>
		public static CDevUPSs LoadBySql(string psSql)
		{
			CDevUPS loPiece;
			CDevUPSs loPieces=null;
			IDataReader loData = null; 
			CDAL loDAL = null;

			try
			{
				loPieces = new CDevUPSs();
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.TextOnly;
				// The statement text is run directly rather than as a procedure, and every
				// returned row becomes a CDevUPS numbered in read order by CDevUPSs.Add.
				loData = loDAL.ExecReader(psSql);
				while (loData.Read())
				{
					loPiece = new CDevUPS();
					loPiece.DataFromSource(loData);
					loPieces.Add(loPiece);
					loPiece = null;
				} 
			}
			catch (Exception lo)
			{
				throw new Exception(ClassName + ".LoadBySql:" + lo.Message);
			}
			finally
			{
				if (loData != null)
				{
					if (!loData.IsClosed)
						loData.Close();
					loData.Dispose();
				}
				loDAL.CloseConn();
			}
			return loPieces;
		}
		#endregion

		#region LoadDetail() 装入明细记录
		/// <summary>
		/// 装入明细记录
		/// </summary>
		/// <returns>
		///		记录集合。  
		/// </returns>
		public static CDevUPSs LoadDetail(string psDeviceID)
		{
			CDevUPS loPiece;
			CDevUPSs loPieces = null;

			IDataReader loData = null; 
			CDAL loDAL = null;
			// The CDAL is created before the try block, so a failure while constructing it escapes
			// as thrown, without the LoadDetail prefix.
			loDAL = new CDAL();
			loDAL.CmdType = CmdType.StoredProcedure;

			try
			{
				loPieces = new CDevUPSs();
				// 'DETAIL' may return several rows for one device id, and each is loaded into its
				// own CDevUPS; no rows gives an empty collection.
				loData = loDAL.ExecReader("DevUPSSelDel_sp","'zh-tw'",
																	"'DETAIL'",
																	CUtility.Quote(psDeviceID));
				while (loData.Read())
				{
					loPiece = new CDevUPS();
					loPiece.DataFromSource(loData);
					loPieces.Add(loPiece);
					loPiece = null;
				} 
			}
			catch (Exception lo)
			{
				throw new Exception(ClassName + ".LoadDetail:" + lo.Message);
			}
			finally
			{
				if (loData != null)
				{
					if (!loData.IsClosed)
						loData.Close();
					loData.Dispose();
				}
				loDAL.CloseConn();
			}
			return loPieces;
		}
		#endregion

		#region DeleteDetail() 删除相应的附属信息
		/// <summary>
		///  删除相应的附属信息
		/// </summary>
		/// <param name="psDeviceID"></param>
		/// <remarks>
		///		删除相应的附属信息
		/// </remarks>
		public static bool DeleteDetail(CDAL poDAL,string psDeviceID)
		{
			bool blnResult=false;
			CDAL loDAL;

			if (poDAL == null)
			{
				loDAL = new CDAL();
			}
			else
			{
				loDAL = poDAL;
			}

			// The command type is set before the try block, on a caller's CDAL too, so a passed-in
			// connection is left in stored-procedure mode afterwards.
			loDAL.CmdType = CmdType.StoredProcedure;
			
			try
			{
			    loDAL.ExecNonQuery("DevUPSSelDel_sp","'zh-tw'",
													"'DELETE_DETAIL'",
													CUtility.Quote(psDeviceID));
				// Set only after ExecNonQuery returns; a failure throws instead, so the method
				// either returns true or does not return at all.
				blnResult = true;
			}
			catch (Exception lo)
			{
				throw new Exception(ClassName + ".DeleteDetail:" + lo.Message);
			}
			finally
			{
				// Only a connection made here is closed; a passed-in poDAL stays open and remains
				// the caller's to close.
				if (poDAL == null)
				{
					loDAL.CloseConn();
				}
			}

			return blnResult;
		}
		#endregion

		#region DAL Interface...
		/// <summary>
		/// DAL Interface.
		/// </summary>
		/// <param name="psDeviceID"></param>
		/// <remarks>
		///		删除一条记录
		/// </remarks>
		public static bool Delete(CDAL poDAL,string psDeviceID)
		{
			// Starts true and is never changed, so success only means that ExecNonQuery did not
			// throw. Detail rows are removed separately by DeleteDetail, which this method does
			// not call.
			bool blnResult=true;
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
				loDAL.CmdType = CmdType.StoredProcedure;
			    loDAL.ExecNonQuery("DevUPSSelDel_sp","'zh-tw'",
													"'DELETE'",
													CUtility.Quote(psDeviceID));
			}
			catch (Exception lo)
			{
				throw new Exception(ClassName + ".Delete:Error occurred.-->" + lo.Message);

			}
			finally
			{
				if (poDAL == null)
				{
					loDAL.CloseConn();
				}
			}
			return blnResult;
		}
		#endregion

        #region UPSvw
        /// <summary>
        /// 保安UPS视图
        /// </summary>
        /// <returns></returns>
        public static DataSet LoadUPSvw()
        {
            CDAL loDAL = null;
            DataSet ds;

            try
            {
                loDAL = new CDAL();
                loDAL.CmdType = CmdType.StoredProcedure;
                // 'EACVW' takes no argument and returns the whole view as a DataSet.
                ds = loDAL.GetDataSet("DevUPSSelDel_sp",
                                            "'zh-tw'",
                                            "'EACVW'");

            }
            catch (Exception lo)
            {
                throw new Exception(ClassName + ".LoadUPSvw:" + lo.Message);

            }
            finally
            {
                loDAL.CloseConn();
            }
            return ds;
        }



        /// <summary>
        /// 保安UPS视图
        /// </summary>
        /// <returns></returns>
        public  DataSet LoadUPSvwByAddr(string psDeviceAddr)
        {
            CDAL loDAL = null;
            DataSet ds;

            try
            {
                loDAL = new CDAL();
                loDAL.CmdType = CmdType.StoredProcedure;
                // Declared on the instance but reads no instance state; it filters the same view
                // by address with the 'VWWHERE2' operation.
                ds = loDAL.GetDataSet("DevUPSSelDel_sp",
                                            "'zh-tw'",
                                            "'VWWHERE2'",
                                            CUtility.Quote(psDeviceAddr));

            }
            catch (Exception lo)
            {
                throw new Exception(ClassName + ".LoadUPSvw:" + lo.Message);
            }
            finally
            {
                loDAL.CloseConn();
            }
            return ds;
        }




        /// <summary>
        /// 保安UPS视图
        /// </summary>
        /// <returns></returns>
        public DataSet LoadUPSvw(string psDeviceID)
        {
            CDAL loDAL = null;
            DataSet ds;

            try
            {
                loDAL = new CDAL();
                loDAL.CmdType = CmdType.StoredProcedure;
                // Instance overload of the static LoadUPSvw that narrows the view to one device id
                // through 'VWWHERE'.
                ds = loDAL.GetDataSet("DevUPSSelDel_sp",
                                            "'zh-tw'",
                                            "'VWWHERE'",
                                            CUtility.Quote(psDeviceID));

            }
            catch (Exception lo)
            {
                throw new Exception(ClassName + ".LoadUPSvw:" + lo.Message);
            }
            finally
            {
                loDAL.CloseConn();
            }
            return ds;
        }
        #endregion
		#endregion
	}
}
