using System;
using SecWiboDal;

namespace WebBLL
{
	/// <summary>
	/// Provide data function for Web User Interface layer.
	/// </summary>
	[Serializable]
	public class CBlackListEntity
	{
		public static readonly string ClassName = "CBlackListEntity";

		#region Private Members

		private int m_BlackListID;
		private string m_CarNo;
		private string m_CarOwner;
		private string m_BelongToUnit;
		private string m_BlackDesc;
		private DateTime m_CreatedTime;
		private DateTime m_EditTime;
		private bool m_IsShwo;
		private int m_NewCode;
		private bool m_IsNewAdded;
		private bool m_IsDeleted;
		private int m_AddedOrderNo;
		private string m_CallerLanguage;

		#endregion

		#region Properties

		/// <summary>
		/// 黑名单主键
		/// </summary>
		public int BlackListID
		{
			get{ return m_BlackListID; }
			set{ m_BlackListID = value; }
		}
		/// <summary>
		/// 车牌
		/// </summary>
		public string CarNo
		{
			get{ return m_CarNo; }
			set{ m_CarNo = value; }
		}
		/// <summary>
		/// 车主
		/// </summary>
		public string CarOwner
		{
			get{ return m_CarOwner; }
			set{ m_CarOwner = value; }
		}
		/// <summary>
		/// 单位
		/// </summary>
		public string BelongToUnit
		{
			get{ return m_BelongToUnit; }
			set{ m_BelongToUnit = value; }
		}
		/// <summary>
		/// 描述
		/// </summary>
		public string BlackDesc
		{
			get{ return m_BlackDesc; }
			set{ m_BlackDesc = value; }
		}
		/// <summary>
		/// 加入时间
		/// </summary>
		public DateTime CreatedTime
		{
			get{ return m_CreatedTime; }
			set{ m_CreatedTime = value; }
		}
		/// <summary>
		/// 更新时间
		/// </summary>
		public DateTime EditTime
		{
			get{ return m_EditTime; }
			set{ m_EditTime = value; }
		}
		/// <summary>
		/// 是否显示
		/// </summary>
		public bool IsShwo
		{
			get{ return m_IsShwo; }
			set{ m_IsShwo = value; }
		}
		/// <summary>
		/// Temp variable used for add new date record.
		/// </summary>
		public int NewCode
		{
			get { return this.m_NewCode;  }
			set { this.m_NewCode = value; }
		}

		/// <summary>
		/// Indicate whether this entity is new adedd or not.
		/// </summary>
		public bool IsNewAdded
		{
			get { return this.m_IsNewAdded;  }
			set { this.m_IsNewAdded = value; }
		}

		/// <summary>
		/// Indicate whether this entity is deleted in current page.
		/// </summary>
		public bool IsDeleted
		{
			get { return this.m_IsDeleted;  }
			set { this.m_IsDeleted = value; }
		}

		/// <summary>
		/// the order number of added operation.
		/// </summary>
		public int AddedOrderNo
		{
			get { return this.m_AddedOrderNo;  }
			set { this.m_AddedOrderNo = value; }
		}

		/// <summary>
		/// the language type of the caller.
		/// </summary>
		public string CallerLanguage
		{
			get { return this.m_CallerLanguage;  }
			set { this.m_CallerLanguage = value; }
		}

		#endregion

		#region Construction functions

		/// <summary>
		/// Constructor
		/// </summary>
		public CBlackListEntity()
		{
			SetDefaultValue();
		}
		#endregion

		#region Copy

		/// <summary>
		/// create a new object which clone all the current copy.
		/// </summary>
		/// <returns></returns>
		public CBlackListEntity Copy()
		{
			CBlackListEntity loCurInfo = new CBlackListEntity();
			loCurInfo.BlackListID = this.m_BlackListID;
			loCurInfo.CarNo = this.m_CarNo;
			loCurInfo.CarOwner = this.m_CarOwner;
			loCurInfo.BelongToUnit = this.m_BelongToUnit;
			loCurInfo.BlackDesc = this.m_BlackDesc;
			loCurInfo.CreatedTime = this.m_CreatedTime;
			loCurInfo.EditTime = this.m_EditTime;
			loCurInfo.IsShwo = this.m_IsShwo;

			loCurInfo.NewCode = this.m_NewCode;
			loCurInfo.IsNewAdded = this.m_IsNewAdded;
			loCurInfo.IsDeleted = this.m_IsDeleted;
			loCurInfo.AddedOrderNo = this.m_AddedOrderNo;
			return loCurInfo;
		}

		#endregion

		#region Save


