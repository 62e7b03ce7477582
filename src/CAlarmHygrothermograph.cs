/*
 * Maps rows of an alarm hygrothermograph table to objects and moves them to and from the database
 * through CDAL calls to two stored procedures. The entity class holds the column values plus
 * in-memory flags. It fills itself from an IDataReader in DataFromSource and writes itself back in
 * Save, where the IsNewAdded and IsDeleted flags choose insert, update or delete. The derived
 * class adds static loaders that run the select/delete procedure with an action word and turn each
 * returned row into an object. The typed collection stamps each added item with a rising
 * AddedOrderNo, and the enumerator wraps it so foreach yields typed items.
 */
namespace WebBLL
{
	using System;
	using System.Collections;
	using SecWiboDal;
	using System.Data;

#region CAlarmHygrothermographEntity Class
/// <summary>
/// CAlarmHygrothermograph 實體類別(資料表欄位)。
/// </summary>
	[Serializable]
	public class CAlarmHygrothermographEntity
	{
		/// <summary>類別名稱</summary>
		public static readonly string ClassName = "CAlarmHygrothermographEntity";

		#region 明細表欄位
		/// <summary>
		/// SeqNo(numeric(5))
		/// </summary>
		private int m_SeqNo;
		public int SeqNo
		{
			get{ return m_SeqNo; }
			set{ m_SeqNo = value; }
		}

		/// <summary>
		/// DeviceID(String)
		/// </summary>
		private string m_DeviceID;
		public string DeviceID
		{
			get{ return m_DeviceID; }
			set{ m_DeviceID = value; }
		}

		/// <summary>
		/// AlarmID(String)
		/// </summary>
		private string m_AlarmID;
		public string AlarmID
		{
			get{ return m_AlarmID; }
			set{ m_AlarmID = value; }
		}

		/// <summary>
		/// AlarmName(String)
		/// </summary>
		private string m_AlarmName;
		public string AlarmName
		{
			get{ return m_AlarmName; }
			set{ m_AlarmName = value; }
		}

		/// <summary>
		/// AlarmValue(String)
		/// </summary>
		private string m_AlarmValue;
		public string AlarmValue
		{
			get{ return m_AlarmValue; }
			set{ m_AlarmValue = value; }
		}

		/// <summary>
		/// CreateDate(datetime)
		/// </summary>
		private DateTime m_CreateDate;
		public DateTime CreateDate
		{
			get{ return m_CreateDate; }
			set{ m_CreateDate = value; }
		}

		/// <summary>
		/// AlarmStatus(String)
		/// </summary>
		private string m_AlarmStatus;
		public string AlarmStatus
		{
			get{ return m_AlarmStatus; }
			set{ m_AlarmStatus = value; }
		}

		#endregion 明細表欄位

		#region 非實體欄位
		/// <summary>新增的編號，當資料在新增時的臨時編號</summary>
		private int m_NewCode;
		/// <summary>
		/// Passed as the last argument of the insert/edit procedure. DataFromSource sets it equal
		/// to SeqNo, so a loaded row sends its own serial number, while an object built in code
		/// sends whatever the caller stored here (0 by default).
		/// </summary>
		public int NewCode
		{
			get{ return m_NewCode; }
			set{ m_NewCode = value; }
		}

		/// <summary>是否為新加入資料列</summary>
		private bool m_IsNewAdded;
		/// <summary>
		/// Together with IsDeleted this decides what Save does. The constructor starts it as true
		/// and DataFromSource clears it, so only objects built in code count as new.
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
		/// <summary>
		/// Set by CAlarmHygrothermographs when the object is added or inserted, and matched by
		/// FindByOrder; Save does not send it to the database.
		/// </summary>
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
		/// <summary>
		/// SetDefaultValue runs here, so a fresh object is marked new and not deleted and has empty
		/// rather than null strings; SeqNo stays 0 and CreateDate stays DateTime.MinValue.
		/// </summary>
		public CAlarmHygrothermographEntity()
		{
			SetDefaultValue();
		}
		#endregion Constructor

