/*
 * One PoliceCarID-keyed record (car number, driver, owning unit, creation time, NewCode) that
 * tracks whether it is new or marked deleted. A fresh object counts as new with empty strings.
 * DataFromSource fills it from a reader and marks it as existing. Save derives NEW, EDIT or DELETE
 * from the two flags and calls PoliceCarNewEdt_sp or PoliceCarSelDel_sp. It either borrows the
 * caller's CDAL and leaves it open, or creates one and closes it after the call.
 */
using System;
using System.Data;

namespace WebBLL{
  [Serializable]
	public class CPoliceCarEntity
	{
	 	public static readonly string ClassName = "CPoliceCarEntity";
		private int m_PoliceCarID;
		private string m_CarNo;
		private string m_Driver;
		private string m_BelongToUnit;
		private DateTime m_CreatedTime;
		/// <summary>
		/// Copied from PoliceCarID whenever a row is loaded; a new object keeps 0 unless it is
		/// assigned.
		/// </summary>
		private int m_NewCode;
		private bool m_IsNewAdded;
		private bool m_IsDeleted;
		private int m_AddedOrderNo;
		private string m_CallerLanguage ;

		public int PoliceCarID
		{
			get { return m_PoliceCarID; }
			set { m_PoliceCarID = value; }
		}
		public string CarNo
		{
			get { return m_CarNo; }
			set { m_CarNo = value; }
		}
		public string Driver
		{
			get { return m_Driver; }
			set { m_Driver = value; }
		}
		public string BelongToUnit
		{
			get { return m_BelongToUnit; }
			set { m_BelongToUnit = value; }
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
		public CPoliceCarEntity()
		{
			SetDefaultValue();
		}

		/// <summary>
		/// Copy this Object
		/// </summary>
		/// <returns></returns>
		public CPoliceCarEntity Copy()
		{
			// Every field except CallerLanguage is carried over, so the copy keeps the original's
			// flags and AddedOrderNo.
			CPoliceCarEntity instance = new CPoliceCarEntity();
			instance.PoliceCarID			= this.m_PoliceCarID;
			instance.CarNo			= this.m_CarNo;
			instance.Driver			= this.m_Driver;
			instance.BelongToUnit			= this.m_BelongToUnit;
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
				// Added and then deleted before reaching the database, so there is nothing to
				// remove; true is returned without opening a connection.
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
				// Because the key is an int, 0 stands for missing; EDIT or DELETE with PoliceCarID
				// 0 throws before any CDAL is created.
				if(PoliceCarID==0)
				{
					throw(new Exception(ClassName + ".Save:PoliceCarID can not be empty."));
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
					// DELETE needs only the int key. The NEW and EDIT branch sends every field,
					// with the strings and CreatedTime converted by CUtility.ToSQL.
					loDAL.ExecNonQuery
                    (
						"PoliceCarSelDel_sp", 
						"'zh-tw'", 
						"'DELETE'", 
						m_PoliceCarID
					);
				}else
				{
					loDAL.CmdType = SecWiboDal.CmdType.StoredProcedure;
					loDAL.ExecNonQuery
					(
						"PoliceCarNewEdt_sp", 
						"'zh-tw'",
						lsAct,
						m_PoliceCarID,
						SecWiboDal.CUtility.ToSQL(m_CarNo,"STRING"),
						SecWiboDal.CUtility.ToSQL(m_Driver,"STRING"),
						SecWiboDal.CUtility.ToSQL(m_BelongToUnit,"STRING"),
						SecWiboDal.CUtility.ToSQL(m_CreatedTime,"DATE"),
						m_NewCode
					);
	
				}
				// Only a CDAL created by this call is closed, on this path and in the catch; a
				// caller's connection stays open for further saves.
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
		/// PoliceCarID, NewCode and AddedOrderNo start at 0 and CreatedTime at DateTime.MinValue;
		/// only the flags and the three strings are set here.
		/// </summary>
		private void SetDefaultValue()
		{
			m_IsNewAdded=true;
			m_IsDeleted=false;
			m_CarNo="";
			m_Driver="";
			m_BelongToUnit="";

		}

		/// <summary>
		/// Set the value to this Object
		/// </summary>
		/// <param name="pdr">datareader</param>
		public void DataFromSource(IDataReader pdr)
		{
			m_IsNewAdded		= false;
			m_IsDeleted			= false;
			// A DBNull key becomes 0, the same value Save treats as missing.
			m_PoliceCarID			= Convert.ToInt32 (pdr["PoliceCarID"]==DBNull.Value?0:pdr["PoliceCarID"]);
			m_CarNo			= (pdr["CarNo"]==DBNull.Value)?string.Empty:pdr["CarNo"].ToString().Trim();
			m_Driver			= (pdr["Driver"]==DBNull.Value)?string.Empty:pdr["Driver"].ToString().Trim();
			m_BelongToUnit			= (pdr["BelongToUnit"]==DBNull.Value)?string.Empty:pdr["BelongToUnit"].ToString().Trim();
			// A DBNull time is passed to Convert.ToDateTime as null, which gives DateTime.MinValue
			// rather than an error.
			m_CreatedTime			= Convert.ToDateTime (pdr["CreatedTime"]==DBNull.Value?null:pdr["CreatedTime"]);
			// NewCode always matches the loaded key, so a row with PoliceCarID 7 gives NewCode 7.
			m_NewCode			= m_PoliceCarID; 
		}
		#endregion private mothod

	}
}
