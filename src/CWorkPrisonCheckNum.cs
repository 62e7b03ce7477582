/*
 * Maps rows of the WorkPrisonCheckNum table to objects and writes them back through CDAL, mostly
 * through two stored procedures: one for select, count, exists and delete, chosen by an action
 * string, and one for insert and edit. CWorkPrisonCheckNumEntity holds one row's values plus state
 * flags. Its constructor marks an instance as new, DataFromSource fills it from a reader and marks
 * it as existing, and Save picks NEW, EDIT or DELETE from those flags. CWorkPrisonCheckNum adds
 * static loaders that put CWorkPrisonCheckNum objects into a CWorkPrisonCheckNums collection, plus
 * an instance Load, a static Delete and text-SQL queries that return DataSets.
 */
using System;
using System.Data;
using System.Data.OleDb;
using SecWiboDal;

namespace WebBLL
{
	/// <summary>
	/// 夜间清点里的数据
	/// </summary>
	[Serializable]
	public class CWorkPrisonCheckNumEntity
	{
		#region ClassName
		/// <summary>
		/// Prefix for exception messages. The derived class hides it with new, so Save, compiled in
		/// this class, reports this name even when called on a CWorkPrisonCheckNum, while the
		/// derived static methods report the derived name.
		/// </summary>
		public static readonly string ClassName = "CWorkPrisonCheckNumEntity";
		#endregion
		
		#region Fields
		/// <summary>
		/// Row key. Zero means no key yet, and Save refuses EDIT or DELETE while it is zero.
		/// </summary>
		private int m_SeqNO;
		private string m_ManageArea;
		private int m_BedRoom;
		private int m_Factory;
		private int m_ShutHouse;
		private int m_InClinic;
		private int m_OutClinic;
		private int m_Inpatient;
		private int m_VisitPrison;
		private int m_ClassRoom;
		private int m_Kitchen;
		private int m_Outworker;
		private int m_PrisonBirdNum;
		private int m_TodayNum;
		private string m_PolicmanName;
		private DateTime m_CreateTime;
		private string m_Notes;

		/// <summary>
		/// State fields outside the columns read by DataFromSource. IsNewAdded and IsDeleted choose
		/// the Save action, NewCode is sent as the last insert/edit argument and is set equal to
		/// SeqNO on load, and AddedOrderNo is assigned by CWorkPrisonCheckNums when the object is
		/// added.
		/// </summary>
		private int m_NewCode;
		private bool m_IsNewAdded;
		private bool m_IsDeleted;
		private int m_AddedOrderNo;
		private string m_CallerLanguage;
		#endregion

		#region Properties
		public int SeqNO
		{
			get {return m_SeqNO;}
			set {m_SeqNO = value;}
		}

		public string ManageArea
		{
			get {return m_ManageArea;}
			set {m_ManageArea = value;}
		}

		public int BedRoom
		{
			get {return m_BedRoom;}
			set {m_BedRoom = value;}
		}

		public int Factory
		{
			get {return m_Factory;}
			set {m_Factory = value;}
		}

		public int ShutHouse
		{
			get {return m_ShutHouse;}
			set {m_ShutHouse = value;}
		}

		public int InClinic
		{
			get {return m_InClinic;}
			set {m_InClinic = value;}
		}

		public int OutClinic
		{
			get {return m_OutClinic;}
			set {m_OutClinic = value;}
		}

		public int Inpatient
		{
			get {return m_Inpatient;}
			set {m_Inpatient = value;}
		}

		public int VisitPrison
		{
			get {return m_VisitPrison;}
			set {m_VisitPrison = value;}
		}

		public int ClassRoom
		{
			get {return m_ClassRoom;}
			set {m_ClassRoom = value;}
		}

		public int Kitchen
		{
			get {return m_Kitchen;}
			set {m_Kitchen = value;}
		}

		public int Outworker
		{
			get {return m_Outworker;}
			set {m_Outworker = value;}
		}

		public int PrisonBirdNum
		{
			get {return m_PrisonBirdNum;}
			set {m_PrisonBirdNum = value;}
		}

