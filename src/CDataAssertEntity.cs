/*
 * Holds one asset record in memory and moves it between a data reader and a set of stored
 * procedures. DataFromSource fills the fields from a row and marks the entity as existing, while a
 * new instance starts marked as new with blank strings. The IsNewAdded and IsDeleted flags then
 * decide whether Save inserts, updates, deletes or does nothing. Save runs the asset's own
 * procedure first, then saves each attached child collection through the same CDAL, so the header
 * and children share one transaction. That transaction is either the caller's or one Save opens
 * and closes itself.
 */
using System;
using System.Data;
using SecWiboDal;

namespace WebBLL
{
	/// <summary>
	/// Binary serialization includes every instance field, so any non-null child collection
	/// assigned here must itself be serializable or serializing the entity fails at run time.
	/// </summary>
	[Serializable]
	public class CDataAssertEntity
	{
		/// <summary>
		/// Prefixed to every exception message raised by Save, so errors read like
		/// "CDataAssertEntity.Save:...".
		/// </summary>
		public static readonly string ClassName = "CDataAssertEntity";
		private string m_AssertID;
		private int m_AssertLevel;
		private string m_AssertUpperAssetID;
		private int m_AssertTypeID;
		private string m_StatusID;
		private string m_CustomerID;
		private string m_AssertBrand;
		private string m_AssertOwner;
		private string m_AssertClass;
		private string m_DefendMethod;
		private string m_AssertName;
		private decimal m_AssertValue;
		private string m_ImageLink;
		private string m_VideoLink;
		private string m_AudioLink;
		private string m_Temperature;
		private string m_Humidity;
		private string m_Lighteness;
		private string m_Address;
		private string m_Reference;
		private string m_Restriction;
		private string m_Expression;
		private bool m_CanControl;
		/// <summary>
		/// Set to DateTime.Now by SetDefaultValue and by DataFromSource when the column is null, so
		/// it is never left at DateTime.MinValue after either runs.
		/// </summary>
		private DateTime m_MarkKey;
		private string m_DBAddress;
		private string m_NewCode;

		/// <summary>
		/// These child collections stay null until assigned, and Save skips a null collection
		/// instead of failing.
		/// </summary>
		private CDictWaters m_DictWaters = null;
		private CDict7188s m_Dict7188s = null;
		private CDictTVWallServers m_DictTVWallServers = null;
		private CDictInfraredStudys m_DictInfraredStudys = null;
		private CDictServers m_DictServers = null;
		private CDictEmails m_DictEmails = null;
		/// <summary>
		/// Unlike the other collections this one is created up front, so Save enters its loop
		/// unless a caller assigns null.
		/// </summary>
		private CDictDVRs m_DictDVRs = new CDictDVRs();
		/// <summary>
		/// Together with m_IsDeleted this picks the action in Save: new and not deleted inserts,
		/// new and deleted is skipped, existing and deleted deletes, and existing and not deleted
		/// updates.
		/// </summary>
		private bool m_IsNewAdded;
		private bool m_IsDeleted;
		private int m_AddedOrderNo;
		private string m_CallerLanguage;

		public string AssertID
		{
			get { return m_AssertID; }
			set { m_AssertID = value; }
		}

		public int AssertLevel
		{
			get { return m_AssertLevel; }
			set { m_AssertLevel = value; }
		}

		public string AssertUpperAssetID
		{
			get { return m_AssertUpperAssetID; }
			set { m_AssertUpperAssetID = value; }
		}

		public int AssertTypeID
		{
			get { return m_AssertTypeID; }
			set { m_AssertTypeID = value; }
		}

		public string StatusID
		{
			get { return m_StatusID; }
			set { m_StatusID = value; }
		}

		public string CustomerID
		{
			get { return m_CustomerID; }
			set { m_CustomerID = value; }
		}

		public string AssertBrand
		{
			get { return m_AssertBrand; }
			set { m_AssertBrand = value; }
		}