		#region Methods

		/// <summary>
		/// 複製資料
		/// </summary>
		/// <returns></returns>
		public CAlarmHygrothermographEntity Copy()
		{
			// Copies field by field into a new object; the result is a
			// CAlarmHygrothermographEntity even when called on a derived CAlarmHygrothermograph,
			// so it cannot be cast back to the derived type.
			CAlarmHygrothermographEntity loEntity = new CAlarmHygrothermographEntity();
			loEntity.SeqNo = this.SeqNo;
			loEntity.DeviceID = this.DeviceID;
			loEntity.AlarmID = this.AlarmID;
			loEntity.AlarmName = this.AlarmName;
			loEntity.AlarmValue = this.AlarmValue;
			loEntity.CreateDate = this.CreateDate;
			loEntity.AlarmStatus = this.AlarmStatus;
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
				// A row created and then marked deleted never reached the database, so there is
				// nothing to send and Save reports success without touching any connection.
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
				// Edits and deletes address the row by SeqNo, and 0 is the value of an object that
				// was never loaded, so it is rejected before any connection is created.
				if ( this.m_SeqNo == 0 )
				{
					throw new Exception(CAlarmHygrothermographEntity.ClassName + ".Save:SeqNo can not be empty.");
				}
			}

			//若傳入參數 poDAL 為 null 時，自行建立 CDAL 物件，否則，使用傳入的 poDAL。
			if ( poDAL == null )
			{
				// Ownership decides who closes the connection: a CDAL created here is closed below
				// on both the success and the error path, while a caller-supplied one is left open
				// for the caller to keep using.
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
					// Deletion goes through the select/delete procedure with the DELETE action and
					// the serial number only; the column values are not sent.
					loDAL.ExecNonQuery("AlarmHygrothermographSelDel_sp"
						,"'zh-tw'"
						,"'DELETE'"
						,this.m_SeqNo);
				}
				else
				{
					loDAL.CmdType = CmdType.Procedure;
					// Argument order must match the procedure's parameters: language, action,
					// serial number, the six column values converted by CUtility.ToSQL, then
					// NewCode. DeviceID and AlarmName get an extra N prefix in front of their
					// converted text.
					loDAL.ExecNonQuery("AlarmHygrothermographNewEdt_sp"
						,"'zh-tw'"
						,lsCmdType
						,this.m_SeqNo
						,"N" + CUtility.ToSQL(this.m_DeviceID, "STRING")
						,CUtility.ToSQL(this.m_AlarmID, "STRING")
						,"N" + CUtility.ToSQL(this.m_AlarmName, "STRING")
						,CUtility.ToSQL(this.m_AlarmValue, "STRING")
						,CUtility.ToSQL(this.m_CreateDate, "DATE")
						,CUtility.ToSQL(this.m_AlarmStatus, "STRING")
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
				// The caller sees only the original message prefixed with class and method name;
				// the original exception is not attached as an inner exception.
				throw new Exception(CAlarmHygrothermographEntity.ClassName + ".Save:" + ex.Message);
			}
		}

		//設定預設值的私有method
		private void SetDefaultValue()
		{
			//非實體欄位值
			this.m_IsNewAdded = true;
			this.m_IsDeleted = false;

			//設定 Properties 預設值
			m_DeviceID = "";
			m_AlarmID = "";
			m_AlarmName = "";
			m_AlarmValue = "";
			m_AlarmStatus = "";
		}