		public int TodayNum
		{
			get {return m_TodayNum;}
			set {m_TodayNum = value;}
		}

		public string PolicmanName
		{
			get {return m_PolicmanName;}
			set {m_PolicmanName = value;}
		}

		public DateTime CreateTime
		{
			get {return m_CreateTime;}
			set {m_CreateTime = value;}
		}

		public string Notes
		{
			get {return m_Notes;}
			set {m_Notes = value;}
		}

		public int NewCode
		{
			get {return m_NewCode;}
			set {m_NewCode = value;}
		}

		public bool IsNewAdded
		{
			get {return m_IsNewAdded;}
			set {m_IsNewAdded = value;}
		}

		public bool IsDeleted
		{
			get {return m_IsDeleted;}
			set {m_IsDeleted = value;}
		}

		public int AddedOrderNo
		{
			get {return m_AddedOrderNo;}
			set {m_AddedOrderNo = value;}
		}

		public string CallerLanguage
		{
			get {return m_CallerLanguage;}
			set {m_CallerLanguage = value;}
		}
		#endregion

		#region Construction
		/// <summary>
		/// Through SetDefaultValue a freshly built object counts as new, so Save inserts it unless
		/// DataFromSource or the flags change that.
		/// </summary>
		public CWorkPrisonCheckNumEntity()	
		{
			SetDefaultValue();
		}
		#endregion

		#region Methods
		/// <summary>
		/// Builds a fresh entity and assigns each listed field through its property, including the
		/// state flags and AddedOrderNo, so the copy saves with the same action as the source. The
		/// result is a CWorkPrisonCheckNumEntity even when called on a CWorkPrisonCheckNum.
		/// </summary>
		public CWorkPrisonCheckNumEntity Copy()
		{
			CWorkPrisonCheckNumEntity cpy = new CWorkPrisonCheckNumEntity();

            cpy.SeqNO = m_SeqNO;
			cpy.ManageArea = m_ManageArea;
			cpy.BedRoom = m_BedRoom;
			cpy.Factory = m_Factory;
			cpy.ShutHouse = m_ShutHouse;
			cpy.InClinic = m_InClinic;
			cpy.OutClinic = m_OutClinic;
			cpy.Inpatient = m_Inpatient;
			cpy.VisitPrison = m_VisitPrison;
			cpy.ClassRoom = m_ClassRoom;
			cpy.Kitchen = m_Kitchen;
			cpy.Outworker = m_Outworker;
			cpy.PrisonBirdNum = m_PrisonBirdNum;
			cpy.TodayNum = m_TodayNum;
			cpy.PolicmanName = m_PolicmanName;
			cpy.CreateTime = m_CreateTime;
			cpy.Notes = m_Notes;
			cpy.NewCode = m_NewCode;
			cpy.IsNewAdded = m_IsNewAdded;
			cpy.IsDeleted = m_IsDeleted;
			cpy.AddedOrderNo = m_AddedOrderNo;

			return cpy;
		}

