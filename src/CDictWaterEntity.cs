/*
 * Holds the fields of one AssertID-keyed row, plus the change-tracking flags that decide what Save
 * sends to the database. A new object starts as IsNewAdded with empty strings. DataFromSource
 * fills it from a reader and marks it as existing, after which setting IsDeleted makes Save delete
 * it. Save maps the flag pair to NEW, EDIT or DELETE and calls DictWaterNewEdt_sp or
 * DictWaterSelDel_sp, on the caller's CDAL or on one it opens and closes itself. DataAssert looks
 * up a related CDataAssert by AssertID on each access.
 */
using System;
using System.Data;

namespace WebBLL{
  [Serializable]
	public class CDictWaterEntity
	{
	 	public static readonly string ClassName = "CDictWaterEntity";
		private string m_AssertID;
		private string m_LogoLink;
		private int m_UpdPort;
		private string m_AssertCode;
		/// <summary>
		/// IsNewAdded and IsDeleted together choose the action Save takes; AddedOrderNo is stamped
		/// by CDictWaters when the object is added there.
		/// </summary>
		private bool m_IsNewAdded;
		private bool m_IsDeleted;
		private int m_AddedOrderNo;
		private string m_CallerLanguage ;

		/// <summary>
		/// Holds only the result of the latest DataAssert read and is replaced on every get.
		/// </summary>
		private CDataAssert m_DataAssert;

		public string AssertID
		{
			get { return m_AssertID; }
			set { m_AssertID = value; }
		}
		public string LogoLink
		{
			get { return m_LogoLink; }
			set { m_LogoLink = value; }
		}
		public int UpdPort
		{
			get { return m_UpdPort; }
			set { m_UpdPort = value; }
		}
		public string AssertCode
		{
			get { return m_AssertCode; }
			set { m_AssertCode = value; }
		}
		public bool IsNewAdded
		{
			get { return m_IsNewAdded; }
			set { m_IsNewAdded = value;}
		}
		public bool IsDeleted
		{
			get { return m_IsDeleted; }
			set { m_IsDeleted = value;}
		}
		public int AddedOrderNo
		{
			get { return m_AddedOrderNo; }
			set { m_AddedOrderNo = value;}
		}

		public string CallerLanguage
		{
			get {return m_CallerLanguage;}
			set {m_CallerLanguage=value;}
		}
		public CDataAssert DataAssert
		{
			// Nothing is cached: each read calls CDataAssert.Exists and then Load, returning a new
			// object each time. An empty AssertID or a missing match gives null.
			get
			{
				if(m_AssertID!="")
				{
					if(CDataAssert.Exists(AssertID))
					{
						m_DataAssert= new CDataAssert();
						m_DataAssert.Load(m_AssertID);
					}else
						m_DataAssert=null;
				}else
				{
					m_DataAssert=null;
				}
				return m_DataAssert;
			}
		}

		#region public mothod
		public CDictWaterEntity()
		{
			SetDefaultValue();
		}

		/// <summary>
		/// Copy this Object
		/// </summary>
		/// <returns></returns>
		public CDictWaterEntity Copy()
		{
			// CallerLanguage and the DataAssert object are not copied, and the copy is a plain
			// CDictWaterEntity even when called on a CDictWater.
			CDictWaterEntity instance = new CDictWaterEntity();
			instance.AssertID			= this.m_AssertID;
			instance.LogoLink			= this.m_LogoLink;
			instance.UpdPort			= this.m_UpdPort;
			instance.AssertCode			= this.m_AssertCode;
			instance.IsNewAdded		= this.m_IsNewAdded	;
			instance.IsDeleted			= this.m_IsDeleted;
			instance.AddedOrderNo		= this.m_AddedOrderNo;			

			return instance;
		}

		/// <summary>
		/// Save to Database
		/// </summary>
		public bool Save(SecWiboDal.CDAL poDAL)
		{
			string lsAct="";
			// A new object that was also marked deleted never reached the database, so nothing is
			// sent and success is reported.
			if(IsNewAdded==true)
			{
				if(IsDeleted==true) return true;
				lsAct="NEW";	
			}else
			{			
				if(IsDeleted==true) 
					lsAct="DELETE";
				else 
					lsAct="EDIT";
			}
			
			// EDIT and DELETE need the key, while a NEW row may go out with an empty AssertID.
			if(lsAct!="NEW")
			{
				if(m_AssertID.Length==0)
				{
					throw(new Exception(ClassName + ".Save:AssertID can not be empty."));
				}
			}


			SecWiboDal.CDAL loDAL;
			// With a null poDAL this method owns the connection and closes it on both the success
			// and the failure path; a caller's CDAL stays open.
			if(poDAL==null)
			{
				loDAL= new SecWiboDal.CDAL();
			}else
			{
				loDAL=poDAL;
			}
		
			try
			{
				if(lsAct =="DELETE")
				{
					loDAL.CmdType = SecWiboDal.CmdType.StoredProcedure;
					loDAL.ExecNonQuery
                    (
						"DictWaterSelDel_sp", 
						"'zh-tw'", 
						"'DELETE'", 
						SecWiboDal.CUtility.Quote(m_AssertID)
					);
				}else
				{
					loDAL.CmdType = SecWiboDal.CmdType.StoredProcedure;
					// The action goes as NEW or EDIT, the strings go through CUtility.ToSQL as
					// STRING, and UpdPort is passed as an int.
					loDAL.ExecNonQuery
					(
						"DictWaterNewEdt_sp", 
						"'zh-tw'",
						lsAct,
						SecWiboDal.CUtility.ToSQL(m_AssertID,"STRING"),
						SecWiboDal.CUtility.ToSQL(m_LogoLink,"STRING"),
						m_UpdPort,
						SecWiboDal.CUtility.ToSQL(m_AssertCode,"STRING")
					);
	
				}
				if(poDAL==null)
				{
					loDAL.CloseConn();				
				}			
				return true;
			}catch(Exception ex)
			{
				if(poDAL==null)
				{
					loDAL.CloseConn();				
				}			
				throw(new Exception(ClassName + ".Save:" + ex.Message));
			}
		}
		#endregion public mothod

		#region private mothod

		/// <summary>
		/// UpdPort and AddedOrderNo stay at 0. The strings become empty so that the length check in
		/// Save works on a fresh object.
		/// </summary>
		private void SetDefaultValue()
		{
			m_IsNewAdded=true;
			m_IsDeleted=false;
			m_AssertID="";
			m_LogoLink="";
			m_AssertCode="";

		}

		/// <summary>
		/// Set the value to this Object
		/// </summary>
		/// <param name="pdr">datareader</param>
		public void DataFromSource(IDataReader pdr)
		{
			// Marks the object as already stored, so a later Save issues EDIT, or DELETE once
			// IsDeleted is set.
			m_IsNewAdded		= false;
			m_IsDeleted			= false;
			// DBNull becomes an empty string, or 0 for UpdPort; other strings are trimmed, so 'A01
			// ' becomes 'A01'.
			m_AssertID			= (pdr["AssertID"]==DBNull.Value)?string.Empty:pdr["AssertID"].ToString().Trim();
			m_LogoLink			= (pdr["LogoLink"]==DBNull.Value)?string.Empty:pdr["LogoLink"].ToString().Trim();
			m_UpdPort			= Convert.ToInt32 (pdr["UpdPort"]==DBNull.Value?0:pdr["UpdPort"]);
			m_AssertCode			= (pdr["AssertCode"]==DBNull.Value)?string.Empty:pdr["AssertCode"].ToString().Trim();
		}
		#endregion private mothod

	}
}
