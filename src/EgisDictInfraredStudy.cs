/*
 * Business-layer record type and typed collection for infrared study entries keyed by a string
 * AssertID. Reads and deletes go through the stored procedure DictInfraredStudySelDel_sp with an
 * action tag (COUNT, EXISTS, ONE, DETAIL, DELETE_DETAIL, DELETE), or through caller SQL. Each
 * static call creates a CDAL in stored-procedure mode, runs one command and closes it. The delete
 * methods can instead run on a caller's CDAL and leave it open. Row sets become CDictInfraredStudy
 * objects filled by the inherited DataFromSource and gathered in CDictInfraredStudys, which
 * numbers items by AddedOrderNo and offers a typed enumerator.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Xml.Serialization; 
using SecWiboDal;

namespace WebBLL
{
	/// <summary>
	/// Serializable entity whose column values and DataFromSource come from
	/// CDictInfraredStudyEntity.
	/// </summary>
	[Serializable]
	public class CDictInfraredStudy : CDictInfraredStudyEntity
	{
		#region Constructors

		public CDictInfraredStudy()
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// Returns the count reported by the COUNT action. Errors are logged and rethrown with a
		/// "CDictInfraredStudy.GetCount:Error occurred.--&gt;" prefix, without the original
		/// exception object.
		/// </summary>
		public static  int GetCount()
		{
			int lnCount=0;
			CDAL loDAL=null;

			try
			{
				// 建構DataAccessLayer物件
				loDAL=new CDAL();

				// 設定連線設定
				loDAL.CmdType=CmdType.StoreProcedure;

				// 由SQL Server撈取資料
				lnCount=loDAL.ExecInt("DictInfraredStudySelDel_sp",
					"'zh-tw'", "'COUNT'");
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDictInfraredStudy.GetCount()", ex.Message.ToString());
				throw new Exception(ClassName + ".GetCount:Error occurred.-->" + ex.Message);
			}
			finally
			{
				loDAL.CloseConn();
			}

			return lnCount;
		}

		/// <summary>
		/// Checks for an AssertID through the EXISTS action. The key goes through CUtility.Quote,
		/// as the other arguments are already written in quoted form.
		/// </summary>
		public static bool Exists(string psAssertID)
		{
			bool lbFound=false;
			CDAL loDAL=null;

			try
			{
				// 建構DataAccessLayer物件
				loDAL=new CDAL();

				// 設定連線設定
				loDAL.CmdType=CmdType.StoreProcedure;

				// 由SQL Server撈取資料
				lbFound=loDAL.ExecBoolean("DictInfraredStudySelDel_sp",
					"'zh-tw'", "'EXISTS'", CUtility.Quote(psAssertID));
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDictInfraredStudy.Exists(string)", ex.Message.ToString());
				throw new Exception(ClassName + ".Exists:Error occurred.-->" + ex.Message);
			}
			finally
			{
				loDAL.CloseConn();
			}
		
			return lbFound;
		}

		/// <summary>
		/// Fills this instance from the first ONE row for the AssertID and returns true. When no
		/// row exists it returns false and leaves the object unchanged.
		/// </summary>
		public bool Load(string psAssertID)
		{
			IDataReader loReader=null;
			CDAL loDAL=null;
			bool lbFound=false;
            
			try
			{
				// 建構DataAccessLayer物件
				loDAL=new CDAL();

				// 設定連線設定
				loDAL.CmdType=CmdType.StoreProcedure;

				// 由SQL Server撈取資料
				loReader=loDAL.ExecReader("DictInfraredStudySelDel_sp",
					"'zh-tw'",	"'ONE'", CUtility.Quote(psAssertID));

				if(loReader.Read())
				{
					DataFromSource(loReader);
					lbFound=true;
				}
				else
				{
					lbFound=false;
				}
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDictInfraredStudy.Load(string)", ex.Message.ToString());
				throw new Exception(ClassName + ".Load:Error occurred.-->" + ex.Message);
			}
			finally
			{
				// The reader is closed and disposed before the connection, also on failure; it is
				// null when ExecReader itself threw.
				if(loReader!=null)
				{
					if(loReader.IsClosed==false) loReader.Close();
					loReader.Dispose();
				}

				// 關閉連線
				loDAL.CloseConn();
			}

			return lbFound;
		}

		/// <summary>
		/// Executes caller SQL in UserOwnSql mode and maps each row through DataFromSource. It
		/// returns an empty collection when the query yields no rows.
		/// </summary>
		public static CDictInfraredStudys LoadBySql(string psSql)
		{
			CDictInfraredStudy loDictInfraredStudy;
			CDictInfraredStudys loDictInfraredStudys=null;
			IDataReader loReader=null;
			CDAL loDAL=null;
  
			try
			{
				loDictInfraredStudys=new CDictInfraredStudys(); 

				// 建構DataAccessLayer物件
				loDAL=new CDAL();

				// 設定連線設定
				loDAL.CmdType=CmdType.UserOwnSql;

				// 執行SQL,建構DataReader
				loReader=loDAL.ExecReader(psSql);

				while(loReader.Read())
				{
					loDictInfraredStudy=new CDictInfraredStudy();
					loDictInfraredStudy.DataFromSource(loReader);

					loDictInfraredStudys.Add(loDictInfraredStudy);
					loDictInfraredStudy=null;
				}     
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDictInfraredStudy.LoadBySql(string)", ex.Message.ToString());
				throw new Exception(ClassName + ".LoadBySql:" + ex.Message);
			}
			finally
			{
				if(loReader!=null)
				{
					if(loReader.IsClosed==false) loReader.Close();
					loReader.Dispose();
				}
				loDAL.CloseConn();
			}

			return loDictInfraredStudys;
		}

		/// <summary>
		/// Returns all DETAIL rows for one AssertID as separate objects, which Add numbers 1, 2, 3
		/// in row order.
		/// </summary>
		public static CDictInfraredStudys LoadDetail(string psAssertID)
		{
			CDictInfraredStudy loDictInfraredStudy;
			CDictInfraredStudys loDictInfraredStudys=null;
			IDataReader loReader=null;
			CDAL loDAL=null;

			// 建構DataAccessLayer物件
			loDAL=new CDAL();

			// 設定連線設定
			loDAL.CmdType=CmdType.StoreProcedure;
  
			// The CDAL is built before the try, so a failure constructing it is neither logged nor
			// rewrapped and propagates as is.
			try
			{
				loDictInfraredStudys=new CDictInfraredStudys(); 

				// 由SQL Server撈取資料
				loReader=loDAL.ExecReader("DictInfraredStudySelDel_sp",
					"'zh-tw'", "'DETAIL'", CUtility.Quote(psAssertID));

				while(loReader.Read())
				{
					loDictInfraredStudy=new CDictInfraredStudy();
					loDictInfraredStudy.DataFromSource(loReader);

					loDictInfraredStudys.Add(loDictInfraredStudy);
					loDictInfraredStudy=null;
				}     
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDictInfraredStudy.LoadDetail(string)", ex.Message.ToString());
				throw new Exception(ClassName + ".LoadDetail:" + ex.Message);
			}
			finally
			{
				if(loReader!=null)
				{
					if(loReader.IsClosed==false) loReader.Close();
					loReader.Dispose();
				}
				// 關閉連線
				loDAL.CloseConn();
			}

			return loDictInfraredStudys;
		}

		/// <summary>
		/// Removes detail rows for an AssertID. lbSuccess becomes true only after ExecNonQuery
		/// returns, and failures are rethrown, so the method returns true whenever it returns.
		/// </summary>
		public static bool DeleteDetail(CDAL poDAL,string psAssertID)
		{
			bool lbSuccess=false;
			CDAL loDAL;

			if(poDAL==null)
			{
				loDAL=new CDAL();
			}
			else
			{
				loDAL=poDAL;
			}
			// CmdType is set outside the try, on either the caller's CDAL or a new one.
			loDAL.CmdType=CmdType.StoreProcedure;

			try 
			{
				// 由SQL Server刪除明細資料
				loDAL.ExecNonQuery("DictInfraredStudySelDel_sp",
					"'zh-tw'", "'DELETE_DETAIL'", CUtility.Quote(psAssertID));
                
				lbSuccess=true;
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDictInfraredStudy.DeleteDetail(CDAL,string)", ex.Message.ToString());
				throw new Exception(ClassName + ".DeleteDetail:" + ex.Message);
			}

			// Only a CDAL created here is closed; a caller's CDAL stays open for further commands.
			if(poDAL==null)
			{
				loDAL.CloseConn();
			}

			return lbSuccess;
		}

		/// <summary>
		/// Deletes the main record through the DELETE action. Passing one caller CDAL to both
		/// DeleteDetail and Delete runs them on one connection, in the order the caller chooses.
		/// With null, each call opens and closes its own connection.
		/// </summary>
		public static bool Delete(CDAL poDAL, string psAssertID)
		{
			bool lbSuccess=true;
			CDAL loDAL;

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
				loDAL.CmdType=CmdType.StoreProcedure;

				// 由SQL Server刪除資料
				loDAL.ExecNonQuery("DictInfraredStudySelDel_sp",
					"'zh-tw'", "'DELETE'", CUtility.Quote(psAssertID));
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDictInfraredStudy.Delete(CDAL,string)", ex.Message.ToString());
				throw new Exception(ClassName + ".Delete:Error occurred.-->" + ex.Message);
			}
			finally
			{
				// Only the CDAL made here is closed.
				if(poDAL==null)
				{
					loDAL.CloseConn();
				}
			}
          
			return lbSuccess;
		}
		#endregion

		#region Class Property Declaration
		/// <summary>
		/// Prefix used in every rethrown error message of this class.
		/// </summary>
		public static readonly string ClassName="CDictInfraredStudy";
		#endregion
	}
    #region Collection Class
    /// <summary>
    /// Typed CollectionBase list that stamps each added item with AddedOrderNo from a counter
    /// starting at 1. The counter only increases, so Remove and Insert never renumber existing
    /// items.
    /// </summary>
    [Serializable]
	public class CDictInfraredStudys:CollectionBase
	{
		// NextAddedOrder為唯讀屬性,使其在當加入新的CDictInfraredStudy於CDictInfraredStudys時,可配置正確的序號
		public int NextAddedOrder
		{
			get
			{
				return this.m_NextAddedOrderNo;
			}
		}

		private int m_NextAddedOrderNo=1;	// 加入CDictInfraredStudy指定的序號由小到大(CDictInfraredStudy裡有AddedOrderNo屬性)

		public CDictInfraredStudys()
		{
		}

		/// <summary>
		/// Shares the same object references, which keep their AddedOrderNo, and copies the
		/// counter, because it calls List.Add rather than Add.
		/// </summary>
		public CDictInfraredStudys(CDictInfraredStudys objs)
		{
			// 此處使用for迴圈
			for(int i=0;i<objs.Count;i++)
			{
				// 取得CDictInfraredStudys裡的第i個CDictInfraredStudy物件
				CDictInfraredStudy obj=(CDictInfraredStudy)objs.List[i];						
				// 呼叫CollectionBase裡的List,擴充CDictInfraredStudys
				List.Add(obj);
			}
			this.m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}

		// 由CDictInfraredStudy物件陣列做使用物件集合(CDictInfraredStudys)初始化
		public CDictInfraredStudys(CDictInfraredStudy[] arrObj)
		{
			// 此處使用for迴圈
			for(int i=0;i<arrObj.Length;i++)
			{
				// 取得所配置C物件之第i個CDictInfraredStudy物件
				CDictInfraredStudy obj=arrObj[i];
				//設定所加入CDictInfraredStudy的AddedOrderNo加1
				obj.AddedOrderNo=this.m_NextAddedOrderNo;					
				// Add then assigns and increments again, so each item uses two numbers. A two-item
				// array in a new collection ends with AddedOrderNo 2 and 4, and NextAddedOrder 5.
				this.m_NextAddedOrderNo++;
				// 呼叫CollectionBase裡的List,擴充CDictInfraredStudys
				Add(obj);
			}
		}

		// 依索引取得CDictInfraredStudy物件
		public CDictInfraredStudy this[int index]
		{
			get
			{	
				return(CDictInfraredStudy)List[index];
			}	
		}

		//Contains:個別判斷給定的CDictInfraredStudy是否為此集合的成員
		public bool Contains(CDictInfraredStudy obj)
		{
			return List.Contains(obj);	// 找出給定物件(即此集合裡的CDictInfraredStudy)且傳遞布林值
		}

		//IndexOf:指定集合內搜尋特定的物件
		public int IndexOf(CDictInfraredStudy obj)
		{
			return List.IndexOf(obj);	// 找出給定物件(即此集合裡的CDictInfraredStudy)並回傳int值
		}

		// Add:加入CDictInfraredStudy並配置序號
		public int Add(CDictInfraredStudy obj)
		{
			// 將此集合裡的CDictInfraredStudy依序號排好
    		obj.AddedOrderNo=this.m_NextAddedOrderNo;		
			// Assigns, then increments; the return value is the list index of the new item. A null
			// obj fails here on AddedOrderNo.
			this.m_NextAddedOrderNo++;
            
			// 呼叫CollectionBase裡的List,擴充CDictInfraredStudys
			return List.Add(obj);
		}

		// AddRange:由CDictInfraredStudys做使用物件集合
		public void AddRange(CDictInfraredStudys objs)
		{
			// 此處使用for迴圈
			for (int i=0;i<objs.Count;i++)
			{
				// 取得所傳遞CDictInfraredStudys裡的第i個CDictInfraredStudy物件
				CDictInfraredStudy obj=(CDictInfraredStudy)objs.List[i];
				//設定所加入CDictInfraredStudy的AddedOrderNo加1
				obj.AddedOrderNo=this.m_NextAddedOrderNo;
				// Renumbers the shared objects of objs as well, two numbers per item, as in the
				// array constructor.
				this.m_NextAddedOrderNo++;
				// 呼叫CollectionBase裡的List,擴充CDictInfraredStudys
				Add(obj);
			}
		}        

		// AddRange:由CDictInfraredStudy物件陣列做使用物件集合(CDictInfraredStudys)
		public void AddRange(CDictInfraredStudy[] arrObj)
		{
			// 此處使用for迴圈
			for (int i=0;i<arrObj.Length;i++)
			{
				// 取得所配置CDictInfraredStudys之第i個CDictInfraredStudy物件
				CDictInfraredStudy obj=arrObj[i];
				//設定所加入CDictInfraredStudy的AddedOrderNo加1
				obj.AddedOrderNo=this.m_NextAddedOrderNo;
				// Same double numbering as the other AddRange, since Add assigns once more.
				this.m_NextAddedOrderNo++;
				// 呼叫CollectionBase裡的List,擴充CDictInfraredStudys
				Add(obj);
			}
		}

		// Insert:插入CDictInfraredStudy於集合的index指標處
		public void Insert(int index,CDictInfraredStudy obj)
		{
			// 將此集合裡的CDictInfraredStudy依序號排好
			obj.AddedOrderNo=this.m_NextAddedOrderNo;
			// The number reflects insertion time, not index: inserting at 0 after items 1 to 3
			// gives the new first item 4.
			this.m_NextAddedOrderNo++;
			// 呼叫CollectionBase裡的List,擴充CDictInfraredStudys
			List.Insert(index,obj);
		}

		// Remove:自此集合內移除特定CDictInfraredStudy物件
		public void Remove(CDictInfraredStudy obj)     
		{
			// The counter is untouched. CollectionBase throws ArgumentException if obj is not in
			// the list.
			List.Remove(obj);
		}

		// CopyTo:由給定索引copy CDictInfraredStudys元素到指定陣列中
		public void CopyTo(CDictInfraredStudy[] arrObj,int index)
		{
			// Copies references starting at arrObj[index]; the array needs room for Count items
			// from there.
			List.CopyTo(arrObj,index);
		}

		// Find:尋找某CDictInfraredStudy裡的某一屬性名稱AssertID
		public CDictInfraredStudy Find(string psAssertID)
		{
			// Returns the first item whose AssertID equals the key under C# string ==, which is
			// ordinal and case-sensitive, so "a1" does not match "A1". Returns null when nothing
			// matches.
			CDictInfraredStudy retobj=null;		// 使用retobj參考CDictInfraredStudy物件
			for(int i=0;i<Count;i++)
			{
				if(((CDictInfraredStudy)List[i]).AssertID==psAssertID)
				{
					retobj=((CDictInfraredStudy)List[i]);
					break;
				}
			}
			return retobj;
		}

		//FindByOrder:使用AddOrder Pattern的一種方式
		public CDictInfraredStudy FindByOrder(int pnAddedOrderNo)
		{
			// Returns the first item with this AddedOrderNo, or null.
			CDictInfraredStudy retobj=null;		// 使用retobj參考CDictInfraredStudy物件
			for(int i=0;i<Count;i++)
			{
				if(((CDictInfraredStudy)List[i]).AddedOrderNo==pnAddedOrderNo)
				{
					retobj=((CDictInfraredStudy)List[i]);
					break;
				}
			}
			return retobj;
		}

		//GetEnumerator:取得型別安全的Enumerator object
		public CDictInfraredStudysEnumerator GetEnumerator()
		{
			// Returns the typed enumerator, so foreach yields CDictInfraredStudy items without
			// casts.
			return new CDictInfraredStudysEnumerator(this);
		}
	}

	public class CDictInfraredStudysEnumerator:IEnumerator
	{
		// 建構CDictInfraredStudysEnumberator類別,使非型別安全的IEnumberable的值,亦即是我們所要的型別安全型
		IEnumerator _enumerator;
		/// <summary>
		/// The IEnumerable cast reaches CollectionBase's enumerator rather than the typed
		/// GetEnumerator, which would only create another wrapper.
		/// </summary>
		IEnumerable _temp;
		public CDictInfraredStudysEnumerator(CDictInfraredStudys mappings)
		{
			// 使CDictInfraredStudys mappings行為如IEnumerable
			_temp=(IEnumerable)(mappings);
			_enumerator=_temp.GetEnumerator();
		}

		public CDictInfraredStudy Current
		{
			get
			{
				// Casts the wrapped Current; it throws, as the wrapped enumerator does, before
				// MoveNext or past the end.
				return(CDictInfraredStudy)(_enumerator.Current);
			}
		}

		// 實作IEnumerator Interface成員
		object IEnumerator.Current
		{
			get
			{
				return _enumerator.Current;
			}
		}

		/// <summary>
		/// The MoveNext and Reset forms all delegate to the same wrapped enumerator. Modifying the
		/// collection during enumeration makes it throw.
		/// </summary>
		public bool MoveNext()
		{
			return _enumerator.MoveNext();
		}

		// 實作IEnumerator Interface成員
		bool IEnumerator.MoveNext()
		{
			return _enumerator.MoveNext();
		}

		public void Reset()
		{
			_enumerator.Reset();
		}

		// 實作IEnumerator Interface成員
		void IEnumerator.Reset()
		{
			_enumerator.Reset();
		}
	}
	#endregion
}
