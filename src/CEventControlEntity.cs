/*
 * Holds one row of the event-control data and writes it back through SecWiboDal.CDAL. The
 * constructor marks the object as new and not deleted. DataFromSource fills it from a reader row
 * and marks it as already stored. Callers then set IsDeleted or change fields, and Save reads the
 * two flags to choose whether to insert, update, delete, or do nothing. Save either uses a CDAL
 * the caller passes in or opens its own, and it closes only a CDAL it opened itself.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace WebBLL
{
	/// <summary>
	/// CEventControlEntity 的摘要描述。
	/// </summary>
	[Serializable] 
	public class CEventControlEntity
	{
		/// <summary>
		/// Save puts this in front of every exception message it throws, so the message shows which
		/// entity failed.
		/// </summary>
		public static readonly string ClassName = "CEventControlEntity";

		#region "Attributes"
		/// <summary>
		/// Key used by the edit and delete calls; 0 means the row has not been stored yet, which is
		/// why Save rejects 0 for anything but NEW.
		/// </summary>
		private int m_SeqNO;
		private string m_AssertID;
		private string m_Action;
		private string m_Status;
		private System.DateTime m_CreatedTime;
		/// <summary>
		/// DataFromSource sets this to the loaded SeqNO, and Save passes it as the last argument to
		/// the new/edit procedure.
		/// </summary>
		private int m_NewCode;
		/// <summary>
		/// Together with m_IsDeleted this picks the Save action: true means the row exists only in
		/// memory.
		/// </summary>
		private bool m_IsNewAdded;
		private bool m_IsDeleted;
		private int m_AddedOrderNo;
		private string m_CallerLanguage;	// 呼叫端語系
		#endregion "Attributes"

		#region "Constructor"
		public CEventControlEntity() 
		{
			// 設定成員變數值
			SetDefaultValue();
		}
		#endregion "Constructor"
		
		#region "Properties"
		/// <summary>
		/// 交易序號
		/// </summary>
		public int SeqNO
		{
			get
			{
				return m_SeqNO;
			}
			set
			{
				m_SeqNO = value;
			}
		}
		
		/// <summary>
		/// AssertID
		/// </summary>
		public string AssertID
		{
			get
			{
				return m_AssertID;
			}
			set
			{
				m_AssertID = value;
			}
		}

		/// <summary>
		/// Action
		/// </summary>
		public string Action
		{
			get
			{
				return m_Action;
			}
			set
			{
				m_Action = value;
			}
		}

		/// <summary>
		/// Status
		/// </summary>
		public string Status
		{
			get
			{
				return m_Status;
			}
			set
			{
				m_Status = value;
			}
		}

		/// <summary>
		/// 建立日期
		/// </summary>
		public System.DateTime CreatedTime
		{
			get
			{
				return m_CreatedTime;
			}
			set
			{
				m_CreatedTime = value;
			}
		}

		/// <summary>
		/// NewCode
		/// </summary>
		public int NewCode
		{
			get
			{
				return m_NewCode;
			}
			set
			{
				m_NewCode = value;
			}
		}

		/// <summary>
		/// IsNewAdded
		/// </summary>
		public bool IsNewAdded
		{
			get
			{
				return m_IsNewAdded;
			}
			set
			{
				m_IsNewAdded = value;
			}
		}

		/// <summary>
		/// IsDeleted
		/// </summary>
		public bool IsDeleted
		{
			get
			{
				return m_IsDeleted;
			}
			set
			{
				m_IsDeleted = value;
			}
		}

		/// <summary>
		/// AddedOrderNo
		/// </summary>
		public int AddedOrderNo
		{
			get
			{
				return m_AddedOrderNo;
			}
			set
			{
				m_AddedOrderNo = value;
			}
		}

		/// <summary>
		/// CallerLanguage
		/// </summary>
		public string CallerLanguage
		{
			get
			{
				return m_CallerLanguage;
			}
			set
			{
				m_CallerLanguage = value;
			}
		}
		#endregion "Properties"

		#region "Methods"
		/// <summary>
		/// Builds the copy with the normal constructor and then overwrites each field except
		/// CallerLanguage, which keeps the new object's unset value.
		/// </summary>
		public CEventControlEntity Copy()
		{
			CEventControlEntity obj = new CEventControlEntity();
			obj.SeqNO = m_SeqNO;
			obj.AssertID = m_AssertID;
			obj.Action = m_Action;
			obj.Status = m_Status;
			obj.CreatedTime = m_CreatedTime;
			obj.NewCode = m_NewCode;
			obj.IsNewAdded = m_IsNewAdded;
			obj.IsDeleted = m_IsDeleted;
			obj.AddedOrderNo = m_AddedOrderNo;
			return obj;
		}

		/// <summary>
		/// 把私有變數的值存入資料庫
		/// </summary>
		/// <param name="poDAL">SecWiboDal.CDAL object</param>
		public bool Save(SecWiboDal.CDAL poDAL)
		{
			
			string calltype				= "";
			SecWiboDal.CDAL oDAL = null;

			#region 決定要使用的儲存程序
			// Decision table for the two flags. New and deleted returns true at once with no
			// database call. New alone gives NEW, deleted alone gives DELETE, and neither gives
			// EDIT.
			if (IsNewAdded)
			{
				// 是新資料
				if (IsDeleted)
				{
					// 新資料 + 刪除 == 不做任何事
					return true;
				}
				else
				{
					// 下 新增 的程序
					calltype = "NEW";
				}
			}
			else
			{
				// 不是新資料
				if (IsDeleted)
				{
					// 刪除本筆資料
					calltype = "DELETE";
				}
				else
				{
					// 編輯這筆資料
					calltype = "EDIT";
				}
			}
			
			#endregion 決定要使用的儲存程序

			#region 主鍵檢查
			// Only NEW may run without a key. An EDIT or DELETE with SeqNO 0 throws here, before
			// any connection is opened.
			if (calltype != "NEW")
			{
				// 除了 未曾存入DB的新資料 外
				if (m_SeqNO == 0)
				{
					throw new Exception(ClassName + ".Save:SeqNO can not be empty.");
				}
			}
			#endregion

			#region Create SecWiboDal.CDAL object
			// If a caller passes a shared CDAL, several saves can share one connection, and that
			// connection is left open for the caller to close.
			if (poDAL == null) oDAL = new SecWiboDal.CDAL();
			else		   oDAL = poDAL;

			#endregion Create SecWiboDal.CDAL object

			#region 把資料存進資料庫
			try
			{
				if (calltype == "DELETE")
				{
					// 刪除此筆資料
					oDAL.CmdType = SecWiboDal.CmdType.StoredProcedure;
					// 此資料表的 PK 為 int, 無字串型態的 PK
					oDAL.ExecNonQuery("EventControlSelDel_sp" , "'zh-tw'" , "'DELETE'" , m_SeqNO);
				}
				else
				{
					// 底下儲存程序非針對主鍵值為舊資料作其他引用
					// 新增或更新相同的儲存程序
					oDAL.CmdType = SecWiboDal.CmdType.StoredProcedure;
					// NEW and EDIT go to the same procedure, which tells them apart by calltype.
					// The strings and the date go through CUtility.ToSQL, while SeqNO and NewCode
					// are passed as they are.
					oDAL.ExecNonQuery("EventControlNewEdt_sp" , 
						"'zh-tw'" , 
						calltype , 
						m_SeqNO , 
						SecWiboDal.CUtility.ToSQL(m_AssertID , "STRING") , 
						SecWiboDal.CUtility.ToSQL(m_Action , "STRING") , 
						SecWiboDal.CUtility.ToSQL(m_Status , "STRING") , 
						SecWiboDal.CUtility.ToSQL(m_CreatedTime , "DATE") , 
						m_NewCode);
				}

				// 若是在方法內建立的物件 則關閉它
				if (poDAL == null) 
				{
					// The connection is closed only when this method created it, so a
					// caller-supplied CDAL stays usable for later calls.
					oDAL.CloseConn();
				}
				return true;

			}
			catch(Exception e)
			{
				// 若是在方法內建立的物件 則關閉它
				if (poDAL == null) 
				{
					// The same ownership rule applies on failure. The original error is then
					// rethrown with its message prefixed by ClassName and ".Save:".
					oDAL.CloseConn();
				}
				throw new Exception(ClassName + ".Save:" + e.Message);
			}
			#endregion 把資料存進資料庫
		}

		/// <summary>
		/// 設定成員變數為預設值
		/// </summary>
		private void SetDefaultValue()
		{
			// SeqNO, NewCode and CreatedTime are left at their type defaults, so a fresh object
			// has SeqNO 0 and Save can only take the NEW branch.
			m_IsNewAdded = true;
			m_IsDeleted	 = false;
			m_AssertID = "";
			m_Action = "";
			m_Status = "";
		}

		/// <summary>
		/// 以外部傳進來的 IDataReader 來設定成員變數屬性
		/// </summary>
		/// <param name="pdr">IDataReader record</param>
		public void DataFromSource(IDataReader pdr)
		{
			// 此為舊資料
			m_IsNewAdded = false;

			// 此為未刪除的資料
			m_IsDeleted	 = false;

			// A NULL key becomes 0, so a loaded row with a NULL key would fail the key check on a
			// later EDIT or DELETE.
			m_SeqNO = Convert.ToInt32( (pdr["SeqNO"] == System.DBNull.Value ? 0 : pdr["SeqNO"]) );
			m_AssertID = (pdr["AssertID"] == System.DBNull.Value ? String.Empty : pdr["AssertID"].ToString().Trim());
			m_Action	   = (pdr["Action"] == System.DBNull.Value ? String.Empty : pdr["Action"].ToString().Trim());
			m_Status = (pdr["Status"] == System.DBNull.Value ? String.Empty : pdr["Status"].ToString().Trim());
			// A NULL date passes null to Convert.ToDateTime, which returns DateTime.MinValue
			// rather than throwing.
			m_CreatedTime = Convert.ToDateTime( (pdr["CreatedTime"] == System.DBNull.Value ? null : pdr["CreatedTime"]) );
			// NewCode mirrors the loaded key, so a Save that follows immediately passes the same
			// value twice.
			m_NewCode = m_SeqNO;

		}
		#endregion "Methods"
	}
}
