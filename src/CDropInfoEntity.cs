/*
 * Mirrors one database row keyed by IllegalId in memory and writes it back through CDAL stored
 * procedures. A new instance starts with empty strings and IsNewAdded true, so Save inserts it.
 * DataFromSource fills the fields from a reader row and clears IsNewAdded, so a later Save updates
 * the row, or deletes it once IsDeleted is set. Save picks the procedure and its mode from those
 * two flags, and it either runs on a caller's CDAL connection or opens and closes its own. Copy
 * builds a fresh instance and assigns the fields through the property setters.
 */
using System;
using System.Data;
using System.Security;
using System.Security.Cryptography;
using SecWiboDal;

namespace WebBLL
{
	#region CDropInfoEntity
	[Serializable()]
	public class CDropInfoEntity
	{
		/// <summary>
		/// Prefix put in front of the message of each exception Save throws, so a caller can tell
		/// which class raised it.
		/// </summary>
		public static readonly string ClassName = "CDropInfoEntity";
		
		private string  m_IllegalId;
		private string  m_AssertId;
		private string  m_CarNo;
		private string  m_IllegalAddress;
		private string  m_CarType;
		private string  m_IllegalType;
		private string  m_IllegalContent;
		private string  m_CollectionDepart;
		private string  m_Status;
		private string  m_CarSpeed;
		private string  m_IllegalPic;
		private DateTime m_CreatedTime;
		private DateTime m_EditTime;
		private String  m_NewCode;
		/// <summary>
		/// True from construction until DataFromSource clears it; Save reads it together with
		/// m_IsDeleted to choose between insert, update, delete and doing nothing.
		/// </summary>
		private Boolean m_IsNewAdded;
		private Boolean m_IsDeleted;
		private Int32	m_AddedOrderNo;
		private string  m_CallerLanguage;
    
		///<summary>
		/// IllegalId (CHAR(16)<primary key>) 欄位的值
		///</summary>
		///
		public string  IllegalId
		{
			get{ return m_IllegalId;}
			set{ m_IllegalId=value;}
		}

		///<summary>
		/// AssertId (NVARCHAR(10)) 欄位的值
		///</summary>
		///
		public string  AssertId
		{
			get{ return m_AssertId;}
			set{ m_AssertId=value;}
		}

		///<summary>
		/// CarNo (CHAR(16)) 欄位的值
		///</summary>
		///
		public string  CarNo
		{
			get{ return m_CarNo;}
			set{ m_CarNo=value;}
		}

		///<summary>
		/// IllegalAddress (NVARCHAR(1536)) 欄位的值
		///</summary>
		///
		public string  IllegalAddress
		{
			get{ return m_IllegalAddress;}
			set{ m_IllegalAddress=value;}
		}

		///<summary>
		/// CarType (NVARCHAR(10)) 欄位的值
		///</summary>
		///
		public string  CarType
		{
			get{ return m_CarType;}
			set{ m_CarType=value;}
		}

		///<summary>
		/// IllegalType (NVARCHAR(10)) 欄位的值
		///</summary>
		public string  IllegalType
		{
			get{ return m_IllegalType;}
			set{ m_IllegalType=value;}
		}

		///<summary>
		/// IllegalContent (NVARCHAR(1536)) 欄位的值
		///</summary>
		///
		public string  IllegalContent
		{
			get{ return m_IllegalContent;}
			set{ m_IllegalContent=value;}
		}

		///<summary>
		/// CollectionDepart (NVARCHAR(200)) 欄位的值
		///</summary>
		///
		public string  CollectionDepart
		{
			get{ return m_CollectionDepart;}
			set{ m_CollectionDepart=value;}
		}

		///<summary>
		/// Status (NVARCHAR(20)) 欄位的值
		///</summary>
		///
		public string  Status
		{
			get{ return m_Status;}
			set{ m_Status=value;}
		}

		///<summary>
		/// CarSpeed (NVARCHAR(3)) 欄位的值
		///</summary>
		///
		public string  CarSpeed
		{
			get{ return m_CarSpeed;}
			set{ m_CarSpeed=value;}
		}

		///<summary>
		/// IllegalPic (NVARCHAR(200)) 欄位的值
		///</summary>
		///
		public string  IllegalPic
		{
			get{ return m_IllegalPic;}
			set{ m_IllegalPic=value;}
		}

		///<summary>
		/// CreatedTime (DATETIME<binding date>) 欄位的值
		///</summary>
		///
		public DateTime CreatedTime
		{
			get{ return m_CreatedTime;}
			set{ m_CreatedTime=value;}
		}

		///<summary>
		/// EditTime (DATETIME) 欄位的值
		///</summary>
		///
		public DateTime EditTime
		{
			get{ return m_EditTime;}
			set{ m_EditTime=value;}
		}
		///<summary>
		/// NewCode 值
		///</summary>
		/// 
		public String NewCode
		{
			get { return m_NewCode;}
			set { m_NewCode = value; }
		}

