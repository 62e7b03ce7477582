using System;
using System.Data;
using SecWiboDal;

namespace WebBLL
{
	/// <summary>
	/// Entity class of the 7188 device dictionary.
	/// </summary>
	[Serializable]
	public class CDict7188Entity
	{
		#region declarations
		/// <summary>
		/// Class name.
		/// </summary>
		public static readonly string ClassName = "CDict7188Entity";

		#region properties declarations
		private string m_AssertID;
		private string m_IP;
		private string m_LocalPort;
		private string m_RemotePort;
		private string m_STX;
		private string m_ETX;
		#endregion declarations

		#region inner embeded declarations
		private bool m_IsNewAdded;
		private bool m_IsDeleted;
		private int m_AddedOrderNo;
		private string m_CallerLanguage;
		private CDataAssert m_DataAssert;
		#endregion inner embeded declarations

		#endregion declarations

		#region constructor
		/// <summary>
		/// Constructor.
		/// </summary>
		public CDict7188Entity()
		{
			SetDefaultValue();
		}
		#endregion constructor

		#region properties

#region general
		/// <summary>
		/// 服務器標籤.
		/// </summary>
		public string AssertID
		{
			get { return m_AssertID; }
			set { m_AssertID = value; }
		}

		/// <summary>
		/// IP位址.
		/// </summary>
		public string IP
		{
			get { return m_IP;}
			set { m_IP=value; }
		}
		/// <summary>
		/// UDP通訊Local端Port.
		/// </summary>
		public string LocalPort
		{
			get { return m_LocalPort;}
			set { m_LocalPort=value; }
		}
		/// <summary>
		/// UDP通訊Remote端Port.
		/// </summary>
		public string RemotePort
		{
			get { return m_RemotePort;}
			set { m_RemotePort=value; }
		}
		/// <summary>
		/// 通訊開始字元.
		/// </summary>
		public string STX
		{
			get { return m_STX;}
			set { m_STX=value; }
		}
		/// <summary>
		/// 通訊終止字元.
		/// </summary>
		public string ETX
		{
			get { return m_ETX;}
			set { m_ETX=value; }
		}
#endregion general

#region inner embeder
		/// <summary>
		/// A value shows the entity is a newly added one.
		/// </summary>
		public bool IsNewAdded
		{
			get {return m_IsNewAdded;}
			set {m_IsNewAdded=value;}
		}
		/// <summary>
		/// A value shows the entity is a deleted one.
		/// </summary>
		public bool IsDeleted
		{
			get {return m_IsDeleted;}
			set {m_IsDeleted=value;}
		}
		/// <summary>
		/// The ordered number of the entity. This only used for NEW insertion
		/// and has no meanning under DataBase, but it is HELPFUL.
		/// </summary>
		public int AddedOrderNo
		{
			get {return m_AddedOrderNo;}
			set {m_AddedOrderNo=value;}
		}
		/// <summary>
		/// Indicates the caller return message language
		/// </summary>
		public string CallerLanguage
		{
			get {return m_CallerLanguage;}
			set {m_CallerLanguage=value;}
		}

		#region General

		/// <summary>
		/// Get the instance.
		/// </summary>
		public CDataAssert DataAssert
		{
			get 
			{ 
				// Each read of this property queries the database again and replaces the cached
				// instance, so callers should hold the result instead of reading it repeatedly.
				if (m_AssertID != "")
				{
					// An AssertID with no matching record yields null rather than an empty
					// instance.
					if (CDataAssert.Exists(this.AssertID))
					{
						m_DataAssert = new CDataAssert();
						m_DataAssert.Load(m_AssertID);
					}
					else
						m_DataAssert = null;
				}
				else
				{
					m_DataAssert = null;
				}

				return m_DataAssert; 
			}
		}

		#endregion General

		#endregion inner embeder
		#endregion properties

		#region methods
		/// <summary>
		/// Copy.
		/// </summary>
		public CDict7188Entity Copy()
		{
			// CallerLanguage is not copied; the copy keeps whatever the constructor leaves it as.
			CDict7188Entity oNew = new CDict7188Entity();
			oNew.AssertID = m_AssertID;
			oNew.IP = m_IP;
			oNew.LocalPort = m_LocalPort;
			oNew.RemotePort = m_RemotePort;
			oNew.STX = m_STX;
			oNew.ETX = m_ETX;
			oNew.IsNewAdded = m_IsNewAdded;
			oNew.IsDeleted = m_IsDeleted;
			oNew.AddedOrderNo = m_AddedOrderNo;
			return oNew;
		}

