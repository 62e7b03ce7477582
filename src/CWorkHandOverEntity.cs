/*
 * Holds one row of a work handover table and persists it through CDAL stored-procedure calls. The
 * row covers handing-over and next-shift captain and team, completed and undone work text, start
 * and end times, notes and a managed area. A new object starts flagged as new; DataFromSource
 * fills it from an IDataReader and flags it as existing. Save then chooses insert, update or
 * delete from the IsNewAdded and IsDeleted flags, opening and closing its own connection unless
 * the caller passes one in.
 */
namespace WebBLL
{
	using System;
	using SecWiboDal;
	using System.Data;

#region CWorkHandOverEntity Class
/// <summary>
/// CWorkHandOver 實體類別(資料表欄位)。
/// </summary>
	[Serializable]
	public class CWorkHandOverEntity
	{
		/// <summary>類別名稱</summary>
		public static readonly string ClassName = "CWorkHandOverEntity";

		#region 明細表欄位
		/// <summary>
		/// SeqNO(int)
		/// </summary>
		private int m_SeqNO;
		public int SeqNO
		{
			get{ return m_SeqNO; }
			set{ m_SeqNO = value; }
		}

		/// <summary>
		/// HandOverCaptain(String)
		/// </summary>
		private string m_HandOverCaptain;
		public string HandOverCaptain
		{
			get{ return m_HandOverCaptain; }
			set{ m_HandOverCaptain = value; }
		}

		/// <summary>
		/// HandOverTeam(String)
		/// </summary>
		private string m_HandOverTeam;
		public string HandOverTeam
		{
			get{ return m_HandOverTeam; }
			set{ m_HandOverTeam = value; }
		}

		/// <summary>
		/// WorkTxtComplete(String)
		/// </summary>
		private string m_WorkTxtComplete;
		public string WorkTxtComplete
		{
			get{ return m_WorkTxtComplete; }
			set{ m_WorkTxtComplete = value; }
		}

		/// <summary>
		/// WorkTxtUndone(String)
		/// </summary>
		private string m_WorkTxtUndone;
		public string WorkTxtUndone
		{
			get{ return m_WorkTxtUndone; }
			set{ m_WorkTxtUndone = value; }
		}

		/// <summary>
		/// NextShiftCaptain(String)
		/// </summary>
		private string m_NextShiftCaptain;
		public string NextShiftCaptain
		{
			get{ return m_NextShiftCaptain; }
			set{ m_NextShiftCaptain = value; }
		}

		/// <summary>
		/// NextShiftTeam(String)
		/// </summary>
		private string m_NextShiftTeam;
		public string NextShiftTeam
		{
			get{ return m_NextShiftTeam; }
			set{ m_NextShiftTeam = value; }
		}

		/// <summary>
		/// STime(datetime)
		/// </summary>
		private DateTime m_STime;
		public DateTime STime
		{
			get{ return m_STime; }
			set{ m_STime = value; }
		}

		/// <summary>
		/// ETime(datetime)
		/// </summary>
		private DateTime m_ETime;
		public DateTime ETime
		{
			get{ return m_ETime; }
			set{ m_ETime = value; }
		}

		/// <summary>
		/// Notes(String)
		/// </summary>
		private string m_Notes;
		public string Notes
		{
			get{ return m_Notes; }
			set{ m_Notes = value; }
		}

		/// <summary>
		/// ManageArea(String)
		/// </summary>
		private string m_ManageArea;
		public string ManageArea
		{
			get{ return m_ManageArea; }
			set{ m_ManageArea = value; }
		}

		#endregion 明細表欄位

		#region 非實體欄位
		/// <summary>新增的編號，當資料在新增時的臨時編號</summary>
		private int m_NewCode;
		/// <summary>
		/// Sent last to the insert/edit procedure; DataFromSource copies SeqNO into it, so a loaded
		/// row sends its own serial number.
		/// </summary>
		public int NewCode
		{
			get{ return m_NewCode; }
			set{ m_NewCode = value; }
		}

		/// <summary>是否為新加入資料列</summary>
		private bool m_IsNewAdded;
		/// <summary>
		/// With IsDeleted this picks Save's action: new and deleted sends nothing, new sends NEW,
		/// existing and deleted sends DELETE, and existing sends EDIT.
		/// </summary>
		public bool IsNewAdded
		{
			get{ return m_IsNewAdded; }
			set{ m_IsNewAdded = value; }
		}

