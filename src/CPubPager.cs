/*
 * Wraps two general paging stored procedures. GetDataSet fetches one page of rows through
 * GetDataPager for any table expression, column list, order and filter. GetTotalCount asks
 * GetTableRowsCount how many rows the same tables, key and filter give. Both use a fresh CDAL that
 * is closed in finally, and both rethrow failures with the method name in the message.
 */
using System;
using SecWiboDal;
using System.Data;


namespace WebBLL
{
	/// <summary>
	/// CPubPager 的摘要说明。
	/// </summary>
	public class CPubPager
	{
		/// <summary>
		/// 取分页数据集
		/// </summary>
		/// <param name="pageSize">每页记录数</param>
		/// <param name="pageIndex">当前页号</param>
		/// <param name="tables">联接表(可多表联合)</param>
		/// <param name="orderStr">排序字符(例如: " User_ID DESC,User_Name ASC ")</param>
		/// <param name="pk">主键(该参数作为优化查询条件之用)</param>
		/// <param name="coloums">字段名</param>
		/// <param name="filter">查询条件(不用填Where)</param>
		/// <returns>DataSet</returns>
		public static DataSet GetDataSet(int pageSize,int pageIndex,
												string tables, string orderStr, 
												 string pk,
												  string coloums, string filter)
		{
			CDAL  dal = null;
            DataSet ds;
			try
			{
                dal = new CDAL();
                dal.CmdType = CmdType.StoredProcedure;
                // Page size and index go first as integers, and every string argument, the filter
                // included, passes through CUtility.Quote.
                ds= dal.GetDataSet("GetDataPager",pageSize,
                                                pageIndex,
                                                CUtility.Quote(tables),
                                                CUtility.Quote(orderStr),
                                                CUtility.Quote(pk),
                                                 CUtility.Quote(coloums),
                                                 CUtility.Quote(filter));
			}
			catch(Exception loIR)
			{
				throw new Exception(".GetDataSet:" + loIR.Message);
			} 
			finally
			{
                dal.CloseConn();
			}
            return ds;
		}

		/// <summary>
		/// 取总记录数
		/// </summary>
		/// <param name="tables">联接表(可多表联合)</param>
		/// <param name="pk">主键(该参数作为优化查询条件之用)</param>
		/// <param name="filter">查询条件(不用填Where)</param>
		/// <returns>int</returns>
		public static int GetTotalCount(string tables,string pk,string filter)
		{
			int TotalCount = 0;
			CDAL dal = null;

			try
			{
                dal = new CDAL();
                dal.CmdType = CmdType.StoredProcedure;
                object loObj = dal.ExecScalar("GetTableRowsCount",CUtility.Quote(tables),
															CUtility.Quote(pk),
															CUtility.Quote(filter));
                // A null scalar gives 0. Any other value goes through Convert.ToInt32, so a result
                // of 42 or "42" both give 42.
                TotalCount = (loObj == null || loObj==(object)string.Empty ?0:Convert.ToInt32(loObj));
			}
			catch(Exception loIR)
			{
				throw new Exception(".GetTotalCount:" + loIR.Message);
			} 
			finally
			{
                dal.CloseConn();
			}
			return TotalCount ;
		}

	}
}
