using System;
using System.Collections;

using System.Data;
using System.Data.OleDb;

using SecWiboDal;

namespace WebBLL
{
	/// <summary>
	/// To handle CControlHygrothermograph.
	/// 處理溫濕度設備資訊(CControlHygrothermograph)
	/// </summary>
	[Serializable]
	public class CControlHygrothermograph : CControlHygrothermographEntity
	{		
//		///<summary>
//		///Construct a empty CControlHygrothermograph
//		///建構一個空的 CControlHygrothermograph 物件
//		///</summary>
		public CControlHygrothermograph():base()
		{
		}

//		///<summary>
//		///Returns the count of all CControlHygrothermographs.
//		///取得所有 CControlHygrothermograph 之數目。
//		///</summary>
		public static int GetCount()
		{
			// Every call opens its own DAL and closes it in finally.
			int nCount = 0;
			CDAL loDAL = null;

			try
			{
				loDAL = new CDAL();

				loDAL.CmdType = CmdType.StoredProcedure;
				nCount = loDAL.ExecInt(
					"ControlHygrothermographSelDel_sp", 
					"'zh-tw'",	
					"'COUNT'");

				return nCount;
			}
			catch (System.Exception e)
			{
				throw new System.Exception(
					ClassName 
					+ ".GetCount:Error occurred."
					+ "-->" + e.Message);
			}
			finally
			{
				loDAL.CloseConn();
			}
		}


		///<summary>
		///Returns the existence of a specified CControlHygrothermograph
		///判斷指定的 CControlHygrothermograph 是否存在
		///@param pnConfigID The object key.
		///</summary>
		public static bool Exists(int pnConfigID)
		{
			bool lbExists = false;
			CDAL loDAL = null;

			try
			{
				loDAL = new CDAL();

				loDAL.CmdType = CmdType.StoredProcedure;
				lbExists = loDAL.ExecBoolean(
					"ControlHygrothermographSelDel_sp", 
					"'zh-tw'",
					"'EXISTS'", 
					pnConfigID);

				return lbExists;
			}
			catch (System.Exception e)
			{
				throw new System.Exception(
					ClassName 
					+ ".Exists:Error occurred."
					+ "-->" + e.Message);
			}
			finally
			{
				loDAL.CloseConn();
			}
		}
		

//		///<summary>
//		///To load the CControlHygrothermograph with the specified key.
//		///載入指定 key 的 CControlHygrothermograph。
//		///@param pnConfigID The object key.
//		///</summary>
		public bool Load(int pnConfigID)
		{
			// Returns false and leaves this object unchanged when no row matches. Only the first
			// row is read.
			IDataReader loIDR = null;
			CDAL loDAL = null;
			bool bResult = false;

			try
			{
				//To load the CControlHygrothermograph with the specified key
				//載入指定 key 的 CControlHygrothermograph
				loDAL = new CDAL();

				loDAL.CmdType = CmdType.StoredProcedure;
				loIDR = loDAL.ExecReader(
					"ControlHygrothermographSelDel_sp", 
					"'zh-tw'",
					"'ONE'", 
					pnConfigID);

				if (loIDR.Read()) 
				{
					DataFromSource(loIDR);
					bResult = true;
				}
				else
				{
					bResult = false;
				}
			}
			catch (System.Exception e)
			{
				throw new System.Exception(
					ClassName 
					+ ".Load:Error occurred."
					+ "-->" + e.Message);
			}
			finally
			{
				// The reader is closed before the connection it reads from.
				if (loIDR != null)
				{
					if (loIDR.IsClosed == false) loIDR.Close();

					loIDR.Dispose();
				}

				loDAL.CloseConn();
			}
			return bResult;
		}