		public string AssertOwner
		{
			get { return m_AssertOwner; }
			set { m_AssertOwner = value; }
		}

		public string AssertClass
		{
			get { return m_AssertClass; }
			set { m_AssertClass = value; }
		}

		public string DefendMethod
		{
			get { return m_DefendMethod; }
			set { m_DefendMethod = value; }
		}

		public string AssertName
		{
			get { return m_AssertName; }
			set { m_AssertName = value; }
		}

		public decimal AssertValue
		{
			get { return m_AssertValue; }
			set { m_AssertValue = value; }
		}

		public string ImageLink
		{
			get { return m_ImageLink; }
			set { m_ImageLink = value; }
		}

		public string VideoLink
		{
			get { return m_VideoLink; }
			set { m_VideoLink = value; }
		}

		public string AudioLink
		{
			get { return m_AudioLink; }
			set { m_AudioLink = value; }
		}

		public string Temperature
		{
			get { return m_Temperature; }
			set { m_Temperature = value; }
		}

		public string Humidity
		{
			get { return m_Humidity; }
			set { m_Humidity = value; }
		}

		public string Lighteness
		{
			get { return m_Lighteness; }
			set { m_Lighteness = value; }
		}

		public string Address
		{
			get { return m_Address; }
			set { m_Address = value; }
		}

		public string Reference
		{
			get { return m_Reference; }
			set { m_Reference = value; }
		}
		public string Restriction
		{
			get { return m_Restriction; }
			set { m_Restriction = value; }
		}
		public string Expression
		{
			get { return m_Expression; }
			set { m_Expression = value; }
		}
		public string NewCode
		{
			get { return m_NewCode; }
			set { m_NewCode = value; }
		}

		public bool CanControl
		{
			get { return m_CanControl; }
			set { m_CanControl = value; }
		}

		public DateTime MarkKey
		{
			get { return m_MarkKey; }
			set { m_MarkKey = value; }
		}

		public string DBAddress
		{
			get { return m_DBAddress; }
			set { m_DBAddress = value; }
		}

		public CDictWaters DictWaters
		{
			get { return m_DictWaters; }
			set { m_DictWaters = value; }
		}

		public CDict7188s Dict7188s
		{
			get { return m_Dict7188s; }
			set { m_Dict7188s = value; }
		}

		public CDictTVWallServers DictTVWallServers
		{
			get { return m_DictTVWallServers; }
			set { m_DictTVWallServers = value; }
		}

		public CDictInfraredStudys DictInfraredStudys
		{
			get { return m_DictInfraredStudys; }
			set { m_DictInfraredStudys = value; }
		}

		public CDictServers DictServers
		{
			get { return m_DictServers; }
			set { m_DictServers = value; }
		}

		public CDictDVRs DictDVRs
		{
			get { return m_DictDVRs; }
			set { m_DictDVRs = value; }
		}

		public CDictEmails DictEmails
		{
			get { return m_DictEmails; }
			set { m_DictEmails = value; }
		}

		public bool IsNewAdded
		{
			get { return m_IsNewAdded; }
			set { m_IsNewAdded = value; }
		}

		public bool IsDeleted	
		{
			get { return m_IsDeleted; }
			set { m_IsDeleted = value; }
		}

		public int AddedOrderNo
		{
			get { return m_AddedOrderNo; }
			set { m_AddedOrderNo = value; }
		}

		public string CallerLanguage
		{
			get { return m_CallerLanguage; }
			set { m_CallerLanguage = value; }
		}

		#region "Constructor and destructor"
		public CDataAssertEntity()
		{
			// A fresh entity counts as new, so saving it without further changes runs the insert
			// path.
			SetDefaultValue();
		}

