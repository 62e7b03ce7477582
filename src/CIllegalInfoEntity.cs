/*
 * Maps one illegal-info database row to an object and writes it back through stored procedures.
 * The constructor or DataFromSource sets the IsNewAdded and IsDeleted flags. Save reads those
 * flags to choose a NEW, EDIT or DELETE call, or to skip the database. Copy builds a fresh
 * instance and then copies the data fields onto it. Save can run on a CDAL supplied by the caller,
 * or open and close its own when given null.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SecWiboDal;

namespace WebBLL
{
	[Serializable]
	public class CIllegalInfoEntity
	{
		public static readonly string ClassName = "CIllegalInfoEntity";

		
		#region "Attributes"
		
		/// <summary>
		/// Key used by Save for EDIT and DELETE; the constructor leaves it null, so a fresh entity
		/// can only be saved as NEW until this is set.
		/// </summary>
		private string m_IllegalId;
		public string IllegalId
		{
			get{return m_IllegalId;}
			set{m_IllegalId=value;}
		}
			
		
		private string m_AssertId;
		public string AssertId
		{
			get{return m_AssertId;}
			set{m_AssertId=value;}
		}
			
		
		private string m_CarNo;
		public string CarNo
		{
			get{return m_CarNo;}
			set{m_CarNo=value;}
		}
			
		
		private string m_IllegalAddress;
		public string IllegalAddress
		{
			get{return m_IllegalAddress;}
			set{m_IllegalAddress=value;}
		}
			
		
		private string m_CarType;
		public string CarType
		{
			get{return m_CarType;}
			set{m_CarType=value;}
		}
			
		
		private string m_IllegalType;
		public string IllegalType
		{
			get{return m_IllegalType;}
			set{m_IllegalType=value;}
		}
			
		
		private string m_IllegalContent;
		public string IllegalContent
		{
			get{return m_IllegalContent;}
			set{m_IllegalContent=value;}
		}
			
		
		private string m_CollectionDepart;
		public string CollectionDepart
		{
			get{return m_CollectionDepart;}
			set{m_CollectionDepart=value;}
		}
			
		
		private string m_Status;
		public string Status
		{
			get{return m_Status;}
			set{m_Status=value;}
		}
			
		
		private string m_CarSpeed;
		public string CarSpeed
		{
			get{return m_CarSpeed;}
			set{m_CarSpeed=value;}
		}
			
		
		private string m_IllegalPic;
		public string IllegalPic
		{
			get{return m_IllegalPic;}
			set{m_IllegalPic=value;}
		}
			
		
		

		/// <summary>
		/// SetDefaultValue does not touch CreatedTime or EditTime, so on a new entity they stay
		/// DateTime.MinValue until assigned or loaded.
		/// </summary>
		private DateTime m_CreatedTime;
		public DateTime CreatedTime
		{
			get{return m_CreatedTime;}
			set{m_CreatedTime=value;}
		}
			
		
		

		private DateTime m_EditTime;
		public DateTime EditTime
		{
			get{return m_EditTime;}
			set{m_EditTime=value;}
		}
			
		
		
		private bool m_IsOtherCity;
		public bool IsOtherCity
		{
			get{return m_IsOtherCity;}
			set{m_IsOtherCity=value;}
		}
			
		
		/// <summary>
		/// Sent as the last argument of the NEW/EDIT procedure; after a load it equals IllegalId,
		/// while a new entity leaves it null until set.
		/// </summary>
		private string m_NewCode;
		public string NewCode
		{
			get{return m_NewCode;}
			set{m_NewCode=value;}
		}
		
		/// <summary>
		/// Together with IsDeleted this picks the Save mode: new and not deleted gives NEW, loaded
		/// and not deleted gives EDIT, loaded and deleted gives DELETE, new and deleted sends
		/// nothing.
		/// </summary>
		private bool m_IsNewAdded = true;
		public bool IsNewAdded
		{
		    get{return m_IsNewAdded;}			    
		    set{m_IsNewAdded=value;}			    
		}
		
		private bool m_IsDeleted;
		public bool IsDeleted
		{
		    get{return m_IsDeleted;}			    
		    set{m_IsDeleted=value;}			    
		}
		
		private int m_AddedOrderNo;
		public int AddedOrderNo
		{
			get{return m_AddedOrderNo;}
			set{m_AddedOrderNo=value;}
		}
		
		
		
		private string m_CallerLanguage;
		public string CallerLanguage
		{
			get{return m_CallerLanguage;}
			set{m_CallerLanguage=value;}
		}
		#endregion
		
		
		#region "Constructor"
		public CIllegalInfoEntity()
		{
		    SetDefaultValue();
		}
		#endregion "Constructor"
		
		/// <summary>
		/// Return a duplicate of this entity.
		/// </summary>
		public CIllegalInfoEntity Copy()
		{
			// Building through the constructor runs SetDefaultValue first; each assignment below
			// then overwrites those defaults with this entity's values.
			CIllegalInfoEntity loEntity = new CIllegalInfoEntity();
			loEntity.IllegalId = this.m_IllegalId;
			loEntity.AssertId = this.m_AssertId;
			loEntity.CarNo = this.m_CarNo;
			loEntity.IllegalAddress = this.m_IllegalAddress;
			loEntity.CarType = this.m_CarType;
			loEntity.IllegalType = this.m_IllegalType;
			loEntity.IllegalContent = this.m_IllegalContent;
			loEntity.CollectionDepart = this.m_CollectionDepart;
			loEntity.Status = this.m_Status;
			loEntity.CarSpeed = this.m_CarSpeed;
			loEntity.IllegalPic = this.m_IllegalPic;
			loEntity.CreatedTime = this.m_CreatedTime;
			loEntity.EditTime = this.m_EditTime;
			loEntity.IsOtherCity = this.m_IsOtherCity;
			loEntity.NewCode = this.m_NewCode;
			loEntity.IsNewAdded = this.m_IsNewAdded;
			loEntity.IsDeleted = this.m_IsDeleted;
			loEntity.AddedOrderNo = this.m_AddedOrderNo;
			return loEntity;
		}

		/// <summary>
		/// Save data from entity into table in database
		/// </summary>
		/// <param name="poDAL">data access layer class.</param>
		public bool Save(CDAL poDAL)
		{
		    string lsMode = "";
		    CDAL oDAL;
		    
		    // Check Added or Edited
		    if(IsNewAdded)
		    {
		        // A row added and then deleted before it was ever saved has nothing stored, so
		        // Save reports success without creating or using a DAL.
		        if(IsDeleted)
		        {
		            return true;
		        }
		        lsMode = "NEW"; // NEW
		    }
		    else
		    {
		        if(IsDeleted)
		        {
		            lsMode = "DELETE"; // DELETE
		        }
		        else lsMode = "EDIT"; // EDIT
		    }
		    
		    // Check PK
		    if(lsMode != "NEW")
		    {
		        // EDIT and DELETE need the key and throw before any DAL is created; NEW may run
		        // with an empty IllegalId.
		        if(string.IsNullOrEmpty(this.m_IllegalId))
		        {
				    throw new Exception( ClassName +".Save:IllegalId can not be empty.");
		        }
		    }
		    
		    
		    // Create instance of DAL
			if(poDAL==null)
			{
			    // When no DAL is passed, Save owns this connection and closes it on both success
			    // and failure; a passed-in DAL is left open for the caller to manage.
			    oDAL = new CDAL();
			}
			else
			{
			    oDAL = poDAL;
			}
			
			// Save
			try
			{
				if (lsMode == "DELETE")
				{
					oDAL.CmdType = CmdType.StoredProcedure;
					// DELETE sends only the language literal, the mode and the key to the
					// select/delete procedure.
					oDAL.ExecNonQuery("IllegalInfoSelDel_sp","'zh-tw'","'DELETE'", CUtility.Quote(this.m_IllegalId) );//DELETE
				}
				else // (NEW or EDIT)
				{
					oDAL.CmdType = CmdType.StoredProcedure;
					// Arguments are positional, so reordering, adding or removing a field here
					// changes which procedure parameter each value lands in.
					oDAL.ExecNonQuery("IllegalInfoNewEdt_sp",
						"'zh-tw'",lsMode,CUtility.ToSQL(m_IllegalId,"STRING")
						,CUtility.ToSQL(m_AssertId,"STRING")
						,CUtility.ToSQL(m_CarNo,"STRING")
						,CUtility.ToSQL(m_IllegalAddress,"STRING")
						,CUtility.ToSQL(m_CarType,"STRING")
						,CUtility.ToSQL(m_IllegalType,"STRING")
						,CUtility.ToSQL(m_IllegalContent,"STRING")
						,CUtility.ToSQL(m_CollectionDepart,"STRING")
						,CUtility.ToSQL(m_Status,"STRING")
						,CUtility.ToSQL(m_CarSpeed,"STRING")
						,CUtility.ToSQL(m_IllegalPic,"STRING")
						,CUtility.ToSQL(m_CreatedTime,"DATE")
						,CUtility.ToSQL(m_EditTime,"DATE")
						,CUtility.BoolToInt(m_IsOtherCity)
						,CUtility.ToSQL(m_NewCode,"STRING"));
				}
			
			   if (poDAL==null) 
				{
				    oDAL.CloseConn();
				}
				return true;
			}
			catch(Exception ex)
			{
			
			   if (poDAL==null) 
				{
				    oDAL.CloseConn();
				}
		       // Only the message of the caught exception is carried on, prefixed with ClassName
		       // and ".Save:"; a connection Save opened itself is already closed by now.
		       throw new Exception( ClassName +".Save:" + ex.Message );
			}
		}
		
		
		#region "Helper process"
		/// <summary>
		/// Puts the entity in the unsaved, not-deleted state and turns every text field except
		/// IllegalId and NewCode into an empty string; the dates are left as they are.
		/// </summary>
		private void SetDefaultValue()
		{
		    m_IsNewAdded = true;
		    m_IsDeleted = false;
		    
		    m_AssertId = "";
		    m_CarNo = "";
		    m_IllegalAddress = "";
		    m_CarType = "";
		    m_IllegalType = "";
		    m_IllegalContent = "";
		    m_CollectionDepart = "";
		    m_Status = "";
		    m_CarSpeed = "";
		    m_IllegalPic = "";
		    
		    m_IsOtherCity = false;
		}
		
		#endregion "Helper process"
		
		
		#region "Populate Entity "
		/// <summary>
		/// Method to assign data from datareader into entity
		/// </summary>
		/// <param name="pdr">datareader in cursor position</param>
		public void DataFromSource(IDataReader pdr)
		{
		    
		    // Set default value
		    m_IsNewAdded = false;
		    // A loaded row counts as existing, so the next Save runs EDIT, or DELETE if IsDeleted
		    // is set later.
		    m_IsDeleted = false;
		    
			// Each text column maps DBNull to an empty string and otherwise trims the value, so "
			// AB12 " is stored as "AB12"; the reader must already be on a row.
			m_IllegalId = pdr["IllegalId"] == System.DBNull.Value ? string.Empty : pdr["IllegalId"].ToString().Trim();
			m_AssertId = pdr["AssertId"] == System.DBNull.Value ? string.Empty : pdr["AssertId"].ToString().Trim();
			m_CarNo = pdr["CarNo"] == System.DBNull.Value ? string.Empty : pdr["CarNo"].ToString().Trim();
			m_IllegalAddress = pdr["IllegalAddress"] == System.DBNull.Value ? string.Empty : pdr["IllegalAddress"].ToString().Trim();
			m_CarType = pdr["CarType"] == System.DBNull.Value ? string.Empty : pdr["CarType"].ToString().Trim();
			m_IllegalType = pdr["IllegalType"] == System.DBNull.Value ? string.Empty : pdr["IllegalType"].ToString().Trim();
			m_IllegalContent = pdr["IllegalContent"] == System.DBNull.Value ? string.Empty : pdr["IllegalContent"].ToString().Trim();
			m_CollectionDepart = pdr["CollectionDepart"] == System.DBNull.Value ? string.Empty : pdr["CollectionDepart"].ToString().Trim();
			m_Status = pdr["Status"] == System.DBNull.Value ? string.Empty : pdr["Status"].ToString().Trim();
			m_CarSpeed = pdr["CarSpeed"] == System.DBNull.Value ? string.Empty : pdr["CarSpeed"].ToString().Trim();
			m_IllegalPic = pdr["IllegalPic"] == System.DBNull.Value ? string.Empty : pdr["IllegalPic"].ToString().Trim();
			// Convert.ToDateTime(null) returns DateTime.MinValue, so a DBNull CreatedTime or
			// EditTime reads back as that value instead of throwing.
			m_CreatedTime = Convert.ToDateTime(pdr["CreatedTime"] == System.DBNull.Value ? null : pdr["CreatedTime"]);
			m_EditTime = Convert.ToDateTime(pdr["EditTime"] == System.DBNull.Value ? null : pdr["EditTime"]);
			// DBNull becomes 0, which converts to false.
			m_IsOtherCity = Convert.ToBoolean(pdr["IsOtherCity"] == System.DBNull.Value ? 0 : pdr["IsOtherCity"]);
		
			// NewCode starts equal to the loaded key, so an unchanged entity sends the same value
			// in both places on EDIT.
			m_NewCode = m_IllegalId;
		}

		#endregion "Populate Entity "
	}
}
