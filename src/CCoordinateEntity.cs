/*
 * Holds one coordinate record in memory and writes it back through stored procedures. An instance
 * starts either from the constructor, where SetDefaultValue marks it as not yet stored, or from a
 * data reader row read by DataFromSource, which marks it as stored. Save then reads the IsNewAdded
 * and IsDeleted flags to choose whether the row is inserted, edited, deleted or left alone. Copy
 * clones the record together with these flags.
 */
using System;
using System.Data;
using SecWiboDal;
namespace WebBLL
{
	/// <summary>
	/// 数据实体类：Model
	/// </summary>
	[Serializable]
	public class CCoordinateEntity
	{
		public static readonly string ClassName = "CCoordinateEntity";
		#region Attributes

		private int m_CoordinateID;
		private string m_CarNo;
		private string m_CarOwner;
		private int m_CoordinateType;
		private DateTime m_CreateTime;

		/// <summary>
		/// These fields are bookkeeping, kept apart from the column values. DataFromSource sets
		/// NewCode equal to the loaded CoordinateID, and Save passes NewCode as the last procedure
		/// argument; the two flags choose Save's operation.
		/// </summary>
		private int m_NewCode;
		private bool m_IsNewAdded;
		private bool m_IsDeleted;
		private int m_AddedOrderNo;
		private string m_CallerLanguage;

		/// <summary>
		/// CoordinateID
		/// </summary>
		public int CoordinateID
		{
			get { return m_CoordinateID; }
			set { m_CoordinateID = value; }
		}


		/// <summary>
		/// CarNo
		/// </summary>
		public string CarNo
		{
			get { return m_CarNo; }
			set { m_CarNo = value; }
		}


		/// <summary>
		/// CarOwner
		/// </summary>
		public string CarOwner
		{
			get { return m_CarOwner; }
			set { m_CarOwner = value; }
		}


		/// <summary>
		/// CoordinateType
		/// </summary>
		public int CoordinateType
		{
			get { return m_CoordinateType; }
			set { m_CoordinateType = value; }
		}


		/// <summary>
		/// CreateTime
		/// </summary>
		public DateTime CreateTime
		{
			get { return m_CreateTime; }
			set { m_CreateTime = value; }
		}



