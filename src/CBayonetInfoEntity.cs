using System;

using System.Data;
using System.Data.OleDb;

using SecWiboDal;

namespace WebBLL
{
	/// <summary>
	/// The entity class of CBayonetInfo.
	/// </summary>
	[Serializable]
	public class CBayonetInfoEntity
	{
		// ===========================================
		// private properties

		private string m_BayonetId;
		private string m_CarNo;
		private string m_IllegalId;
		private string m_BayonetName;
		private string m_BayonetChannel;
		private string m_PicPath;
		private DateTime m_CreatedTime;
		private string m_NewCode;
		private bool m_IsNewAdded;
		private bool m_IsDeleted;
		private int m_AddedOrderNo;
		private string m_CallerLanguage;

//		///<summary>
//		///BayonetId of CBayonetInfo
//		///卡口流水號
//		///</summary>
		public string BayonetId
		{ 
			get { return m_BayonetId; }
			set { m_BayonetId = value;}
		}

//		///<summary>
//		///CarNo of CBayonetInfo
//		///號牌號碼
//		///</summary>
		public string CarNo
		{ 
			get { return m_CarNo; }
			set { m_CarNo = value;}
		}
		
//		///<summary>
//		///IllegalId of CBayonetInfo
//		///違規編號
//		///</summary>
		public string IllegalId
		{ 
			get { return m_IllegalId; }
			set { m_IllegalId = value;}
		}

//		///<summary>
//		///BayonetName of CBayonetInfo
//		///卡口名稱
//		///</summary>
		public string BayonetName
		{ 
			get { return m_BayonetName; }
			set { m_BayonetName = value;}
		}

//		///<summary>
//		///BayonetChannel of CBayonetInfo
//		///卡口通道
//		///</summary>
		public string BayonetChannel
		{ 
			get { return m_BayonetChannel; }
			set { m_BayonetChannel = value;}
		}
		///<summary>
		///PicPath of CBayonetInfo
		///圖檔存入路徑
		///</summary>
		public string PicPath
		{ 
			get { return m_PicPath; }
			set { m_PicPath = value;}
		}
//		///<summary>
//		///CreatedTime of CBayonetInfo
//		///建立時間
//		///</summary>
		public DateTime CreatedTime
		{ 
			get { return m_CreatedTime; }
			set { m_CreatedTime = value;}
		}

//		///<summary>
//		///NewCode of CBayonetInfo
//		///NewCode
//		///</summary>
		public string NewCode
		{ 
			get { return m_NewCode; }
			set { m_NewCode = value;}
		}

//		///<summary>
//		///Indicate if the CBayonetInfo is new added.
//		///指出這個 CBayonetInfo 是不是新增的。
//		///</summary>
		public bool IsNewAdded
		{ 
			get { return m_IsNewAdded; }
			set { m_IsNewAdded = value;}
		}
		
//		///<summary>
//		///Indicate if the CBayonetInfo is deleted.
//		///指出這個 CBayonetInfo 是不是已刪除。
//		///</summary>
		public bool IsDeleted
		{ 
			get { return m_IsDeleted; }
			set { m_IsDeleted = value;}
		}

//		///<summary>
//		///The position no. added to CBayonetInfos.
//		///在 CBayonetInfos 中的新增順序。
//		///</summary>
		public int AddedOrderNo
		{ 
			get { return m_AddedOrderNo; }
			set { m_AddedOrderNo = value;}
		}

//		///<summary>
//		///The caller's language.
//		///呼叫端的語系。
//		///</summary>
		public string CallerLanguage
		{ 
			get { return m_CallerLanguage; }
			set { m_CallerLanguage = value;}
		}

		// ===========================================

//		///<summary>
//		///To construct a CBayonetInfo with default values.
//		///建構一個其屬性已被設為缺省值的 CBayonetInfo 物件。
//		///</summary>
		public CBayonetInfoEntity()
		{
			// A new entity starts as a pending insert with no key, so Save on it runs the NEW
			// action unless the caller sets IsNewAdded to false.
			SetDefaultValue();
		}

		//=============================================
		// Instance methods
//		///<summary>
//		///Copy this CBayonetInfo.
//		///複製這個 CBayonetInfo。
//		///</summary>
		public CBayonetInfoEntity Copy()
		{
			// The copy is a separate object with the same field values. IsNewAdded and IsDeleted
			// come across too, so saving the copy runs the same action as saving the source.
			CBayonetInfoEntity loCBayonetInfo = new CBayonetInfoEntity();
			loCBayonetInfo.BayonetId = m_BayonetId;
			loCBayonetInfo.CarNo = m_CarNo;
			loCBayonetInfo.IllegalId = m_IllegalId;
			loCBayonetInfo.BayonetName = m_BayonetName;
			loCBayonetInfo.BayonetChannel = m_BayonetChannel;
			loCBayonetInfo.PicPath = m_PicPath;
			loCBayonetInfo.CreatedTime = m_CreatedTime;
			loCBayonetInfo.NewCode = m_NewCode;
			loCBayonetInfo.IsNewAdded = m_IsNewAdded;
			loCBayonetInfo.IsDeleted = m_IsDeleted;
			loCBayonetInfo.AddedOrderNo = m_AddedOrderNo;

			return loCBayonetInfo;
		}
		
