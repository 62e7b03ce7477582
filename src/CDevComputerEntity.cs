/*
 * Holds one computer device record in memory and writes it back through stored procedures. A new
 * instance starts as a new, undeleted record whose strings are empty, set by SetDefaultValue.
 * DataFromSource fills the instance from a reader row and marks it as an existing record. Callers
 * change fields, optionally set IsDeleted, then call Save, which chooses NEW, EDIT or DELETE from
 * the two flags. Save either uses a CDAL passed in by the caller or opens and closes its own. Copy
 * returns a separate instance with the same field values and status flags.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Odbc;
using SecWiboDal;

namespace  WebBLL
{
    /// <summary>
    /// Serialization stores every private field, the status flags included, so a restored copy
    /// saves with the same action as the one it was made from.
    /// </summary>
    [Serializable]
	public class CDevComputerEntity
	{
        /// <summary>
        /// ClassName
        /// </summary>
        public static readonly string ClassName = "CDevComputerEntity";

		/************************attribute**********************/
        /// <summary>
        /// DeviceID
        /// </summary>
        private string m_DeviceID;

        /// <summary>
        /// DeviceID
        /// </summary>
        public string DeviceID
        {
            get
            {
                return m_DeviceID;
            }
            set
            {
                m_DeviceID = value;
            }
        }

        /// <summary>
        /// DeviceName
        /// </summary>
        private string m_DeviceName;

        /// <summary>
        /// DeviceName
        /// </summary>
        public string DeviceName
        {
            get
            {
                return m_DeviceName;
            }
            set
            {
                m_DeviceName = value;
            }
        }

        /// <summary>
        /// IPAddr
        /// </summary>
        private string m_IPAddr;

        /// <summary>
        /// IPAddr
        /// </summary>
        public string IPAddr
        {
            get
            {
                return m_IPAddr;
            }
            set
            {
                m_IPAddr = value;
            }
        }

        /// <summary>
        /// ServerLever
        /// </summary>
        private int m_ServerLever;

        /// <summary>
        /// ServerLever
        /// </summary>
        public int ServerLever
        {
            get
            {
                return m_ServerLever;
            }
            set
            {
                m_ServerLever = value;
            }
        }

        /// <summary>
        /// ServerGroup
        /// </summary>
        private int m_ServerGroup;

        /// <summary>
        /// ServerGroup
        /// </summary>
        public int ServerGroup
        {
            get
            {
                return m_ServerGroup;
            }
            set
            {
                m_ServerGroup = value;
            }
        }

        /// <summary>
        /// CreateData
        /// </summary>
        private DateTime m_CreateData;

        /// <summary>
        /// CreateData
        /// </summary>
        public DateTime CreateData
        {
            get
            {
                return m_CreateData;
            }
            set
            {
                m_CreateData = value;
            }
        }

        /// <summary>
        /// CreateUser
        /// </summary>
        private string m_CreateUser;

        /// <summary>
        /// CreateUser
        /// </summary>
        public string CreateUser
        {
            get
            {
                return m_CreateUser;
            }
            set
            {
                m_CreateUser = value;
            }
        }

        /// <summary>
        /// SMS
        /// </summary>
        private string m_SMS;

        /// <summary>
        /// SMS
        /// </summary>
        public string SMS
        {
            get
            {
                return m_SMS;
            }
            set
            {
                m_SMS = value;
            }
        }

        /// <summary>
        /// Voice
        /// </summary>
        private string m_Voice;

        /// <summary>
        /// Voice
        /// </summary>
        public string Voice
        {
            get
            {
                return m_Voice;
            }
            set
            {
                m_Voice = value;
            }
        }

        /// <summary>
        /// AlarmUserId
        /// </summary>
        private string m_AlarmUserId;

        /// <summary>
        /// AlarmUserId
        /// </summary>
        public string AlarmUserId
        {
            get
            {
                return m_AlarmUserId;
            }
            set
            {
                m_AlarmUserId = value;
            }
        }

        /// <summary>
        /// ContinuousID
        /// </summary>
        private string m_ContinuousID;

        /// <summary>
        /// ContinuousID
        /// </summary>
        public string ContinuousID
        {
            get
            {
                return m_ContinuousID;
            }
            set
            {
                m_ContinuousID = value;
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
            // Only marks the record; nothing is removed from the database until Save runs with
            // this flag set.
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
            // Save never sends this value to the database; it stays on the object, and Copy
            // carries it over.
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
		/// constructor
		/// </summary>
		public CDevComputerEntity()
		{
		    // Defaults are applied here so that a fresh record counts as new and every string
		    // field is empty rather than null, which the Length check in Save relies on.
		    SetDefaultValue();
		}


		/// <summary>
		/// copy this record
		/// </summary>
		/// <returns>a copy of this record</returns>
		public CDevComputerEntity Copy()
		{
            // The copy is built through the constructor and then overwritten field by field
            // through the public setters.
            CDevComputerEntity result = new CDevComputerEntity();
						
			result.DeviceID = m_DeviceID;
			result.DeviceName = m_DeviceName;
			result.IPAddr = m_IPAddr;
			result.ServerLever = m_ServerLever;
			result.ServerGroup = m_ServerGroup;
			result.CreateData = m_CreateData;
			result.CreateUser = m_CreateUser;
			result.SMS = m_SMS;
			result.Voice = m_Voice;
			result.AlarmUserId = m_AlarmUserId;
			result.ContinuousID = m_ContinuousID;
			// The status flags are copied as well, so saving the copy performs the same NEW, EDIT
			// or DELETE action that saving the original would.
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

            // New and deleted leaves nothing to store; new and not deleted gives NEW; existing and
            // deleted gives DELETE; existing and not deleted gives EDIT.
            if(IsNewAdded)
            {
                if(IsDeleted)
                {
                    // A record created and then marked deleted before it was ever saved has no
                    // database row, so Save reports success without opening a connection.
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

            // EDIT and DELETE locate the row by DeviceID, so an empty key is rejected before any
            // connection is opened; a NEW record may still reach the database with an empty
            // DeviceID.
            if (dataAction !="NEW")
            {
                if(m_DeviceID.Length==0)
                {
                    throw(new Exception(ClassName + ".Save:DeviceID" + " can not be empty."));
                }
            }

            CDAL DAL;
            // When the caller passes a CDAL, the caller keeps ownership of that connection and
            // Save never closes it, so several saves can share one connection; with null, Save
            // creates and closes its own.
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
                // Deleting sends only the key to the select/delete procedure; every other field is
                // ignored.
                if(dataAction=="DELETE")
                {
                    DAL.CmdType=CmdType.StoredProcedure;
                    //Delete data from database					
                    DAL.ExecNonQuery(
                        "DevComputerSelDel_sp",
                        "'zh-tw'",
                        "'DELETE'",
                        CUtility.Quote(m_DeviceID));
                }	
                else
                {
                    //Save data to database
                    DAL.CmdType=CmdType.StoredProcedure;
                    // One procedure handles both inserts and updates, and dataAction tells it
                    // which. The remaining arguments follow the field order of this class, with
                    // ServerLever and ServerGroup passed as plain numbers rather than through
                    // CUtility.ToSQL.
                    DAL.ExecNonQuery("DevComputerNewEdt_sp",
                        "'zh-tw'",
                        dataAction,
						CUtility.ToSQL(m_DeviceID, "STRING"),
						"N"+CUtility.ToSQL(m_DeviceName, "STRING"),
						CUtility.ToSQL(m_IPAddr, "STRING"),
						m_ServerLever,
						m_ServerGroup,
						CUtility.ToSQL(m_CreateData, "DATE"),
						CUtility.ToSQL(m_CreateUser, "STRING"),
						CUtility.ToSQL(m_SMS, "STRING"),
						CUtility.ToSQL(m_Voice, "STRING"),
						"N"+CUtility.ToSQL(m_AlarmUserId, "STRING"),
						CUtility.ToSQL(m_ContinuousID, "STRING") 
                    );
                }

                // Only a connection this method opened itself is closed here.
                if (poDAL == null)
                {
                    DAL.CloseConn();
                }
                
                return true;
            }
            catch(Exception e)
            {
                // The owned connection is also closed on failure, before the exception is
                // rethrown.
                if (poDAL == null)
                {
                    DAL.CloseConn();
                }

                // The new exception carries only the original message, prefixed with
                // "CDevComputerEntity.Save:"; the original exception object is not attached.
                throw(new Exception(ClassName + ".Save:" + e.Message));
            }
        }

	
		/// <summary>
		/// set fields to default value
		/// </summary>
        private void SetDefaultValue()
        {
            // A fresh object is treated as not yet stored, so its first Save inserts it.
            m_IsNewAdded = true;
            m_IsDeleted = false;

            // ServerLever, ServerGroup and CreateData are not set here and keep their type
            // defaults: 0, 0 and DateTime.MinValue.
            m_DeviceID = "";
            m_DeviceName = "";
            m_IPAddr = "";
            m_CreateUser = "";
            m_SMS = "";
            m_Voice = "";
            m_AlarmUserId = "";
            m_ContinuousID = "";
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
            // Clearing IsDeleted as well means that an object reused after being marked deleted
            // becomes a plain existing record again.
            m_IsDeleted = false;            

			// Each named column must exist in the current row. A database NULL becomes an empty
			// string, and text is trimmed, so a padded value such as "PC01  " is stored as "PC01".
			m_DeviceID = pdr["DeviceID"]== DBNull.Value ? string.Empty:pdr["DeviceID"].ToString().Trim();
			m_DeviceName = pdr["DeviceName"]== DBNull.Value ? string.Empty:pdr["DeviceName"].ToString().Trim();
			m_IPAddr = pdr["IPAddr"]== DBNull.Value ? string.Empty:pdr["IPAddr"].ToString().Trim();
			// Numeric NULLs become 0 before conversion, so after loading, a stored 0 cannot be
			// told apart from a missing value.
			m_ServerLever = Convert.ToInt32(pdr["ServerLever"]== DBNull.Value ? 0:pdr["ServerLever"]);
			m_ServerGroup = Convert.ToInt32(pdr["ServerGroup"]== DBNull.Value ? 0:pdr["ServerGroup"]);
			// A NULL date is passed to Convert.ToDateTime as null, which yields DateTime.MinValue.
			m_CreateData = Convert.ToDateTime(pdr["CreateData"]== DBNull.Value ? null:pdr["CreateData"]);
			m_CreateUser = pdr["CreateUser"]== DBNull.Value ? string.Empty:pdr["CreateUser"].ToString().Trim();
			m_SMS = pdr["SMS"]== DBNull.Value ? string.Empty:pdr["SMS"].ToString().Trim();
			m_Voice = pdr["Voice"]== DBNull.Value ? string.Empty:pdr["Voice"].ToString().Trim();
			m_AlarmUserId = pdr["AlarmUserId"]== DBNull.Value ? string.Empty:pdr["AlarmUserId"].ToString().Trim();
			m_ContinuousID = pdr["ContinuousID"]== DBNull.Value ? string.Empty:pdr["ContinuousID"].ToString().Trim();
        }
		
	}
}