		/// <summary>
		/// 如果有使用新物件的方式插入DB，則IsNewAdded是用來表示這是屬於新增的
		/// </summary>
		public Boolean IsNewAdded
		{
			get { return m_IsNewAdded;}
			set { m_IsNewAdded=value;}
		}

		/// <summary>
		/// 若此對像要求刪除，則本屬性會紀錄刪除旗標，呼叫Save 時會做刪除動作
		/// </summary>
		public Boolean IsDeleted
		{
			get { return m_IsDeleted;}
			set { m_IsDeleted=value;}
		}

		/// <summary>
		/// 在丟入 CDropInfos 集合中時，所被設定的相當於陣列索引值
		/// </summary>
		public Int32 AddedOrderNo
		{
			get { return m_AddedOrderNo;}
			set { m_AddedOrderNo = value; }
		}

		/// <summary>
		/// 可記錄執行本物件的呼叫Client端本身所使用的語系
		/// </summary>
		public string CallerLanguage
		{
			get { return m_CallerLanguage;}
			set { m_CallerLanguage = value; }
		}

		/// <summary>
		/// CDropInfoEntity 的建構函式：設定預設值
		/// </summary>
		public CDropInfoEntity()
		{
			// SetDefaultValue makes a fresh object count as new and gives every string column an
			// empty string rather than null; CreatedTime and EditTime are not touched there and
			// keep DateTime.MinValue.
			SetDefaultValue();
		}
		/// <summary>
		/// CDropInfoEntity 的複製
		/// </summary>
		public CDropInfoEntity Copy()
		{
			// The clone keeps IsNewAdded and IsDeleted, so saving it follows the same insert,
			// update or delete path as the source would.
			CDropInfoEntity obj =  new CDropInfoEntity();
			obj.IllegalId=m_IllegalId;
			obj.AssertId=m_AssertId;
			obj.CarNo=m_CarNo;
			obj.IllegalAddress=m_IllegalAddress;
			obj.CarType=m_CarType;
			obj.IllegalType=m_IllegalType;
			obj.IllegalContent=m_IllegalContent;
			obj.CollectionDepart=m_CollectionDepart;
			obj.Status=m_Status;
			obj.CarSpeed=m_CarSpeed;
			obj.IllegalPic=m_IllegalPic;
			obj.CreatedTime=m_CreatedTime;
			obj.EditTime=m_EditTime;
			obj.NewCode=m_NewCode;
			obj.IsNewAdded=m_IsNewAdded;
			obj.IsDeleted=m_IsDeleted;
			obj.AddedOrderNo=m_AddedOrderNo;

			return obj;
		}

		/// <summary>
		/// 存檔或更新動作：使用本函式時，會依個別狀態做insert或update動作，若IsDeleted為true，
		/// 則是delete動作
		/// </summary>
		public Boolean Save(CDAL poDAL)
		{
			// Mode handed to the stored procedure. A loaded object (IsNewAdded false) with
			// IsDeleted true gives "DELETE", with IsDeleted false gives "EDIT", and a fresh object
			// that is not deleted gives "NEW".
			string sNewEditDel="";

			// A row that was never written and is then marked deleted has nothing in the database,
			// so Save returns true without creating or using any connection.
			if (this.IsNewAdded)
			{
				//新增狀態的也被刪除便什麼動作也不做
				if (this.IsDeleted)
					return true;
				sNewEditDel="NEW";
			}
			else
			{
				if (this.IsDeleted)
					sNewEditDel="DELETE";
				else
					sNewEditDel="EDIT";
			}
			//非新增狀態下要注意 IllegalId(primary key)欄位是否為空值
			if (sNewEditDel!="NEW")
			{
				// Update and delete find the row by IllegalId, so an empty key, which is the
				// default from SetDefaultValue, is rejected before any connection is made.
				if(m_IllegalId.Length == 0)
				{
					throw new Exception(ClassName + ".Save:IllegalId can not be empty.");
				}
			}

			//設定CDAL物件以共用連線
			CDAL oDAL;
			// With a caller-supplied CDAL the command runs on that shared connection and the
			// caller stays responsible for closing it; only a CDAL created here is closed here, on
			// both the success and the failure path.
			if (poDAL==null)
			{
				oDAL = new CDAL();
			}
			else
			{
				oDAL = poDAL;
			}
			try
			{
				//開始執行功能
				if (sNewEditDel=="DELETE") // 直接刪除
				{
					oDAL.CmdType = CmdType.SP;
					// Delete needs only the key, so it goes to the select/delete procedure with
					// the 'DELETE' mode and the quoted IllegalId.
					oDAL.ExecNonQuery("DropInfoSelDel_sp","'zh-tw'","'DELETE'",CUtility.Quote(m_IllegalId)); 
				}
				else
				{
					oDAL.CmdType = CmdType.SP;
					// Insert and update share one procedure. The mode comes from sNewEditDel, and
					// every column is passed in a fixed order, each converted by CUtility.ToSQL
					// with a "STRING" or "DATE" tag, ending with NewCode.
					oDAL.ExecNonQuery("DropInfoNewEdt_sp","'zh-tw'",sNewEditDel,CUtility.ToSQL(m_IllegalId,"STRING"),CUtility.ToSQL(m_AssertId,"STRING"),CUtility.ToSQL(m_CarNo,"STRING"),CUtility.ToSQL(m_IllegalAddress,"STRING"),CUtility.ToSQL(m_CarType,"STRING"),CUtility.ToSQL(m_IllegalType,"STRING"),CUtility.ToSQL(m_IllegalContent,"STRING"),CUtility.ToSQL(m_CollectionDepart,"STRING"),CUtility.ToSQL(m_Status,"STRING"),CUtility.ToSQL(m_CarSpeed,"STRING"),CUtility.ToSQL(m_IllegalPic,"STRING"),CUtility.ToSQL(m_CreatedTime,"DATE"),CUtility.ToSQL(m_EditTime,"DATE"),CUtility.ToSQL(m_NewCode,"STRING")); 
				}
				if (poDAL==null)
				{
					oDAL.CloseConn();
				}

				return true;
			}
			catch(Exception ex)
			{
				if (poDAL==null)
				{
					oDAL.CloseConn();
				}
				// The caught exception is replaced by a new one whose message is
				// "CDropInfoEntity.Save:" followed by the inner message. A connection opened here
				// has already been closed by this point.
				throw new Exception(ClassName + ".Save:" + ex.Message);
			}
		}
		/// <summary>
		/// 設定本物件的預設值
		/// </summary>
		private void SetDefaultValue()
		{
			// Marks the object as not yet stored, so the first Save inserts it.
			m_IsNewAdded=true;
			m_IsDeleted=false;

			// Every string column starts as an empty string, never null, which the Length check on
			// IllegalId in Save relies on.
			m_IllegalId="";
			m_AssertId="";
			m_CarNo="";
			m_IllegalAddress="";
			m_CarType="";
			m_IllegalType="";
			m_IllegalContent="";
			m_CollectionDepart="";
			m_Status="";
			m_CarSpeed="";
			m_IllegalPic="";

		}

