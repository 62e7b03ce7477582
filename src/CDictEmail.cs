/*
 * Holds mail-sending settings keyed by AssertID and handles their database access.
 * CDictEmailEntity maps a row and saves it according to its new/deleted flags. CDictEmail adds
 * static count, existence, load, delete and DataSet queries, which all go through one
 * select/delete stored procedure with a mode argument. CDictEmails collects loaded objects and
 * stamps each added item with a running AddedOrderNo. CDictEmailsEnumerator gives foreach a typed
 * Current over that collection. Each query opens its own CDAL and closes it in finally, while
 * Save, Delete and DeleteDetail can instead use a CDAL passed in by the caller.
 */
using System;
using System.Data;
using System.Collections;
using System.Data.SqlClient;

using SecWiboDal;

namespace WebBLL
{
	/// <summary>
	/// CDictEmail 擇要描述： 
	///
	///   此類別為郵件 (DictEmail) 的「表單綱要類別」，  
	///   主要係就個別資料表做為藍圖，以類別化的方式進行結構性的映射，
	///   提供該類別物件進行存取及管理時所需之屬性及方法。
	///   
	///   產生時間：2008/9/12
	///     
	///   模組功能說明：
	///     本類別為郵件 (DictEmail) 的「表單綱要類別」，  
	///     管理底下屬性值，存取欄位值予以集中控制。
	/// </summary>
	/// 
	[Serializable()]
	public class CDictEmailEntity
	{
		public static readonly string ClassName = "CDictEmailEntity";

		#region "Field Variables" 
		/// <summary>
		/// Primary key of the row. Save, Load, Exists and the delete methods all identify the
		/// record by this value.
		/// </summary>
		private string m_AssertID;
		private string m_MailFromName;
		private string m_STMPUserName;
		private string m_STMPPswd;
		private string m_MailSTMP;
		private bool m_IsNewAdded;
		private bool m_IsDeleted;
		private int m_AddedOrderNo;
		private string m_CallerLanguage;
		/// <summary>
		/// Filled only by the DataAssert getter, which replaces it on every read.
		/// </summary>
		private CDataAssert m_DataAssert;
		#endregion 

		#region "Properties"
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

		public string MailFromName
		{
			get
			{
				return m_MailFromName;
			}
			set
			{
				m_MailFromName = value;
			}
		}
		
		public string STMPUserName
		{
			get
			{
				return m_STMPUserName;
			}
			set
			{
				m_STMPUserName = value;
			}
		}

		public string STMPPswd
		{
			get
			{
				return m_STMPPswd;
			}
			set
			{
				m_STMPPswd = value;
			}
		}

