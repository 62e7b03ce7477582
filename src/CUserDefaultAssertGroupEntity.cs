/*
 * Maps one row that links a user code to an assert group ID, and writes it back through stored
 * procedures. The record has an integer key. As in the other entity, IsNewAdded and IsDeleted set
 * by the constructor or DataFromSource decide whether Save runs NEW, EDIT or DELETE. A NEW record
 * that is also deleted is skipped. Save uses the caller's CDAL when one is given and otherwise
 * opens and closes its own.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SecWiboDal;

namespace WebBLL
{
	[Serializable]
	public class CUserDefaultAssertGroupEntity
	{
		public static readonly string ClassName = "CUserDefaultAssertGroupEntity";

		
		#region "Attributes"
		
		/// <summary>
		/// Integer key; Save treats 0 as no key.
		/// </summary>
		private int m_SeqNO;
		public int SeqNO
		{
			get{return m_SeqNO;}
			set{m_SeqNO=value;}
		}
			
		
		private string m_AssertGroupID;
		public string AssertGroupID
		{
			get{return m_AssertGroupID;}
			set{m_AssertGroupID=value;}
		}
			
		
		private string m_UserCode;
		public string UserCode
		{
			get{return m_UserCode;}
			set{m_UserCode=value;}
		}
			
		
		

		private DateTime m_CreateDate;
		public DateTime CreateDate
		{
			get{return m_CreateDate;}
			set{m_CreateDate=value;}
		}
			
		
		
		/// <summary>
		/// An int here, set to SeqNO by DataFromSource and passed unconverted as the last NEW/EDIT
		/// argument.
		/// </summary>
		private int m_NewCode;
		public int NewCode
		{
			get{return m_NewCode;}
			set{m_NewCode=value;}
		}
		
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
		public CUserDefaultAssertGroupEntity()
		{
		    SetDefaultValue();
		}
		#endregion "Constructor"
		
		/// <summary>
		/// Return a duplicate of this entity.
		/// </summary>
		public CUserDefaultAssertGroupEntity Copy()
		{
			CUserDefaultAssertGroupEntity loEntity = new CUserDefaultAssertGroupEntity();
			loEntity.SeqNO = this.m_SeqNO;
			loEntity.AssertGroupID = this.m_AssertGroupID;
			loEntity.UserCode = this.m_UserCode;
			loEntity.CreateDate = this.m_CreateDate;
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
		        // Nothing was ever stored for a record added and deleted before saving, so success
		        // is returned without database access.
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
		        // Zero means no key, so EDIT or DELETE on an entity whose SeqNO was never loaded
		        // or set throws before any DAL is created.
		        if(this.m_SeqNO==0)
		        {
				    throw new Exception( ClassName +".Save:SeqNO can not be empty.");
		        }
		    }
		    
		    
		    // Create instance of DAL
			if(poDAL==null)
			{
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
					// The integer key is passed as is, unlike the string arguments, which go
					// through CUtility.
					oDAL.ExecNonQuery("UserDefaultAssertGroupSelDel_sp","'zh-tw'","'DELETE'", this.m_SeqNO );//DELETE
				}
				else // (NEW or EDIT)
				{
					oDAL.CmdType = CmdType.StoredProcedure;
					// NEW also passes SeqNO, which is 0 on a new entity unless it was set.
					oDAL.ExecNonQuery("UserDefaultAssertGroupNewEdt_sp",
						"'zh-tw'",lsMode,this.m_SeqNO
						,CUtility.ToSQL(m_AssertGroupID,"STRING")
						,CUtility.ToSQL(m_UserCode,"STRING")
						,CUtility.ToSQL(m_CreateDate,"DATE")
						,m_NewCode);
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
		       // Only the inner message survives, prefixed with ClassName and ".Save:"; a DAL that
		       // Save created has already been closed.
		       throw new Exception( ClassName +".Save:" + ex.Message );
			}
		}
		
		
		#region "Helper process"
		/// <summary>
		/// Only the flags and the two text fields are reset; SeqNO, NewCode and CreateDate keep
		/// their type defaults of 0, 0 and DateTime.MinValue.
		/// </summary>
		private void SetDefaultValue()
		{
		    m_IsNewAdded = true;
		    m_IsDeleted = false;
		    
		    m_AssertGroupID = "";
		    m_UserCode = "";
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
		    m_IsDeleted = false;
		    
			// A DBNull SeqNO becomes 0, which Save later rejects for EDIT or DELETE.
			m_SeqNO = Convert.ToInt32(pdr["SeqNO"] == System.DBNull.Value ? 0 : pdr["SeqNO"]);
			m_AssertGroupID = pdr["AssertGroupID"] == System.DBNull.Value ? string.Empty : pdr["AssertGroupID"].ToString().Trim();
			m_UserCode = pdr["UserCode"] == System.DBNull.Value ? string.Empty : pdr["UserCode"].ToString().Trim();
			// A DBNull CreateDate goes through Convert.ToDateTime(null) and becomes
			// DateTime.MinValue.
			m_CreateDate = Convert.ToDateTime(pdr["CreateDate"] == System.DBNull.Value ? null : pdr["CreateDate"]);
		
			m_NewCode = m_SeqNO;
		}

		#endregion "Populate Entity "
	}
}
