/*
 * Holds one server record keyed by AssertID, with IP, port, login user and password, and two
 * output counts, and writes it back through stored procedures. The constructor marks the record as
 * new and not deleted, with empty strings. DataFromSource fills the record from a reader row and
 * marks it as existing. Save turns the IsNewAdded and IsDeleted flags into NEW, EDIT or DELETE,
 * using either a caller's CDAL or one it opens and closes itself. The DataAssert property looks up
 * a related CDataAssert by AssertID on every read.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Odbc;
using SecWiboDal;

namespace  WebBLL
{
    /// <summary>
    /// Serialization stores all private fields, LoginPswd among them.
    /// </summary>
    [Serializable]
	public class CDictTVWallServerEntity
	{
        /// <summary>
        /// ClassName
        /// </summary>
        public static readonly string ClassName = "CDictTVWallServerEntity";

		/************************attribute**********************/
        /// <summary>
        /// AssertID
        /// </summary>
        private string m_AssertID;

        /// <summary>
        /// AssertID
        /// </summary>
        public string AssertID
        {
            get
            {
                return m_AssertID;
            }
            set
            {
                m_AssertID = value;
            }
        }

        /// <summary>
        /// IP
        /// </summary>
        private string m_IP;

        /// <summary>
        /// IP
        /// </summary>
        public string IP
        {
            get
            {
                return m_IP;
            }
            set
            {
                m_IP = value;
            }
        }

        /// <summary>
        /// IPPort
        /// </summary>
        private int m_IPPort;

        /// <summary>
        /// IPPort
        /// </summary>
        public int IPPort
        {
            get
            {
                return m_IPPort;
            }
            set
            {
                m_IPPort = value;
            }
        }

        /// <summary>
        /// LoginUser
        /// </summary>
        private string m_LoginUser;

        /// <summary>
        /// LoginUser
        /// </summary>
        public string LoginUser
        {
            get
            {
                return m_LoginUser;
            }
            set
            {
                m_LoginUser = value;
            }
        }

        /// <summary>
        /// LoginPswd
        /// </summary>
        private string m_LoginPswd;

        /// <summary>
        /// LoginPswd
        /// </summary>
        public string LoginPswd
        {
            get
            {
                return m_LoginPswd;
            }
            set
            {
                m_LoginPswd = value;
            }
        }

        /// <summary>
        /// VideoOutNum
        /// </summary>
        private int m_VideoOutNum;

        /// <summary>
        /// VideoOutNum
        /// </summary>
        public int VideoOutNum
        {
            get
            {
                return m_VideoOutNum;
            }
            set
            {
                m_VideoOutNum = value;
            }
        }

        /// <summary>
        /// SoundOutNum
        /// </summary>
        private int m_SoundOutNum;

        /// <summary>
        /// SoundOutNum
        /// </summary>
        public int SoundOutNum
        {
            get
            {
                return m_SoundOutNum;
            }
            set
            {
                m_SoundOutNum = value;
            }
        }

        /// <summary>
        /// IsNewAdded
        /// </summary>
        private bool m_IsNewAdded;

        /// <summary>
        /// IsNewAdded
        /// </summary>
        public bool IsNewAdded
        {
            get
            {
                return m_IsNewAdded;
            }
            // Setting this to false on a record that was never stored makes Save send EDIT instead
            // of NEW.
            set
            {
                m_IsNewAdded = value;
            }
        }

        /// <summary>
        /// IsDeleted
        /// </summary>
        private bool m_IsDeleted;

        /// <summary>
        /// IsDeleted
        /// </summary>
        public bool IsDeleted
        {
            get
            {
                return m_IsDeleted;
            }
            set 
            {
                m_IsDeleted = value;
            }
        }

        /// <summary>
        /// AddedOrderNo
        /// </summary>
        private int m_AddedOrderNo;

        /// <summary>
        /// AddedOrderNo
        /// </summary>
        public int AddedOrderNo
        {
            get
            {
                return m_AddedOrderNo;
            }
            set
            {
                m_AddedOrderNo = value;
            }
        }

        /// <summary>
        /// CallerLanguage
        /// </summary>
        private string m_CallerLanguage;

        /// <summary>
        /// CallerLanguage
        /// </summary>
        public string CallerLanguage
        {
            get
            {
                return m_CallerLanguage;
            }
            set
            {
                m_CallerLanguage = value;
            }
        }

        /// <summary>
        /// this record's data assert
        /// </summary>
        private CDataAssert m_DataAssert;

        /// <summary>
        /// this record's data assert
        /// </summary>
        public CDataAssert DataAssert
        {
            get
            {
                // The related object is rebuilt on every read. When AssertID is non-empty and
                // CDataAssert.Exists reports a match, a new CDataAssert is created and loaded by
                // that ID, so each access costs an existence check plus a load.
                if (m_AssertID != "" && CDataAssert.Exists(AssertID))
                {
                    m_DataAssert = new CDataAssert();
                    m_DataAssert.Load(m_AssertID);
                }
                else
                    m_DataAssert = null;
                // Returns null when AssertID is empty or Exists does not find it; the field is
                // overwritten either way, so an earlier result is never reused.
                return m_DataAssert;
            }
        }

		/// <summary>
		/// constructor
		/// </summary>
		public CDictTVWallServerEntity()
		{
		    // Sets the defaults so the record starts as new and its string fields are empty, which
		    // the key check in Save needs.
		    SetDefaultValue();
		}


		/// <summary>
		/// copy this record
		/// </summary>
		/// <returns>a copy of this record</returns>
		public CDictTVWallServerEntity Copy()
		{
            // The copy is built through the constructor and then filled field by field;
            // m_DataAssert is not copied, but the getter recomputes it from AssertID.
            CDictTVWallServerEntity result = new CDictTVWallServerEntity();
						
			result.AssertID = m_AssertID;
			result.IP = m_IP;
			result.IPPort = m_IPPort;
			result.LoginUser = m_LoginUser;
			result.LoginPswd = m_LoginPswd;
			result.VideoOutNum = m_VideoOutNum;
			result.SoundOutNum = m_SoundOutNum;
			// Copying the flags means that saving the copy performs the same action that saving
			// the original would.
			result.IsNewAdded = m_IsNewAdded;
			result.IsDeleted = m_IsDeleted;

			result.AddedOrderNo = m_AddedOrderNo;
            
			return result;
		}
 
		/// <summary>
		/// save record to database
		/// </summary>
		/// <returns>success?</returns>
        public bool Save(CDAL poDAL) 
        {
            //the dataAction means the action types while was saving data.
            //such as :EDIT,DELETE,NEW
            string dataAction="";

            // New and deleted leaves nothing to store; new alone gives NEW; existing and deleted
            // gives DELETE; existing alone gives EDIT.
            if(IsNewAdded)
            {
                if(IsDeleted)
                {
                    // A record added and then marked deleted before any save has no row, so
                    // success is reported without touching the database.
                    return true;
                }
                else
                {
                    dataAction="NEW";
                }
            }
            else
            {
                if(IsDeleted)
                    dataAction="DELETE";
                else
                    dataAction="EDIT";
            }

            // EDIT and DELETE find the row by AssertID, so an empty key throws before a connection
            // exists; a NEW record is not checked.
            if (dataAction !="NEW")
            {
                if(m_AssertID.Length==0)
                {
                    throw(new Exception(ClassName + ".Save:AssertID" + " can not be empty."));
                }
            }

            CDAL DAL;
            // A CDAL passed in stays owned by the caller and is left open; with null, Save creates
            // its own and closes it below.
            if (poDAL == null)
            {
                DAL = new CDAL();
            }
            else
            {
                DAL = poDAL;
            }
            try
            {
                if(dataAction=="DELETE")
                {
                    // Only the key goes to the delete action; the other fields are not sent.
                    DAL.CmdType=CmdType.StoredProcedure;
                    //Delete data from database					
                    DAL.ExecNonQuery(
                        "DictTVWallServerSelDel_sp",
                        "'zh-tw'",
                        "'DELETE'",
                        CUtility.Quote(m_AssertID));
                }	
                else
                {
                    //Save data to database
                    DAL.CmdType=CmdType.StoredProcedure;
                    // Insert and update share one procedure, selected by dataAction. IPPort,
                    // VideoOutNum and SoundOutNum go as plain numbers, while each string field,
                    // LoginPswd included, passes through CUtility.ToSQL.
                    DAL.ExecNonQuery("DictTVWallServerNewEdt_sp",
                        "'zh-tw'",
                        dataAction,
						CUtility.ToSQL(m_AssertID, "STRING"),
						CUtility.ToSQL(m_IP, "STRING"),
						m_IPPort,
                        CUtility.ToSQL(m_LoginUser, "STRING"),
                        CUtility.ToSQL(m_LoginPswd, "STRING"),
                        m_VideoOutNum,
                        m_SoundOutNum 
                    );
                }

                // Only a connection created by this call is closed.
                if (poDAL == null)
                {
                    DAL.CloseConn();
                }
                
                return true;
            }
            catch(Exception e)
            {
                // The owned connection is closed on the failure path too, before the exception is
                // rethrown.
                if (poDAL == null)
                {
                    DAL.CloseConn();
                }

                // Only the original message survives, prefixed with
                // "CDictTVWallServerEntity.Save:".
                throw(new Exception(ClassName + ".Save:" + e.Message));
            }
        }

	
		/// <summary>
		/// set fields to default value
		/// </summary>
        private void SetDefaultValue()
        {
            // A fresh object counts as unsaved, so its first Save inserts it.
            m_IsNewAdded = true;
            m_IsDeleted = false;

            // IPPort, VideoOutNum and SoundOutNum are not set here and stay 0 from field
            // initialization.
            m_AssertID = "";
            m_IP = "";
            m_LoginUser = "";
            m_LoginPswd = "";
        }

	
		/// <summary>
		/// initialize object from db source
		/// </summary>
		/// <param name="pdr">IDataReader</param>
        public void DataFromSource(IDataReader pdr)
        {
            //When the record was fetched from database,
            //the IsNewAdded must be set to false.
            m_IsNewAdded = false;
            // Also clearing IsDeleted turns a reused, deleted-marked object back into a plain
            // existing record.
            m_IsDeleted = false;            

			// Each named column must be present in the row; NULL text becomes an empty string, and
			// other text is trimmed of surrounding spaces.
			m_AssertID = pdr["AssertID"]== DBNull.Value ? string.Empty:pdr["AssertID"].ToString().Trim();
			m_IP = pdr["IP"]== DBNull.Value ? string.Empty:pdr["IP"].ToString().Trim();
			// NULL numbers become 0 before conversion, so a loaded 0 may mean either a stored 0 or
			// no value.
			m_IPPort = Convert.ToInt32(pdr["IPPort"]== DBNull.Value ? 0:pdr["IPPort"]);
			m_LoginUser = pdr["LoginUser"]== DBNull.Value ? string.Empty:pdr["LoginUser"].ToString().Trim();
			m_LoginPswd = pdr["LoginPswd"]== DBNull.Value ? string.Empty:pdr["LoginPswd"].ToString().Trim();
			m_VideoOutNum = Convert.ToInt32(pdr["VideoOutNum"]== DBNull.Value ? 0:pdr["VideoOutNum"]);
			m_SoundOutNum = Convert.ToInt32(pdr["SoundOutNum"]== DBNull.Value ? 0:pdr["SoundOutNum"]);
        }
		
	}
}
