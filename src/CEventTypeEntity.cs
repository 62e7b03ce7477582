/*
 * Holds the fields of one event type record together with change-tracking flags, and writes the
 * record back through stored procedures. A new object starts flagged as newly added;
 * DataFromSource fills it from a reader row and marks it as an existing, undeleted record. Save
 * reads IsNewAdded and IsDeleted to pick NEW, EDIT or DELETE, or to skip a record that was added
 * and deleted without ever being stored. It then calls EventTypeNewEdt_sp or EventTypeSelDel_sp on
 * its own CDAL or on one the caller supplies.
 */
using System;
using System.Runtime.Serialization.Formatters;
using System.Data;
using System.Data.OleDb;
using SecWiboDal;


namespace WebBLL
{
	/// <summary>
	/// CEventTypeEntity 的摘要描述
	/// </summary>
	[Serializable]
	public class CEventTypeEntity 
	{
		#region fields

		/// <summary>
		/// Save refuses EDIT and DELETE while this is 0, which is also what DataFromSource gives
		/// for a null ID.
		/// </summary>
		private int			m_EventTypeID;			// PK
		private string		m_EventTypeCode;
		private string		m_EventTypeName;
		private bool		m_SaveToLocal;
		private string		m_LocalSavePath;
		private bool		m_EnableAlarm;
		private int			m_AlermPriorityID;
		/// <summary>
		/// DataFromSource sets this to the loaded ID, and Save sends it as the last procedure
		/// argument.
		/// </summary>
		private int			m_NewCode;

		#endregion

		#region Common fields
		/// <summary>
		/// Save reads the two flags, and the CEventTypes collection hands out AddedOrderNo.
		/// CallerLanguage is neither read by Save nor copied by Copy; the procedures always get the
		/// fixed zh-tw argument.
		/// </summary>
		private bool	m_IsNewAdded;
		private bool	m_IsDeleted;
		private int		m_AddedOrderNo;
		private string	m_CallerLanguage;
		#endregion

		
		#region properties
		
		public int EventTypeID
		{
			get{ return m_EventTypeID; }
			set{ m_EventTypeID = value; }
		}

		public string EventTypeCode
		{
			get{ return m_EventTypeCode; }
			set{ m_EventTypeCode = value; }
		}

		public string EventTypeName
		{
			get{ return m_EventTypeName; }
			set{ m_EventTypeName = value; }
		}

		public bool SaveToLocal
		{
			get{ return m_SaveToLocal; }
			set{ m_SaveToLocal = value; }
		}

		public string LocalSavePath
		{
			get{ return m_LocalSavePath; }
			set{ m_LocalSavePath = value; }
		}

		public bool EnableAlarm
		{
			get{ return m_EnableAlarm; }
			set{ m_EnableAlarm = value; }
		}

		public int AlermPriorityID
		{
			get{ return m_AlermPriorityID; }
			set{ m_AlermPriorityID = value; }
		}

		public int NewCode
		{
			get{ return m_NewCode; }
			set{ m_NewCode = value; }
		}
		public bool IsNewAdded
		{
			get{ return m_IsNewAdded; }
			set{ m_IsNewAdded = value; }
		}

		public bool IsDeleted
		{
			get{ return m_IsDeleted; }
			set{ m_IsDeleted = value; }
		}

		public int AddedOrderNo
		{
			get{ return m_AddedOrderNo; }
			set{ m_AddedOrderNo = value; }
		}

		public string CallerLanguage
		{
			get{ return m_CallerLanguage; }
			set{ m_CallerLanguage = value; }
		}
		#endregion

        #region methods

		// 類別名稱, 給例外處理用的.
		public static readonly string ClassName = "CEventTypeEntity";

		public CEventTypeEntity()
		{
			// Because a fresh object counts as an unsaved addition with empty strings, Save on it
			// issues NEW.
			SetDefaultValue();
		}


		#region public methods

		/// <summary>
		/// 複製此一物件，傳回深層複製出來的新物件(Deep Clone)
		/// </summary>
		/// <returns></returns>
		public CEventTypeEntity Copy()
		{
			// The copy gets every field except CallerLanguage, which stays null as the constructor
			// leaves it. The flags are copied as well, so the copy saves with the same action as
			// the original.
			CEventTypeEntity _p = new CEventTypeEntity();

			_p.EventTypeID	        = this.m_EventTypeID;
			_p.EventTypeCode		= this.m_EventTypeCode;
			_p.EventTypeName		= this.m_EventTypeName;
			_p.SaveToLocal          = this.m_SaveToLocal;
			_p.LocalSavePath        = this.m_LocalSavePath;
			_p.EnableAlarm          = this.m_EnableAlarm;
			_p.AlermPriorityID      = this.m_AlermPriorityID;
			_p.NewCode				= this.m_NewCode;

			_p.IsNewAdded			= this.m_IsNewAdded;
			_p.IsDeleted			= this.m_IsDeleted;
			_p.AddedOrderNo			= this.m_AddedOrderNo;

			return _p;
		}

