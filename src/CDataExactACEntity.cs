/*
 * Represents one air-conditioner reading: device, measured and set temperature and humidity
 * values, status and time. DataFromSource loads a row from a data reader and marks the record as
 * stored, while the constructor's SetDefaultValue marks a fresh record as unsaved. Save maps those
 * two flags onto NEW, EDIT or DELETE stored-procedure calls, with connection handling that depends
 * on whether the caller supplies a CDAL. Copy returns a separate instance carrying the same values
 * and flags.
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
	public class CDataExactACEntity
	{
		public static readonly string ClassName = "CDataExactACEntity";
		#region Attributes

		private int m_AirID;
		private string m_DeviceID;
		private decimal m_AirTm;
		private decimal m_AirHm;
		private string m_AirStatus;
		private decimal m_CurrentlySetTm;
		private decimal m_CurrentlySetHm;
		private DateTime m_AirCondiDT;

		/// <summary>
		/// Save reads the two flags to pick its operation and sends NewCode last. DataFromSource
		/// sets NewCode to AirID.
		/// </summary>
		private int m_NewCode;
		private bool m_IsNewAdded;
		private bool m_IsDeleted;
		private int m_AddedOrderNo;
		private string m_CallerLanguage;

		/// <summary>
		/// AirID
		/// </summary>
		public int AirID
		{
			get { return m_AirID; }
			set { m_AirID = value; }
		}


		/// <summary>
		/// DeviceID
		/// </summary>
		public string DeviceID
		{
			get { return m_DeviceID; }
			set { m_DeviceID = value; }
		}


		/// <summary>
		/// AirTm
		/// </summary>
		public decimal AirTm
		{
			get { return m_AirTm; }
			set { m_AirTm = value; }
		}


		/// <summary>
		/// AirHm
		/// </summary>
		public decimal AirHm
		{
			get { return m_AirHm; }
			set { m_AirHm = value; }
		}


		/// <summary>
		/// AirStatus
		/// </summary>
		public string AirStatus
		{
			get { return m_AirStatus; }
			set { m_AirStatus = value; }
		}


		/// <summary>
		/// CurrentlySetTm
		/// </summary>
		public decimal CurrentlySetTm
		{
			get { return m_CurrentlySetTm; }
			set { m_CurrentlySetTm = value; }
		}


		/// <summary>
		/// CurrentlySetHm
		/// </summary>
		public decimal CurrentlySetHm
		{
			get { return m_CurrentlySetHm; }
			set { m_CurrentlySetHm = value; }
		}


		/// <summary>
		/// AirCondiDT
		/// </summary>
		public DateTime AirCondiDT
		{
			get { return m_AirCondiDT; }
			set { m_AirCondiDT = value; }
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

		public CDataExactACEntity()
		{
			SetDefaultValue();
		}

		#endregion Constructor and Destructor

		#region Public Functions

		/// <summary>
		/// 复制本对象
		/// </summary>
		public CDataExactACEntity Copy()
		{
			CDataExactACEntity laEntity = new CDataExactACEntity();
			laEntity.AirID = this.m_AirID;
			laEntity.DeviceID = this.m_DeviceID;
			laEntity.AirTm = this.m_AirTm;
			laEntity.AirHm = this.m_AirHm;
			laEntity.AirStatus = this.m_AirStatus;
			laEntity.CurrentlySetTm = this.m_CurrentlySetTm;
			laEntity.CurrentlySetHm = this.m_CurrentlySetHm;
			laEntity.AirCondiDT = this.m_AirCondiDT;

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
			// Flags to operation: new and deleted is a no-op that returns true; new is NEW; stored
			// and deleted is DELETE; stored and not deleted is EDIT.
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

			// An AirID of 0 is allowed only for NEW. This exception is raised outside the try
			// block, so it is not rewrapped.
			if ( lsOPFlag != "NEW" )
				if ( this.m_AirID == 0  )
					throw new Exception( CDataExactACEntity.ClassName + ".Save:" + "AirID can not be empty.");

			CDAL laDAL;
			// A CDAL created here is closed after the call or on failure; a caller-supplied CDAL
			// is never closed here.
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
				// For instance, a reading loaded with AirID 7 and then flagged IsDeleted calls
				// DataExactACSelDel_sp with 7.
				if ( lsOPFlag == "DELETE" )
				{
					laDAL.CmdType = CmdType.StoredProcedure;
					laDAL.ExecNonQuery("DataExactACSelDel_sp", 
						"'zh-tw'",
						"'DELETE'",this.m_AirID );
				}
				else
				{
					laDAL.CmdType = CmdType.StoredProcedure;
					// Argument order: language, operation, AirID, DeviceID, the two measured
					// decimals, status, the two set decimals, time, NewCode. Decimals go through
					// unconverted, and the status is prefixed with N, which SQL Server reads as a
					// Unicode string literal marker.
					laDAL.ExecNonQuery("DataExactACNewEdt_sp", 
						"'zh-tw'",
						lsOPFlag,
						this.m_AirID
						,CUtility.ToSQL( this.m_DeviceID, "STRING")
						,this.m_AirTm
						,this.m_AirHm
						,"N" + CUtility.ToSQL( this.m_AirStatus, "STRING")
						,this.m_CurrentlySetTm
						,this.m_CurrentlySetHm
						,CUtility.ToSQL( this.m_AirCondiDT, "DATE")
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
				// Only a connection opened by this method is closed before the error is rethrown
				// with the class and method name in front of the original message.
				if ( poDAL == null )
				{
					laDAL.CloseConn();
				}
				throw new Exception( CDataExactACEntity.ClassName + ".Save:" + e.Message );
			}
		}

		#endregion Public Functions

		#region Private Functions

		/// <summary>
		/// 设置默认值。除了状态变量之外，内其它变量统统赋缺省值
		/// </summary>
		private void SetDefaultValue()
		{
			// Only the two strings are set, to empty. AirID, the four decimals and NewCode stay 0,
			// and AirCondiDT stays DateTime.MinValue.
			this.m_IsNewAdded = true;
			this.m_IsDeleted = false;
			this.m_DeviceID = "";
			this.m_AirStatus = "";
		}

		/// <summary>
		/// 读入数据
		/// </summary>
		public void DataFromSource(IDataReader pdr)
		{
			// The loaded record now counts as stored, so Save will issue EDIT, or DELETE if
			// IsDeleted is set later.
			this.m_IsNewAdded = false;
			this.m_IsDeleted = false;

			this.m_AirID = Convert.ToInt32(pdr["AirID"] == DBNull.Value? 0 : pdr["AirID"]);
			this.m_DeviceID = (pdr["DeviceID"] == DBNull.Value ? string.Empty : pdr["DeviceID"].ToString().Trim());
			// A null numeric column becomes 0 rather than failing the conversion.
			this.m_AirTm = Convert.ToDecimal(pdr["AirTm"] == DBNull.Value? 0 : pdr["AirTm"]);
			this.m_AirHm = Convert.ToDecimal(pdr["AirHm"] == DBNull.Value? 0 : pdr["AirHm"]);
			this.m_AirStatus = (pdr["AirStatus"] == DBNull.Value ? string.Empty : pdr["AirStatus"].ToString().Trim());
			this.m_CurrentlySetTm = Convert.ToDecimal(pdr["CurrentlySetTm"] == DBNull.Value? 0 : pdr["CurrentlySetTm"]);
			this.m_CurrentlySetHm = Convert.ToDecimal(pdr["CurrentlySetHm"] == DBNull.Value? 0 : pdr["CurrentlySetHm"]);
			// A null AirCondiDT becomes Convert.ToDateTime(null), which is DateTime.MinValue.
			this.m_AirCondiDT = Convert.ToDateTime(pdr["AirCondiDT"] == DBNull.Value ? null : pdr["AirCondiDT"]);

			// NewCode starts equal to AirID.
			this.m_NewCode = this.m_AirID;
		}

		#endregion Private Functions
	} // End of Class
}
