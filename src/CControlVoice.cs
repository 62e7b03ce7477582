/*
 * Business-layer access to control voice records. Most methods create a new CDAL and call the
 * stored procedure ControlVoiceSelDel_sp with 'zh-tw' as the first argument and an operation word
 * as the second: 'COUNT', 'EXISTS', 'ONE', 'PAGE', 'ALL', 'LOCKFALSE', 'SAME' or 'DELETE'. A
 * single row is copied into the current instance by the inherited DataFromSource. Row sets become
 * CControlVoices collections with one new CControlVoice per reader row, or are returned as a raw
 * DataSet. Each method closes the connection it opened in finally, except Delete when the caller
 * supplies the CDAL. Failures are rethrown as a new Exception whose message starts with the class
 * and method name.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SecWiboDal;


namespace WebBLL
{
	#region CControlVoice 业务逻辑层

	[Serializable]
	public class CControlVoice: CControlVoiceEntity
	{
		#region Members and constructor functions

		/// <summary>
		/// Prefix used in every rethrown error message of this class, e.g.
		/// "CControlVoice.GetCount:Error occurred.--&gt;" followed by the inner exception's
		/// message.
		/// </summary>
		public static readonly string ClassName = "CControlVoice";
		public CControlVoice()
		{}

		#endregion

		#region Methods

        #region GetCount()

        /// <summary>
        /// Get the number of the row
        /// <returns>The number of the row</returns>
        /// </summary>
        public static int GetCount()
        {

            int vnResult = 0;
            CDAL loDAL = null;

            try
            {
                loDAL = new CDAL();
                loDAL.CmdType = CmdType.StoreProcedure;
                // The scalar that the procedure returns for the 'COUNT' operation is passed
                // straight back as the row count.
                vnResult = loDAL.ExecInt("ControlVoiceSelDel_sp",
                    "'zh-tw'",
                    "'COUNT'");
        
            }
            catch(Exception theException)
            {
                throw new Exception(ClassName + ".GetCount:Error occurred.-->" + theException.Message);
            }
            finally
            {
                // Runs whether the call succeeded or failed, so the connection this method opened
                // is released before either the count or the wrapped exception leaves.
                loDAL.CloseConn();
            }

            return vnResult;
        }

        #endregion
        
        #region Exists(int pnSeqNO)

        /// <summary>
        /// Find whether the row exist or not
        /// <param name="pnSeqNO">SeqNO</param>
        /// <returns>Whether the row exist or not</returns>
        /// </summary>
        public static bool Exists(int pnSeqNO)
        {

            bool vbResult = false;
            CDAL loDAL = null;

            try
            {
                loDAL = new CDAL();
                loDAL.CmdType = CmdType.StoreProcedure;
                // pnSeqNO is the only key sent. The boolean comes directly from the procedure's
                // 'EXISTS' result, with no further check here.
                vbResult = loDAL.ExecBoolean("ControlVoiceSelDel_sp",
                    "'zh-tw'",
                    "'EXISTS'",
                    pnSeqNO);
            }
            catch(Exception theException)
            {
                throw new Exception(ClassName + ".Exists:Error occurred.-->" + theException.Message);
            }
            finally
            {
                loDAL.CloseConn();
            }

            return vbResult;
        }
        #endregion

		#region Load Functions

		#region Load(int pnSeqNO)
		/// <summary>
		/// Fills this instance from the row with the given SeqNO and returns true. If the procedure
		/// yields no row it returns false, and DataFromSource is not called, so the current field
		/// values stay as they were. Only the first row is read; any further rows are ignored.
		/// </summary>
		public bool Load(int pnSeqNO)
		{
			IDataReader loReader = null;
			CDAL loDAL = null;
			bool vbResult = false;

			try
			{
				loDAL = new CDAL();
                loDAL.CmdType = CmdType.StoreProcedure;
                loReader = loDAL.ExecReader("ControlVoiceSelDel_sp",
                    "'zh-tw'",
                    "'ONE'",
                    pnSeqNO);

                if (loReader.Read())
                {
                    DataFromSource(loReader);
					vbResult = true;
                }
                else
                {
                    vbResult = false;
                }
			}
			catch(Exception theException)
			{
                throw new Exception(ClassName + ".Load:Error occurred.-->" + theException.Message);
			}
			finally 
			{
				// The reader is closed and disposed before the connection it reads from is closed.
				// The null check covers an ExecReader call that threw before a reader was
				// assigned.
				if( loReader != null)
				{
                    if (!loReader.IsClosed)
                        loReader.Close();

                    loReader.Dispose();
				}
				loDAL.CloseConn();
			}

			return vbResult;
		}
		#endregion
		
		#region LoadPage(int pnPageIndex, int pnPageSize)
		/// <summary>
		/// Returns one page of records as a new collection, in the order the procedure sends them.
		/// Which rows pnPageIndex and pnPageSize select is decided inside the procedure's 'PAGE'
		/// branch. A page with no rows gives an empty collection, not null.
		/// </summary>
		public static CControlVoices LoadPage(int pnPageIndex, int pnPageSize)
		{
			CControlVoices voCControlVoices = null;
			CControlVoice voCControlVoice;
			IDataReader voReader = null;
			CDAL voDAL = null;

			try
			{
				voCControlVoices = new CControlVoices();
				voDAL = new CDAL();
				voDAL.CmdType = CmdType.StoreProcedure;
                voReader = voDAL.ExecReader("ControlVoiceSelDel_sp",
                    "'zh-tw'",
                    "'PAGE'",
                    pnPageIndex,
                    pnPageSize);
                while (voReader.Read())
				{
					voCControlVoice = new CControlVoice();
					voCControlVoice.DataFromSource(voReader);
					// Add stamps AddedOrderNo in reading order: the first row gets 1, the second
					// 2, and so on.
					voCControlVoices.Add(voCControlVoice);
					voCControlVoice = null;
				}
			}
			catch(Exception theException)
			{
				throw new Exception(ClassName + ".LoadPage:" + theException.Message);
			}
			finally 
			{
				if( voReader != null)
				{
					if (!voReader.IsClosed)
						voReader.Close();

					voReader.Dispose();
				}
				voDAL.CloseConn();
			}

			return voCControlVoices;
		}

		#endregion

		#region LoadBySql(string psSql)
		/// <summary>
		/// Runs psSql as a plain text command instead of the stored procedure. Each returned row is
		/// still mapped through DataFromSource in the same way as the procedure's rows.
		/// </summary>
		public static CControlVoices LoadBySql(string psSql)
		{
			CControlVoices voCControlVoices = null;
			CControlVoice voCControlVoice;
			IDataReader voReader = null;
			CDAL voDAL = null;

			try
			{
				voCControlVoices = new CControlVoices();
				voDAL = new CDAL();
				voDAL.CmdType = CmdType.Text;
				voReader = voDAL.ExecReader(psSql);
				while(voReader.Read())
				{
					voCControlVoice = new CControlVoice();
					voCControlVoice.DataFromSource(voReader);
					voCControlVoices.Add(voCControlVoice);
					voCControlVoice = null;
				}
			}
			catch(Exception theException)
			{
                throw new Exception(ClassName + ".LoadBySql:" + theException.Message);
			}
			finally 
			{
				if( voReader != null)
				{
                    if (!voReader.IsClosed)
                        voReader.Close();
					voReader.Dispose();
				}
				voDAL.CloseConn();
			}

			return voCControlVoices;
		}

		#endregion

		
		#region LoadAll()
		/// <summary>
		/// Same read loop as LoadPage, but uses the 'ALL' operation and sends no paging arguments.
		/// </summary>
		public static CControlVoices LoadAll()
		{
			CControlVoices voCControlVoices = null;
			CControlVoice voCControlVoice;
			IDataReader voReader = null;
			CDAL voDAL = null;

			try
			{
				voCControlVoices = new CControlVoices();
				voDAL = new CDAL();
				voDAL.CmdType = CmdType.StoreProcedure;
                voReader = voDAL.ExecReader("ControlVoiceSelDel_sp",
                    "'zh-tw'",
                    "'ALL'");
                while (voReader.Read())
				{
					voCControlVoice = new CControlVoice();
					voCControlVoice.DataFromSource(voReader);
					voCControlVoices.Add(voCControlVoice);
					voCControlVoice = null;
				}
			}
			catch(Exception theException)
			{
				throw new Exception(ClassName + ".LoadAll:" + theException.Message);
			}
			finally 
			{
				if( voReader != null)
				{
					if (!voReader.IsClosed)
						voReader.Close();

					voReader.Dispose();
				}
				voDAL.CloseConn();
			}

			return voCControlVoices;
		}
		#endregion
		#endregion
		#region LoadControlList
        /// <summary>
		/// WaveList dataset
		/// </summary>
		/// <returns>WaveList dataset</returns>
        public static DataSet LoadControlList()
        {
            CDAL voDAL = null;
            DataSet loDs;

            try
            {
                voDAL = new CDAL();
                voDAL.CmdType = CmdType.StoreProcedure;
                // The 'LOCKFALSE' result is returned as a DataSet exactly as the procedure
                // produced it, without being mapped to CControlVoice objects.
                loDs = voDAL.GetDataSet("ControlVoiceSelDel_sp", 
                    "'zh-tw'", 
                    "'LOCKFALSE'");

            }
            catch (Exception theException)
            {
                throw new Exception(ClassName + ".LoadControlList:" + theException.Message);
            }
            finally
            {
                voDAL.CloseConn();
            }

            return loDs;
        }
        #endregion


        #region ExistsTheSame
        public static DataSet ExistsTheSame(string FileName, string PhoneNum)
        {
            CDAL voDAL = null;
            DataSet loDs;

            try
            {
                voDAL = new CDAL();
                voDAL.CmdType = CmdType.StoreProcedure;
                // Both caller values go through CUtility.Quote, unlike the fixed arguments, which
                // are written with their quotes already in place. The result is the 'SAME'
                // DataSet, not a boolean, so a caller must inspect its rows to learn whether a
                // match exists.
                loDs = voDAL.GetDataSet("ControlVoiceSelDel_sp",
                    "'zh-tw'",
                    "'SAME'",
                    CUtility.Quote(FileName),
                    CUtility.Quote(PhoneNum));
            }
            catch (Exception theException)
            {
                throw new Exception(ClassName + ".ExistsTheSame:" + theException.Message);
            }
            finally
            {
                voDAL.CloseConn();
            }

            return loDs;
        }
        #endregion


        #region Delete

        #region Delete(CDAL poDAL, int pnSeqNO)

        /// <summary>
        /// Delete the record
        /// </summary>
        /// <param name="poDAL">DAL instance</param>
        /// <param name="pnSeqNO">SeqNO</param>

        public static bool Delete(CDAL poDAL, int pnSeqNO)
        {
            // Never changed below, so Delete either returns true or throws.
            bool vbResult = true;
            CDAL voDAL;

            // When no CDAL is given, the method creates its own and closes it afterwards. A CDAL
            // passed in is used as is and left open, so the caller keeps ownership of that
            // connection.
            if (poDAL == null)
            {
                voDAL = new CDAL();
            }
            else
            {
                voDAL = poDAL;
            }

            try
            {
                voDAL.CmdType = CmdType.StoreProcedure;
                voDAL.ExecNonQuery("ControlVoiceSelDel_sp",
                    "'zh-tw'",
                    "'DELETE'",
                    pnSeqNO);
            }
            catch (Exception theException)
            {
                throw new Exception(ClassName + ".Delete:Error occurred.-->" + theException.Message);
            }
            finally
            {
                // Mirrors the ownership choice above: only a CDAL created inside this method is
                // closed here.
                if (poDAL == null)
                {
                    voDAL.CloseConn();
                }
            }

            return vbResult;
        }
        #endregion
        #endregion
		#endregion
	}
	#endregion
}