		//===============================================
		// 取得單筆資料
//		///<summary>
//		///To load the CControlHygrothermograph.
//		///載入 CControlHygrothermograph。
//		///</summary>
		public bool Load()
		{
			IDataReader loIDR = null;
			CDAL loDAL = null;
			bool bResult = false;

			try
			{
				loDAL = new CDAL();

				loDAL.CmdType = CmdType.StoredProcedure;
				// No key is passed, so this loads whichever row the ONE2 action returns first.
				loIDR = loDAL.ExecReader(
					"ControlHygrothermographSelDel_sp", 
					"'zh-tw'",
					"'ONE2'" );

				if (loIDR.Read()) 
				{
					DataFromSource(loIDR);
					bResult = true;
				}
				else
				{
					bResult = false;
				}
			}
			catch (System.Exception e)
			{
				throw new System.Exception(
					ClassName 
					+ ".Load:Error occurred."
					+ "-->" + e.Message);
			}
			finally
			{
				if (loIDR != null)
				{
					if (loIDR.IsClosed == false) loIDR.Close();

					loIDR.Dispose();
				}

				loDAL.CloseConn();
			}
			return bResult;
		}

		//---------------------------------------------

//		///<summary>
//		///To load the CControlHygrothermographs with paging info supplied.
//		///撈取指定頁次的 CControlHygrothermograph 集合。
//		///@param pnPageIndex The page index, it is one based.
//		///@param pnPageSize The page size.
//		///</summary>
		public static CControlHygrothermographs LoadPage(
			int pnPageIndex, 
			int pnPageSize)
		{
			// Returns an empty collection, never null, when the page has no rows. Items are
			// numbered 1, 2, 3… in read order through Add.
			CControlHygrothermographs loCControlHygrothermographs = null;
			CControlHygrothermograph loCControlHygrothermograph;
			IDataReader loIDR = null;
			CDAL loDAL = null;
			
			try
			{
				loCControlHygrothermographs = new CControlHygrothermographs();

				loDAL = new CDAL();

				loDAL.CmdType = CmdType.StoredProcedure;
				loIDR = loDAL.ExecReader(
					"ControlHygrothermographSelDel_sp", 
					"'zh-tw'",
					"'PAGE'", 
					pnPageIndex, 
					pnPageSize);

				while (loIDR.Read())
				{
					loCControlHygrothermograph = new CControlHygrothermograph();
					loCControlHygrothermograph.DataFromSource(loIDR);
					loCControlHygrothermographs.Add(loCControlHygrothermograph);
					loCControlHygrothermograph = null;
				}
			}
			catch (System.Exception e)
			{
				throw new System.Exception(
					ClassName 
					+ ".LoadPage:" + e.Message);
			}
			finally
			{
				if (loIDR != null)
				{
					if (loIDR.IsClosed == false) loIDR.Close();

					loIDR.Dispose();
				}

				loDAL.CloseConn();
			}

			return loCControlHygrothermographs;
		}

		///<summary>
		///To load the CControlHygrothermographs with specified SQL.
		///撈取 SQL 指定的 CControlHygrothermograph 集合。
		///@param psSql The sql.
		///</summary>
		public static CControlHygrothermographs LoadBySql(string psSql)
		{
			CControlHygrothermographs loCControlHygrothermographs = null;
			CControlHygrothermograph loCControlHygrothermograph;
			IDataReader loIDR = null;
			CDAL loDAL = null;

			try
			{
				loCControlHygrothermographs = new CControlHygrothermographs();

				loDAL = new CDAL();

				// psSql is run as command text exactly as given. Each row is mapped with
				// DataFromSource.
				loDAL.CmdType = CmdType.Text;
				loIDR = loDAL.ExecReader(psSql);

				while (loIDR.Read())
				{
					loCControlHygrothermograph = new CControlHygrothermograph();
					loCControlHygrothermograph.DataFromSource(loIDR);
					loCControlHygrothermographs.Add(loCControlHygrothermograph);
					loCControlHygrothermograph = null;
				}
			}
			catch (System.Exception e)
			{
				throw new System.Exception(
					ClassName 
					+ ".LoadBySql:" + e.Message);
			}
			finally
			{
				if (loIDR != null)
				{
					if (loIDR.IsClosed == false) loIDR.Close();

					loIDR.Dispose();
				}

				loDAL.CloseConn();
			}
			return loCControlHygrothermographs;
		}

