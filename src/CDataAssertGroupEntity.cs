/*
 * Holds one asset-group record and decides how to persist it from two flags, IsNewAdded and
 * IsDeleted. A new instance starts flagged as new with empty strings. DataFromSource loads a
 * reader row and clears both flags, which marks the object as an existing record. Save turns the
 * flag pair into an action and calls one of two stored procedures through a CDAL. The CDAL is
 * either the caller's, which stays open, or one Save creates and closes itself. Copy builds a
 * fresh instance from the stored field values.
 */
using System;
using System.Data;

using SecWiboDal;

namespace WebBLL
{
	/// <summary>
	/// Summary description for CHotSpotDataAssertGroupEntity.
	/// </summary>
	[Serializable]
	public class CDataAssertGroupEntity 
	{
		/// <summary>
		/// Prefix for every exception message that Save throws, so errors name this class.
		/// </summary>
		public static readonly string ClassName = "CDataAssertGroupEntity";

		string m_AssertGroupID;
		int m_AssertGroupLevel;
		string m_GroupUpperAssetID;
		string m_AssertGroupName;
		int m_AssertOrder;
		string m_AssertGroupType;
		string m_AssertOwner;
		/// <summary>
		/// Sent to the stored procedure next to AssertGroupID; DataFromSource starts it equal to
		/// the loaded ID.
		/// </summary>
		string m_NewCode;
		
		/// <summary>
		/// These two flags together choose Save's action; both are reset by SetDefaultValue and
		/// DataFromSource.
		/// </summary>
		bool m_IsNewAdded;
		bool m_IsDeleted;
		int m_AddedOrderNo;
		string m_CallerLanguage;
			


		public String AssertGroupID
		{
			get { return m_AssertGroupID; }
			
			set { m_AssertGroupID = value; }
		}         
		
		public int AssertGroupLevel
		{
			get { return m_AssertGroupLevel; }
			
			set 
			{			
				m_AssertGroupLevel = value; 
			}
		}   
		
		public String GroupUpperAssetID
		{
			get { return m_GroupUpperAssetID; }
			
			set 
			{			
				m_GroupUpperAssetID = value; 
			}
		}         
		
		public String AssertGroupName
		{
			get { return m_AssertGroupName; }
			
			set { m_AssertGroupName = value; }
		}         
		
		public String AssertGroupType
		{
			get { return m_AssertGroupType; }
			
			set { m_AssertGroupType = value; }
		}         
		
		public int AssertOrder
		{
			get { return m_AssertOrder; }
			
			set 
			{			
				m_AssertOrder = value; 
			}
		}   
		
		public String NewCode
		{
			get { return m_NewCode; }
			
			set { m_NewCode = value; }
		}         
		
		public String AssertOwner
		{
			get { return m_AssertOwner; }
			
			set { m_AssertOwner = value; }
		}         

		

		public bool IsNewAdded
		{
			get {return m_IsNewAdded;}
			set {m_IsNewAdded = value;}
		}

		public bool IsDeleted
		{
			get {return m_IsDeleted;}
			set {m_IsDeleted = value;}
		}

		public int AddedOrderNo
		{
			get{return m_AddedOrderNo;}
			set{m_AddedOrderNo = value;}
		}

		public string CallerLanguage
		{
			get{return m_CallerLanguage;}
			set{m_CallerLanguage = value;}
		}
		#region constructor	
		/// <summary>
		/// Defaults make a fresh object count as unsaved, so Save inserts it unless IsNewAdded is
		/// cleared first.
		/// </summary>
		public CDataAssertGroupEntity() 
		{ 
			SetDefaultValue();
		}	
		#endregion constructor