		/// <summary>
		/// Save function
		/// </summary>
		/// <param name="poDAL">If you maintain conn status yourself, please specify DAL. Otherwise DAL is null.</param>
		/// <returns>True when save successful; False when save failed.</returns>
		public bool Save(SecWiboDal.CDAL poDAL)
		{
			//types of oper except FROMOTHER
			string lsNewOrDel = "";

			//transform the new and del state.
			if(m_IsNewAdded)
			{
				// An entry that was added and then deleted before it was saved never reached the
				// database, so nothing is executed and the method returns success.
				if(m_IsDeleted)
					return true;

				lsNewOrDel = ("NEW"); 				
			}
			else
			{
				if(m_IsDeleted)
					lsNewOrDel = ("DELETE");
				else
					lsNewOrDel = ("EDIT");
			}			


			//Prepare format for parameters
			//Set data format
			if( lsNewOrDel!= "NEW")
			{
				// EDIT and DELETE need the stored key. Zero is both the default value and what
				// DataFromSource gives for a null ID, so it is rejected. Unlike the electricity
				// entity, no log entry is written before the throw.
				if(m_BlackListID == 0)
				{
					throw new Exception(ClassName +
						".Save:BlackListID can not be empty.");
				}
			}





			//#############################
			//Process
			//#############################
			
			//Parameter
			SecWiboDal.CDAL loDAL;
			// A DAL supplied by the caller is used as is, and its connection is never closed here.
			// Only a DAL created locally is closed.
			if(poDAL==null)
			{
				loDAL = new CDAL();
			}
			else
			{
				loDAL = poDAL;
			}
			
			try
			{	
				//Save
				if (lsNewOrDel == "DELETE")
				{
					loDAL.CmdType = CmdType.StoredProcedure;
					loDAL.ExecNonQuery("BlackListSelDel_sp",
						"'zh-tw'", 
						"'DELETE'", 
						m_BlackListID);
				
				}
				else
				{							
					loDAL.CmdType = CmdType.StoredProcedure;
					// The parameters are positional and must match the procedure's order. IsShwo
					// is sent as an integer through BoolToInt rather than as a bool.
					loDAL.ExecNonQuery("BlackListNewEdt_sp",
						"'zh-tw'", 
						lsNewOrDel, 
						m_BlackListID, 
						CUtility.ToSQL(m_CarNo,"STRING"), 
						CUtility.ToSQL(m_CarOwner,"STRING"), 
						CUtility.ToSQL(m_BelongToUnit,"STRING"), 
						CUtility.ToSQL(m_BlackDesc,"STRING"), 
						CUtility.ToSQL(m_CreatedTime,"DATE"), 
						CUtility.ToSQL(m_EditTime,"DATE"), 
						CUtility.BoolToInt(m_IsShwo), 
						m_NewCode);					
				}								

				//Close conn.
				if(poDAL==null)
				{
					loDAL.CloseConn();
				}
				
				return true;
			}
			catch(Exception er)
			{
				//Close conn.
				if(poDAL==null)
				{
					// A locally created connection is released before the rethrow. The exception
					// is not logged here, and only its message text is kept.
					loDAL.CloseConn();
				}
				//Throw out exception
				throw new Exception (ClassName + ".Save:"+er.Message);
			}
		}

		#endregion

		#region Construction functions

		/// <summary>
		/// Set default value for all fields.
		/// </summary>
		private void SetDefaultValue()
		{
			//IsNewAdded
			this.m_IsNewAdded = true;
			this.m_IsDeleted = false;
			m_CarNo = "";
			m_CarOwner = "";
			m_BelongToUnit = "";
			// The text fields start empty rather than null, so an unfilled new entry still passes
			// string values through ToSQL.
			m_BlackDesc = "";
		}

		/// <summary>
		/// read data from source.
		/// </summary>
		/// <param name="pdr">source reader</param>
		public void DataFromSource(System.Data.IDataReader pdr)
		{
			//For backend
			m_IsNewAdded = false;
			m_IsDeleted = false;

			m_BlackListID = Convert.ToInt32(pdr["BlackListID"] ==System.DBNull.Value ? 0 : pdr["BlackListID"]);
			m_CarNo = pdr["CarNo"] == System.DBNull.Value? string.Empty : pdr["CarNo"].ToString().Trim();
			m_CarOwner = pdr["CarOwner"] == System.DBNull.Value? string.Empty : pdr["CarOwner"].ToString().Trim();
			m_BelongToUnit = pdr["BelongToUnit"] == System.DBNull.Value? string.Empty : pdr["BelongToUnit"].ToString().Trim();
			m_BlackDesc = pdr["BlackDesc"] == System.DBNull.Value? string.Empty : pdr["BlackDesc"].ToString().Trim();
			// A null date becomes DateTime.MinValue, because Convert.ToDateTime(null) returns that
			// value instead of throwing.
			m_CreatedTime = Convert.ToDateTime(pdr["CreatedTime"] ==System.DBNull.Value ?null : pdr["CreatedTime"]);
			m_EditTime = Convert.ToDateTime(pdr["EditTime"] ==System.DBNull.Value ?null : pdr["EditTime"]);
			// A null flag becomes false. Any non-zero numeric value stored in the column converts
			// to true.
			m_IsShwo = Convert.ToBoolean(pdr["IsShwo"] ==System.DBNull.Value ? 0 : pdr["IsShwo"]);

			// NewCode is set to the loaded key so that a later EDIT passes the row's own ID as the
			// final procedure argument.
			this.m_NewCode = this.m_BlackListID;
		}

		#endregion
		
	}
}