		public string MailSTMP
		{
			get
			{
				return m_MailSTMP;
			}
			set
			{
				m_MailSTMP = value;
			}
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
		public CDataAssert DataAssert
		{
			get 
			{ 
				// Each read runs a fresh Exists query and, if that finds the key, builds and loads
				// a new CDataAssert, so repeated reads cost database round trips and return
				// different instances. An empty AssertID, or a key that Exists does not find,
				// yields null.
				if (AssertID != "")
					if (CDataAssert.Exists(AssertID))
					{
						m_DataAssert = new CDataAssert();
						m_DataAssert.Load(m_AssertID);
					}
					else
						m_DataAssert = null;
				else
				{
					m_DataAssert = null;
				
				}
				return m_DataAssert;
			}
		}

		#endregion

		#region "建構子方法"
		public CDictEmailEntity()
		{
			SetDefaultValue();
		}
		public CDictEmailEntity Copy()
		{
			CDictEmailEntity newObj = new CDictEmailEntity();
			newObj.AssertID = m_AssertID;
			newObj.MailFromName = m_MailFromName;
			newObj.STMPUserName = m_STMPUserName;
			newObj.STMPPswd = m_STMPPswd;
			newObj.MailSTMP = m_MailSTMP;
			newObj.IsNewAdded = m_IsNewAdded;
			newObj.IsDeleted = m_IsDeleted;
			newObj.AddedOrderNo = m_AddedOrderNo;
			return newObj;
		}
		#endregion 

		#region "存檔方法"
		///<summary>儲存所有變更（新增、刪除、修改）</summary>
		public bool Save(CDAL poDAL)
		{
			// Uses the same flag table as the device entity: new plus deleted returns true without
			// touching the database, new inserts, existing plus deleted deletes, and existing
			// alone edits.
			string lsOpt="";
			CDAL loDAL;
			if(IsNewAdded)
			{
				if(IsDeleted)
					return true;
				else
					lsOpt="NEW";
			}
			else
			{
				if(IsDeleted)
					lsOpt="DELETE";
				else
					lsOpt="EDIT";
			}
			if(lsOpt!="NEW")
			{
				// Edit and delete need the key, so an empty AssertID is rejected unless the mode
				// is "NEW".
				if(m_AssertID.Length==0)
				{
					throw new Exception(ClassName+".Save:AssertID can not be empty.");
				}
			}
			
			// A CDAL passed in by the caller stays open for the caller. One created here is closed
			// here, on the success path and in the catch.
			if(poDAL==null)
			{
				loDAL=new CDAL();
			}
			else
			{
				loDAL=poDAL;
			}
			try
			{
				if(lsOpt=="DELETE")
				{
					loDAL.CmdType=CmdType.Text;
					loDAL.ExecNonQuery("DictEmailSelDel_sp",
						"'zh-tw'",
						"'DELETE'",
						CUtility.Quote(m_AssertID)
						);
				}
				else
				{
					loDAL.CmdType=CmdType.Text;
					// Insert and edit share this procedure and argument order, and lsOpt tells it
					// which to do. All five string fields are sent through the same "STRING"
					// conversion.
					loDAL.ExecNonQuery("DictEmailNewEdt_sp",
						"'zh-tw'",lsOpt,
						CUtility.ToSQL(m_AssertID,"STRING"),
						CUtility.ToSQL(m_MailFromName,"STRING"),
						CUtility.ToSQL(m_STMPUserName,"STRING"),
						CUtility.ToSQL(m_STMPPswd,"STRING"),
						CUtility.ToSQL(m_MailSTMP,"STRING")
						);
				}
				if(poDAL==null)
				{
					loDAL.CloseConn();
				}
				return true;
			}
			catch(Exception ex)
			{
				if(poDAL==null)
				{
					loDAL.CloseConn();
				}
				// Only the inner message survives the rethrow. The prefix comes from
				// CDictEmailEntity.ClassName even when the object is a CDictEmail, because the
				// static field is resolved where Save is declared.
				throw new Exception(ClassName+".Save:"+ex.Message);
			}
		}
		#endregion 


		#region "私有程序"
		/// <summary>
		/// 設定物件初始值
		/// </summary>
		private void SetDefaultValue()
		{
			// The strings are set to "" so Save's AssertID.Length check and the DataAssert
			// getter's comparison do not meet null on a new object.
			m_IsNewAdded=true;
			m_IsDeleted=false;
			m_AssertID="";
			m_MailFromName = "";
			m_STMPUserName = "";
			m_STMPPswd = "";
			m_MailSTMP = "";
		}
		#endregion

		#region "公開方法"
		///<summary>將儲存體中的資料讀取到物件</summary>
		public void DataFromSource(System.Data.IDataReader pdr)
		{
			// Fills the object from the reader's current row and marks it as an existing record.
			// DBNull becomes "", and the values are trimmed. The caller must have advanced the
			// reader with Read first.
			m_IsNewAdded=false;
			m_IsDeleted=false;
			m_AssertID=(pdr["AssertID"]==DBNull.Value)?string.Empty:pdr["AssertID"].ToString().Trim();
			m_MailFromName=(pdr["MailFromName"]==DBNull.Value)?string.Empty:pdr["MailFromName"].ToString().Trim();
			m_STMPUserName=(pdr["STMPUserName"]==DBNull.Value)?string.Empty:pdr["STMPUserName"].ToString().Trim();
			m_STMPPswd=(pdr["STMPPswd"]==DBNull.Value)?string.Empty:pdr["STMPPswd"].ToString().Trim();
			m_MailSTMP=(pdr["MailSTMP"]==DBNull.Value)?string.Empty:pdr["MailSTMP"].ToString().Trim();
		}
		#endregion 
	}