		/// <summary>
		/// Writes this row according to its flags and returns true, or throws. poDAL lets a caller
		/// run several saves on one CDAL. When it is null the method creates its own CDAL and
		/// closes it on both success and failure; a supplied one is not closed here.
		/// </summary>
		public bool Save(CDAL poDAL)
		{
			string Action = "";

			// Flags map to actions: new and not deleted gives NEW, not new and deleted gives
			// DELETE, and not new and not deleted gives EDIT.
			if (IsNewAdded == true)
			{
				// An object that is new and also deleted was never written, so true is returned
				// without any database call.
				if(IsDeleted == true) return true;
				Action = "NEW";
			}
			else
			{
				if(IsDeleted == true) 
					Action = "DELETE";
				else
					Action = "EDIT";
			}

			// Only EDIT and DELETE need an existing key; NEW may run with SeqNO 0.
			if(Action != "NEW") 
			{
				//修改,删除时验证以下字段
				if(m_SeqNO == 0)
				{
					throw new Exception(ClassName + ".Save:SeqNO can not be empty.");
				}
			}

			CDAL DAL;
			if(poDAL == null)
			{
				DAL = new CDAL();
			}
			else
			{
				DAL = poDAL;
			}

			try
			{
				// 删除记录
				if(Action == "DELETE")
				{
					DAL.CmdType = CmdType.StoredProcedure;
					DAL.ExecNonQuery("WorkPrisonCheckNumSelDel_sp", "'zh-tw'", "'DELETE'", m_SeqNO);
				}
				else
				{
					// 新建或编辑一条记录
					DAL.CmdType = CmdType.StoredProcedure;
					// Arguments are positional, so reordering them changes which parameter each
					// value reaches: language, action, key, ManageArea, the twelve counts from
					// BedRoom to TodayNum, PolicmanName, CreateTime, Notes and NewCode. Strings
					// and the date go through CUtility.ToSQL with a type tag, while integers are
					// passed as they are.
					DAL.ExecNonQuery("WorkPrisonCheckNumNewEdt_sp", "'zh-tw'", Action, m_SeqNO,
						CUtility.ToSQL(m_ManageArea , "STRING"),
						m_BedRoom,
						m_Factory,
						m_ShutHouse,
						m_InClinic,
						m_OutClinic,
						m_Inpatient,
						m_VisitPrison,
						m_ClassRoom,
						m_Kitchen,
						m_Outworker,
						m_PrisonBirdNum,
						m_TodayNum,
						CUtility.ToSQL(m_PolicmanName , "STRING"),
						CUtility.ToSQL(m_CreateTime , "DATE"),
						CUtility.ToSQL(m_Notes , "STRING"),
						m_NewCode);
				}

				// A caller-supplied DAL stays open for the caller's further use.
				if(poDAL == null)
				{
					DAL.CloseConn();
				}

				return true; 
			}
			catch (Exception ex)
			{
				if(poDAL == null)
				{
					DAL.CloseConn();
				}
				// The original exception is replaced by a new one whose message is prefixed with
				// ClassName and ".Save:".
				throw new Exception(ClassName + ".Save:" + ex.Message );
			}
		}

		/// <summary>
		/// String fields start empty rather than null before they reach CUtility.ToSQL in Save.
		/// Numeric fields keep 0, and CreateTime keeps DateTime.MinValue.
		/// </summary>
		private void SetDefaultValue()
		{
			m_IsNewAdded = true;
			m_IsDeleted = false;

			m_ManageArea = "";
			m_PolicmanName = "";
			m_Notes = "";
		}