		#region Copy
		/// <summary>
		/// The constructor marks the new object as new, but the flag assignments below overwrite
		/// that, so a copy of a loaded record still saves as an EDIT.
		/// </summary>
		public CDataAssertGroupEntity Copy()
		{
			CDataAssertGroupEntity objRes = new CDataAssertGroupEntity();
			objRes.AssertGroupID = this.m_AssertGroupID;
			objRes.AssertGroupLevel = this.m_AssertGroupLevel;
			objRes.GroupUpperAssetID = this.m_GroupUpperAssetID;
			objRes.AssertGroupName = this.m_AssertGroupName;
			objRes.AssertOrder = this.m_AssertOrder;
			objRes.AssertGroupType = this.m_AssertGroupType;
			objRes.AssertOwner = this.m_AssertOwner;
			objRes.NewCode = this.m_NewCode;
			objRes.IsNewAdded = this.m_IsNewAdded;
			objRes.IsDeleted = this.m_IsDeleted;
			objRes.AddedOrderNo = this.m_AddedOrderNo;
			return objRes;

		}
		#endregion
		#region Save
		/// <summary>
		/// Finds which parameters are empty and assigns them to default values; then
		/// it create insert or update statements based on the record contents. Both
		/// the insert and update statements use stored procedures for data access.
		/// </summary>
		/// <returns>Boolean true if its a successful operation; otherwise false if an exception is thrown.</returns>
		public bool Save(CDAL poDAL)
		{
			/*這段比較複雜，所以做法是在 BLL 中先判定是 new or edit or delete由參數
			 <strAction>來封裝，再在 Stored procedure來進行 INSERT/UPDATE/DELETE的動作
			*/
			string strAction="";
			
			// Flag table: new and deleted does nothing and returns true; new gives NEW; existing
			// and deleted gives DELETE; existing otherwise gives EDIT.
			if( this.IsNewAdded)
			{
				if( this.IsDeleted)
					// nothing happened because it's a new record, but is asked to be deleted
					return true;
				strAction = "NEW";
			}
			else
			{
				if( this.IsDeleted)
					strAction = "DELETE";
				else
					// neither newed nor deleted
					strAction = "EDIT";
			}
			
			// EDIT and DELETE locate the row by AssertGroupID, so an empty key is rejected before
			// any database work; SetDefaultValue and DataFromSource never leave it null.
			if( strAction != "NEW")
			{
				//如果是新增就可以不用判斷唯一性
				if( AssertGroupID.Length == 0 )
				{
					throw new Exception( ClassName + ".Save:AssertGroupID can not be empty.");
				}
			}			
			CDAL oDAL;
			// A caller-supplied CDAL keeps its owner's lifetime and is not closed here; only a
			// CDAL created in this method is closed, on both success and failure.
			if(poDAL == null)
			{
				oDAL = new CDAL();
			}
			else
			{
				oDAL  =  poDAL;
			}
			

			try
			{
				if (strAction == "DELETE")
				{
					oDAL.CmdType = CmdType.StoreProceduce;
					// Deletion sends only the key; the other fields are not passed.
					oDAL.ExecNonQuery("DataAssertGroupSelDel_sp","'zh-tw'","'DELETE'",
						CUtility.Quote(this.m_AssertGroupID));
					
				}
				else
				{
					oDAL.CmdType = CmdType.StoreProceduce;
					// NEW and EDIT share one procedure, told apart by strAction; string fields
					// pass through CUtility.ToSQL with "STRING", while integers are passed
					// unchanged.
					oDAL.ExecNonQuery("DataAssertGroupNewEdt_sp","'zh-tw'",strAction,
						CUtility.ToSQL(this.m_AssertGroupID,"STRING"),this.m_AssertGroupLevel,CUtility.ToSQL(this.m_GroupUpperAssetID,"STRING"),
						CUtility.ToSQL(this.m_AssertGroupName,"STRING"),this.m_AssertOrder,CUtility.ToSQL(this.m_AssertGroupType,"STRING"),
						CUtility.ToSQL(this.m_AssertOwner,"STRING"), CUtility.ToSQL(this.m_NewCode,"STRING"));
					
				}

				if(poDAL == null)
				{
					oDAL.CloseConn();
				}

				return true;
			}
			catch (Exception ex)
			{
				if(poDAL == null)
				{
					oDAL.CloseConn();
				}
                // Only the inner message survives the rethrow; the original exception type and
                // stack trace are not kept.
                throw new Exception(ClassName + ".Save:" + ex.Message);				
			}	
			
		}
		#endregion Save

		#region SetDefaultValue
		/// <summary>
		/// Integer fields and m_NewCode are not set here and keep their CLR defaults of 0 and null.
		/// </summary>
		private void SetDefaultValue()
		{
			this.m_IsNewAdded = true;
			this.m_IsDeleted = false;
			m_AssertGroupID = "";
			this.m_GroupUpperAssetID = "";
			this.m_AssertGroupName = "";
			this.m_AssertGroupType = "";
			this.m_AssertOwner = "";
		}
		#endregion SetDefaultValue
		
		#region DataFromSource
		/// <summary>
		/// The caller must already have positioned the reader on a row. A DBNull string becomes ""
		/// and a DBNull integer becomes 0. Strings are trimmed, so "  G01 " is stored as "G01".
		/// Convert.ToInt32 throws if a column holds something that isn't numeric.
		/// </summary>
		public void DataFromSource(IDataReader pdr)
		{
			m_IsNewAdded = false;
			this.m_IsDeleted = false;
			this.m_AssertGroupID = pdr["AssertGroupID"] == System.DBNull.Value ? string.Empty : pdr["AssertGroupID"].ToString().Trim();
			this.m_AssertGroupLevel = Convert.ToInt32(pdr["AssertGroupLevel"] == System.DBNull.Value ? 0 : pdr["AssertGroupLevel"]);
			this.m_GroupUpperAssetID = pdr["GroupUpperAssetID"] == System.DBNull.Value ? string.Empty : pdr["GroupUpperAssetID"].ToString().Trim();
			this.m_AssertGroupName = pdr["AssertGroupName"] == System.DBNull.Value ? string.Empty : pdr["AssertGroupName"].ToString().Trim();
			this.m_AssertOrder = Convert.ToInt32(pdr["AssertOrder"] == System.DBNull.Value ? 0 : pdr["AssertOrder"]);
			this.m_AssertGroupType = pdr["AssertGroupType"] == System.DBNull.Value ? string.Empty : pdr["AssertGroupType"].ToString().Trim();
			this.m_AssertOwner = pdr["AssertOwner"] == System.DBNull.Value ? string.Empty : pdr["AssertOwner"].ToString().Trim();
			// The loaded ID is the starting value for NewCode, so a record saved with no edits
			// sends matching ID and code.
			this.m_NewCode = m_AssertGroupID;
		}
		#endregion DataFromSource
	}
}