		///<summary>
		///To load all CControlHygrothermographs.
		///撈取所有的 CControlHygrothermograph 集合。
		///</summary>
		public static CControlHygrothermographs LoadAll()
		{
			CControlHygrothermographs loCControlHygrothermographs = null;
			CControlHygrothermograph loCControlHygrothermograph;
			IDataReader loIDR = null;
			CDAL loDAL = null;

			try
			{
				loCControlHygrothermographs = new CControlHygrothermographs();

				loDAL = new CDAL();

				loDAL.CmdType = CmdType.StoredProcedure;
				loIDR =	loDAL.ExecReader(
					"ControlHygrothermographSelDel_sp", 
					"'zh-tw'",
					"'ALL'");

				while (loIDR.Read())
				{
					loCControlHygrothermograph = new CControlHygrothermograph();
					loCControlHygrothermograph.DataFromSource(loIDR);
					loCControlHygrothermographs.Add(loCControlHygrothermograph);
					loCControlHygrothermograph = null;
				}
			}
			catch (System.Exception e)
			{
				throw new System.Exception(
					ClassName 
					+ ".LoadAll:" + e.Message);
			}
			finally
			{
				if (loIDR != null)
				{
					if (loIDR.IsClosed == false) loIDR.Close();

					loIDR.Dispose();
				}

				loDAL.CloseConn();
			}
			return loCControlHygrothermographs;
		}

//		///<summary>
//		///To delete an exist CControlHygrothermograph. "True" returns if successfully.
//		///刪除一筆存在的 CControlHygrothermograph。若成功則傳回 "真"。
//		///@param poDAL The SecWiboDal. If null a new dal will be instantiated.
//		///@param pnConfigID The object key.
//		///</summary>
		public static bool Delete(
			SecWiboDal.CDAL poDAL, 
			int pnConfigID)
		{
			// This always stays true, so failure shows up only as an exception.
			bool bResult = true;
			CDAL loDAL;

			// A caller-supplied DAL is used as is and is not closed here. Only a DAL created in
			// this method is closed in finally.
			if (poDAL == null)
			{
				loDAL = new CDAL();
			}
			else
			{
				loDAL = poDAL;
			}

			try
			{
				loDAL.CmdType = CmdType.StoredProcedure;
				loDAL.ExecNonQuery(
					"ControlHygrothermographSelDel_sp", 
					"'zh-tw'",					
					"'DELETE'", 
					pnConfigID);
			}
			catch (System.Exception e)
			{
				throw new System.Exception(
					ClassName 
					+ ".Delete:Error occurred."
					+ "-->" + e.Message);
			}
			finally
			{
				if (poDAL == null)
				{
					loDAL.CloseConn();
				}
			}

			return bResult;
		}


		#region 函式
		/// <summary>
		/// 取得設備清單為溫濕度設備或者自行枚舉設備的資料
		/// </summary>
		/// <returns></returns>
		public DataSet LoadControlList( )
		{
			CDAL loDAL = null;
			DataSet lds;
			
			try
			{
				//宣告變數
				loDAL = new CDAL();

				loDAL.CmdType = CmdType.StoredProcedure;
				// Returns the raw DataSet of the ONE3 action without mapping it to entities.
				lds = loDAL.GetDataSet("ControlHygrothermographSelDel_sp", "'zh-tw'", "'ONE3'");
			}
			catch(System.Exception loE)
			{
				throw new System.Exception(ClassName + ".LoadControlList:" + loE.Message);
			}
			finally
			{
				loDAL.CloseConn();
			}
			return lds;
		}

