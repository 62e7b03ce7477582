/*
 * Static helpers for request numbering and row copying. The two database helpers each open their
 * own CDAL, swallow any error and return a fallback value instead.
 */
using System;
using System.Data;
using WebBLL;
using SecWiboDal;

namespace WebBLL
{
	public class CBLLApp
	{
		public static string CultureName = "zh-tw";

		public CBLLApp()
		{		
		}

		public static string CreateDevNO() 
		{
			CDAL loDAL = null;
			string result = "";
			try 
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.StoreProcedure;
				// Gets the next 'REQ_NO' sequence value from the stored procedure; on failure the
				// result becomes an empty string.
				result = loDAL.ExecString( "dbo.GetSeqno_sp", "'REQ_NO'" );
				System.Console.WriteLine( result );
				loDAL.CloseConn();
			}
			catch(Exception)
			{
				result = "";
				loDAL.CloseConn();
			}
			return result;
		}

		public static int GetPID() 
		{
			CDAL loDAL = null;
			int iResult = 10000;
			try 
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.Sql;
				// The next pid is the current maximum plus one, so 10234 gives 10235. A result of
				// 0 or less, or a failed query, keeps the fallback of 10000.
				int i = loDAL.ExecInt( "select max(pid) from ReqMain" );
				if ( i > 0 )
					iResult = i + 1;
				loDAL.CloseConn();
			}
			catch ( Exception )
			{
				loDAL.CloseConn();
			}
			return iResult;
		}

		protected static void PushData( DataTable dtFrom, ref DataSet dsTo) 
		{
			// Every column of dtFrom must also exist in the first table of dsTo, because values
			// are copied by column name. The old rows of that table are cleared first.
			dsTo.Tables[0].Rows.Clear();
			for (int i=0; i<dtFrom.Rows.Count; ++i)
			{
				DataRow dr = dsTo.Tables[0].NewRow();
				dsTo.Tables[0].Rows.Add(dr);
				dr.BeginEdit();
				for (int j=0; j<dtFrom.Columns.Count; ++j)
				{
					string columnName = dtFrom.Columns[j].ColumnName;
					dr[columnName] = dtFrom.Rows[i][columnName];
				}
				dr.EndEdit();
			}
		}
	}
}