		/// <summary>
		/// Fills the object from the reader's current row, so the caller must have called Read
		/// first. It marks the object as existing, so a later Save edits or deletes rather than
		/// inserts. Each column named here must be present in the result set.
		/// </summary>
		public void DataFromSource(IDataReader pdr)
		{
			m_IsNewAdded = false;
			m_IsDeleted = false;
			
			// DBNull becomes 0 for integer columns and an empty string for text columns. Text is
			// trimmed, so a stored "A1  " loads as "A1".
			m_SeqNO = Convert.ToInt32(pdr["SeqNO"] == DBNull.Value ? 0 : pdr["SeqNO"]);
			m_ManageArea = pdr["ManageArea"] == DBNull.Value ? string.Empty : pdr["ManageArea"].ToString().Trim();
			m_BedRoom = Convert.ToInt32(pdr["BedRoom"] == DBNull.Value ? 0 : pdr["BedRoom"]);
			m_Factory = Convert.ToInt32(pdr["Factory"] == DBNull.Value ? 0 : pdr["Factory"]);
			m_ShutHouse = Convert.ToInt32(pdr["ShutHouse"] == DBNull.Value ? 0 : pdr["ShutHouse"]);
			m_InClinic = Convert.ToInt32(pdr["InClinic"] == DBNull.Value ? 0 : pdr["InClinic"]);
			m_OutClinic = Convert.ToInt32(pdr["OutClinic"] == DBNull.Value ? 0 : pdr["OutClinic"]);
			m_Inpatient = Convert.ToInt32(pdr["Inpatient"] == DBNull.Value ? 0 : pdr["Inpatient"]);
			m_VisitPrison = Convert.ToInt32(pdr["VisitPrison"] == DBNull.Value ? 0 : pdr["VisitPrison"]);
			m_ClassRoom = Convert.ToInt32(pdr["ClassRoom"] == DBNull.Value ? 0 : pdr["ClassRoom"]);
			m_Kitchen = Convert.ToInt32(pdr["Kitchen"] == DBNull.Value ? 0 : pdr["Kitchen"]);
			m_Outworker = Convert.ToInt32(pdr["Outworker"] == DBNull.Value ? 0 : pdr["Outworker"]);
			m_PrisonBirdNum = Convert.ToInt32(pdr["PrisonBirdNum"] == DBNull.Value ? 0 : pdr["PrisonBirdNum"]);
			m_TodayNum = Convert.ToInt32(pdr["TodayNum"] == DBNull.Value ? 0 : pdr["TodayNum"]);
			m_PolicmanName = pdr["PolicmanName"] == DBNull.Value ? string.Empty : pdr["PolicmanName"].ToString().Trim();
			// A null CreateTime passes a null object to Convert.ToDateTime, which yields
			// DateTime.MinValue.
			m_CreateTime = Convert.ToDateTime(pdr["CreateTime"] == DBNull.Value ? null : pdr["CreateTime"]);
			m_Notes = pdr["Notes"] == DBNull.Value ? string.Empty : pdr["Notes"].ToString().Trim();

			// NewCode mirrors the key of a loaded row.
			m_NewCode = m_SeqNO;
		}
		#endregion
	}

	/// <summary>
	/// Adds data access on top of the entity. Each static loader opens its own CDAL, reads rows
	/// with DataFromSource into new CWorkPrisonCheckNum objects and closes the connection in
	/// finally. Most methods rethrow errors with ClassName and the method name prefixed.
	/// </summary>
	[Serializable]
	public class CWorkPrisonCheckNum: CWorkPrisonCheckNumEntity
	{
		#region ClassName
		public static readonly new string ClassName = "CWorkPrisonCheckNum";
		#endregion
		
		#region Construction
		public CWorkPrisonCheckNum():base()
		{
			//default
		}
		#endregion

		#region Methods
		/// <summary>
		/// Returns the row count reported by the COUNT action of the select/delete procedure.
		/// </summary>
		public static int GetCount()
		{
			int nRowsCount = 0;
			CDAL DAL = null;

			try
			{
				DAL = new CDAL();
				
				DAL.CmdType = CmdType.StoredProcedure;
				nRowsCount = DAL.ExecInt("WorkPrisonCheckNumSelDel_sp", "'zh-tw'", "'COUNT'");
			}
			catch (Exception ex)
			{				
				throw new Exception(ClassName + ".GetCount:Error occurred.-->" + ex.Message);
			}
			finally
			{
				DAL.CloseConn();
			}

			return nRowsCount;
		}

		/// <summary>
		/// Asks the EXISTS action whether a row with this key exists, without loading it.
		/// </summary>
		public static bool Exists(int pnSeqNO)
		{
			bool bExists = false;
			CDAL DAL = null;

			try
			{
				DAL = new CDAL();

				DAL.CmdType = CmdType.StoredProcedure;
				bExists = DAL.ExecBoolean("WorkPrisonCheckNumSelDel_sp", "'zh-tw'", "'EXISTS'", pnSeqNO);
			}
			catch (Exception ex)
			{				
				throw new Exception(ClassName+".Exists:Error occurred.-->" + ex.Message);
			}
			finally
			{
				DAL.CloseConn();
			}

			return bExists;
		}