		/// <summary>
		/// 取得溫濕度設備中設定檔有關聯的資料夾
		/// </summary>
		/// <returns></returns>
		public static DataSet LoadControlHygrothermographList(string strDeviceID)
		{
			CDAL loDAL = null;
			DataSet lds;
			
			try
			{
				//宣告變數
				loDAL = new CDAL();

				loDAL.CmdType = CmdType.StoredProcedure;
				
				// The device id is passed through CUtility.Quote before it is sent.
				lds = loDAL.GetDataSet("ControlHygrothermographSelDel_sp", "'zh-tw'", "'ONE4'", CUtility.Quote(strDeviceID));
			}
			catch(System.Exception loE)
			{
				throw new System.Exception(ClassName + ".LoadControlList:" + loE.Message);
			}
			finally
			{
				 
				loDAL.CloseConn();
			}
			return lds;
		}

		/// <summary>
		/// 尋找溫濕度設備中的設定檔
		/// </summary>
		/// <returns></returns>
		public bool Load(string strDeviceID)
		{
			IDataReader loIDR = null;
			CDAL loDAL = null;
			bool bResult = false;

			try
			{
				//To load the CControlHygrothermograph with the specified key
				//載入指定 key 的 CControlHygrothermograph
				loDAL = new CDAL();

				loDAL.CmdType = CmdType.StoredProcedure;
				// This uses the same ONE4 action and quoting as LoadControlHygrothermographList,
				// but keeps only the first row.
				loIDR = loDAL.ExecReader(
					"ControlHygrothermographSelDel_sp", 
					"'zh-tw'",
					"'ONE4'", 
					CUtility.Quote(strDeviceID));

				if (loIDR.Read()) 
				{
					DataFromSource(loIDR);
					bResult = true;
				}
				else
				{
					bResult = false;
				}
			}
			catch (System.Exception e)
			{
				throw new System.Exception(
					ClassName 
					+ ".Load:Error occurred."
					+ "-->" + e.Message);
			}
			finally
			{
				if (loIDR != null)
				{
					if (loIDR.IsClosed == false) loIDR.Close();

					loIDR.Dispose();
				}

				loDAL.CloseConn();
			}
			return bResult;
		}
			
		///<summary>
		///Returns the existence of a specified CControlHygrothermograph
		///判斷指定的 CControlHygrothermograph 是否存在
		///@param strDeviceID The device ID.
		///</summary>
		public static bool Exists(string strDeviceID)
		{
			bool lbExists = false;
			CDAL loDAL = null;

			try
			{
				loDAL = new CDAL();

				loDAL.CmdType = CmdType.StoredProcedure;
				// This reuses the ONE4 action that Load(string) reads rows from.
				lbExists = loDAL.ExecBoolean(
					"ControlHygrothermographSelDel_sp", 
					"'zh-tw'",
					"'ONE4'", 
					CUtility.Quote(strDeviceID));

				return lbExists;
			}
			catch (System.Exception e)
			{
				throw new System.Exception(
					ClassName 
					+ ".Exists:Error occurred."
					+ "-->" + e.Message);
			}
			finally
			{
				loDAL.CloseConn();
			}
		}
		#endregion 函式

		//---------------------------------------------

		/// <summary>
		/// [BOTTOM] To record the name of this class.此類別的名稱，LOG用
		/// </summary>
		public static readonly string ClassName = "CControlHygrothermograph";

		// programmer could put some custom codes in here.
	}


	//=======================================
	[Serializable]
	public class CControlHygrothermographs : CollectionBase
	{
		//取下一個號碼
		public int NextAddedOrder
		{ 
			get { return m_NextAddedOrderNo; }
		}