		/// <summary>
		/// 將資料列的值填入本類別的各項屬性。
		/// </summary>
		/// <param name="pdr"></param>
		public void DataFromSource(IDataReader pdr)
		{
			//非實體欄位值
			this.m_IsNewAdded = false;
			// Marking the object as existing and not deleted makes a later Save issue EDIT, or
			// DELETE once IsDeleted is set.
			this.m_IsDeleted = false;

			//依明細資料值
			m_SeqNo = Convert.ToInt32(pdr["SeqNo"] == DBNull.Value ? 0 : pdr["SeqNo"]);
			// Each text column reads as an empty string when NULL and is trimmed otherwise, so
			// padded values come back without surrounding spaces; a NULL SeqNo above becomes 0.
			m_DeviceID = pdr["DeviceID"] == DBNull.Value ? String.Empty : pdr["DeviceID"].ToString().Trim();
			m_AlarmID = pdr["AlarmID"] == DBNull.Value ? String.Empty : pdr["AlarmID"].ToString().Trim();
			m_AlarmName = pdr["AlarmName"] == DBNull.Value ? String.Empty : pdr["AlarmName"].ToString().Trim();
			m_AlarmValue = pdr["AlarmValue"] == DBNull.Value ? String.Empty : pdr["AlarmValue"].ToString().Trim();
			// Convert.ToDateTime(null) returns DateTime.MinValue, so a NULL CreateDate becomes
			// that value instead of throwing.
			m_CreateDate = Convert.ToDateTime(pdr["CreateDate"] == DBNull.Value ? null : pdr["CreateDate"]);
			m_AlarmStatus = pdr["AlarmStatus"] == DBNull.Value ? String.Empty : pdr["AlarmStatus"].ToString().Trim();

			//設定非實體欄位的值
			m_NewCode = m_SeqNo;
		}			
		#endregion
	}
#endregion end of CAlarmHygrothermographEntity

#region CAlarmHygrothermograph Class
/// <summary>
/// CAlarmHygrothermograph 資料表的 DAO。
/// </summary>
	[Serializable]
	public class CAlarmHygrothermograph:CAlarmHygrothermographEntity
	{
		/// <summary>類別名稱</summary>
		public static readonly string ClassName = "CAlarmHygrothermograph";

		#region Constructor
		public CAlarmHygrothermograph()
		{
		}
		#endregion Constructor

		#region Static Methods
		/// <summary>
		/// 依條件取得資料筆數。
		/// </summary>
		/// <returns></returns>
		public static int GetCount()
		{
			int lnCount=0;
			CDAL loDAL=null;
			try
			{
				// Each static method creates its own CDAL and closes it in finally, so no
				// connection outlives the call; errors are rethrown with the class and method name
				// in front.
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.Procedure;
				// Only the language and the COUNT action are passed, so no filter values reach the
				// procedure.
				lnCount = loDAL.ExecInt("AlarmHygrothermographSelDel_sp"
					,"'zh-tw'"
					,"'COUNT'");
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName + ".GetCount:Error occurred.-->"+ ex.Message);
			}
			finally
			{
				loDAL.CloseConn();
			}
			return lnCount;
		}