		/// <summary>
		/// Builds a new entity and assigns the scalar fields, the flags and five of the child
		/// collections through the public setters. The flags are carried over, so saving the copy
		/// takes the same insert, update or delete path as the source.
		/// </summary>
		public CDataAssertEntity Copy()
		{
			CDataAssertEntity oCopyed = new CDataAssertEntity();
			oCopyed.AssertID = m_AssertID;
			oCopyed.AssertLevel = m_AssertLevel;
			oCopyed.AssertUpperAssetID = m_AssertUpperAssetID;
			oCopyed.AssertTypeID = m_AssertTypeID;
			oCopyed.StatusID = m_StatusID;
			oCopyed.CustomerID = m_CustomerID;
			oCopyed.AssertBrand = m_AssertBrand;
			oCopyed.AssertOwner = m_AssertOwner;
			oCopyed.AssertClass = m_AssertClass;
			oCopyed.DefendMethod = m_DefendMethod;
			oCopyed.AssertName = m_AssertName;
			oCopyed.AssertValue = m_AssertValue;
			oCopyed.ImageLink = m_ImageLink;
			oCopyed.VideoLink = m_VideoLink;
			oCopyed.AudioLink = m_AudioLink;
            oCopyed.Temperature = m_Temperature;
            oCopyed.Humidity = m_Humidity;
            oCopyed.Lighteness = m_Lighteness;
			oCopyed.Address = m_Address;
			oCopyed.Reference = m_Reference;
			oCopyed.Restriction = m_Restriction;
			oCopyed.Expression = m_Expression;
			oCopyed.CanControl = m_CanControl;
			oCopyed.MarkKey = m_MarkKey;
			oCopyed.DBAddress = m_DBAddress;
			oCopyed.NewCode = m_NewCode;
			oCopyed.DictWaters = m_DictWaters;
			oCopyed.Dict7188s = m_Dict7188s;
			oCopyed.DictTVWallServers = m_DictTVWallServers;
			oCopyed.DictInfraredStudys = m_DictInfraredStudys;
			oCopyed.DictServers = m_DictServers;
			oCopyed.IsNewAdded = m_IsNewAdded;
			oCopyed.IsDeleted = m_IsDeleted;
			oCopyed.AddedOrderNo = m_AddedOrderNo;
			return oCopyed;
		}