		///<summary>
		///To handle the saving of this CBayonetInfo.
		///處理這個 CBayonetInfo 之儲存。
		///@param poDAL The SecWiboDal. If null a new dal will be instantiated.
		///</summary>
		public bool Save(SecWiboDal.CDAL poDAL)
		{
			// The action comes from the two flags. New and deleted means nothing was ever stored,
			// so the method returns true without touching the database. New and not deleted runs
			// NEW. Not new runs DELETE or EDIT.
			string lsAction = "";
			CDAL loDAL;

			// 依各物件狀態，判斷所傳入的動作(共4種:無動作、新增、刪除、修改)
			if (this.IsNewAdded)
			{
				if (this.IsDeleted) return true;

				lsAction = "NEW";	// PK不由外界產生，沒有修改的狀況
			}
			else
			{
				if (this.IsDeleted) lsAction = "DELETE";
				else lsAction = "EDIT";
			}

#region Neither New nor Delete
			// For "EDIT" or "Neither New nor Delete" situation 
			// 狀態為 EDIT 或 非新增非刪除
			if (lsAction != "NEW")
			{
				// EDIT and DELETE find the row by BayonetId, so an empty key is rejected here
				// before any connection is opened.
				if (string.IsNullOrEmpty(m_BayonetId))
				{
					throw new System.Exception(
						ClassName + ".Save:BayonetId can not be empty.");
				}
			}
#endregion Neither New nor Delete

			// 將輸入字串做 Quote 防止無法存入的
			if (poDAL == null)
			{
				// A DAL created here belongs to this call and is closed on both the success and
				// the failure path. A DAL passed in by the caller is left open so the caller can
				// keep using it.
				loDAL = new CDAL();
			}
			else
			{
				loDAL = poDAL;
			}

			try
			{
				if (lsAction == "DELETE")
				{
					loDAL.CmdType = CmdType.StoredProcedure;
					loDAL.ExecNonQuery(
						"BayonetInfoSelDel_sp",
						"'zh-tw'",
						"'DELETE'",
						CUtility.ToSQL(m_BayonetId));
				}
				else
				{
					loDAL.CmdType = CmdType.StoredProcedure;
					loDAL.ExecNonQuery(
						"BayonetInfoNewEdt_sp",
						"'zh-tw'",
						lsAction,
						CUtility.ToSQL(m_BayonetId, "STRING"),
						CUtility.ToSQL(m_CarNo, "STRING"),
						CUtility.ToSQL(m_IllegalId, "STRING"),
						CUtility.ToSQL(m_BayonetName, "STRING"),
						CUtility.ToSQL(m_BayonetChannel, "STRING"),
						CUtility.ToSQL(m_PicPath, "STRING"),
						CUtility.ToSQL(m_CreatedTime, "DATE"),
						CUtility.ToSQL(m_NewCode, "STRING") );						
				}

					if (poDAL == null)
					{
						loDAL.CloseConn();
					}

					return true;
				}
				catch (System.Exception e)
				{
					if (poDAL == null)
					{
						loDAL.CloseConn();
					}

					// The original message is kept with a "CBayonetInfoEntity.Save:" prefix.
					throw new System.Exception(
						ClassName 
						+ ".Save:" + e.Message);
				}
		}
		
		// =====================================================================
		// inner use methods

		private void SetDefaultValue()
		{
			// IsNewAdded true is what makes a fresh object save as NEW. BayonetId, IllegalId and
			// NewCode stay null, and CreatedTime stays DateTime.MinValue.
			m_IsNewAdded = true;
			m_IsDeleted = false;
			m_CarNo = "";
			m_BayonetName = "";
			m_PicPath = "";
			m_BayonetChannel = "";

		}

		// =====================================================================
		// To get data from the source.
		public void DataFromSource(IDataReader pdr)
		{
			// sure to be an existing item.
			m_IsNewAdded = false;
			// Together with the line above, this marks a row read from the source as stored, so a
			// later Save runs EDIT or DELETE rather than NEW.
			m_IsDeleted = false;

			// DBNull becomes an empty string and other values are trimmed, so no string read here
			// is ever null. Each named column must be present in the reader.
			m_BayonetId = (pdr["BayonetId"] == System.DBNull.Value) ? string.Empty : pdr["BayonetId"].ToString().Trim();
			m_CarNo = (pdr["CarNo"] == System.DBNull.Value) ? string.Empty : pdr["CarNo"].ToString().Trim();
			m_IllegalId = (pdr["IllegalId"] == System.DBNull.Value) ? string.Empty : pdr["IllegalId"].ToString().Trim();
			m_BayonetName = (pdr["BayonetName"] == System.DBNull.Value) ? string.Empty : pdr["BayonetName"].ToString().Trim();
			m_BayonetChannel = (pdr["BayonetChannel"] == System.DBNull.Value) ? string.Empty : pdr["BayonetChannel"].ToString().Trim();
			m_PicPath = (pdr["PicPath"] == System.DBNull.Value) ? string.Empty : pdr["PicPath"].ToString().Trim();
			// Convert.ToDateTime(null) yields DateTime.MinValue, so a NULL CreatedTime reads back
			// as that value.
			m_CreatedTime = Convert.ToDateTime((pdr["CreatedTime"] == System.DBNull.Value) ? null : pdr["CreatedTime"]);
			// NewCode always starts out equal to the loaded key.
			m_NewCode = m_BayonetId;

		}
		/// <summary>
		/// The constant of the class name.類別的名稱，作為 log 記錄之用。
		/// </summary>
		public static readonly string ClassName = "CBayonetInfoEntity";
		// programmer could add some custom codes in here.
	}
}