		/// <summary>
		/// 依照唯一索引鍵流水號取得此筆資料是否存在。
		/// </summary>
		/// <param name="pnSeqNo">流水號</param>
		/// <returns></returns>
		public static bool Exists(int pnSeqNo)
		{
			bool lbExist = false;
			CDAL loDAL=null;
			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.Procedure;
				// ExecBoolean turns the EXISTS action's result for this serial number into the
				// return value; a failure is rethrown rather than reported as false.
				lbExist = loDAL.ExecBoolean("AlarmHygrothermographSelDel_sp"
					,"'zh-tw'"
					,"'EXISTS'"
					,pnSeqNo);
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName + ".Exists:Error occurred.-->"+ ex.Message);
			}
			finally
			{
				loDAL.CloseConn();
			}
			return lbExist;
		}

		/// <summary>
		/// 依照唯一索引鍵流水號查詢此筆資料放至本類別。
		/// </summary>
		/// <param name="pnSeqNo">流水號</param>
		/// <returns>是否成功，true表成功，false表失敗。</returns>
		public bool Load(int pnSeqNo)
		{
			IDataReader loDR = null;
			CDAL loDAL=null;
			bool lbSucceed=false;

			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.Procedure;
				loDR = loDAL.ExecReader("AlarmHygrothermographSelDel_sp"
					,"'zh-tw'"
					,"'ONE'"
					,pnSeqNo);

				// Only the first row is read. If the ONE action returns no row, Load returns false
				// and leaves every property as it was.
				if ( loDR.Read() )
				{
					//調用方法DataFromSource 將資料庫的值填入本類別的各項屬性
					DataFromSource(loDR);
					lbSucceed = true;
				}
				else
				{
					lbSucceed = false;
				}
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName + ".Load:Error occurred.-->"+ ex.Message);
			}
			finally
			{
				// The reader is closed and disposed in finally before the connection, so it is
				// released even when Read or DataFromSource threw.
				if ( loDR != null )
				{
					if ( !loDR.IsClosed )
						loDR.Close();
					loDR.Dispose();
				}
				loDAL.CloseConn();
			}
			return lbSucceed;
		}
		/// <summary>
		/// 依據 query 條件取得分頁的資料集合。
		/// </summary>
		/// <param name="pnPageIndex">取得的頁數</param>
		/// <param name="pnPageSize">每一頁的資料數</param>
		/// <returns></returns>
		public static CAlarmHygrothermographs LoadPage(int pnPageIndex, int pnPageSize)
		{
			CAlarmHygrothermograph loEntity;
			CAlarmHygrothermographs loEntities=null;
			IDataReader loDR = null;
			CDAL loDAL = null;
			try
			{
				loEntities = new CAlarmHygrothermographs();
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.Procedure;
				// Page number and page size are passed straight through; how pages are counted and
				// ordered is decided by the procedure's PAGE action.
				loDR = loDAL.ExecReader("AlarmHygrothermographSelDel_sp"
					,"'zh-tw'"
					,"'PAGE'"
					,pnPageIndex
					,pnPageSize);
				while(loDR.Read())
				{
					// Each row gets a fresh object, which DataFromSource marks as existing. Add
					// then stamps AddedOrderNo 1, 2, 3 in row order because the collection was
					// just created.
					loEntity = new CAlarmHygrothermograph();
					loEntity.DataFromSource(loDR);
					loEntities.Add(loEntity);
					loEntity = null;
				}
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName + ".LoadPage:" + ex.Message);
			}
			finally
			{
				if ( loDR != null )
				{
					if ( !loDR.IsClosed )
						loDR.Close();
					loDR.Dispose();
				}
				loDAL.CloseConn();
			}
			return loEntities;
		}

		/// <summary>
		/// 依指定的條件載入資料。
		/// </summary>
		/// <param name="psSql"></param>
		/// <returns></returns>
		public static CAlarmHygrothermographs LoadBySql(string psSql)
		{
			CAlarmHygrothermograph loEntity;
			CAlarmHygrothermographs loEntities=null;
			IDataReader loDR = null;
			CDAL loDAL = null;
			try
			{
				loEntities = new CAlarmHygrothermographs();
				loDAL = new CDAL();
				// The statement text is run as given, so its result must contain every column
				// DataFromSource reads, SeqNo through AlarmStatus, or filling the first row fails.
				loDAL.CmdType = CmdType.SQLStatement;
				loDR = loDAL.ExecReader(psSql);
				while(loDR.Read())
				{
					loEntity = new CAlarmHygrothermograph();
					loEntity.DataFromSource(loDR);
					loEntities.Add(loEntity);
					loEntity = null;
				}
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName + ".LoadBySql:" + ex.Message);
			}
			finally
			{
				if ( loDR != null )
				{
					if ( !loDR.IsClosed )
						loDR.Close();
					loDR.Dispose();
				}
				loDAL.CloseConn();
			}
			return loEntities;
		}
				
		/// <summary>
		/// 重新讀取所有資料。
		/// </summary>
		/// <returns>溫濕度警報設定(CAlarmHygrothermographs)集合</returns>
		public static CAlarmHygrothermographs LoadAll()
		{
			CAlarmHygrothermograph loEntity;
			CAlarmHygrothermographs loEntities=null;
			IDataReader loDR = null;
			CDAL loDAL = null;
			try
			{
				loEntities = new CAlarmHygrothermographs();
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.Procedure;
				// Same row-to-object loop as LoadPage, but with the ALL action and no paging
				// arguments.
				loDR = loDAL.ExecReader("AlarmHygrothermographSelDel_sp"
					,"'zh-tw'","'ALL'");
				while(loDR.Read())
				{
					loEntity = new CAlarmHygrothermograph();
					loEntity.DataFromSource(loDR);
					loEntities.Add(loEntity);
					loEntity = null;
				}
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName + ".LoadAll:" + ex.Message);
			}
			finally
			{
				if ( loDR != null )
				{
					if ( !loDR.IsClosed )
						loDR.Close();
					loDR.Dispose();
				}
				loDAL.CloseConn();
			}
			return loEntities;
		}

		/// <summary>
		/// 依資料的唯一鍵值刪除一筆資料。
		/// </summary>
		/// <param name="poDAL"></param>
		/// <param name="pnSeqNo">流水號</param>
		/// <returns>是否成功，true表成功，false表失敗。</returns>
		public static bool Delete(CDAL poDAL,int pnSeqNo)
		{
			// lbSucceed is never changed, so the method either returns true or throws.
			bool lbSucceed=true;
			CDAL loDAL;

			//若傳入參數 poDAL 為 null 時，自行建立 CDAL 物件，否則，使用傳入的 poDAL。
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
				loDAL.CmdType = CmdType.Procedure;
				// Unlike Save, this deletes by serial number alone, needs no loaded object and
				// does not reject 0.
				loDAL.ExecNonQuery("AlarmHygrothermographSelDel_sp"
					,"'zh-tw'"
					,"'DELETE'"
					,pnSeqNo);
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName + ".Delete:Error occurred.-->"+ ex.Message);
			}
			finally
			{
				//若傳入參數 poDAL 為 null ，關閉自行建立的 loDAL 物件。
				if ( poDAL == null )
				{
					loDAL.CloseConn();
				}
			}
			return lbSucceed;
		}
	
		/// <summary>
		/// Returns the VW action's result as a DataSet without mapping it to entities, so callers
		/// read its tables and columns directly.
		/// </summary>
		public static DataSet LoadAlarmHvw()
		{
			CDAL loDAL=null;
			DataSet loData;

			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.Procedure;
				loData = loDAL.GetDataSet("AlarmHygrothermographSelDel_sp"
					,"'zh-tw'"
					,"'VW'");
			}
			catch (Exception ex)
			{
				throw new Exception(ClassName + ".LoadAlarmHvw:" + ex.Message);
			}
			finally
			{
				loDAL.CloseConn();
			}
			return loData;		

		}
		#endregion Static Methods
	}