		/// <summary>
		/// Save: New, Edit or Delete.
		/// </summary>
		public bool Save(CDAL poDAL)
		{

			string sType="";

			// An entity that was added and then deleted before it was ever saved has no row to
			// remove, so it is skipped and still reports success.
			if (this.IsNewAdded)
			{
				if (this.IsDeleted) return true;
				else 
					sType="NEW";
			}
			else
			{
				if (this.IsDeleted) sType="DELETE";
				else 
					sType="EDIT";
			}

			// NEW rows may have an empty AssertID, but EDIT and DELETE need it as the key.
			if (sType!="NEW")
			{
				//Check the keys for non-NEW writing
				if (m_AssertID.Length==0)
				{
					throw new Exception(ClassName+".Save:AssertID can not be empty.");
				}
			}

			CDAL oDAL;
			// A caller-supplied CDAL stays open so several saves can share one connection; only a
			// connection created here is closed here.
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
				if (sType=="DELETE")
				{
					oDAL.CmdType=CmdType.StoreProcedure;
					oDAL.ExecNonQuery("Dict7188SelDel_sp","'zh-tw'","'DELETE'",CUtility.Quote(m_AssertID));
				}
				else
				{
					oDAL.CmdType=CmdType.StoreProcedure;
					// sType is passed as it stands, while the other literals are passed
					// pre-quoted; keep both forms unchanged unless the procedure call changes with
					// them.
					oDAL.ExecNonQuery("Dict7188NewEdt_sp","'zh-tw'",sType,
CUtility.ToSQL(m_AssertID,"STRING"),
CUtility.ToSQL(m_IP,"STRING"),
CUtility.ToSQL(m_LocalPort,"STRING"),
CUtility.ToSQL(m_RemotePort,"STRING"),
CUtility.ToSQL(m_STX,"STRING"),
CUtility.ToSQL(m_ETX,"STRING"));
				}

				if (poDAL == null)
				{
					oDAL.CloseConn();
				}

				return true;
			}
			catch(Exception error)
			{
				// Close only the connection this method opened, then rethrow with the class name
				// prefixed.
				if (poDAL == null)
				{
					oDAL.CloseConn();
				}

				throw new Exception(ClassName+".Save:"+error.Message);
			}
		}

		#endregion methods

		#region utilities
		/// <summary>
		/// Empty strings rather than null, so Save's AssertID length check and the DataAssert test
		/// never meet a null.
		/// </summary>
		private void SetDefaultValue()
		{
			m_IsNewAdded = true;
			m_IsDeleted =false;
			m_AssertID= "";
			m_IP= "";
			m_LocalPort= "";
			m_RemotePort= "";
			m_STX= "";
			m_ETX= "";
		}
		#endregion utilities

		#region data
		/// <summary>
		/// Load data from a IDataReader source.
		/// </summary>
		public void DataFromSource(IDataReader pdr)
		{

			// Rows read from the database are existing records, so a later Save issues EDIT or
			// DELETE instead of NEW.
			m_IsNewAdded = false;
			m_IsDeleted = false;

			// DBNull becomes an empty string and values are trimmed, so padded columns compare
			// equal to unpadded input.
			m_AssertID=pdr["AssertID"]==System.DBNull.Value?string.Empty:pdr["AssertID"].ToString().Trim();
			m_IP=pdr["IP"]==System.DBNull.Value?string.Empty:pdr["IP"].ToString().Trim();
			m_LocalPort=pdr["LocalPort"]==System.DBNull.Value?string.Empty:pdr["LocalPort"].ToString().Trim();
			m_RemotePort=pdr["RemotePort"]==System.DBNull.Value?string.Empty:pdr["RemotePort"].ToString().Trim();
			m_STX=pdr["STX"]==System.DBNull.Value?string.Empty:pdr["STX"].ToString().Trim();
			m_ETX=pdr["ETX"]==System.DBNull.Value?string.Empty:pdr["ETX"].ToString().Trim();

			
		}
		#endregion data
	}
}
