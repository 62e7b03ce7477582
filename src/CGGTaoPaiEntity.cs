/*
 * One TaoPaiID-keyed record (car number, owner, creation time, NewCode), with the same
 * change-tracking flags used to choose a database action. Objects begin as new, and DataFromSource
 * loads a reader row and marks them existing. Save turns the IsNewAdded/IsDeleted pair into NEW,
 * EDIT or DELETE and calls GGTaoPaiNewEdt_sp or GGTaoPaiSelDel_sp. The CDAL can come from the
 * caller, whose connection is left open, or be created and closed by Save itself.
 */
using System;
using System.Data;

namespace WebBLL{
  [Serializable]
	public class CGGTaoPaiEntity
	{
	 	public static readonly string ClassName = "CGGTaoPaiEntity";
		private int m_TaoPaiID;
		private string m_CarNo;
		private string m_CarOwner;
		private DateTime m_CreatedTime;
		/// <summary>
		/// Set from TaoPaiID whenever a row is loaded; for a new object it stays 0 unless assigned.
		/// </summary>
		private int m_NewCode;
		private bool m_IsNewAdded;
		private bool m_IsDeleted;
		private int m_AddedOrderNo;
		private string m_CallerLanguage ;

		public int TaoPaiID
		{
			get { return m_TaoPaiID; }
			set { m_TaoPaiID = value; }
		}
		public string CarNo
		{
			get { return m_CarNo; }
			set { m_CarNo = value; }
		}
		public string CarOwner
		{
			get { return m_CarOwner; }
			set { m_CarOwner = value; }
		}
		public DateTime CreatedTime
		{
			get { return m_CreatedTime; }
			set { m_CreatedTime = value; }
		}
		public int NewCode
		{
			get { return m_NewCode; }
			set { m_NewCode = value;}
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
		#region public mothod
		public CGGTaoPaiEntity()
		{
			SetDefaultValue();
		}

		/// <summary>
		/// Copy this Object
		/// </summary>
		/// <returns></returns>
		public CGGTaoPaiEntity Copy()
		{
			// Copies every field except CallerLanguage.
			CGGTaoPaiEntity instance = new CGGTaoPaiEntity();
			instance.TaoPaiID			= this.m_TaoPaiID;
			instance.CarNo			= this.m_CarNo;
			instance.CarOwner			= this.m_CarOwner;
			instance.CreatedTime			= this.m_CreatedTime;
			instance.NewCode			= this.m_NewCode;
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
			if(IsNewAdded==true)
			{
				// Created and deleted before any save, so there is no row to touch; true is
				// returned without a database call.
				if(IsDeleted==true) return true;
				lsAct="NEW";	
			}else
			{			
				if(IsDeleted==true) 
					lsAct="DELETE";
				else 
					lsAct="EDIT";
			}
			
			if(lsAct!="NEW")
			{
				// An int key has no empty value, so 0 counts as missing, and EDIT or DELETE with
				// TaoPaiID 0 throws before any connection is opened.
				if(TaoPaiID==0)
				{
					throw(new Exception(ClassName + ".Save:TaoPaiID can not be empty."));
				}
			}


			SecWiboDal.CDAL loDAL;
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
					// DELETE passes the int key directly. NEW and EDIT send every field, with
					// CreatedTime converted by CUtility.ToSQL as DATE.
					loDAL.ExecNonQuery
                    (
						"GGTaoPaiSelDel_sp", 
						"'zh-tw'", 
						"'DELETE'", 
						m_TaoPaiID
					);
				}else
				{
					loDAL.CmdType = SecWiboDal.CmdType.StoredProcedure;
					loDAL.ExecNonQuery
					(
						"GGTaoPaiNewEdt_sp", 
						"'zh-tw'",
						lsAct,
						m_TaoPaiID,
						SecWiboDal.CUtility.ToSQL(m_CarNo,"STRING"),
						SecWiboDal.CUtility.ToSQL(m_CarOwner,"STRING"),
						SecWiboDal.CUtility.ToSQL(m_CreatedTime,"DATE"),
						m_NewCode
					);
	
				}
				// The connection is closed on both success and failure, but only when Save created
				// the CDAL itself.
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
		/// TaoPaiID, NewCode and AddedOrderNo start at 0 and CreatedTime at DateTime.MinValue; only
		/// the strings and flags are set here.
		/// </summary>
		private void SetDefaultValue()
		{
			m_IsNewAdded=true;
			m_IsDeleted=false;
			m_CarNo="";
			m_CarOwner="";

		}

		/// <summary>
		/// Set the value to this Object
		/// </summary>
		/// <param name="pdr">datareader</param>
		public void DataFromSource(IDataReader pdr)
		{
			m_IsNewAdded		= false;
			m_IsDeleted			= false;
			m_TaoPaiID			= Convert.ToInt32 (pdr["TaoPaiID"]==DBNull.Value?0:pdr["TaoPaiID"]);
			m_CarNo			= (pdr["CarNo"]==DBNull.Value)?string.Empty:pdr["CarNo"].ToString().Trim();
			m_CarOwner			= (pdr["CarOwner"]==DBNull.Value)?string.Empty:pdr["CarOwner"].ToString().Trim();
			// A DBNull time reaches Convert.ToDateTime as null, which yields DateTime.MinValue.
			m_CreatedTime			= Convert.ToDateTime (pdr["CreatedTime"]==DBNull.Value?null:pdr["CreatedTime"]);
			// NewCode always mirrors the loaded key, so a row with TaoPaiID 42 gives NewCode 42.
			m_NewCode			= m_TaoPaiID; 
		}
		#endregion private mothod

	}
}