		/// <summary>
		/// 以DataReader產生本物件屬性值
		/// </summary>
		/// <param name="pdr"></param>
		public void DataFromSource(IDataReader pdr)
		{
			// A row read from the database already exists there, so IsNewAdded is cleared and a
			// later Save updates instead of inserting.
			m_IsNewAdded=false;
			m_IsDeleted=false;
			// Each text column becomes String.Empty when the reader holds DBNull and is otherwise
			// trimmed, so a CHAR(16) key padded with spaces comes back without its trailing
			// blanks.
			m_IllegalId= pdr["IllegalId"]==System.DBNull.Value ? String.Empty:pdr["IllegalId"].ToString().Trim();
			m_AssertId= pdr["AssertId"]==System.DBNull.Value ? String.Empty:pdr["AssertId"].ToString().Trim();
			m_CarNo= pdr["CarNo"]==System.DBNull.Value ? String.Empty:pdr["CarNo"].ToString().Trim();
			m_IllegalAddress= pdr["IllegalAddress"]==System.DBNull.Value ? String.Empty:pdr["IllegalAddress"].ToString().Trim();
			m_CarType= pdr["CarType"]==System.DBNull.Value ? String.Empty:pdr["CarType"].ToString().Trim();
			m_IllegalType= pdr["IllegalType"]==System.DBNull.Value ? String.Empty:pdr["IllegalType"].ToString().Trim();
			m_IllegalContent= pdr["IllegalContent"]==System.DBNull.Value ? String.Empty:pdr["IllegalContent"].ToString().Trim();
			m_CollectionDepart= pdr["CollectionDepart"]==System.DBNull.Value ? String.Empty:pdr["CollectionDepart"].ToString().Trim();
			m_Status= pdr["Status"]==System.DBNull.Value ? String.Empty:pdr["Status"].ToString().Trim();
			m_CarSpeed= pdr["CarSpeed"]==System.DBNull.Value ? String.Empty:pdr["CarSpeed"].ToString().Trim();
			m_IllegalPic= pdr["IllegalPic"]==System.DBNull.Value ? String.Empty:pdr["IllegalPic"].ToString().Trim();
			// A DBNull date is turned into null, and Convert.ToDateTime(null) yields
			// DateTime.MinValue, so a missing date reads as DateTime.MinValue instead of throwing.
			m_CreatedTime=Convert.ToDateTime(pdr["CreatedTime"]==System.DBNull.Value ? null:pdr["CreatedTime"]);
			m_EditTime=Convert.ToDateTime(pdr["EditTime"]==System.DBNull.Value ? null:pdr["EditTime"]);
			// NewCode starts equal to the loaded key, and Save sends it as the last argument of
			// the insert/update call.
			m_NewCode=m_IllegalId;

		}


	}
	#endregion // CDropInfoEntity 
}
