/*
 * Serializable record of one illegal-info entry. It holds string and date fields behind plain
 * properties, plus IsNewAdded and IsDeleted flags that decide how Save writes it. A new instance
 * starts as new with empty strings. DataFromSource marks it as loaded and fills it from a reader
 * row, trimming text and mapping DBNull to an empty string or DateTime.MinValue. Save turns the
 * two flags into NEW, EDIT or DELETE and calls IllegalInfoAllNewEdt_sp or IllegalInfoAllSelDel_sp,
 * using either a caller-supplied CDAL or its own.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using SecWiboDal;

namespace WebBLL
{
	/// <summary>
	/// CIllegalInfoAll 的摘要描述。
	/// </summary>
	/// 
	[Serializable]
	public class CIllegalInfoAllEntity
	{
		// Constant //
		public static readonly string ClassName = "CIllegalInfoAllEntity";


		// The data attribute of this table //
		private string m_IllegalId;
		private string m_AssertId;
		private string m_CarNo;
		private string m_IllegalAddress;
		private string m_CarType;
		private string m_IllegalType;
		private string m_IllegalContent;
		private string m_CollectionDepart;
		private string m_Status;
		private string m_CarSpeed;
		private string m_IllegalPic;
		private string m_IllegalPic2;
		/// <summary>
		/// Stays DateTime.MinValue on a new instance, and DataFromSource sets it to that value when
		/// the column is DBNull; the same holds for m_EditTime.
		/// </summary>
		private DateTime m_CreatedTime;
		private DateTime m_EditTime;
	
		
		private string m_JDSBH;  // 檢測設備編號
		private string m_PoliceNo;
		/// <summary>
		/// SetDefaultValue does not set this field, so it is null on a new instance until the
		/// NewCode setter or DataFromSource assigns it.
		/// </summary>
		private string m_NewCode;

		
		private bool m_IsNewAdded;  //If it is true, Generate Insert query while saving
		private bool m_IsDeleted; //If it is true, Generate delete query while saving
		/// <summary>
		/// Sequence number kept only in memory: Copy carries it over, but Save does not send it.
		/// </summary>
		private int m_AddedOrderNo;

		// Other information //
		private string m_CallerLanguage;
		public string IllegalId
		{
			set{ m_IllegalId = value;}
			get{ return m_IllegalId;}
		}

		public string AssertId
		{
			set{ m_AssertId = value;}
			get{ return m_AssertId;}
		}

		public string CarNo
		{
			set{ m_CarNo = value;}
			get{ return m_CarNo;}
		}

		public string IllegalAddress
		{
			set{ m_IllegalAddress = value;}
			get{ return m_IllegalAddress;}
		}

		public string CarType
		{
			set{ m_CarType = value;}
			get{ return m_CarType;}
		}

		public string IllegalType
		{
			set{ m_IllegalType = value;}
			get{ return m_IllegalType;}
		}

		public string IllegalContent
		{
			set{ m_IllegalContent = value;}
			get{ return m_IllegalContent;}
		}

		public string CollectionDepart
		{
			set{ m_CollectionDepart = value;}
			get{ return m_CollectionDepart;}
		}

		public string Status
		{
			set{ m_Status = value;}
			get{ return m_Status;}
		}

		public string CarSpeed
		{
			set{ m_CarSpeed = value;}
			get{ return m_CarSpeed;}
		}

		public string IllegalPic
		{
			set{ m_IllegalPic = value;}
			get{ return m_IllegalPic;}
		}

		public string IllegalPic2
		{
			set{ m_IllegalPic2 = value;}
			get{ return m_IllegalPic2;}
		}

		public DateTime CreatedTime
		{
			set{ m_CreatedTime = value;}
			get{ return m_CreatedTime;}
		}

		public DateTime EditTime
		{
			set{ m_EditTime = value;}
			get{ return m_EditTime;}
		}

		public string JDSBH // 檢測設備編號
		{
			set{ m_JDSBH = value;}
			get{ return m_JDSBH;}
		}

		public string PoliceNo // 警員編號
		{
			set{ m_PoliceNo = value;}
			get{ return m_PoliceNo;}
		}

		public string NewCode // 新照片編號
		{
			set{ m_NewCode = value;}
			get{ return m_NewCode;}
		}


	

		// 以下兩個屬性一起使用, 為維護CIllegalInfo 而設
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



		public int AddedOrderNo
		{
			set{ m_AddedOrderNo = value;}
			get{ return m_AddedOrderNo;}
		}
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

		// Constructor //
		public CIllegalInfoAllEntity()
		{
			SetDefaultValue();
		}
		// 複製一份//
		public CIllegalInfoAllEntity Copy()
		{
			// The new object starts from the constructor defaults, and then every data field, both
			// flags and AddedOrderNo are overwritten, so Save treats the copy exactly as it treats
			// the source.
			CIllegalInfoAllEntity obj = new CIllegalInfoAllEntity();
			obj.IllegalId = this.m_IllegalId;
			obj.AssertId = this.m_AssertId;
			obj.CarNo = this.m_CarNo;
			obj.IllegalAddress = this.m_IllegalAddress;
			obj.CarType = this.m_CarType;
			obj.IllegalType = this.m_IllegalType;
			obj.IllegalContent = this.m_IllegalContent;
			obj.CollectionDepart = this.m_CollectionDepart;
			obj.Status = this.m_Status;
			obj.CarSpeed = this.m_CarSpeed;
			obj.IllegalPic = this.m_IllegalPic;
			obj.IllegalPic2 = this.m_IllegalPic2;
			obj.CreatedTime = this.m_CreatedTime;
			obj.EditTime = this.m_EditTime;
			obj.JDSBH = this.m_JDSBH;
			obj.PoliceNo = this.m_PoliceNo;
			obj.NewCode = this.m_NewCode;
			obj.IsNewAdded = this.m_IsNewAdded;
			obj.IsDeleted = this.m_IsDeleted;
			obj.AddedOrderNo = this.m_AddedOrderNo;
			return obj;
		}
		public bool Save(CDAL poDAL)
		{
			string sMode = "";

			// Decision table: new and deleted sends nothing and returns true; new sends NEW;
			// existing and deleted sends DELETE; existing otherwise sends EDIT.
			if ( this.IsNewAdded )
			{
				if ( this.IsDeleted )
					return true;
				sMode = "NEW";
			}
			else
			{
				if ( this.IsDeleted )
					sMode = "DELETE";
				else
					sMode = "EDIT";
			}
			// EDIT and DELETE need the key, while a NEW record may be sent with an empty
			// IllegalId.
			if ( sMode != "NEW" )
			{
				// Check Validation //
				if ( m_IllegalId.Length == 0 )
				{
					
					// This throw happens before any CDAL is created, so there is no connection to
					// close.
					throw new Exception(CIllegalInfoAllEntity.ClassName + ".Save:IllegalId can not be empty.");
				}
			}


			CDAL loDAL;
			if ( poDAL == null )
			{
				loDAL = new CDAL();
			}
			else
			{
				loDAL = poDAL;
			}

			try
			{
                // INSERT, UPDATE, DELETE //
                if (sMode == "DELETE")
                {
                    loDAL.CmdType = CmdType.StoredProc;

                    // DELETE calls a different procedure from NEW and EDIT, and it sends only the
                    // quoted id.
                    loDAL.ExecNonQuery("IllegalInfoAllSelDel_sp"
                    , "'zh-tw'"
                    , "'DELETE'"
                   , CUtility.Quote(m_IllegalId));
                }
                else
                {
                    loDAL.CmdType = CmdType.StoredProc;
                    // The arguments are the mode followed by every data field from IllegalId to
                    // NewCode, and this order must match the procedure's parameters. sMode is
                    // passed as the bare word NEW or EDIT, without added quotes.
                    loDAL.ExecNonQuery("IllegalInfoAllNewEdt_sp"
                    , "'zh-tw'"
                    , sMode
                    , CUtility.ToSQL(this.m_IllegalId, "STRING")
                    , CUtility.ToSQL(this.m_AssertId, "STRING")
                    , CUtility.ToSQL(this.m_CarNo, "STRING")
                    , CUtility.ToSQL(this.m_IllegalAddress, "STRING")
                    , CUtility.ToSQL(this.m_CarType, "STRING")
                    , CUtility.ToSQL(this.m_IllegalType, "STRING")
                    , CUtility.ToSQL(this.m_IllegalContent, "STRING")
                    , CUtility.ToSQL(this.m_CollectionDepart, "STRING")
                    , CUtility.ToSQL(this.m_Status, "STRING")
                    , CUtility.ToSQL(this.m_CarSpeed, "STRING")
                    , CUtility.ToSQL(this.m_IllegalPic, "STRING")
                    , CUtility.ToSQL(this.m_IllegalPic2, "STRING")
                    , CUtility.ToSQL(this.m_CreatedTime, "DATE")
                    , CUtility.ToSQL(this.m_EditTime, "DATE")
                    , CUtility.ToSQL(this.m_JDSBH, "STRING")
                    , CUtility.ToSQL(this.m_PoliceNo, "STRING")
                    , CUtility.ToSQL(this.m_NewCode, "STRING"));
                }
	
				// 要關閉 Connection, 不然在web上(尤其是Timer控制項) 會引起Thread Blocking
				if ( poDAL == null )
				{
					loDAL.CloseConn();
				}
				return true;
			}
			catch(Exception e)
			{
				// A self-created connection is also closed on failure before the rethrow with the
				// class prefix; a supplied poDAL is left open.
				if ( poDAL == null )
				{
					loDAL.CloseConn();
				}
				throw new Exception(CIllegalInfoAllEntity.ClassName + ".Save:" + e.Message);
			}
		}
		//--------------------------------------//
		/// <summary>
		/// Called by constructor, 填入defualt值
		/// </summary>
		private void SetDefaultValue()
		{
			// A fresh object counts as new and not deleted, so saving it unchanged sends NEW.
			m_IsNewAdded = true;
			m_IsDeleted = false;

			
			m_IllegalId = "";					
			m_AssertId = "";					
			m_CarNo = "";					
			m_IllegalAddress = "";					
			m_CarType = "";					
			m_IllegalType = "";					
			m_IllegalContent = "";					
			m_CollectionDepart = "";					
			m_Status = "";					
			m_CarSpeed = "";					
			m_IllegalPic = "";					
			m_IllegalPic2 = "";					
			m_JDSBH = "";					
			m_PoliceNo = "";	
		}

		/// <summary>
		/// Called by data access objects,填入實質值
		/// </summary>
		/// <param name="pdr"></param>
		public void DataFromSource(IDataReader pdr)
		{
			// Marking the object as loaded makes a later Save send EDIT, or DELETE once IsDeleted
			// is set.
			m_IsNewAdded = false;
			m_IsDeleted = false;

			
			m_IllegalId = (pdr["IllegalId"] == DBNull.Value)? String.Empty: pdr["IllegalId"].ToString().Trim();				
			m_AssertId = (pdr["AssertId"] == DBNull.Value)? String.Empty: pdr["AssertId"].ToString().Trim();				
			m_CarNo = (pdr["CarNo"] == DBNull.Value)? String.Empty: pdr["CarNo"].ToString().Trim();				
			m_IllegalAddress = (pdr["IllegalAddress"] == DBNull.Value)? String.Empty: pdr["IllegalAddress"].ToString().Trim();				
			m_CarType = (pdr["CarType"] == DBNull.Value)? String.Empty: pdr["CarType"].ToString().Trim();				
			m_IllegalType = (pdr["IllegalType"] == DBNull.Value)? String.Empty: pdr["IllegalType"].ToString().Trim();				
			m_IllegalContent = (pdr["IllegalContent"] == DBNull.Value)? String.Empty: pdr["IllegalContent"].ToString().Trim();				
			m_CollectionDepart = (pdr["CollectionDepart"] == DBNull.Value)? String.Empty: pdr["CollectionDepart"].ToString().Trim();				
			m_Status = (pdr["Status"] == DBNull.Value)? String.Empty: pdr["Status"].ToString().Trim();				
			m_CarSpeed = (pdr["CarSpeed"] == DBNull.Value)? String.Empty: pdr["CarSpeed"].ToString().Trim();				
			m_IllegalPic = (pdr["IllegalPic"] == DBNull.Value)? String.Empty: pdr["IllegalPic"].ToString().Trim();				
			m_IllegalPic2 = (pdr["IllegalPic2"] == DBNull.Value)? String.Empty: pdr["IllegalPic2"].ToString().Trim();				
			// Convert.ToDateTime(null) returns DateTime.MinValue, so a DBNull date becomes that
			// value instead of throwing.
			m_CreatedTime = Convert.ToDateTime((pdr["CreatedTime"] == DBNull.Value)? null: pdr["CreatedTime"]);				
			m_EditTime = Convert.ToDateTime((pdr["EditTime"] == DBNull.Value)? null: pdr["EditTime"] );				
			m_JDSBH = (pdr["JDSBH"] == DBNull.Value)? String.Empty: pdr["JDSBH"].ToString().Trim();				
			m_PoliceNo = (pdr["PoliceNo"] == DBNull.Value)? String.Empty: pdr["PoliceNo"].ToString().Trim();

			// NewCode is not read from any column; after loading it mirrors IllegalId.
			m_NewCode = this.m_IllegalId;	
		}

	}
}
