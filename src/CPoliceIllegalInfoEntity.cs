/*
 * Holds one police illegal-info record and keeps it in step with the database through
 * SecWiboDal.CDAL. A new object starts as new and not deleted, with its text fields set to empty
 * strings. DataFromSource fills every field from a reader row and marks the record as stored. Save
 * then turns the IsNewAdded and IsDeleted flags into a NEW, EDIT or DELETE call, or does nothing.
 * The static loaders in CPoliceIllegalInfo create objects of the derived type and fill them
 * through DataFromSource, so the column names it reads must be present in every query they run.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace WebBLL
{
	/// <summary>
	/// CPoliceIllegalInfoEntity 的摘要描述。
	/// </summary>
	[Serializable] 
	public class CPoliceIllegalInfoEntity
	{
		/// <summary>
		/// Prefix for exceptions thrown by Save. CPoliceIllegalInfo hides it for its own static
		/// methods.
		/// </summary>
		public static readonly string ClassName = "CPoliceIllegalInfoEntity";

		#region "Attributes"
		/// <summary>
		/// Record key. A value of 0 marks a record that has never been stored, and Save refuses 0
		/// for EDIT and DELETE.
		/// </summary>
		private int m_PoliceCarIllegalId;
		private string m_CarNo;
		private string m_IllegalAddress;
		private string m_CarType;
		private string m_IllegalType;
		private string m_IllegalContent;
		private string m_CollectionDepart;
		private string m_IllegalPic;
		private System.DateTime m_CreatedTime;
		private System.DateTime m_EditTime;
		/// <summary>
		/// Stored as a bool here, but written to the database through CUtility.BoolToInt and read
		/// back through Convert.ToBoolean.
		/// </summary>
		private bool m_IsOtherCity;
		/// <summary>
		/// Set equal to the key on load and sent as the final argument of the new/edit procedure.
		/// </summary>
		private int m_NewCode;
		private bool m_IsNewAdded;
		private bool m_IsDeleted;
		/// <summary>
		/// Written by the CPoliceIllegalInfos methods that add or insert into a collection. It is
		/// used to find objects by position in that sequence, not by key.
		/// </summary>
		private int m_AddedOrderNo;
		private string m_CallerLanguage;	// 呼叫端語系
		#endregion "Attributes"

		#region "Constructor"
		public CPoliceIllegalInfoEntity() 
		{
			// 設定成員變數值
			SetDefaultValue();
		}
		#endregion "Constructor"
		
		#region "Properties"
		/// <summary>
		/// 警察勤務違規路段資料流水號
		/// </summary>
		public int PoliceCarIllegalId
		{
			get
			{
				return m_PoliceCarIllegalId;
			}
			set
			{
				m_PoliceCarIllegalId = value;
			}
		}

		/// <summary>
		/// 違規車號
		/// </summary>
		public string CarNo
		{
			get
			{
				return m_CarNo;
			}
			set
			{
				m_CarNo = value;
			}
		}

		/// <summary>
		/// 違規地點
		/// </summary>
		public string IllegalAddress
		{
			get
			{
				return m_IllegalAddress;
			}
			set
			{
				m_IllegalAddress = value;
			}
		}

		/// <summary>
		/// 類型，分m.客.貨.特
		/// </summary>
		public string CarType
		{
			get
			{
				return m_CarType;
			}
			set
			{
				m_CarType = value;
			}
		}
		
		/// <summary>
		/// 針對未停、禁止臨時停車、雙層停車、占用身障停車格、其他
		/// </summary>
		public string IllegalType
		{
			get
			{
				return m_IllegalType;
			}
			set
			{
				m_IllegalType = value;
			}
		}

		/// <summary>
		/// 違規事件敘述(EX.駕駛把車門打開.......)
		/// </summary>
		public string IllegalContent
		{
			get
			{
				return m_IllegalContent;
			}
			set
			{
				m_IllegalContent = value;
			}
		}
		
		/// <summary>
		/// 採證單位(臺北市.臺北縣....)
		/// </summary>
		public string CollectionDepart
		{
			get
			{
				return m_CollectionDepart;
			}
			set
			{
				m_CollectionDepart = value;
			}
		}

		/// <summary>
		/// 採證照片
		/// </summary>
		public string IllegalPic
		{
			get
			{
				return m_IllegalPic;
			}
			set
			{
				m_IllegalPic = value;
			}
		}

		/// <summary>
		/// 本筆資料登錄時間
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
		/// 本筆資料編輯日期
		/// </summary>
		public System.DateTime EditTime
		{
			get
			{
				return m_EditTime;
			}
			set
			{
				m_EditTime = value;
			}
		}

		/// <summary>
		/// 是否為臺北縣嚇阻
		/// </summary>
		public bool IsOtherCity
		{
			get
			{
				return m_IsOtherCity;
			}
			set
			{
				m_IsOtherCity = value;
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
		/// Returns a plain entity, not the derived type, even when called on a CPoliceIllegalInfo.
		/// CallerLanguage is not carried over.
		/// </summary>
		public CPoliceIllegalInfoEntity Copy()
		{
			CPoliceIllegalInfoEntity obj = new CPoliceIllegalInfoEntity();
			obj.PoliceCarIllegalId = m_PoliceCarIllegalId;
			obj.CarNo = m_CarNo;
			obj.IllegalAddress = m_IllegalAddress;
			obj.CarType = m_CarType;
			obj.IllegalType = m_IllegalType;
			obj.IllegalContent = m_IllegalContent;
			obj.CollectionDepart = m_CollectionDepart;
			obj.IllegalPic = m_IllegalPic;
			obj.CreatedTime = m_CreatedTime;
			obj.EditTime = m_EditTime;
			obj.IsOtherCity = m_IsOtherCity;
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
			// New and deleted means the record never reached the database, so the method returns
			// true without opening a connection. The remaining combinations give NEW, DELETE or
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
			// For EDIT or DELETE with key 0, the method throws before any connection is created,
			// so no CDAL needs closing on this path.
			if (calltype != "NEW")
			{
				// 除了 未曾存入DB的新資料 外
				if (m_PoliceCarIllegalId == 0)
				{
					throw new Exception(ClassName + ".Save:PoliceCarIllegalId can not be empty.");
				}
			}
			#endregion

			#region Create SecWiboDal.CDAL object
			// When a CDAL is passed in, this save joins whatever connection the caller is
			// managing, and the caller stays responsible for closing it.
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
					oDAL.ExecNonQuery("PoliceIllegalInfoSelDel_sp" , "'zh-tw'" , "'DELETE'" , m_PoliceCarIllegalId);
				}
				else
				{
					// 底下儲存程序非針對主鍵值為舊資料作其他引用
					// 新增或更新相同的儲存程序
					oDAL.CmdType = SecWiboDal.CmdType.StoredProcedure;
					// NEW and EDIT share one procedure and are told apart by calltype. The
					// argument order must match the procedure: key, seven strings, two dates, the
					// IsOtherCity flag as an integer, then NewCode.
					oDAL.ExecNonQuery("PoliceIllegalInfoNewEdt_sp" , 
						"'zh-tw'" , 
						calltype , 
						m_PoliceCarIllegalId , 
						SecWiboDal.CUtility.ToSQL(m_CarNo , "STRING") , 
						SecWiboDal.CUtility.ToSQL(m_IllegalAddress , "STRING") , 
						SecWiboDal.CUtility.ToSQL(m_CarType , "STRING") , 
						SecWiboDal.CUtility.ToSQL(m_IllegalType , "STRING") , 
						SecWiboDal.CUtility.ToSQL(m_IllegalContent , "STRING") , 
						SecWiboDal.CUtility.ToSQL(m_CollectionDepart , "STRING") , 
						SecWiboDal.CUtility.ToSQL(m_IllegalPic , "STRING") , 
						SecWiboDal.CUtility.ToSQL(m_CreatedTime , "DATE") , 
						SecWiboDal.CUtility.ToSQL(m_EditTime , "DATE") , 
						SecWiboDal.CUtility.BoolToInt(m_IsOtherCity),
						m_NewCode);
				}

				// 若是在方法內建立的物件 則關閉它
				if (poDAL == null) 
				{
					// Closed here only when this method opened it. On success the method always
					// returns true.
					oDAL.CloseConn();
				}
				return true;
			}
			catch(Exception e)
			{
				// 若是在方法內建立的物件 則關閉它
				if (poDAL == null) 
				{
					// Closes a locally created connection before rethrowing, so a failed save does
					// not leave it open. The message keeps the original text after ".Save:".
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
			// Text fields start as empty strings rather than null, so Save's ToSQL calls receive
			// strings. The key, dates and flag stay at their type defaults: 0, DateTime.MinValue
			// and false.
			m_IsNewAdded = true;
			m_IsDeleted	 = false;
			m_CarNo = "";
			m_IllegalAddress = "";
			m_CarType = "";
			m_IllegalType = "";
			m_IllegalContent = "";
			m_CollectionDepart = "";
			m_IllegalPic = "";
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

			// A NULL key becomes 0. Such a record loads, but a later EDIT or DELETE throws in
			// Save.
			m_PoliceCarIllegalId = Convert.ToInt32( (pdr["PoliceCarIllegalId"] == System.DBNull.Value ? 0 : pdr["PoliceCarIllegalId"]) );
			m_CarNo = (pdr["CarNo"] == System.DBNull.Value ? String.Empty : pdr["CarNo"].ToString().Trim());
			m_IllegalAddress	   = (pdr["IllegalAddress"] == System.DBNull.Value ? String.Empty : pdr["IllegalAddress"].ToString().Trim());
			m_CarType = (pdr["CarType"] == System.DBNull.Value ? String.Empty : pdr["CarType"].ToString().Trim());
			m_IllegalType		   = (pdr["IllegalType"] == System.DBNull.Value ? String.Empty : pdr["IllegalType"].ToString().Trim());
			m_IllegalContent       = (pdr["IllegalContent"] == System.DBNull.Value ? String.Empty : pdr["IllegalContent"].ToString().Trim());
			m_CollectionDepart          = (pdr["CollectionDepart"] == System.DBNull.Value ? String.Empty : pdr["CollectionDepart"].ToString().Trim());
			m_IllegalPic     = (pdr["IllegalPic"] == System.DBNull.Value ? String.Empty : pdr["IllegalPic"].ToString().Trim());
			// Convert.ToDateTime(null) gives DateTime.MinValue, so a NULL CreatedTime or EditTime
			// loads as that value rather than failing.
			m_CreatedTime = Convert.ToDateTime( (pdr["CreatedTime"] == System.DBNull.Value ? null : pdr["CreatedTime"]) );
			m_EditTime = Convert.ToDateTime( (pdr["EditTime"] == System.DBNull.Value ? null : pdr["EditTime"]) );
			// A NULL flag is replaced by 0, which Convert.ToBoolean turns into false. A stored 1
			// becomes true.
			m_IsOtherCity        = Convert.ToBoolean((pdr["IsOtherCity"] == System.DBNull.Value ? 0 : pdr["IsOtherCity"]));
			m_NewCode = m_PoliceCarIllegalId;

		}
		#endregion "Methods"
	}
}