		/// <summary>
		/// The next AddedOrderNo starts at 1 and only ever goes up. Remove never lowers it, so
		/// numbers are not reused and FindByOrder still finds the same item after other items are
		/// removed.
		/// </summary>
		private int m_NextAddedOrderNo = 1;

//		///<summary>
//		///Construct a CControlHygrothermographs.
//		///建構一個 CControlHygrothermographs 物件
//		///</summary>
		public CControlHygrothermographs()
		{
		}

//		///<summary>
//		///Construct a CControlHygrothermographs.
//		///建構一個 CControlHygrothermographs 物件
//		///@param CControlHygrothermographs To add all items in the CControlHygrothermographs to this CControlHygrothermographs.
//		///</summary>
		public CControlHygrothermographs(CControlHygrothermographs objs) 
		{
			// copy from the parameter collection to this collection.
			for (int i = 0; i < objs.Count; i++)
			{
				CControlHygrothermograph item = (CControlHygrothermograph)objs.List[i];
				

				// List.Add is used instead of Add, so items keep the AddedOrderNo they already
				// had. Copying the counter below keeps new numbers from clashing with them. Both
				// collections then hold the same item objects.
				List.Add(item);
			}
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}
		
//		///<summary>
//		///To construct a CControlHygrothermographs with specified CControlHygrothermographs array.
//		///建構一個指定陣列排序之 CControlHygrothermographs 物件。
//		///@param arrCControlHygrothermographs To add all items in the array to this CControlHygrothermographs.
//		///</summary>
		public CControlHygrothermographs(CControlHygrothermograph[] arrObj)
		{
			for (int i = 0; i < arrObj.Length; i++)
			{
				CControlHygrothermograph item = arrObj[i];
				
				item.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;

				this.Add(item);
			}
		}

//		/// <summary>
//		/// Declare the Item property in C#.
//		/// In VB.NET, it's actually implemented by using Default Property.
//		/// </summary>
		public CControlHygrothermograph this[int index]
		{
			get
			{
				return ((CControlHygrothermograph)List[index]);
			}
		}


		#region Collection operations
		// ===========================================
		// Collections operations

		/// <summary>
		/// Determine if a CControlHygrothermograph is in the CControlHygrothermographs.
		/// </summary>
		public bool Contains(CControlHygrothermograph obj)
		{
			return this.List.Contains(obj);
		}

		/// <summary>
		/// Return the index of a CControlHygrothermograph in the CControlHygrothermographs.
		/// </summary>
		public int IndexOf(CControlHygrothermograph obj)
		{
			return this.List.IndexOf(obj);
		}

		/// <summary>
		/// Add an object to the end of the CControlHygrothermographs.
		/// </summary>
		public int Add(CControlHygrothermograph obj)
		{
			// add to the last position.
			obj.AddedOrderNo = m_NextAddedOrderNo;
			// Every Add stamps the item, so an item moved between collections gets a new number
			// from the target collection.
			m_NextAddedOrderNo++;

			return this.List.Add(obj);
		}

		//---------------------------------------
		/// <summary>
		/// Adds the elements of another collection to the end of the CControlHygrothermographs.
		/// </summary>
		public void AddRange(CControlHygrothermographs objs)
		{
			// copy from the parameter collection to this collection.
			for (int i = 0; i < objs.Count; i++)
			{
				CControlHygrothermograph item = (CControlHygrothermograph)objs.List[i];
				
				item.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;

				this.Add(item);
			}
		}

		/// <summary>
		/// Adds the elements of an array to the end of the CControlHygrothermographs.
		/// </summary>
		public void AddRange(CControlHygrothermograph[] arrObj)
		{
			for (int i = 0; i < arrObj.Length; i++)
			{
				CControlHygrothermograph item = arrObj[i];
				
				item.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;

				this.Add(item);
			}
		}

		//---------------------------------------
		/// <summary>
		/// Inserts an element into the CControlHygrothermographs at the specified index.
		/// </summary>
		public void Insert(int index, CControlHygrothermograph obj)
		{
			// insert to any position in the collection.
			obj.AddedOrderNo = m_NextAddedOrderNo;
			// The number follows insertion time, not position. For example, with items numbered 1
			// and 2, Insert(0, x) puts x at index 0 with AddedOrderNo 3.
			m_NextAddedOrderNo++;

			this.List.Insert(index, obj);
		}

