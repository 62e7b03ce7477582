/*
 * Counts, checks, loads and deletes CBayonetInfo records through the single stored procedure
 * BayonetInfoSelDel_sp, whose first two arguments, a language tag and a quoted operation keyword
 * such as 'COUNT', 'ONE' or 'DELETE', select what the procedure does. Each method opens its own
 * CDAL, runs one command and closes the connection in finally; Delete can instead run on a
 * connection the caller passes in and leave it open. Row-reading methods fill CBayonetInfo objects
 * through the inherited DataFromSource and gather them in a CBayonetInfos, while the DataSet
 * methods return the raw result. Failures are rethrown with the class and method name in front of
 * the message, except in the DataSet methods, which log them and return null.
 */
using System;
using SecWiboDal;
using System.Data;


namespace WebBLL
{
	/// <version>0.00.0001</version>
	/// <date>5/21/2014 5:55:51 PM</date>
	/// <summary>
	/// <para>Class Name  : CBayonetInfo.</para>
	/// <para>Description : This type supports the Business Logic Layer of the application.</para>
	/// </summary>
	[Serializable]
	public class CBayonetInfo:CBayonetInfoEntity
	{

		#region Privates & reset...

		/// <summary>
		/// Prefix put on the messages of rethrown exceptions so the failing class can be read from
		/// the text.
		/// </summary>
		public static readonly string ClassName = "CBayonetInfo";
		#endregion

		#region Construction & Destruction...
		/// <summary>
		/// Constructor.
		/// </summary>
		public CBayonetInfo()
			: base()
		{
			
		}
		#endregion

		#region Method...