		/// <summary>
		/// Returns true on success and throws on failure instead of returning false. When poDAL is
		/// given, the caller must begin the transaction beforehand and commit or roll back
		/// afterwards.
		/// </summary>
		public bool Save( CDAL poDAL )
		{
			string cdaType = "";
			// The flag is read once here, so the action is fixed for the whole call.
			bool lbIsNewAdded = m_IsNewAdded;

			if (lbIsNewAdded)
			{
				// An entity that was added and then deleted before it was ever saved has no row to
				// remove, so Save returns at once without opening a connection.
				if (m_IsDeleted) return true;
				cdaType = "NEW";
			}
			else
			{
				if (m_IsDeleted) cdaType = "DELETE";
				else cdaType = "EDIT";
			}

			// Only updates and deletes need an existing key. An empty AssertID throws here, before
			// any connection or transaction is opened.
			if (cdaType != "NEW")
			{
				if (m_AssertID.Length == 0)
				{
					throw(new Exception(ClassName + ".Save:AssertID can not be empty."));
				}
			}

			//聯立呼叫，不作commit和rollback動作，由上層來統一處理
			bool lbOwnTrans = (poDAL == null);
			// With no caller-supplied CDAL, Save owns the connection. It begins, commits or rolls
			// back, and closes the transaction itself.
			if (lbOwnTrans)
			{
				poDAL = new CDAL();
				poDAL.BeginTrans();
			}
			
			try
			{
				// A delete removes the asset row and then the detail rows of every device
				// dictionary keyed by the same AssertID. That includes door, electricity and
				// hygrothermograph details, which have no collection on this entity.
				if (cdaType == "DELETE")
				{
					poDAL.CmdType = CmdType.StoreProcedure;
					// The language and action arguments are passed as literal quoted text, and the
					// key goes through CUtility.Quote, because the CDAL receives these values as
					// strings.
					poDAL.ExecNonQuery("DataAssertSelDel_sp", "'zh-tw'", "'DELETE'", CUtility.Quote(m_AssertID));
					poDAL.ExecNonQuery("DictDoorSelDel_sp", "'zh-tw'", "'DELETE_DETAIL'", CUtility.Quote(m_AssertID));
					poDAL.ExecNonQuery("DictElectricitySelDel_sp", "'zh-tw'", "'DELETE_DETAIL'", CUtility.Quote(m_AssertID));
					poDAL.ExecNonQuery("DictHygrothermographSelDel_sp", "'zh-tw'", "'DELETE_DETAIL'", CUtility.Quote(m_AssertID));
					poDAL.ExecNonQuery("DictWaterSelDel_sp", "'zh-tw'", "'DELETE_DETAIL'", CUtility.Quote(m_AssertID));
					poDAL.ExecNonQuery("Dict7188SelDel_sp", "'zh-tw'", "'DELETE_DETAIL'", CUtility.Quote(m_AssertID));
					poDAL.ExecNonQuery("DictTVWallServerSelDel_sp", "'zh-tw'", "'DELETE_DETAIL'", CUtility.Quote(m_AssertID));
					poDAL.ExecNonQuery("DictInfraredStudySelDel_sp", "'zh-tw'", "'DELETE_DETAIL'", CUtility.Quote(m_AssertID));
					poDAL.ExecNonQuery("DictServerSelDel_sp", "'zh-tw'", "'DELETE_DETAIL'", CUtility.Quote(m_AssertID));
					poDAL.ExecNonQuery("DictDVRSelDel_sp", "'zh-tw'", "'DELETE_DETAIL'", CUtility.Quote(m_AssertID));
					poDAL.ExecNonQuery("DictEmailSelDel_sp", "'zh-tw'", "'DELETE_DETAIL'", CUtility.Quote(m_AssertID));
				}
				else	//for "NEW" and "EDIT"
				{
					poDAL.CmdType = CmdType.StoreProcedure;

					// One procedure serves both insert and update, and cdaType tells it which. The
					// argument order here must match the procedure's parameter list exactly, since
					// values are passed by position.
					poDAL.ExecNonQuery("DataAssertNewEdt_sp"
						, "'zh-tw'"
						, cdaType
						, CUtility.ToSQL(m_AssertID, "STRING")
						, m_AssertLevel
						, CUtility.ToSQL(m_AssertUpperAssetID, "STRING")
						, m_AssertTypeID
						, CUtility.ToSQL(m_StatusID, "STRING")
						, CUtility.ToSQL(m_CustomerID, "STRING")
						, CUtility.ToSQL(m_AssertBrand, "STRING")
						, CUtility.ToSQL(m_AssertOwner, "STRING")
						, CUtility.ToSQL(m_AssertClass, "STRING")
						, CUtility.ToSQL(m_DefendMethod, "STRING")
						, CUtility.ToSQL(m_AssertName, "STRING")
						, m_AssertValue
						, CUtility.ToSQL(m_ImageLink, "STRING")
						, CUtility.ToSQL(m_VideoLink, "STRING")
						, CUtility.ToSQL(m_AudioLink, "STRING")
						, CUtility.ToSQL(m_Temperature, "STRING")
						, CUtility.ToSQL(m_Humidity, "STRING")
						, CUtility.ToSQL(m_Lighteness, "STRING")
						, CUtility.ToSQL(m_Address, "STRING")
						, CUtility.ToSQL(m_Reference, "STRING")
						, CUtility.ToSQL(m_Restriction, "STRING")
						, CUtility.ToSQL(m_Expression, "STRING")
						, CUtility.BoolToInt(m_CanControl)
						, CUtility.ToSQL(m_MarkKey, "DATE")
						, CUtility.ToSQL(m_DBAddress, "STRING")
						, CUtility.ToSQL(m_NewCode, "STRING")
						);
				}

				// Children are saved after the asset row on every path, including delete, and each
				// child's own flags decide what it does. Passing poDAL makes each child join this
				// transaction instead of opening its own.
				if (m_DictWaters != null)
				{
					foreach (CDictWater oWater in m_DictWaters)
					{
						oWater.Save(poDAL);
					}
				}

				if (m_Dict7188s != null)
				{
					foreach (CDict7188 o7188 in m_Dict7188s)
					{
						o7188.Save(poDAL);
					}
				}

				if (m_DictTVWallServers != null)
				{
					foreach (CDictTVWallServer oTVWall in m_DictTVWallServers)
					{
						oTVWall.Save(poDAL);
					}
				}

				if (m_DictInfraredStudys != null)
				{
					foreach (CDictInfraredStudy oIR in m_DictInfraredStudys)
					{
						oIR.Save(poDAL);
					}
				}

				if (m_DictServers != null)
				{
					foreach (CDictServer oServer in m_DictServers)
					{
						oServer.Save(poDAL);
					}
				}

				// Same pattern as above. The order of these loops is the order in which child rows
				// are written within the transaction.
				if (m_DictDVRs != null)
				{
					foreach (CDictDVR oDVR in m_DictDVRs)
					{
						oDVR.Save(poDAL);
					}
				}

				if (m_DictEmails != null)
				{
					foreach (CDictEmail oEmail in m_DictEmails)
					{
						oEmail.Save(poDAL);
					}
				}

				// Commit happens only after the header and all children succeed. When the caller
				// owns the transaction, nothing is committed here.
				if (lbOwnTrans)
				{
					poDAL.CommitTrans();
					poDAL.CloseConn();
				}

				return true;
			}
			catch (Exception e)
			{
				// A failure in the header or in any child rolls back everything only when Save
				// owns the transaction. Otherwise rollback is left to the caller, and the
				// connection stays open.
				if (lbOwnTrans)
				{
					poDAL.RollbackTrans();
					poDAL.CloseConn();
				}
				// The original exception is replaced by a plain Exception carrying only its
				// message with this class's prefix, so callers cannot catch the inner exception's
				// specific type.
				throw(new Exception(ClassName + ".Save:" + e.Message));
			}
		}
		#endregion