#endregion end of CAlarmHygrothermograph

#region CAlarmHygrothermographs
	/// <summary>
	/// 溫濕度警報設定的集合。
	/// </summary>
	[Serializable]
	public class CAlarmHygrothermographs: CollectionBase
	{
		/// <summary>用來記錄新增的編號</summary>
		public int NextAddedOrder
		{
			// The number the next added or inserted item will receive. It starts at 1 and only
			// grows, so removing items never frees a number for reuse.
			get{ return m_NextAddedOrderNo; }
		}
		/// <summary>用來記錄每次新增的編號</summary>
		private int m_NextAddedOrderNo =1;

		#region Constructor
		public CAlarmHygrothermographs(){}
	
		/// <summary>
		/// Takes the same object references as the source, in order, without renumbering them, and
		/// continues the source's counter so later additions do not repeat the source's numbers.
		/// </summary>
		public CAlarmHygrothermographs(CAlarmHygrothermographs objs)
		{
			for(int i=0;i<objs.Count;i++)
			{
				CAlarmHygrothermograph obj = (CAlarmHygrothermograph)objs.List[i];
				List.Add(obj);
			}
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}

		/// <summary>
		/// Appends the array's items in array order by way of Add.
		/// </summary>
		public CAlarmHygrothermographs(CAlarmHygrothermograph[] arrObj)
		{
			for(int i=0;i<arrObj.Length;i++)
			{
				CAlarmHygrothermograph obj = arrObj[i];
				obj.AddedOrderNo =m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(obj);
			}
		}
		#endregion Constructor

		#region Public Method
		/// <summary>
		/// 讀取某一索引鍵之實體。
		/// </summary>
		/// <param name="index">索引</param> 
		public CAlarmHygrothermograph this[int index]
		{
			// The cast relies on every stored item being a CAlarmHygrothermograph, which the typed
			// add and insert methods maintain.
			get{ return(CAlarmHygrothermograph)List[index]; }
		}

		/// <summary>
		/// 檢查是否包含某實體。
		/// </summary>
		/// <param name="obj">實體</param> 		
		public bool Contains(CAlarmHygrothermograph obj)
		{
			return List.Contains(obj);
		}

		/// <summary>
		/// 傳回某實體之索引。
		/// </summary>
		/// <param name="obj">實體</param> 		 
		public int IndexOf(CAlarmHygrothermograph obj)
		{
			return List.IndexOf(obj);
		}

		/// <summary>
		/// 加入一實體。
		/// </summary>
		/// <param name="obj">實體</param> 
		public int Add(CAlarmHygrothermograph obj)
		{
			// Stamps the item before storing it, so three Adds to a fresh collection give
			// AddedOrderNo 1, 2 and 3. The number is written onto the object itself, so adding the
			// same object to a second collection overwrites the number it had in the first.
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			return List.Add(obj);
		}
		
		/// <summary>
		/// 加入多個實體。
		/// </summary>
		/// <param name="objs">實體集合</param> 
		public void AddRange(CAlarmHygrothermographs objs)
		{
			for(int i=0;i<objs.Count;i++)
			{
				CAlarmHygrothermograph obj = (CAlarmHygrothermograph)objs.List[i];
				obj.AddedOrderNo =m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(obj);
			}
		}

		/// <summary>
		/// 加入多個實體。
		/// </summary>
		/// <param name="arrObj">實體陣列</param> 
		public void AddRange(CAlarmHygrothermograph[] arrObj)
		{
			for(int i=0;i<arrObj.Length;i++)
			{
				CAlarmHygrothermograph obj = arrObj[i];
				obj.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(obj);
			}
		}

		/// <summary>
		/// 插入一實體於索引鍵值位置。
		/// </summary>		
		/// <param name="index">索引</param> 
		/// <param name="obj">實體</param> 
		public void Insert(int index,CAlarmHygrothermograph obj)
		{
			// Insert takes the next number even though the item goes to an earlier position, so
			// AddedOrderNo records arrival, not position. For example, adding A and B and then
			// inserting C at 0 gives C(3), A(1), B(2).
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			List.Insert(index,obj);
		}

		/// <summary>
		/// 刪除一實體。
		/// </summary> 
		/// <param name="obj">實體</param> 
		public void Remove(CAlarmHygrothermograph obj)
		{
			// Removal leaves the counter alone, so a removed item's number is not handed out
			// again.
			List.Remove(obj);
		}

		/// <summary>
		/// 複製至陣列物件。
		/// </summary>
		/// <param name="arrObj">實體陣列</param>
		/// <param name="index">索引</param> 
		public void CopyTo(CAlarmHygrothermograph[] arrObj,int index)
		{
			List.CopyTo(arrObj,index);
		}

		/// <summary>
		/// 由鍵值尋找實體。
		/// </summary>
		/// <param name="pnSeqNo">流水號</param>
		/// <returns></returns>
		public CAlarmHygrothermograph Find(int pnSeqNo)
		{
			CAlarmHygrothermograph loEntity = null;
			// Linear scan that returns the first match or null. Objects built in code keep SeqNo 0
			// unless set, so Find(0) returns the earliest such item in list order.
			for(int i=0;i<Count;i++)
			{
				if( ((CAlarmHygrothermograph)List[i]).SeqNo == pnSeqNo)
				{
					loEntity=(CAlarmHygrothermograph)List[i];
					break;
				}
			}
			return loEntity;
		}

		/// <summary>
		/// 由加入順序編號尋找實體。
		/// </summary>
		/// <param name="pnAddedOrderNo">加入順序編號</param>
		/// <returns></returns>
		public CAlarmHygrothermograph FindByOrder(int pnAddedOrderNo)
		{
			CAlarmHygrothermograph loEntity = null;
			// Same first-match scan keyed on AddedOrderNo; returns null when no item has that
			// number.
			for(int i=0;i<Count;i++)
			{
				if( ((CAlarmHygrothermograph)List[i]).AddedOrderNo == pnAddedOrderNo)
				{
					loEntity=(CAlarmHygrothermograph)List[i];
					break;
				}
			}
			return loEntity;
		}

		#endregion Public Method

		/// <summary>
		/// 取得一集合列舉值。
		/// </summary>
		public new CAlarmHygrothermographsEnumerator GetEnumerator()
		{
			// Hiding the base GetEnumerator with new lets foreach over this type receive typed
			// Current values. Code that sees the collection as IEnumerable still gets the untyped
			// base enumerator.
			return new CAlarmHygrothermographsEnumerator(this);
		}	
	}
	#endregion end of CAlarmHygrothermographs

