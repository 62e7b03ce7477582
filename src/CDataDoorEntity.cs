/*
 * Carries one door access record: controller, card, staff, holder, gate, department, in/out type,
 * time and asset ID. Rows arrive through DataFromSource, which fills the fields from a data reader
 * and flags the record as stored. New instances come from the constructor, whose SetDefaultValue
 * flags them as unsaved. Save turns the IsNewAdded and IsDeleted flags into a NEW, EDIT or DELETE
 * call against stored procedures, using either a caller-supplied CDAL or one it opens and closes
 * itself. Copy duplicates the values and flags into a fresh instance.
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
	public class CDataDoorEntity
	{
		public static readonly string ClassName = "CDataDoorEntity";
		#region Attributes

		private int m_SeqNO;
		private string m_ControllerName;
		private string m_CardID;
		private string m_Satff;
		private string m_Holder;
		private string m_IOGateName;
		private string m_DepartmentName;
		private string m_InOutTypeName;
		private DateTime m_IODatetime;
		private string m_AssertID;

		/// <summary>
		/// State outside the table columns: the two flags steer Save, and NewCode is set to SeqNO
		/// on load and sent as the final procedure argument.
		/// </summary>
		private int m_NewCode;
		private bool m_IsNewAdded;
		private bool m_IsDeleted;
		private int m_AddedOrderNo;
		private string m_CallerLanguage;

		/// <summary>
		/// SeqNO
		/// </summary>
		public int SeqNO
		{
			get { return m_SeqNO; }
			set { m_SeqNO = value; }
		}


		/// <summary>
		/// ControllerName
		/// </summary>
		public string ControllerName
		{
			get { return m_ControllerName; }
			set { m_ControllerName = value; }
		}


		/// <summary>
		/// CardID
		/// </summary>
		public string CardID
		{
			get { return m_CardID; }
			set { m_CardID = value; }
		}


		/// <summary>
		/// Satff
		/// </summary>
		public string Satff
		{
			get { return m_Satff; }
			set { m_Satff = value; }
		}


		/// <summary>
		/// Holder
		/// </summary>
		public string Holder
		{
			get { return m_Holder; }
			set { m_Holder = value; }
		}


		/// <summary>
		/// IOGateName
		/// </summary>
		public string IOGateName
		{
			get { return m_IOGateName; }
			set { m_IOGateName = value; }
		}


		/// <summary>
		/// DepartmentName
		/// </summary>
		public string DepartmentName
		{
			get { return m_DepartmentName; }
			set { m_DepartmentName = value; }
		}


		/// <summary>
		/// InOutTypeName
		/// </summary>
		public string InOutTypeName
		{
			get { return m_InOutTypeName; }
			set { m_InOutTypeName = value; }
		}


		/// <summary>
		/// IODatetime
		/// </summary>
		public DateTime IODatetime
		{
			get { return m_IODatetime; }
			set { m_IODatetime = value; }
		}

		public int NewCode
		{
			get { return m_NewCode; }
			set { m_NewCode = value; }
		}

		public string AssertID
		{
			get { return m_AssertID; }
			set { m_AssertID = value; }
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

		public CDataDoorEntity()
		{
			SetDefaultValue();
		}

		#endregion Constructor and Destructor

		#region Public Functions

		/// <summary>
		/// 复制本对象
		/// </summary>
		public CDataDoorEntity Copy()
		{
			CDataDoorEntity laEntity = new CDataDoorEntity();
			laEntity.SeqNO = this.m_SeqNO;
			laEntity.ControllerName = this.m_ControllerName;
			laEntity.CardID = this.m_CardID;
			laEntity.Satff = this.m_Satff;
			laEntity.Holder = this.m_Holder;
			laEntity.IOGateName = this.m_IOGateName;
			laEntity.DepartmentName = this.m_DepartmentName;
			laEntity.InOutTypeName = this.m_InOutTypeName;
			laEntity.IODatetime = this.m_IODatetime;
			laEntity.AssertID = this.m_AssertID;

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
			// Decision table for the operation: new plus deleted returns true at once with no
			// database call; new gives NEW; loaded plus deleted gives DELETE; loaded otherwise
			// gives EDIT. Save returns true on every path that does not throw.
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

			// Only NEW may run with SeqNO 0. This check throws before the try block, so its
			// message is not wrapped again.
			if ( lsOPFlag != "NEW" )
				if ( this.m_SeqNO == 0  )
					throw new Exception( CDataDoorEntity.ClassName + ".Save:" + "SeqNO can not be empty.");

			CDAL laDAL;
			// Ownership of the connection follows who created the CDAL. Only a CDAL made here is
			// closed, on success and on failure alike; a caller's CDAL is left open, so several
			// saves can share it.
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
				// Example: a row read with SeqNO 12 and then marked IsDeleted arrives here and
				// runs DataDoorSelDel_sp with 12.
				if ( lsOPFlag == "DELETE" )
				{
					laDAL.CmdType = CmdType.StoredProcedure;
					laDAL.ExecNonQuery("DataDoorSelDel_sp", 
						"'zh-tw'",
						"'DELETE'",this.m_SeqNO );
				}
				else
				{
					laDAL.CmdType = CmdType.StoredProcedure;
					// Parameters are positional: language, operation, SeqNO, the nine column
					// values in this order, then NewCode. Adding a column means changing this list
					// and the procedure together.
					laDAL.ExecNonQuery("DataDoorNewEdt_sp", 
						"'zh-tw'",
						lsOPFlag,
						this.m_SeqNO
						,CUtility.ToSQL( this.m_ControllerName, "STRING")
						,CUtility.ToSQL( this.m_CardID, "STRING")
						,CUtility.ToSQL( this.m_Satff, "STRING")
						,CUtility.ToSQL( this.m_Holder, "STRING")
						,CUtility.ToSQL( this.m_IOGateName, "STRING")
						,CUtility.ToSQL( this.m_DepartmentName, "STRING")
						,CUtility.ToSQL( this.m_InOutTypeName, "STRING")
						,CUtility.ToSQL( this.m_IODatetime, "DATE")
						,CUtility.ToSQL( this.m_AssertID, "STRING")
						,this.m_NewCode);
				}
				// Closes the connection only when this method created it.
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
				// The caller receives a plain Exception whose message is the class and method name
				// followed by the original message.
				throw new Exception( CDataDoorEntity.ClassName + ".Save:" + e.Message );
			}
		}

		#endregion Public Functions

		#region Private Functions

		/// <summary>
		/// 设置默认值。除了状态变量之外，内其它变量统统赋缺省值
		/// </summary>
		private void SetDefaultValue()
		{
			// Every string field starts as an empty string instead of null. SeqNO and NewCode keep
			// 0, and IODatetime keeps DateTime.MinValue.
			this.m_IsNewAdded = true;
			this.m_IsDeleted = false;
			this.m_ControllerName = "";
			this.m_CardID = "";
			this.m_Satff = "";
			this.m_Holder = "";
			this.m_IOGateName = "";
			this.m_DepartmentName = "";
			this.m_InOutTypeName = "";
			this.m_AssertID = "";
		}

		/// <summary>
		/// 读入数据
		/// </summary>
		public void DataFromSource(IDataReader pdr)
		{
			// Loading marks the record as an existing row, so the next Save becomes EDIT unless
			// IsDeleted is set afterwards.
			this.m_IsNewAdded = false;
			this.m_IsDeleted = false;

			// Null columns map to 0 or an empty string; text is trimmed of surrounding whitespace.
			this.m_SeqNO = Convert.ToInt32(pdr["SeqNO"] == DBNull.Value? 0 : pdr["SeqNO"]);
			this.m_ControllerName = (pdr["ControllerName"] == DBNull.Value ? string.Empty : pdr["ControllerName"].ToString().Trim());
			this.m_CardID = (pdr["CardID"] == DBNull.Value ? string.Empty : pdr["CardID"].ToString().Trim());
			this.m_Satff = (pdr["Satff"] == DBNull.Value ? string.Empty : pdr["Satff"].ToString().Trim());
			this.m_Holder = (pdr["Holder"] == DBNull.Value ? string.Empty : pdr["Holder"].ToString().Trim());
			this.m_IOGateName = (pdr["IOGateName"] == DBNull.Value ? string.Empty : pdr["IOGateName"].ToString().Trim());
			this.m_DepartmentName = (pdr["DepartmentName"] == DBNull.Value ? string.Empty : pdr["DepartmentName"].ToString().Trim());
			this.m_InOutTypeName = (pdr["InOutTypeName"] == DBNull.Value ? string.Empty : pdr["InOutTypeName"].ToString().Trim());
			// A null IODatetime is passed to Convert.ToDateTime as null, giving DateTime.MinValue.
			this.m_IODatetime = Convert.ToDateTime(pdr["IODatetime"] == DBNull.Value ? null : pdr["IODatetime"]);
			this.m_AssertID = (pdr["AssertID"] == DBNull.Value ? string.Empty : pdr["AssertID"].ToString().Trim());

			// NewCode mirrors the key just read.
			this.m_NewCode = this.m_SeqNO;
		}

		#endregion Private Functions
	} // End of Class
}