	/// <summary>
	/// CDictEmail 擇要描述： 
	///
	///   此類別為聚焦「郵件」的邏輯類別
	///     
	///   模組功能說明：
	///     此類別為聚焦「郵件」的邏輯類別，負責業務邏輯資料的存取運作。
	/// </summary>
	/// 
	[Serializable()]
	public class CDictEmail :CDictEmailEntity
	{
		/// <summary>
		/// Hides the base class's ClassName, so the static methods below label their errors
		/// "CDictEmail" while the inherited Save still reports "CDictEmailEntity".
		/// </summary>
		public static readonly string ClassName = "CDictEmail";
		#region "建構子方法"
		public CDictEmail():base()
		{
		}
		#endregion 

		#region  "資料項目列示功能"
		/// <summary>
		/// 傳回所有郵件設定個數
		/// </summary>
		public static int GetCount()
		{  
			// Runs the procedure in 'COUNT' mode and casts the scalar result from ExecInt to int.
			int iResult=0;
			CDAL loDAL=null;
			try
			{
				loDAL=new CDAL();
				loDAL.CmdType=CmdType.Text;
				iResult = (int)loDAL.ExecInt("DictEmailSelDel_sp",
					"'zh-tw'",
					"'COUNT'");
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName+".GetCount:Error occurred.-->"+ ex.Message);
			}
			finally
			{
				loDAL.CloseConn();
			}
			return iResult;
		}
		#endregion 