#region CAlarmHygrothermographsEnumerator Class
	/// <summary>
	/// CAlarmHygrothermographsEnumerator 的集合列舉。
	/// </summary>
	public class CAlarmHygrothermographsEnumerator:IEnumerator
	{
		private IEnumerator _enumerator;
		private IEnumerable _temp;

		public  CAlarmHygrothermographsEnumerator(CAlarmHygrothermographs mappings)
		{
			// The cast to IEnumerable reaches CollectionBase's enumerator; calling
			// mappings.GetEnumerator() directly would pick the hiding method and build another
			// wrapper endlessly.
			this._temp = ((IEnumerable)(mappings));
			this._enumerator = _temp.GetEnumerator();
		}

		/// <summary>
		/// 目前列舉。
		/// </summary>
		public CAlarmHygrothermograph Current
		{
			get
			{
				// Throws InvalidCastException if an item is not a CAlarmHygrothermograph. Before
				// the first MoveNext, or after the end, the inner enumerator throws
				// InvalidOperationException.
				return (CAlarmHygrothermograph)_enumerator.Current;
			}
		}

		object IEnumerator.Current
		{
			get
			{
				return _enumerator.Current;
			}
		}

		/// <summary>
		/// 前進至下一個集合。
		/// </summary>
		public bool MoveNext()
		{
			return _enumerator.MoveNext();
		}

		/// <summary>
		/// The explicit interface members forward to the same inner enumerator as the public ones,
		/// so both views move one shared position.
		/// </summary>
		bool IEnumerator.MoveNext()
		{
			return _enumerator.MoveNext();
		}

		/// <summary>
		/// 返回至集合之基底。
		/// </summary>
		public void Reset()
		{
			_enumerator.Reset();
		}

		void IEnumerator.Reset()
		{
			_enumerator.Reset();
		}
	}
#endregion end of CAlarmHygrothermographsEnumerator
}