		/// <summary>
		/// Fills this instance from the row with the given key and returns true. When no row
		/// matches it returns false and leaves the fields unchanged. Only the first row is read.
		/// </summary>
		public bool Load(int pnSeqNO)
		{
			IDataReader dr = null;
			CDAL DAL = null;
			bool bLoaded = false;

			try
			{
				DAL = new CDAL();

				DAL.CmdType = CmdType.StoredProcedure;
				dr = DAL.ExecReader("WorkPrisonCheckNumSelDel_sp", "'zh-tw'", "'ONE'", pnSeqNO);
				if(dr.Read())
				{
					DataFromSource(dr);
					bLoaded = true;
				}
				else
				{
					bLoaded = false;
				}
			}
			catch (Exception ex)
			{				
				throw new Exception(ClassName+".Load:Error occurred.-->" + ex.Message);
			}
			finally
			{
				// The reader is closed before the connection, so both are released even when Read
				// or DataFromSource throws.
				if (dr != null)
				{
					if(!dr.IsClosed) dr.Close();
					dr.Dispose();
				}
				DAL.CloseConn();
			}

			return bLoaded;			
		}

		/// <summary>
		/// Passes the index and size straight to the PAGE action, which decides how pages are
		/// numbered. An empty page yields an empty collection, not null.
		/// </summary>
		public static CWorkPrisonCheckNums LoadPage(int pnPageIndex, int pnPageSize)
		{
			CWorkPrisonCheckNum obj;
			CWorkPrisonCheckNums objs = null;
			IDataReader dr = null;
			CDAL DAL = null;

			try
			{
				objs = new CWorkPrisonCheckNums();
				DAL = new CDAL();
				DAL.CmdType = CmdType.StoredProcedure;
				dr = DAL.ExecReader("WorkPrisonCheckNumSelDel_sp", "'zh-tw'", "'PAGE'", pnPageIndex, pnPageSize);
				// Each row gets a new object, and Add stamps it with the collection's next
				// AddedOrderNo, so items are numbered 1, 2, 3 in reader order.
				while(dr.Read())
				{
					obj = new CWorkPrisonCheckNum();
					obj.DataFromSource(dr);
					objs.Add(obj);
					obj = null;
				}
			}
			catch (Exception ex)
			{				
				throw new Exception(ClassName + ".LoadPage:" + ex.Message);
			}
			finally
			{
				if (dr != null)
				{
					if(!dr.IsClosed) dr.Close();
					dr.Dispose();
				}
				DAL.CloseConn();
			}

			return objs;			
		}

		/// <summary>
		/// Runs SQL text supplied by the caller. Its result columns must include each column
		/// DataFromSource reads.
		/// </summary>
		public static CWorkPrisonCheckNums LoadBySql(string psSql)
		{
			CWorkPrisonCheckNum obj;
			CWorkPrisonCheckNums objs = null;
			IDataReader dr = null;
			CDAL DAL = null;

			try
			{
				objs = new CWorkPrisonCheckNums();
				DAL = new CDAL();
				DAL.CmdType = CmdType.Text;
				dr = DAL.ExecReader(psSql);
				
				while(dr.Read())
				{
					obj = new CWorkPrisonCheckNum();
					obj.DataFromSource(dr);
					objs.Add(obj);
					obj = null;
				}
			}
			catch (Exception ex)
			{				
				throw new Exception(ClassName + ".LoadBySql:" + ex.Message);
			}
			finally
			{
				if (dr != null)
				{
					if(!dr.IsClosed) dr.Close();
					dr.Dispose();
				}
				DAL.CloseConn();
			}
			return objs;
		}

		/// <summary>
		/// Loads each row returned by the ALL action into a new collection.
		/// </summary>
		public static CWorkPrisonCheckNums LoadAll()
		{
			CWorkPrisonCheckNum obj;
			CWorkPrisonCheckNums objs = null;
			IDataReader dr = null;
			CDAL DAL = null;

			try
			{
				objs = new CWorkPrisonCheckNums();
				DAL = new CDAL();
				DAL.CmdType = CmdType.StoredProcedure;
				dr = DAL.ExecReader("WorkPrisonCheckNumSelDel_sp", "'zh-tw'", "'ALL'");
				while(dr.Read())
				{
					obj = new CWorkPrisonCheckNum();
					obj.DataFromSource(dr);
					objs.Add(obj);
					obj = null;
				}
			}
			catch (Exception ex)
			{				
				throw new Exception(ClassName + ".LoadAll:" + ex.Message);
			}
			finally
			{
				if (dr != null)
				{
					if(!dr.IsClosed) dr.Close();
					dr.Dispose();
				}
				DAL.CloseConn();
			}

			return objs;			
		}