		/// <summary>此筆資料是否已被刪除</summary>
		private bool m_IsDeleted;
		public bool IsDeleted
		{
			get{ return m_IsDeleted; }
			set{ m_IsDeleted = value; }
		}

		/// <summary>在加入集合中的次序</summary>
		private int m_AddedOrderNo;
		public int AddedOrderNo
		{
			get{ return m_AddedOrderNo;	}
			set{ m_AddedOrderNo = value; }
		}

		/// <summary>呼叫時所使用的語系</summary>
		private string m_CallerLanguage;
		public string CallerLanguage
		{
			get{ return m_CallerLanguage; }
			set{ m_CallerLanguage = value; }
		}

		#endregion 非實體欄位

		#region Constructor
		public CWorkHandOverEntity()
		{
			SetDefaultValue();
		}
		#endregion Constructor

		#region Methods

		/// <summary>
		/// 複製資料
		/// </summary>
		/// <returns></returns>
		public CWorkHandOverEntity Copy()
		{
			// Copies the column values and the tracking flags into a new object, so edits to the
			// copy do not touch this one.
			CWorkHandOverEntity loEntity = new CWorkHandOverEntity();
			loEntity.SeqNO = this.SeqNO;
			loEntity.HandOverCaptain = this.HandOverCaptain;
			loEntity.HandOverTeam = this.HandOverTeam;
			loEntity.WorkTxtComplete = this.WorkTxtComplete;
			loEntity.WorkTxtUndone = this.WorkTxtUndone;
			loEntity.NextShiftCaptain = this.NextShiftCaptain;
			loEntity.NextShiftTeam = this.NextShiftTeam;
			loEntity.STime = this.STime;
			loEntity.ETime = this.ETime;
			loEntity.Notes = this.Notes;
			loEntity.ManageArea = this.ManageArea;
			loEntity.NewCode = this.NewCode;
			loEntity.IsNewAdded = this.IsNewAdded;
			loEntity.IsDeleted = this.IsDeleted;
			loEntity.AddedOrderNo = this.AddedOrderNo;
			return loEntity;
		}
		/// <summary>
		/// 儲存資料
		/// </summary>
		/// <param name="poDAL"></param>
		/// <returns>是否成功，true表成功，false表失敗。</returns>
		public bool Save(CDAL poDAL)
		{
			string lsCmdType = "";
			CDAL loDAL;

			//依據IsNewAdded/IsDeleted，決定lsCmdType。
			if ( this.IsNewAdded )
			{
				// A new row deleted before it was ever saved never reached the database, so
				// success is returned without any call.
				if ( this.IsDeleted )
					return true;
				else
					lsCmdType = "NEW";
			}
			else
			{
				if ( this.IsDeleted )
					lsCmdType = "DELETE";
				else
					lsCmdType = "EDIT";
			}

			//除了新增外，都需要有流水號。
			if ( lsCmdType != "NEW" )
			{
				// EDIT and DELETE identify the row by SeqNO, and 0 is the value of an object never
				// loaded, so it is refused before a connection is created.
				if ( this.m_SeqNO == 0 )
				{
					throw new Exception(CWorkHandOverEntity.ClassName + ".Save:SeqNO can not be empty.");
				}
			}

			//若傳入參數 poDAL 為 null 時，自行建立 CDAL 物件，否則，使用傳入的 poDAL。
			if ( poDAL == null )
			{
				// A CDAL made here is closed on both the success and the error path; a caller's
				// CDAL is left open for further use.
				loDAL = new CDAL();
			}
			else
			{
				loDAL = poDAL;
			}
			
			try
			{
				if(lsCmdType=="DELETE")
				{
					loDAL.CmdType = CmdType.Procedure;
					loDAL.ExecNonQuery("WorkHandOverSelDel_sp"
						,"'zh-tw'"
						,"'DELETE'"
						,this.m_SeqNO);
				}
				else
				{
					loDAL.CmdType = CmdType.Procedure;
					// Arguments follow the procedure's parameter order: language, action, SeqNO,
					// the ten column values converted by CUtility.ToSQL, then NewCode. None of the
					// text values here gets an N prefix.
					loDAL.ExecNonQuery("WorkHandOverNewEdt_sp"
						,"'zh-tw'"
						,lsCmdType
						,this.m_SeqNO
						,CUtility.ToSQL(this.m_HandOverCaptain, "STRING")
						,CUtility.ToSQL(this.m_HandOverTeam, "STRING")
						,CUtility.ToSQL(this.m_WorkTxtComplete, "STRING")
						,CUtility.ToSQL(this.m_WorkTxtUndone, "STRING")
						,CUtility.ToSQL(this.m_NextShiftCaptain, "STRING")
						,CUtility.ToSQL(this.m_NextShiftTeam, "STRING")
						,CUtility.ToSQL(this.m_STime, "DATE")
						,CUtility.ToSQL(this.m_ETime, "DATE")
						,CUtility.ToSQL(this.m_Notes, "STRING")
						,CUtility.ToSQL(this.m_ManageArea, "STRING")
						,this.m_NewCode );
				}

				//若傳入參數 poDAL 為 null ，關閉自行建立的 loDAL 物件。
				if ( poDAL == null )
				{
					loDAL.CloseConn();
				}
				return true;
			}
			catch (Exception ex)
			{
				//若傳入參數 poDAL 為 null ，關閉自行建立的 loDAL 物件。
				if ( poDAL == null )
				{
					loDAL.CloseConn();
				}
				// The rethrown message carries the class and method name; the original exception
				// is not kept as an inner exception.
				throw new Exception(CWorkHandOverEntity.ClassName + ".Save:" + ex.Message);
			}
		}