		#region "資料列示功能"
		/// <summary>
		/// 取得指定主鍵的存在狀態
		/// </summary>
		public static bool Exists(string psAssertID)
		{
			// Runs a one-key query in 'EXISTS' mode. The DataAssert getter of other classes relies
			// on the same pattern before loading.
			bool bResult=false;
			CDAL loDAL=null;
			try
			{
				loDAL=new CDAL();
				loDAL.CmdType=CmdType.Text;
				bResult = loDAL.ExecBoolean("DictEmailSelDel_sp",
					"'zh-tw'",
					"'EXISTS'",
					CUtility.Quote(psAssertID)
					);
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName+".Exists:Error occurred.-->"+ ex.Message);
			}
			finally
			{
				loDAL.CloseConn();
			}
			return bResult;
		}
		///<summary> 依照指定的主鍵載入物件內容</summary>
		public bool Load(string psAssertID)
		{
			// Reads at most one row from 'ONE' mode. If no row comes back, the method returns
			// false and the object's current field values stay as they were.
			IDataReader oReader=null;
			CDAL loDAL=null;
			bool iResult=false;
			try
			{
				loDAL=new CDAL();
				loDAL.CmdType=CmdType.Text;
				oReader=loDAL.ExecReader("DictEmailSelDel_sp",
					"'zh-tw'",
					"'ONE'",
					CUtility.Quote(psAssertID)
					);
				if(oReader.Read())
				{
					DataFromSource(oReader);
					iResult= true;
				}
				else
				{
					iResult= false;
				}
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName+".Load:Error occurred.-->"+ ex.Message);
			}
			finally
			{
				// The reader is closed and disposed before the connection is closed. Null is
				// checked because ExecReader may have thrown before assigning it.
				if(oReader != null)
				{
					if(!oReader.IsClosed)
						oReader.Close();
					oReader.Dispose();
				}
				loDAL.CloseConn();
			}
			return iResult;
		}

		///<summary> 依照指定的SQL敘述列取集合 </summary>
		public static CDictEmails LoadBySql(string psSql)
		{
			// Runs the caller's SQL text directly (CmdType.Sql) instead of the stored procedure,
			// so the text must return every column that DataFromSource reads. No rows give an
			// empty collection, not null.
			CDictEmail newObj;
			CDictEmails cols=null;
			IDataReader oReader =null;
			CDAL loDAL=null;
			try
			{
				cols=new CDictEmails();
				loDAL=new CDAL();
				loDAL.CmdType=CmdType.Sql;
				oReader=loDAL.ExecReader(psSql);
				while(oReader.Read())
				{
					newObj = new CDictEmail();
					newObj.DataFromSource(oReader);
					// Add gives each row its AddedOrderNo in reading order: with a new collection
					// the first row gets 1, the second 2, and so on.
					cols.Add(newObj);
					newObj=null;
				}
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName+".LoadBySql:"+ex.Message);
			}
			finally
			{
				if(oReader != null)
				{
					if(!oReader.IsClosed)
						oReader.Close();
					oReader.Dispose();
				}
				loDAL.CloseConn();
			}
			return cols;
		}

		/// <summary>
		/// 詳細資料列表
		/// </summary>
		public static CDictEmails LoadDetail(string psAssertID)
		{
			CDictEmail newObj;
			CDictEmails cols=null;
			IDataReader oReader =null;
			CDAL loDAL=null;
			// The CDAL is created before the try block, so a failure while constructing it comes
			// out unwrapped, without the "CDictEmail.LoadDetail:" prefix.
			loDAL=new CDAL();
			loDAL.CmdType=CmdType.Text;
			try
			{
				cols=new CDictEmails();
				oReader=loDAL.ExecReader("DictEmailSelDel_sp",
					"'zh-tw'",
					"'DETAIL'",
					CUtility.Quote(psAssertID)
					);
				while(oReader.Read())
				{
					newObj = new CDictEmail();
					newObj.DataFromSource(oReader);
					cols.Add(newObj);
					newObj=null;
				}
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName+".LoadDetail:"+ex.Message);
			}
			finally
			{
				if(oReader != null)
				{
					if(!oReader.IsClosed)
						oReader.Close();
					oReader.Dispose();
				}
				loDAL.CloseConn();
			}
			return cols;
		}
		#endregion

		#region "資料刪除功能"
		///<summary>刪除郵件的明細設定資料</summary>
		public static bool DeleteDetail(CDAL poDAL,string psAssertID)
		{
			// Sends the 'DELETE_DETAIL' mode for the key. The result is true whenever the call
			// returns, because any failure is rethrown instead of returned as false.
			bool bResult=false;
			CDAL loDAL;
			if(poDAL==null)
			{
				loDAL=new CDAL();
			}
			else
			{
				loDAL=poDAL;
			}
			loDAL.CmdType=CmdType.Text;
			try
			{
				loDAL.ExecNonQuery("DictEmailSelDel_sp",
					"'zh-tw'",
					"'DELETE_DETAIL'",
					CUtility.Quote(psAssertID));
				bResult=true;
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName+".DeleteDetail:"+ex.Message);
			}
			// A connection created here is closed only after a successful call, since this close
			// sits after the try/catch and not in a finally.
			if(poDAL==null)
			{
				loDAL.CloseConn();
			}
			return bResult;
		}

		///<summary>刪除指定的ID資料</summary>
		public static bool Delete(CDAL poDAL,string psAssertID)
		{
			bool bResult;
			CDAL loDAL;
			// Starts as true and is never changed, so the method either returns true or throws.
			bResult=true;
			if(poDAL==null)
			{
				loDAL=new CDAL();
			}
			else
			{
				loDAL=poDAL;
			}
			try
			{
				loDAL.CmdType=CmdType.Text;
				loDAL.ExecNonQuery("DictEmailSelDel_sp",
					"'zh-tw'",
					"'DELETE'",
					CUtility.Quote(psAssertID));
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName+".Delete:Error occurred.-->"+ ex.Message);
			}
			finally
			{
				if(poDAL==null)
				{
					loDAL.CloseConn();
				}
			}
			return bResult;
		}
		#endregion 
		
		#region	"公開方法"
		public static DataSet EmailSMTPInfoGet(string psAssertID)
		{
			// Uses the same 'ONE' query as Load but returns the raw DataSet instead of filling an
			// object. The caller gets the table as the procedure shapes it.
			CDAL loDAL = null;
			DataSet oResult;
			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.Text;
				oResult = loDAL.GetDataSet("DictEmailSelDel_sp",
					"'zh-tw'",
					"'ONE'",
					CUtility.Quote(psAssertID)
					);
			}
			catch (Exception ex)
			{
				throw new Exception(ClassName + ".EmailSMTPInfoGet:" + ex.Message);
			}
			finally
			{
				loDAL.CloseConn();
			}
			return oResult;
		}
		#endregion
	}

	/// <summary>
	/// DictEmails 的摘要描述。
	/// </summary>
	[Serializable()]
	public class CDictEmails : CollectionBase
	{
		#region "建構子方法"
		public CDictEmails()
		{
		}
		/// <summary>
		/// Shares the same item objects with the source collection and keeps their AddedOrderNo.
		/// Items go in through List.Add instead of Add so they are not renumbered, and the counter
		/// is copied so later additions continue where the source left off.
		/// </summary>
		public CDictEmails(CDictEmails objs)
		{
			for (int i=0;i<objs.Count;i++)
			{
				CDictEmail loItem = (CDictEmail) objs.List[i];
				List.Add(loItem);
			}
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}
		public CDictEmails(CDictEmail[] arrObj)
		{
			for (int i=0;i<arrObj.Length;i++)
			{
				CDictEmail loItem=arrObj[i];
				loItem.AddedOrderNo= m_NextAddedOrderNo;
				m_NextAddedOrderNo ++;
				this.Add(loItem);
			}
		}
		#endregion 

		#region "屬性"
		public int NextAddedOrder
		{
			get {return m_NextAddedOrderNo;}
		}
		#endregion 

		#region "欄位"
		/// <summary>
		/// Next number to hand out. It starts at 1, only grows, and is never reused after a Remove.
		/// </summary>
		private int m_NextAddedOrderNo = 1;
		#endregion 

		#region "索引子"
		public CDictEmail this[int index]  // Indexer declaration
		{
			get 
			{ 
				return (CDictEmail)List[index];
			}
		}
		#endregion 

		#region "方法"
		public bool Contains(CDictEmail obj)
		{
			return (List.Contains(obj));
		}
		public int IndexOf(CDictEmail obj)
		{
			return (List.IndexOf(obj));
		}
		/// <summary>
		/// Stamps the item before storing it, so an object moved between collections takes the
		/// numbering of the collection it was added to last. Example: in a collection with counter
		/// 3, the item gets AddedOrderNo 3 and the counter becomes 4.
		/// </summary>
		public int Add(CDictEmail obj)
		{
			obj.AddedOrderNo= m_NextAddedOrderNo;
			m_NextAddedOrderNo ++;
			return (List.Add(obj));
		}
		public void AddRange(CDictEmails objs)
		{
			for (int i=0;i<objs.Count;i++)
			{
				CDictEmail loItem = (CDictEmail) objs.List[i];
				loItem.AddedOrderNo= m_NextAddedOrderNo;
				m_NextAddedOrderNo ++;
				this.Add(loItem);
			}
		}
		public void AddRange(CDictEmail[] arrObj)
		{
			for (int i=0;i<arrObj.Length;i++)
			{
				CDictEmail loItem=arrObj[i];
				loItem.AddedOrderNo= m_NextAddedOrderNo;
				m_NextAddedOrderNo ++;
				this.Add(loItem);
			}
		}
		/// <summary>
		/// Insert changes the item's position but numbers it like Add, so AddedOrderNo shows the
		/// order of addition, not the position in the list.
		/// </summary>
		public void Insert(int index, CDictEmail obj)
		{
			obj.AddedOrderNo= m_NextAddedOrderNo;
			m_NextAddedOrderNo ++;
			List.Insert(index, obj);
		}
		public void Remove(CDictEmail obj)
		{
			// Removing an item leaves a gap in the AddedOrderNo sequence. The other items are not
			// renumbered.
			List.Remove(obj);
		}
		public void CopyTo(CDictEmail[] arrObj, int index) 
		{
			List.CopyTo(arrObj,index);
		}
		public CDictEmail Find(string psAssertID)
		{
			// Linear search that returns the first item whose AssertID equals the argument, using
			// ordinal, case-sensitive string equality, or null if nothing matches.
			CDictEmail newObj = null;
			for (int i=0; i < Count;i++)
			{
				if (((CDictEmail)List[i]).AssertID==psAssertID)
				{
					newObj = (CDictEmail)List[i];
					break;
				}				
			}
			return newObj;
		}
		public CDictEmail FindByOrder(int pnAddedOrderNo)
		{
			// Linear search by AddedOrderNo. It returns the first match or null, so a number freed
			// by Remove will not be found.
			CDictEmail newObj = null;
			for (int i=0; i < Count;i++)
			{
				if (((CDictEmail)List[i]).AddedOrderNo==pnAddedOrderNo)
				{
					newObj = (CDictEmail)List[i];
					break;
				}				
			}
			return newObj;
		}

		/// <summary>轉換成列舉</summary> 
		public CDictEmailsEnumerator GetEnumerator()  // non-IEnumerable version
		{
			// Because the method is public and named GetEnumerator, foreach over a CDictEmails
			// uses it and gets typed CDictEmail items. Non-generic code still goes through
			// CollectionBase's own enumerator.
			return new CDictEmailsEnumerator(this);
		}
		#endregion 
	}

	/// <summary>
	/// CDictEmailsEnumerator 擇要描述： 
	///
	///   此類別為「郵件」物件的列舉器類別，
	///   宣告此類別是要實作 IEnumerator 這個介面。
	///     
	///   模組功能說明：
	///     此類別為「郵件」物件的列舉器類別，
	///     宣告此類別是要實作 IEnumerator 這個介面。
	/// </summary>
	/// 
	public class CDictEmailsEnumerator : IEnumerator
	{
		/// <summary>
		/// The wrapped enumerator comes from CollectionBase, so it has that enumerator's rule:
		/// changing the collection during enumeration makes later MoveNext calls throw.
		/// </summary>
		private IEnumerator _enumerator;
		private IEnumerable _temp;

		public CDictEmailsEnumerator(CDictEmails mappings) 
		{
			_temp = (IEnumerable) (mappings);
			this._enumerator = _temp.GetEnumerator();
		}
    
		public CDictEmail Current
		{
			get
			{
				// The cast cannot fail for items added through the typed members, because those
				// only accept CDictEmail.
				return (CDictEmail)(_enumerator.Current);
			}
		}

		object IEnumerator.Current
		{
			get
			{
				return _enumerator.Current;
			}
		}

		public bool MoveNext() 
		{
			return _enumerator.MoveNext();
		}

		bool IEnumerator.MoveNext() 
		{
			// The public and explicit interface members forward to the same wrapped enumerator, so
			// either one advances the same shared position.
			return _enumerator.MoveNext();
		}

		public void Reset() 
		{
			_enumerator.Reset();
		}

		void IEnumerator.Reset() 
		{
			_enumerator.Reset();
		}
	}
}