		#region 计算记录总数
		/// <summary>
		/// 计算记录总数
		/// </summary>
		/// <returns>int</returns>
		public static int GetCount()
		{
			int iCount = 0;
			CDAL loDAL=null;

			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.StoredProcedure;
				// The language tag and keyword carry their own single quotes inside the C#
				// strings, as in every call to this procedure in the class.
				iCount = loDAL.ExecInt("BayonetInfoSelDel_sp","'zh-tw'",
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

		#region 检查记录存在性
		/// <summary>
		/// 检查记录存在性
		/// </summary>
		/// <param name="pnBayonetId"></param>
		/// <returns>存在返回true，否则返回false</returns>
		public static bool Exists(string pnBayonetId)
		{
			bool blnResult = false;
			CDAL loDAL=null;

			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.StoredProcedure;
				blnResult = loDAL.ExecBoolean("BayonetInfoSelDel_sp","'zh-tw'",
																		 "'EXISTS'",
																		CUtility.ToSQL(pnBayonetId));
				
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

		#region 装入一条记录
		/// <summary>
		/// 装入一条记录
		/// </summary>
		/// <param name="pnBayonetId"></param>
		/// <returns>记录存在返回true，否则返回false</returns>
		public bool Load(string pnBayonetId)
		{
			bool blnResult = false;
			IDataReader loData = null; 
			CDAL loDAL = null;

			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.StoredProcedure;
				loData = loDAL.ExecReader("BayonetInfoSelDel_sp","'zh-tw'",
																	"'ONE'",
																	CUtility.ToSQL(pnBayonetId));
				// Only the first row is read and any further rows are ignored. When no row comes
				// back, this instance is left unchanged and false is returned.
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
				// The reader is closed and disposed before CloseConn closes the connection it
				// reads from. The null check covers a failure that happens before ExecReader
				// returned.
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

		#region LoadByPage
		/// <summary>
		/// LoadByPage
		/// </summary>
		/// <param name="pnPageIndex"></param>
		/// <param name="pnPageSize"></param>
		/// <returns>
		///		记录集合。  
		/// </returns>
		public static CBayonetInfos LoadPage(int pnPageIndex,int pnPageSize)
		{
			CBayonetInfo loPiece;
			CBayonetInfos loPieces = null;
			IDataReader loData = null; 
			CDAL loDAL = null;

			try
			{
				loPieces = new CBayonetInfos();
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.StoredProcedure;
				// Page index and size are passed as plain unquoted integers after the 'PAGE'
				// keyword; how they map to rows is decided by the procedure.
				loData = loDAL.ExecReader("BayonetInfoSelDel_sp","'zh-tw'",
																"'PAGE'",
																pnPageIndex,
																pnPageSize);
				while (loData.Read())
				{
					loPiece = new CBayonetInfo();
					loPiece.DataFromSource(loData);
					// Going through CBayonetInfos.Add numbers the rows in the order read: three
					// rows get AddedOrderNo 1, 2 and 3 and leave NextAddedOrder at 4.
					loPieces.Add(loPiece);
					loPiece = null;
				} 
			}
			catch (Exception lo)
			{
				throw new Exception(ClassName + ".LoadPage:" + lo.Message);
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

		#region LoadBySql() 传入SQL语句执行
		/// <summary>
		/// LoadBySql()
		/// </summary>
		/// <param name="psSql">String</param>
		/// <returns>
		///		记录集合。  
		/// </returns>
		public static CBayonetInfos LoadBySql(string psSql)
		{
			CBayonetInfo loPiece;
			CBayonetInfos loPieces = null;
			IDataReader loData = null; 
			CDAL loDAL = null;

			try
			{
				loPieces = new CBayonetInfos();
				loDAL = new CDAL();
				// TextOnly, unlike the StoredProcedure type used elsewhere in the class, runs
				// psSql itself as the command text, so the caller supplies the whole statement.
				loDAL.CmdType = CmdType.TextOnly;
				loData = loDAL.ExecReader(psSql);
				while (loData.Read())
				{
					loPiece = new CBayonetInfo();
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

		#region 装入全部记录
		/// <summary>
		/// 装入全部记录
		/// </summary>
		/// <returns>
		///		记录集合。  
		/// </returns>
		public static CBayonetInfos LoadAll()
		{
			CBayonetInfo loPiece;
			CBayonetInfos loPieces = null;
			IDataReader loData = null; 
			CDAL loDAL = null;

			try
			{
				loPieces = new CBayonetInfos();
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.StoredProcedure;
				// 'ALL' takes no further argument; an empty result gives an empty collection, not
				// null.
				loData = loDAL.ExecReader("BayonetInfoSelDel_sp","'zh-tw'",
																	"'ALL'");
				while (loData.Read())
				{
					loPiece = new CBayonetInfo();
					loPiece.DataFromSource(loData);
					loPieces.Add(loPiece);
					loPiece = null;
				} 
			}
			catch (Exception lo)
			{
				throw new Exception(ClassName + ".LoadAll:" + lo.Message);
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




		#region 卡口

		/// <summary>
		/// 获取卡口列表
		/// </summary>
		/// <param name="strFilter"></param>
		/// <returns></returns>
		public static DataSet GetBayonetInfoByFilter(string strFilter)
		{
			CDAL dal = null;
			DataSet st = null;

			try
			{
				dal = new CDAL();
				dal.CmdType = CmdType.StoredProcedure;
				// The filter goes through CUtility.Quote, whereas the id lookups in this class use
				// CUtility.ToSQL.
				st = dal.GetDataSet("BayonetInfoSelDel_sp", 
											"'zh-tw'",
											"'WHERE'",
											CUtility.Quote(strFilter));

			}
			catch (Exception ex)
			{

				// Errors are logged and not rethrown, so st stays null and callers must handle a
				// null DataSet.
				CExceptionWrite.WriteException("WebBLL.CIllegalInfo.GetBayonetInfoByFilter(string)", ex.Message.ToString());

			}
            finally
            {
                dal.CloseConn();
            }
            return st;
		}
        public static DataSet GetBayonetInfoByBayonetId(string BayonetId )
        {
            CDAL dal = null;
            DataSet st = null;

            try
            {
                dal = new CDAL();
                dal.CmdType = CmdType.StoredProcedure;
                // Selects by a single id through the 'ONEOFLIST' operation; on failure it logs the
                // error and returns null, like the method above.
                st = dal.GetDataSet("BayonetInfoSelDel_sp",
                                            "'zh-tw'",
                                            "'ONEOFLIST'",
                                            CUtility.ToSQL(BayonetId));

            }
            catch (Exception ex)
            {

                CExceptionWrite.WriteException("WebBLL.CIllegalInfo.GetBayonetInfoByBayonetId(string)", ex.Message.ToString());

            }
            finally
            {
                dal.CloseConn();
            }
            return st;
        }



        /// <summary>
        /// 按车牌号查询
        /// </summary>
        /// <returns></returns>
        public static DataSet GetIllegalInfoByCarNo(string strCarNo)
        {
            CDAL dal = null;
            DataSet st = null;

            try
            {
                dal = new CDAL();
                dal.CmdType = CmdType.StoredProcedure;
                // Uses the 'CAR' operation with the same log-and-return-null handling.
                st = dal.GetDataSet("BayonetInfoSelDel_sp",
                                            "'zh-tw'",
                                            "'CAR'",
                                              CUtility.ToSQL(strCarNo));

            }
            catch (Exception ex)
            {

                CExceptionWrite.WriteException("WebBLL.CIllegalInfo.GetIllegalInfoByCarNo(string)", ex.Message.ToString());

            }
            finally
            {
                dal.CloseConn();
            }
            return st;
        }


		#endregion

		#endregion

		#region DAL Interface...
		/// <summary>
		/// DAL Interface.
		/// </summary>
		/// <param name="pnBayonetId"></param>
		/// <remarks>
		///		删除一条记录
		/// </remarks>
		public static bool Delete(CDAL poDAL,string pnBayonetId)
		{
		     bool blnResult = true;
		     CDAL loDAL=null;

			 // With no connection given, Delete makes its own and closes it in finally. A
			 // passed-in CDAL is used as is and left open, so one caller can run several commands
			 // on it.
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
				loDAL.ExecNonQuery("BayonetInfoSelDel_sp","'zh-tw'",
																	"'DELETE'",
																	CUtility.ToSQL(pnBayonetId));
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
		   // Returns true whenever ExecNonQuery did not throw; the value does not say whether any
		   // row matched the id.
		   return blnResult;
		}
		#endregion
	}
}