		/// <summary>
		/// Removes a specific object from the CControlHygrothermographs.
		/// </summary>
		public void Remove(CControlHygrothermograph obj) 
		{
			// The counter is left unchanged on purpose, as explained at m_NextAddedOrderNo.
			this.List.Remove(obj);
		}

		/// <summary>
		/// Copies the entire CControlHygrothermographs to a one-dimensional array, starting at the specified index of the target array.
		/// </summary>
		public void CopyTo(CControlHygrothermograph[] arrObj, int index)
		{
			List.CopyTo( arrObj, index ); 
		}
		//---------------------------------------

		/// <summary>
		/// Searches for a CControlHygrothermograph that the value of ConfigID equals to the specific value.
		/// 搜尋第一個其 ConfigID 值等於指定條件包含的 CControlHygrothermograph。未發現則傳回 null。
		/// </summary>
		public CControlHygrothermograph Find(
			int pnConfigID)
		{
			CControlHygrothermograph loCControlHygrothermograph = null;

			// This is a linear scan that returns the first match, so with duplicate ConfigID
			// values only the earliest item is returned.
			for (int i = 0; i < this.Count; i++)
			{
				if (((CControlHygrothermograph)this.List[i]).ConfigID == pnConfigID)
				{
					loCControlHygrothermograph = (CControlHygrothermograph)this.List[i];
					break;
				}
			}
			
			return loCControlHygrothermograph;
		}

		/// <summary>
		/// Returns the first item whose AddedOrderNo equals to specified value.
		/// 傳回其順序號碼符合條件值的第一個項目。
		/// </summary>
		public CControlHygrothermograph FindByOrder(int pnAddedOrderNo)
		{
			// Returns null when no item carries that number.
			CControlHygrothermograph loCControlHygrothermograph = null;

			for (int i = 0; i < this.Count; i++)
			{
				if (((CControlHygrothermograph)this.List[i]).AddedOrderNo == pnAddedOrderNo)
				{
					loCControlHygrothermograph = (CControlHygrothermograph)this.List[i];
					break;
				}
			}
			
			return loCControlHygrothermograph;
		}

		//---------------------------------------
		// 取得列舉器
		public CControlHygrothermographsEnumerator GetEnumerator()
		{
			// This hides CollectionBase.GetEnumerator, so foreach over the typed collection gets a
			// typed Current.
			return new CControlHygrothermographsEnumerator(this);
		}

		// ===========================================
		#endregion Collection operations
	}

 
	/// <summary>
	/// This wraps the collection's own enumerator. Changing the collection while enumerating makes
	/// the next MoveNext throw InvalidOperationException.
	/// </summary>
	public class CControlHygrothermographsEnumerator : IEnumerator 
	{
		// declare a inner enumerator by using the IEnumerator type.
		private IEnumerator _enumerator;
		
		private IEnumerable _temp;
		
		public CControlHygrothermographsEnumerator(CControlHygrothermographs mappings) 
		{
			// The cast to IEnumerable calls CollectionBase's enumerator rather than the typed
			// GetEnumerator, which would create another wrapper of this class.
			_temp = (IEnumerable) (mappings);
			this._enumerator = _temp.GetEnumerator();
		}
		
		public CControlHygrothermograph Current 
		{
		        get 
			      { return ((CControlHygrothermograph)(this._enumerator.Current)); }
		}
		
		object IEnumerator.Current 
		{
			get
			{ return _enumerator.Current;}
		}
		
		public bool MoveNext() 
		{
			return this._enumerator.MoveNext();
		}
		
		/// <summary>
		/// The explicit interface members forward to the same inner enumerator as the public ones,
		/// so both views share one position.
		/// </summary>
		bool IEnumerator.MoveNext() 
		{
			return _enumerator.MoveNext();
		}

		public void Reset() 
		{
			this._enumerator.Reset();
		}
		
		void IEnumerator.Reset() 
		{
			_enumerator.Reset();
		}
	}

}