		public int NewCode
		{
			get { return m_NewCode; }
			set { m_NewCode = value; }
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
		#endregion Attribute

		#region Constructor and Destructor

		public CCoordinateEntity()
		{
			SetDefaultValue();
		}

		#endregion Constructor and Destructor

		#region Public Functions

		/// <summary>
		/// 复制本对象
		/// </summary>
		public CCoordinateEntity Copy()
		{
			CCoordinateEntity laEntity = new CCoordinateEntity();
			laEntity.CoordinateID = this.m_CoordinateID;
			laEntity.CarNo = this.m_CarNo;
			laEntity.CarOwner = this.m_CarOwner;
			laEntity.CoordinateType = this.m_CoordinateType;
			laEntity.CreateTime = this.m_CreateTime;

			laEntity.NewCode = this.m_NewCode;
			laEntity.IsNewAdded = this.m_IsNewAdded;
			laEntity.IsDeleted = this.m_IsDeleted;
			laEntity.AddedOrderNo = this.m_AddedOrderNo;

			return laEntity;
		}

		/// <summary>
		/// 保存 
		/// </summary>
		public bool Save( CDAL poDAL )
		{
			string lsOPFlag = "";
			// A record flagged both new and deleted was never stored, so Save returns true without
			// touching the database. New alone gives NEW, stored and deleted gives DELETE, and
			// stored otherwise gives EDIT.
			if ( this.IsNewAdded )
			{   // 本身不曾存在
				if (this.IsDeleted)
					return true;
				lsOPFlag = "NEW";
			}
			else
			{   // 本身已经在数据库中存在
				if ( this.IsDeleted )
					lsOPFlag = "DELETE";
				else
					lsOPFlag = "EDIT";
			}

			// EDIT and DELETE need the key of an existing row, so an ID of 0 fails here, before
			// any connection is made and outside the try block, so the message is not prefixed a
			// second time.
			if ( lsOPFlag != "NEW" )
				if ( this.m_CoordinateID == 0  )
					throw new Exception( CCoordinateEntity.ClassName + ".Save:" + "CoordinateID can not be empty.");

			CDAL laDAL;
			// When the caller passes no CDAL, a private one is created, and only that one is
			// closed below; a CDAL passed in stays open for the caller to close.
			if ( poDAL == null )
			{
				laDAL = new CDAL();
			}
			else
			{
				laDAL = poDAL;
			}

			try
			{				
				// For example, a record loaded with CoordinateID 5 and then flagged IsDeleted
				// reaches this branch and calls CoordinateSelDel_sp with 5.
				if ( lsOPFlag == "DELETE" )
				{
					laDAL.CmdType = CmdType.StoredProcedure;
					laDAL.ExecNonQuery("CoordinateSelDel_sp", 
						"'zh-tw'",
						"'DELETE'",this.m_CoordinateID );
				}
				else
				{
					laDAL.CmdType = CmdType.StoredProcedure;
					// Arguments are positional and must match the procedure's parameters:
					// language, operation, ID, the four column values, then NewCode.
					laDAL.ExecNonQuery("CoordinateNewEdt_sp", 
						"'zh-tw'",
						lsOPFlag,
						this.m_CoordinateID
						,CUtility.ToSQL( this.m_CarNo, "STRING")
						,CUtility.ToSQL( this.m_CarOwner, "STRING")
						,this.m_CoordinateType
						,CUtility.ToSQL( this.m_CreateTime, "DATE")
						,this.m_NewCode);
				}
				if ( poDAL == null )
				{
					laDAL.CloseConn();
				}
				return true;
			}
			catch ( Exception e )
			{
				if ( poDAL == null )
				{
					laDAL.CloseConn();
				}
				// Every failure inside the try is rethrown as a plain Exception whose message is
				// the class and method name followed by the original message.
				throw new Exception( CCoordinateEntity.ClassName + ".Save:" + e.Message );
			}
		}

		#endregion Public Functions

		#region Private Functions

		/// <summary>
		/// 设置默认值。除了状态变量之外，内其它变量统统赋缺省值
		/// </summary>
		private void SetDefaultValue()
		{
			// CoordinateID, CoordinateType and NewCode stay 0 and CreateTime stays
			// DateTime.MinValue; only the strings are set, so they start empty rather than null.
			this.m_IsNewAdded = true;
			this.m_IsDeleted = false;
			this.m_CarNo = "";
			this.m_CarOwner = "";
		}

		/// <summary>
		/// 读入数据
		/// </summary>
		public void DataFromSource(IDataReader pdr)
		{
			// Marking the record as stored means a later Save issues EDIT, or DELETE if IsDeleted
			// is then set.
			this.m_IsNewAdded = false;
			this.m_IsDeleted = false;

			// A null column becomes 0 or an empty string, and text values are trimmed.
			this.m_CoordinateID = Convert.ToInt32(pdr["CoordinateID"] == DBNull.Value? 0 : pdr["CoordinateID"]);
			this.m_CarNo = (pdr["CarNo"] == DBNull.Value ? string.Empty : pdr["CarNo"].ToString().Trim());
			this.m_CarOwner = (pdr["CarOwner"] == DBNull.Value ? string.Empty : pdr["CarOwner"].ToString().Trim());
			this.m_CoordinateType = Convert.ToInt32(pdr["CoordinateType"] == DBNull.Value? 0 : pdr["CoordinateType"]);
			// A null CreateTime reaches Convert.ToDateTime as null, which yields
			// DateTime.MinValue.
			this.m_CreateTime = Convert.ToDateTime(pdr["CreateTime"] == DBNull.Value ? null : pdr["CreateTime"]);

			// NewCode starts equal to the loaded key.
			this.m_NewCode = this.m_CoordinateID;
		}

		#endregion Private Functions
	} // End of Class
}