		/// <summary>
		/// Deletes by key without loading an object. poDAL is handled as in Save: only a CDAL
		/// created here is closed. Returns true whenever no exception is thrown.
		/// </summary>
		public static bool Delete(CDAL poDAL, int pnSeqNO)
		{
			bool bResult = true;
			CDAL DAL;

			if(poDAL == null)
			{
				DAL = new CDAL();
			}
			else
			{
				DAL = poDAL;
			}

			try
			{
				DAL.CmdType = CmdType.StoredProcedure;
				DAL.ExecNonQuery("WorkPrisonCheckNumSelDel_sp", "'zh-tw'", "'DELETE'", pnSeqNO);
			}
			catch (Exception ex)
			{				
				throw new Exception(ClassName + ".Delete:Error occurred.-->" + ex.Message);
			}
			finally
			{
				if(poDAL == null)
				{
					DAL.CloseConn();
				}
			}
			return bResult;
		}

		/// <summary>
		/// 用自定义Sql语句从数据库中读其它关系数据
		/// </summary>
		/// <param name="psSql">自定义Sql语句</param>
		/// <returns></returns>
		public static System.Data.DataSet LoadBySql2(string psSql)
		{
			CDAL DAL = null;
			DataSet ds = null;;
			try
			{
				DAL = new CDAL();
				DAL.CmdType = CmdType.Text;
				ds = DAL.GetDataSet( psSql );
			}
			catch (Exception ex)
			{
				// Unlike the other loaders, this method logs the failure instead of rethrowing it,
				// so a failed query returns null and callers must test the result.
				CExceptionWrite.WriteException("WebBLL.CWorkPrisonCheckNum.LoadBySql(string)",ex.Message.ToString());
			}
			finally
			{	
				DAL.CloseConn();
			}
			return ds;
		}

		/// <summary>
		/// 根据日期查询夜间清点数量
		/// </summary>
		/// <param name="ManageArea">管区</param>
		/// <param name="CreateTime">创建时间</param>
		/// <returns></returns>
		public static DataSet WorkPrisonCheckNumByTodayGet(string ManageArea, string CreateTime)
		{
			DataSet pdr;
			// The always-true 2>1 lets each optional filter be appended with a leading AND. With a
			// ManageArea of "A1" and a valid date, the query becomes "... WHERE 2>1 AND ManageArea
			// =" plus the CUtility.Quote value, then "AND CreateTime =" plus the quoted date. When
			// both are blank, every row is returned.
			string strSql = "SELECT SeqNO,ManageArea,BedRoom,Factory,ShutHouse,InClinic,OutClinic,Inpatient,VisitPrison,ClassRoom,Kitchen,Outworker,PrisonBirdNum,TodayNum,PolicmanName,CreateTime,Notes FROM WorkPrisonCheckNum WHERE  2>1 ";
			string strTemp=" AND "; 

			// An empty or blank area adds no filter.
			if (ManageArea.Trim().Length > 0)
			{
				strSql += strTemp;
				strSql= strSql + " ManageArea =" + CUtility.Quote(ManageArea);                
			}
			if (CreateTime.Trim().Length > 0)
			{
				// A non-empty CreateTime that CUtility.IsDate rejects is dropped without notice,
				// so the query then covers all dates.
				if (CUtility.IsDate(CreateTime))
				{
					strSql += strTemp;
					strSql= strSql + " CreateTime =" + CUtility.Quote(CreateTime);
				}
			}


			// The result follows LoadBySql2, so it is null when the query fails.
			pdr = LoadBySql2(strSql);
			return pdr;
		}

		#endregion
	}
}