		/// <summary>
		/// 儲存此筆資料 新增/修改/刪除
		/// </summary>
		/// <param name="poDAL"></param>
		/// <returns></returns>
		public bool Save(CDAL poDAL)
		{	
			string _sAction = "";
			CDAL _oDB;

			// A record that is both added and deleted never reached the database, so Save returns
			// true without opening a connection.
			if (this.IsNewAdded)
			{
				if(IsDeleted) 
					return true;	
				else
					_sAction = "NEW";	
			}
			else
			{
				if(IsDeleted) 
					_sAction = "DELETE";	
				else
					_sAction = "EDIT";	
			}

			// The ID check runs before any DAL is created, so a rejected call opens no connection.
			if (_sAction != "NEW")
			{
				if (this.m_EventTypeID == 0)
				{
					throw (new Exception(CEventTypeEntity.ClassName + ".Save:" + "EventTypeID can not be empty."));
				}
			}

			if (poDAL == null) 
			{
				_oDB = new CDAL("TMS_DB");
			}
			else // 表示有沿用傳進來的 DAL
			{
				_oDB = poDAL;
			}

			try
			{
				if (_sAction == "DELETE")
				{
					_oDB.CmdType = CmdType.StoreProcedure;
					
					_oDB.ExecNonQuery("EventTypeSelDel_sp", 
						"'zh-tw'", 
						"'DELETE'",
						this.m_EventTypeID 
					);
				}
				else	// 其他都是新增跟修改
				{
					_oDB.CmdType = CmdType.StoreProcedure;
					
					// Unlike the language argument, the action word is passed without quotes. The
					// name and path get an N before their ToSQL text, and the booleans go as
					// integers through BoolToInt.
					_oDB.ExecNonQuery("EventTypeNewEdt_sp", 
						"'zh-tw'", 
						_sAction,
						this.m_EventTypeID,
						CUtility.ToSQL(this.m_EventTypeCode, "STRING"),
						"N" + CUtility.ToSQL(this.m_EventTypeName, "STRING"),
						CUtility.BoolToInt(this.m_SaveToLocal),
						"N" + CUtility.ToSQL(this.m_LocalSavePath, "STRING"),
						CUtility.BoolToInt(this.m_EnableAlarm),
						this.m_AlermPriorityID,
						this.m_NewCode
						);
				}

				// Only a DAL made here is closed, both on success and in the catch; a caller's DAL
				// stays open for further use.
				if (poDAL == null)
				{
					_oDB.CloseConn();
				}

				return true;
			}
			catch (Exception ex)
			{
				if (poDAL == null)
				{
					_oDB.CloseConn();
				}

				throw ( new Exception(CEventTypeEntity.ClassName + ".Save:" + ex.Message) );
			}
		}

		#endregion

		#region private methods

		/// <summary>
		/// 設定此一物件 public properties 的初設值
		/// </summary>
		private void SetDefaultValue()
		{
			this.m_IsNewAdded  = true;		// 表示此 instance 是新增的
			this.m_IsDeleted   = false;		// 表示此 instance 並沒有被刪除, 預設是false
			this.m_EventTypeCode = "";
			this.m_EventTypeName = "";
			this.m_LocalSavePath = "";
            		
		}

		/// <summary>
		/// 把傳入的 DataReader 資料填入此 class 的 fields 中
		/// </summary>
		/// <param name="pdr"></param>
		public void DataFromSource(IDataReader pdr)
		{
			// Clearing both flags makes a later Save issue EDIT, or DELETE once IsDeleted is set.
			this.m_IsNewAdded		= false;	
			this.m_IsDeleted		= false;	
			
			// Null columns fall back to 0, false or an empty string, and text is trimmed. For
			// example, a null SaveToLocal becomes 0, which Convert.ToBoolean turns into false,
			// while any nonzero integer gives true.
			this.m_EventTypeID = Convert.ToInt32((pdr["EventTypeID"] == DBNull.Value) ? 0 : pdr["EventTypeID"]);
			this.m_EventTypeCode = (pdr["EventTypeCode"] == DBNull.Value) ? 
				String.Empty : pdr["EventTypeCode"].ToString().Trim();
			this.m_EventTypeName = (pdr["EventTypeName"] == DBNull.Value) ? 
				String.Empty : pdr["EventTypeName"].ToString().Trim();
			this.m_SaveToLocal = Convert.ToBoolean((pdr["SaveToLocal"] == DBNull.Value)?0:pdr["SaveToLocal"]);
			this.m_LocalSavePath = (pdr["LocalSavePath"] == DBNull.Value) ? 
				String.Empty : pdr["LocalSavePath"].ToString().Trim();
			this.m_EnableAlarm = Convert.ToBoolean((pdr["EnableAlarm"] == DBNull.Value)?0:pdr["EnableAlarm"]);
			this.m_AlermPriorityID = Convert.ToInt32((pdr["AlermPriorityID"] == DBNull.Value) ? 0 : pdr["AlermPriorityID"]);
			this.m_NewCode = m_EventTypeID;
		}
		#endregion

		#endregion


    }//end of CEventTypeEntity

}