		/// <summary>
		/// Gives every string field a non-null empty value, so the Length check in Save and the
		/// ToSQL calls see "" instead of null. m_NewCode is not set here and stays null.
		/// </summary>
		private void SetDefaultValue()
		{
			// New until loaded from a row: DataFromSource is the only shown code, apart from the
			// setter, that clears this flag.
			m_IsNewAdded = true;
			m_IsDeleted = false;
			m_AssertID = "";
			m_AssertUpperAssetID = "";
			m_StatusID = "";
			m_CustomerID = "";
			m_AssertBrand = "";
			m_AssertOwner  = "";
			m_AssertClass = "";
			m_DefendMethod = "";
			m_AssertName = "";
			m_ImageLink = "";
			m_VideoLink  = "";
			m_AudioLink  = "";
            m_Temperature = "";
            m_Humidity = "";
            m_Lighteness = "";
			m_Address = "";
			m_Reference = "";
			m_Restriction = "";
			m_Expression= "";
			// A new entity is stamped with the creation time, not a null date, so the "DATE"
			// argument to the procedure always has a value.
			m_MarkKey = DateTime.Now;
			m_DBAddress = "";
		}

		/// <summary>
		/// Maps one row of the reader to the fields. Every listed column must exist in the result
		/// set, or the indexer lookup fails.
		/// </summary>
		public void DataFromSource(IDataReader pdr)
		{
			// A loaded row is treated as already stored, so a later Save updates it, or deletes it
			// if IsDeleted is set.
			m_IsNewAdded = false;
			m_IsDeleted = false;
			// Null strings become "" and non-null strings are trimmed, which strips padding from
			// fixed-width char columns.
			m_AssertID = ((pdr["AssertID"]) == DBNull.Value ? string.Empty : pdr["AssertID"].ToString().Trim());
			// A null number becomes 0 before conversion, because Convert.ToInt32 cannot take
			// DBNull.
			m_AssertLevel = Convert.ToInt32((pdr["AssertLevel"] == DBNull.Value ? 0 : pdr["AssertLevel"]));
			m_AssertUpperAssetID = ((pdr["AssertUpperAssetID"]) == DBNull.Value ? string.Empty : pdr["AssertUpperAssetID"].ToString().Trim());
			m_AssertTypeID = Convert.ToInt32((pdr["AssertTypeID"] == DBNull.Value ? 0 : pdr["AssertTypeID"]));
			m_StatusID = ((pdr["StatusID"]) == DBNull.Value ? string.Empty : pdr["StatusID"].ToString().Trim());
			m_CustomerID = ((pdr["CustomerID"]) == DBNull.Value ? string.Empty : pdr["CustomerID"].ToString().Trim());
			m_AssertBrand = ((pdr["AssertBrand"]) == DBNull.Value ? string.Empty : pdr["AssertBrand"].ToString().Trim());
			m_AssertOwner = ((pdr["AssertOwner"]) == DBNull.Value ? string.Empty : pdr["AssertOwner"].ToString().Trim());
			m_AssertClass = ((pdr["AssertClass"]) == DBNull.Value ? string.Empty : pdr["AssertClass"].ToString().Trim());
			m_DefendMethod = ((pdr["DefendMethod"]) == DBNull.Value ? string.Empty : pdr["DefendMethod"].ToString().Trim());
			m_AssertName = ((pdr["AssertName"]) == DBNull.Value ? string.Empty : pdr["AssertName"].ToString().Trim());
			m_AssertValue = Convert.ToDecimal((pdr["AssertValue"] == DBNull.Value ? 0 : pdr["AssertValue"]));
			m_ImageLink = ((pdr["ImageLink"]) == DBNull.Value ? string.Empty : pdr["ImageLink"].ToString().Trim());
			m_VideoLink  = ((pdr["VideoLink"]) == DBNull.Value ? string.Empty : pdr["VideoLink"].ToString().Trim());
			m_AudioLink  = ((pdr["AudioLink"]) == DBNull.Value ? string.Empty : pdr["AudioLink"].ToString().Trim());
			m_Temperature = ((pdr["Temperature"]) == DBNull.Value ? string.Empty : pdr["Temperature"].ToString().Trim());
            m_Humidity = ((pdr["Humidity"]) == DBNull.Value ? string.Empty : pdr["Humidity"].ToString().Trim());
            m_Lighteness = ((pdr["Lighteness"]) == DBNull.Value ? string.Empty : pdr["Lighteness"].ToString().Trim());
			m_Address = ((pdr["Address"]) == DBNull.Value ? string.Empty : pdr["Address"].ToString().Trim());
			m_Reference = ((pdr["Reference"]) == DBNull.Value ? string.Empty : pdr["Reference"].ToString().Trim());
			m_Restriction = ((pdr["Restriction"]) == DBNull.Value ? string.Empty : pdr["Restriction"].ToString().Trim());
			m_Expression = ((pdr["Expression"]) == DBNull.Value ? string.Empty : pdr["Expression"].ToString().Trim());
			// A null flag is read as 0, which converts to false. Any nonzero numeric value
			// converts to true.
			m_CanControl = Convert.ToBoolean((pdr["CanControl"] == DBNull.Value ? 0 : pdr["CanControl"]));
			// The date goes through its string form, so the parse relies on the current culture
			// reading back the text it produced. A null date becomes the load time.
			m_MarkKey = (pdr["MarkKey"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(pdr["MarkKey"].ToString()));
			m_DBAddress = ((pdr["DBAddress"]) == DBNull.Value ? string.Empty : pdr["DBAddress"].ToString().Trim());

			// After loading, NewCode starts equal to the stored key and is sent to the procedure
			// as a separate argument next to AssertID.
			m_NewCode = m_AssertID;
		}
	}
}