		//設定預設值的私有method
		private void SetDefaultValue()
		{
			//非實體欄位值
			this.m_IsNewAdded = true;
			this.m_IsDeleted = false;

			//設定 Properties 預設值
			m_HandOverCaptain = "";
			// Strings start empty rather than null, so an untouched object hands ToSQL no null
			// text; SeqNO stays 0 and both times stay DateTime.MinValue.
			m_HandOverTeam = "";
			m_WorkTxtComplete = "";
			m_WorkTxtUndone = "";
			m_NextShiftCaptain = "";
			m_NextShiftTeam = "";
			m_Notes = "";
			m_ManageArea = "";
		}

		/// <summary>
		/// 將資料列的值填入本類別的各項屬性。
		/// </summary>
		/// <param name="pdr"></param>
		public void DataFromSource(IDataReader pdr)
		{
			//非實體欄位值
			this.m_IsNewAdded = false;
			// Marking the row as existing makes a later Save send EDIT, or DELETE after IsDeleted
			// is set.
			this.m_IsDeleted = false;

			//依明細資料值
			m_SeqNO = Convert.ToInt32(pdr["SeqNO"] == DBNull.Value ? 0 : pdr["SeqNO"]);
			// NULL text columns become empty strings and the others are trimmed; a NULL SeqNO
			// above becomes 0.
			m_HandOverCaptain = pdr["HandOverCaptain"] == DBNull.Value ? String.Empty : pdr["HandOverCaptain"].ToString().Trim();
			m_HandOverTeam = pdr["HandOverTeam"] == DBNull.Value ? String.Empty : pdr["HandOverTeam"].ToString().Trim();
			m_WorkTxtComplete = pdr["WorkTxtComplete"] == DBNull.Value ? String.Empty : pdr["WorkTxtComplete"].ToString().Trim();
			m_WorkTxtUndone = pdr["WorkTxtUndone"] == DBNull.Value ? String.Empty : pdr["WorkTxtUndone"].ToString().Trim();
			m_NextShiftCaptain = pdr["NextShiftCaptain"] == DBNull.Value ? String.Empty : pdr["NextShiftCaptain"].ToString().Trim();
			m_NextShiftTeam = pdr["NextShiftTeam"] == DBNull.Value ? String.Empty : pdr["NextShiftTeam"].ToString().Trim();
			// Convert.ToDateTime(null) yields DateTime.MinValue, so a NULL STime or ETime becomes
			// that value instead of throwing.
			m_STime = Convert.ToDateTime(pdr["STime"] == DBNull.Value ? null : pdr["STime"]);
			m_ETime = Convert.ToDateTime(pdr["ETime"] == DBNull.Value ? null : pdr["ETime"]);
			m_Notes = pdr["Notes"] == DBNull.Value ? String.Empty : pdr["Notes"].ToString().Trim();
			m_ManageArea = pdr["ManageArea"] == DBNull.Value ? String.Empty : pdr["ManageArea"].ToString().Trim();

			//設定非實體欄位的值
			m_NewCode = m_SeqNO;
		}			
		#endregion
	}
#endregion end of CWorkHandOverEntity
}
