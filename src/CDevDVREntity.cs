/*
 * Holds one DVR device record in memory and writes it to the database through a CDAL
 * stored-procedure call. A new instance starts as a new, undeleted record whose text fields are
 * empty strings. DataFromSource fills it from a reader row and marks it as already stored. Save
 * works out whether to insert, edit or delete from the IsNewAdded and IsDeleted flags, so those
 * flags must reflect where the record came from before Save is called.
 */
using System;
using System.Data;
using System.Security.Cryptography;
using SecWiboDal;

namespace WebBLL
{
    /// <summary>
    /// DAL for CDevDVR
    /// </summary>
	[Serializable]
	public class CDevDVREntity
	{
		/// <summary>
		/// Prefix for the messages of the exceptions that Save throws.
		/// </summary>
		public static readonly string ClassName = "CDevDVREntity";
		private string m_DeviceID;
		public string DeviceID
		{
			get { return m_DeviceID; }
			set { m_DeviceID = value; }
		}

		private string m_DeviceName;
		public string DeviceName
		{
			get { return m_DeviceName; }
			set { m_DeviceName = value; }
		}

		private string m_IPAddr;
		public string IPAddr
		{
			get { return m_IPAddr; }
			set { m_IPAddr = value; }
		}

		private DateTime m_CreateData;
		public DateTime CreateData
		{
			get { return m_CreateData; }
			set { m_CreateData = value; }
		}

		private string m_CreateUser;
		public string CreateUser
		{
			get { return m_CreateUser; }
			set { m_CreateUser = value; }
		}

		private string m_SMS;
		public string SMS
		{
			get { return m_SMS; }
			set { m_SMS = value; }
		}

		private string m_Voice;
		public string Voice
		{
			get { return m_Voice; }
			set { m_Voice = value; }
		}

		private string m_AlarmUserId;
		public string AlarmUserId
		{
			get { return m_AlarmUserId; }
			set { m_AlarmUserId = value; }
		}

		private string m_ContinuousID;
		public string ContinuousID
		{
			get { return m_ContinuousID; }
			set { m_ContinuousID = value; }
		}

		private string m_LoginHCUser;
		public string LoginHCUser
		{
			get { return m_LoginHCUser; }
			set { m_LoginHCUser = value; }
		}

		private string m_LoginHCPswd;
		public string LoginHCPswd
		{
			get { return m_LoginHCPswd; }
			set { m_LoginHCPswd = value; }
		}

		/// <summary>
		/// Stays true until DataFromSource runs; together with m_IsDeleted it decides which action
		/// Save performs.
		/// </summary>
		private bool m_IsNewAdded;
		public bool IsNewAdded
		{
			get { return m_IsNewAdded; }
			set { m_IsNewAdded = value; }
		}

		private bool m_IsDeleted;
		public bool IsDeleted
		{
			get { return m_IsDeleted; }
			set { m_IsDeleted = value; }
		}

		private int m_AddedOrderNo;
		public int AddedOrderNo
		{
			get { return m_AddedOrderNo; }
			set { m_AddedOrderNo = value; }
		}

		private string m_CallerLanguage;
		public string CallerLanguage
		{
			get { return m_CallerLanguage; }
			set { m_CallerLanguage = value; }
		}

		public CDevDVREntity()
		{
			SetDefaultValue();
		}

		/// <summary>
		/// Clone to a new object
		/// </summary>
		/// <returns>CEntity</returns>
		public CDevDVREntity Copy()
		{
			CDevDVREntity obj = new CDevDVREntity();
			obj.DeviceID = m_DeviceID;
			obj.DeviceName = m_DeviceName;
			obj.IPAddr = m_IPAddr;
			obj.CreateData = m_CreateData;
			obj.CreateUser = m_CreateUser;
			obj.SMS = m_SMS;
			obj.Voice = m_Voice;
			obj.AlarmUserId = m_AlarmUserId;
			obj.ContinuousID = m_ContinuousID;
			obj.LoginHCUser = m_LoginHCUser;
			obj.LoginHCPswd = m_LoginHCPswd;
			obj.IsNewAdded = m_IsNewAdded;
			obj.IsDeleted = m_IsDeleted;
			obj.AddedOrderNo = m_AddedOrderNo;
			return obj;
		}

		#region CUDR operations

		public bool Save(CDAL poDAL)
		{
			string strAction = "";
			// Worked cases: new and deleted returns true with no database call, because the row
			// was never stored; new and not deleted gives NEW; loaded and deleted gives DELETE;
			// loaded and not deleted gives EDIT.
			if (m_IsNewAdded)
			{
				if (m_IsDeleted) return true;
				strAction = "NEW";
			}
			else
			{
				if (m_IsDeleted) strAction = "DELETE";
				else strAction = "EDIT";
			}

			// Only EDIT and DELETE need an existing key, so an empty DeviceID is rejected for
			// them, while a NEW record may still have an empty ID. m_DeviceID must not be null
			// here; the defaults and DataFromSource keep it non-null unless the setter is given
			// null.
			if (strAction != "NEW")
			{
				if (m_DeviceID.Length == 0)
				{
					throw new Exception(ClassName + ".Save:" +"DeviceID can not be empty.");
				}
			}

			// Process for the CDAL
			CDAL oDAL;
			// When the caller passes a CDAL, Save uses it and leaves it open, so several saves can
			// share the caller's connection. Otherwise Save creates its own CDAL and closes it on
			// both success and failure.
			if (poDAL == null)
			{
				oDAL = new CDAL();
			}
			else
			{
				oDAL = poDAL;
			}

			try
			{
				if (strAction == "DELETE")
				{
					oDAL.CmdType = CmdType.StoreProcedure;
					// A delete sends only the quoted key, after the locale and quoted action
					// arguments.
					oDAL.ExecNonQuery("DevDVRSelDel_sp",
                        "'zh-tw'",
						"'DELETE'",
						CUtility.Quote(m_DeviceID)
					);
				}
				else
				{
					oDAL.CmdType = CmdType.StoreProcedure;
					// The arguments are positional and must stay in this order. DeviceName and
					// AlarmUserId get an N prefix ahead of their converted text, and CreateData is
					// converted with the DATE tag.
					oDAL.ExecNonQuery("DevDVRNewEdt_sp",
                        "'zh-tw'",
						strAction,
						CUtility.ToSQL(m_DeviceID, "STRING"),
						"N" + CUtility.ToSQL(m_DeviceName, "STRING"),
						CUtility.ToSQL(m_IPAddr, "STRING"),
						CUtility.ToSQL(m_CreateData, "DATE"),
						CUtility.ToSQL(m_CreateUser, "STRING"),
						CUtility.ToSQL(m_SMS, "STRING"),
						CUtility.ToSQL(m_Voice, "STRING"),
						"N" + CUtility.ToSQL(m_AlarmUserId, "STRING"),
						CUtility.ToSQL(m_ContinuousID, "STRING"),
						CUtility.ToSQL(m_LoginHCUser, "STRING"),
						CUtility.ToSQL(m_LoginHCPswd, "STRING")
					);
				}

				if (poDAL == null)
				{
					oDAL.CloseConn();
				}
				return true;
			}
			catch (Exception ex)
			{
				if (poDAL == null)
				{
					oDAL.CloseConn();
				}

				// The failure is rethrown as a plain Exception with the class and method name in
				// front of the message; the original exception is not kept as InnerException.
				throw new Exception(ClassName + ".Save:" + ex.Message);
			}
		}

		#endregion

		#region Other operations

		/// <summary>
		/// CreateData, AddedOrderNo and CallerLanguage are not set here and keep their type
		/// defaults.
		/// </summary>
		private void SetDefaultValue()
		{
			m_IsNewAdded = true;
			m_IsDeleted = false;
			m_DeviceID = "";
			m_DeviceName = "";
			m_IPAddr = "";
			m_CreateUser = "";
			m_SMS = "";
			m_Voice = "";
			m_AlarmUserId = "";
			m_ContinuousID = "";
			m_LoginHCUser = "";
			m_LoginHCPswd = "";
		}

        public void DataFromSource(IDataReader pdr)
        {
			// Marks the record as already stored, so a later Save issues EDIT or DELETE rather
			// than NEW.
			m_IsNewAdded = false;
            m_IsDeleted = false;
			// Each text column turns DBNull into an empty string and otherwise trims surrounding
			// whitespace; for example "DVR01  " becomes "DVR01".
			m_DeviceID = pdr["DeviceID"] == System.DBNull.Value ? string.Empty : pdr["DeviceID"].ToString().Trim();
			m_DeviceName = pdr["DeviceName"] == System.DBNull.Value ? string.Empty : pdr["DeviceName"].ToString().Trim();
			m_IPAddr = pdr["IPAddr"] == System.DBNull.Value ? string.Empty : pdr["IPAddr"].ToString().Trim();
			// A DBNull date becomes null, which Convert.ToDateTime turns into DateTime.MinValue
			// instead of throwing.
			m_CreateData = System.Convert.ToDateTime(pdr["CreateData"] == System.DBNull.Value ? null : pdr["CreateData"]);
			m_CreateUser = pdr["CreateUser"] == System.DBNull.Value ? string.Empty : pdr["CreateUser"].ToString().Trim();
			m_SMS = pdr["SMS"] == System.DBNull.Value ? string.Empty : pdr["SMS"].ToString().Trim();
			m_Voice = pdr["Voice"] == System.DBNull.Value ? string.Empty : pdr["Voice"].ToString().Trim();
			m_AlarmUserId = pdr["AlarmUserId"] == System.DBNull.Value ? string.Empty : pdr["AlarmUserId"].ToString().Trim();
			m_ContinuousID = pdr["ContinuousID"] == System.DBNull.Value ? string.Empty : pdr["ContinuousID"].ToString().Trim();
			m_LoginHCUser = pdr["LoginHCUser"] == System.DBNull.Value ? string.Empty : pdr["LoginHCUser"].ToString().Trim();
			m_LoginHCPswd = pdr["LoginHCPswd"] == System.DBNull.Value ? string.Empty : pdr["LoginHCPswd"].ToString().Trim();
        }

		#endregion
	}
}
