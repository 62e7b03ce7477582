/*
 * Business-layer record type and typed collection for device status date-time rows. All reads and
 * deletes go through the one stored procedure DeviceStatusDateTimeSelDel_sp, and each call is told
 * apart by an action tag argument (COUNT, EXISTS, ONE, LOAD1, ONE2, PAGE, ALL, DELETE, DELETE2).
 * Each static method builds a CDAL, sets it to stored-procedure mode, runs one command and closes
 * the connection in finally. The instance Load methods fill the current object from the first row
 * through the inherited DataFromSource. Row sets become new objects added to a
 * CDeviceStatusDateTimes, which stamps an increasing AddedOrderNo on each item and offers a typed
 * enumerator for foreach.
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
	/// CDeviceStatusDateTimeEntity.
	/// </summary>
	[Serializable]
	public class CDeviceStatusDateTime : CDeviceStatusDateTimeEntity
	{
		#region Constructors

		public CDeviceStatusDateTime()
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// Returns the count the procedure reports for the COUNT action. Any failure is logged
		/// through CExceptionWrite and rethrown as a plain Exception whose message starts with
		/// ClassName and the method, e.g. "CDeviceStatusDateTime.GetCount:Error occurred.--&gt;"
		/// followed by the original message. The original exception is not attached as the inner
		/// exception.
		/// </summary>
		public static int GetCount()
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
				lnCount=loDAL.ExecInt("DeviceStatusDateTimeSelDel_sp",
					"'zh-tw'", "'COUNT'");
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDeviceStatusDateTime.GetCount()", ex.Message.ToString());
				throw new Exception(ClassName + ".GetCount:Error occurred.-->" + ex.Message);
			}
			finally
			{
				// Runs on success and failure alike, so the connection is released both before the
				// return and before the rethrown exception leaves.
				loDAL.CloseConn();
			}

			return lnCount;
		}

		/// <summary>
		/// Asks the EXISTS action whether a row with this sequence number exists; the integer is
		/// passed unquoted, unlike the string keys elsewhere in this class.
		/// </summary>
		public static bool Exists(int pnSeqNO)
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
				lbFound=loDAL.ExecBoolean("DeviceStatusDateTimeSelDel_sp",
					"'zh-tw'", "'EXISTS'", pnSeqNO);
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDeviceStatusDateTime.Exists(int)", ex.Message.ToString());
				throw new Exception(ClassName + ".Exists:Error occurred.-->" + ex.Message);
			}
			finally
			{
				loDAL.CloseConn();
			}
		
			return lbFound;
		}

		/// <summary>
		/// Fills this instance from the first ONE row and returns true. With no row it returns
		/// false without calling DataFromSource, so the object keeps its previous values. Rows
		/// after the first are ignored.
		/// </summary>
		public bool Load(int pnSeqNO)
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
				loReader=loDAL.ExecReader("DeviceStatusDateTimeSelDel_sp",
					"'zh-tw'",	"'ONE'", pnSeqNO);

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
				CExceptionWrite.WriteException("WebBLL.CDeviceStatusDateTime.Load(int)", ex.Message.ToString());
				throw new Exception(ClassName + ".Load:Error occurred.-->" + ex.Message);
			}
			finally
			{
				// The reader is closed and disposed before CloseConn, so it is finished before its
				// connection shuts; the null check covers a failure before ExecReader returned.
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

		// 載入最近的資料
		public static DataSet LoadDevAlarmDate(string psDeviceID)
		{
			CDAL loDAL = null;
			DataSet loDataSet;
			try
			{
				// 建構 DataAccessLayer 物件

				loDAL = new CDAL();

				// 設定連線設定

				loDAL.CmdType = CmdType.StoreProcedure;

				// 連線資料庫載入資料

				loDataSet = loDAL.GetDataSet("DeviceStatusDateTimeSelDel_sp",
					"'zh-tw'", "'LOAD1'", 
					CUtility.Quote(psDeviceID));

			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDeviceStatusDateTime.LoadDevAlarmDate(string)", ex.Message.ToString());
				throw new Exception(ClassName + ".LoadInfraredRayvw:" + ex.Message);
			}
			finally
			{
				loDAL.CloseConn();
			}
			return loDataSet;
		}

		// 載入最近的資料
		public static DataSet LoadDevAlarmDate(string psDeviceID,string strWeek)
		{
			CDAL loDAL = null;
			DataSet loDataSet;
			try
			{
				// 建構 DataAccessLayer 物件

				loDAL = new CDAL();

				// 設定連線設定

				loDAL.CmdType = CmdType.StoreProcedure;

				// 連線資料庫載入資料

				loDataSet = loDAL.GetDataSet("DeviceStatusDateTimeSelDel_sp",
					"'zh-tw'", "'ONE2'",
					CUtility.Quote(psDeviceID), CUtility.Quote(strWeek));

			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDeviceStatusDateTime.LoadDevAlarmDate(string,string)", ex.Message.ToString());
				throw new Exception(ClassName + ".LoadInfraredRayvw:" + ex.Message);
			}
			finally
			{
				loDAL.CloseConn();
			}
			return loDataSet;
		}

		// 取下時間
		public bool Load(string strDeviceID, string strDeviceDate)
		{
			IDataReader loReader = null;
			CDAL loDAL = null;
			bool lbFound = false;

			try
			{
				// 建構DataAccessLayer物件
				loDAL = new CDAL();

				// 設定連線設定
				loDAL.CmdType = CmdType.StoreProcedure;

				// 由SQL Server撈取資料
				loReader = loDAL.ExecReader("DeviceStatusDateTimeSelDel_sp",
					"'zh-tw'", "'ONE2'",
					CUtility.Quote(strDeviceID), CUtility.Quote(strDeviceDate));

				if (loReader.Read())
				{
					DataFromSource(loReader);
					lbFound = true;
				}
				else
				{
					lbFound = false;
				}
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDeviceStatusDateTime.Load(string,string)", ex.Message.ToString());
				throw new Exception(ClassName + ".Load:Error occurred.-->" + ex.Message);
			}
			finally
			{
				if (loReader != null)
				{
					if (loReader.IsClosed == false) loReader.Close();
					loReader.Dispose();
				}

				// 關閉連線
				loDAL.CloseConn();
			}

			return lbFound;
		}

		/// <summary>
		/// Builds a collection for one page. Page index and size are forwarded unquoted, so their
		/// meaning is decided by the procedure, not here. The collection is created before the
		/// query, so an empty page returns an empty collection rather than null.
		/// </summary>
		public static CDeviceStatusDateTimes LoadPage(int pnPageIndex, int pnPageSize)
		{
			CDeviceStatusDateTime loDeviceStatusDateTime;
			CDeviceStatusDateTimes loDeviceStatusDateTimes=null;
			IDataReader loReader=null;
			CDAL loDAL=null;
  
			try
			{
				loDeviceStatusDateTimes=new CDeviceStatusDateTimes(); 

				// 建構DataAccessLayer物件
				loDAL=new CDAL();

				// 設定連線設定
				loDAL.CmdType=CmdType.StoreProcedure;

				// 由SQL Server撈取資料
				loReader=loDAL.ExecReader("DeviceStatusDateTimeSelDel_sp",
					"'zh-tw'", "'PAGE'", pnPageIndex, pnPageSize);

				// Each row gets its own object. Add stamps AddedOrderNo 1, 2, 3 in row order
				// because the collection is new.
				while(loReader.Read())
				{
					loDeviceStatusDateTime=new CDeviceStatusDateTime();
					loDeviceStatusDateTime.DataFromSource(loReader);

					loDeviceStatusDateTimes.Add(loDeviceStatusDateTime);
					loDeviceStatusDateTime=null;
				}     
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDeviceStatusDateTime.LoadPage(int,int)", ex.Message.ToString());
				throw new Exception(ClassName + ".LoadPage:" + ex.Message);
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

			return loDeviceStatusDateTimes;
		}

		/// <summary>
		/// Runs the caller's SQL text directly in UserOwnSql mode with no parameters. Every row is
		/// mapped with DataFromSource, so the query must return the columns that method reads.
		/// </summary>
		public static CDeviceStatusDateTimes LoadBySql(string psSql)
		{
			CDeviceStatusDateTime loDeviceStatusDateTime;
			CDeviceStatusDateTimes loDeviceStatusDateTimes=null;
			IDataReader loReader=null;
			CDAL loDAL=null;
  
			try
			{
				loDeviceStatusDateTimes=new CDeviceStatusDateTimes(); 

				// 建構DataAccessLayer物件
				loDAL=new CDAL();

				// 設定連線設定
				loDAL.CmdType=CmdType.UserOwnSql;

				// 執行SQL,建構DataReader
				loReader=loDAL.ExecReader(psSql);

				while(loReader.Read())
				{
					loDeviceStatusDateTime=new CDeviceStatusDateTime();
					loDeviceStatusDateTime.DataFromSource(loReader);

					loDeviceStatusDateTimes.Add(loDeviceStatusDateTime);
					loDeviceStatusDateTime=null;
				}     
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDeviceStatusDateTime.LoadBySql(string)", ex.Message.ToString());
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

			return loDeviceStatusDateTimes;
		}

		/// <summary>
		/// Loads every row of the ALL action into a new collection, which is empty when no rows
		/// come back.
		/// </summary>
		public static CDeviceStatusDateTimes LoadAll()
		{
			CDeviceStatusDateTime loDeviceStatusDateTime;
			CDeviceStatusDateTimes loDeviceStatusDateTimes=null;
			IDataReader loReader=null;
			CDAL loDAL=null;

			try
			{
				loDeviceStatusDateTimes=new CDeviceStatusDateTimes(); 

				// 建構DataAccessLayer物件
				loDAL=new CDAL();

				// 設定連線設定
				loDAL.CmdType=CmdType.StoreProcedure;

				// 由SQL Server撈取資料
				loReader=loDAL.ExecReader("DeviceStatusDateTimeSelDel_sp",
					"'zh-tw'", "'ALL'");

				while(loReader.Read())
				{
					loDeviceStatusDateTime=new CDeviceStatusDateTime();
					loDeviceStatusDateTime.DataFromSource(loReader);

					loDeviceStatusDateTimes.Add(loDeviceStatusDateTime);
					loDeviceStatusDateTime=null;
				}     
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDeviceStatusDateTime.LoadAll()", ex.Message.ToString());
				throw new Exception(ClassName + ".LoadAll:" + ex.Message);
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

			return loDeviceStatusDateTimes;
		}

	
		/// <summary>
		/// Deletes by sequence number. A supplied CDAL is used as is and left open so the caller
		/// can keep running commands on it; with null, a private CDAL is created and closed in
		/// finally. Failures are rethrown rather than reported as false, so the method returns true
		/// whenever it returns.
		/// </summary>
		public static bool Delete(CDAL poDAL, int pnSeqNO)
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
				// CmdType is set even on a caller's CDAL, so that object stays in stored-procedure
				// mode after the call.
				loDAL.CmdType=CmdType.StoreProcedure;

				// 由SQL Server刪除資料
				loDAL.ExecNonQuery("DeviceStatusDateTimeSelDel_sp",
					"'zh-tw'", "'DELETE'", pnSeqNO);
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDeviceStatusDateTime.Delete(CDAL,int)", ex.Message.ToString());
				throw new Exception(ClassName + ".Delete:Error occurred.-->" + ex.Message);
			}
			finally
			{
				// Tests poDAL rather than loDAL, so only a connection this method created is
				// closed.
				if(poDAL==null)
				{
					loDAL.CloseConn();
				}
			}
          
			return lbSuccess;
		}

		// 刪除
		public static bool Delete(CDAL poDAL, string strDeviceID)
		{
			bool lbSuccess = true;
			CDAL loDAL;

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
				loDAL.CmdType = CmdType.StoreProcedure;

				// 由SQL Server刪除設備資料
				loDAL.ExecNonQuery("DeviceStatusDateTimeSelDel_sp",
					"'zh-tw'", "'DELETE2'", 
					CUtility.Quote(strDeviceID));
			}
			catch (Exception ex)
			{
				CExceptionWrite.WriteException("WebBLL.CDeviceStatusDateTime.Delete(CDAL,string)", ex.Message.ToString());
				throw new Exception(ClassName + ".Delete:Error occurred.-->" + ex.Message);
			}
			finally
			{
				if (poDAL == null)
				{
					loDAL.CloseConn();
				}
			}

			return lbSuccess;
		}
		#endregion

		#region Class Property Declaration
		/// <summary>
		/// Prefix for every rethrown error message in this class.
		/// </summary>
		public static readonly string ClassName="CDeviceStatusDateTime";
		#endregion
	}
    #region Collection Class
    /// <summary>
    /// Typed list over CollectionBase that numbers items as they are added. m_NextAddedOrderNo
    /// starts at 1 and only grows, and Remove never returns a number for reuse, so AddedOrderNo
    /// reflects insertion rather than position.
    /// </summary>
    [Serializable]
	public class CDeviceStatusDateTimes:CollectionBase
	{
		// NextAddedOrder為唯讀屬性,使其在當加入新的CDeviceStatusDateTime於CDeviceStatusDateTimes時,可配置正確的序號
		public int NextAddedOrder
		{
			get
			{
				return this.m_NextAddedOrderNo;
			}
		}

		private int m_NextAddedOrderNo=1;	// 加入CDeviceStatusDateTime指定的序號由小到大(CDeviceStatusDateTime裡有AddedOrderNo屬性)

		public CDeviceStatusDateTimes()
		{
		}

		/// <summary>
		/// Adds the same object references through List.Add, bypassing Add, so items keep their
		/// existing AddedOrderNo and the counter is copied. Both collections then share the
		/// objects.
		/// </summary>
		public CDeviceStatusDateTimes(CDeviceStatusDateTimes objs)
		{
			// 此處使用for迴圈
			for(int i=0;i<objs.Count;i++)
			{
				// 取得CDeviceStatusDateTimes裡的第i個CDeviceStatusDateTime物件
				CDeviceStatusDateTime obj=(CDeviceStatusDateTime)objs.List[i];						
				// 呼叫CollectionBase裡的List,擴充CDeviceStatusDateTimes
				List.Add(obj);
			}
			this.m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}

		// 由CDeviceStatusDateTime物件陣列做使用物件集合(CDeviceStatusDateTimes)初始化
		public CDeviceStatusDateTimes(CDeviceStatusDateTime[] arrObj)
		{
			// 此處使用for迴圈
			for(int i=0;i<arrObj.Length;i++)
			{
				// 取得所配置C物件之第i個CDeviceStatusDateTime物件
				CDeviceStatusDateTime obj=arrObj[i];
				//設定所加入CDeviceStatusDateTime的AddedOrderNo加1
				obj.AddedOrderNo=this.m_NextAddedOrderNo;					
				// Add below assigns and increments again, so the counter rises by two per item.
				// From a new collection, a two-element array ends with numbers 2 and 4, and
				// NextAddedOrder becomes 5.
				this.m_NextAddedOrderNo++;
				// 呼叫CollectionBase裡的List,擴充CDeviceStatusDateTimes
				Add(obj);
			}
		}

		// 依索引取得CDeviceStatusDateTime物件
		public CDeviceStatusDateTime this[int index]
		{
			// Casts the element back to its type; an index outside 0 to Count-1 makes the
			// underlying list throw.
			get
			{	
				return(CDeviceStatusDateTime)List[index];
			}	
		}

		//Contains:個別判斷給定的CDeviceStatusDateTime是否為此集合的成員
		public bool Contains(CDeviceStatusDateTime obj)
		{
			return List.Contains(obj);	// 找出給定物件(即此集合裡的CDeviceStatusDateTime)且傳遞布林值
		}

		//IndexOf:指定集合內搜尋特定的物件
		public int IndexOf(CDeviceStatusDateTime obj)
		{
			return List.IndexOf(obj);	// 找出給定物件(即此集合裡的CDeviceStatusDateTime)並回傳int值
		}

		// Add:加入CDeviceStatusDateTime並配置序號
		public int Add(CDeviceStatusDateTime obj)
		{
			// 將此集合裡的CDeviceStatusDateTime依序號排好
    		obj.AddedOrderNo=this.m_NextAddedOrderNo;		
			// Assigns, then increments: in a new collection the first Add gets 1 and leaves
			// NextAddedOrder at 2. The returned int is the index where the item was placed. A null
			// obj fails on AddedOrderNo before reaching the list.
			this.m_NextAddedOrderNo++;
            
			// 呼叫CollectionBase裡的List,擴充CDeviceStatusDateTimes
			return List.Add(obj);
		}

		// AddRange:由CDeviceStatusDateTimes做使用物件集合
		public void AddRange(CDeviceStatusDateTimes objs)
		{
			// 此處使用for迴圈
			for (int i=0;i<objs.Count;i++)
			{
				// 取得所傳遞CDeviceStatusDateTimes裡的第i個CDeviceStatusDateTime物件
				CDeviceStatusDateTime obj=(CDeviceStatusDateTime)objs.List[i];
				//設定所加入CDeviceStatusDateTime的AddedOrderNo加1
				obj.AddedOrderNo=this.m_NextAddedOrderNo;
				// Add assigns again, so numbering advances by two per copied item. Because the
				// items are shared references, objs sees the new numbers too.
				this.m_NextAddedOrderNo++;
				// 呼叫CollectionBase裡的List,擴充CDeviceStatusDateTimes
				Add(obj);
			}
		}        

		// AddRange:由CDeviceStatusDateTime物件陣列做使用物件集合(CDeviceStatusDateTimes)
		public void AddRange(CDeviceStatusDateTime[] arrObj)
		{
			// 此處使用for迴圈
			for (int i=0;i<arrObj.Length;i++)
			{
				// 取得所配置CDeviceStatusDateTimes之第i個CDeviceStatusDateTime物件
				CDeviceStatusDateTime obj=arrObj[i];
				//設定所加入CDeviceStatusDateTime的AddedOrderNo加1
				obj.AddedOrderNo=this.m_NextAddedOrderNo;
				// Same double numbering as the other AddRange: each array item keeps the number
				// Add gives it.
				this.m_NextAddedOrderNo++;
				// 呼叫CollectionBase裡的List,擴充CDeviceStatusDateTimes
				Add(obj);
			}
		}

		// Insert:插入CDeviceStatusDateTime於集合的index指標處
		public void Insert(int index,CDeviceStatusDateTime obj)
		{
			// 將此集合裡的CDeviceStatusDateTime依序號排好
			obj.AddedOrderNo=this.m_NextAddedOrderNo;
			// The number reflects insertion time, not index: with items numbered 1 to 3, Insert(0,
			// x) places x first but gives it 4.
			this.m_NextAddedOrderNo++;
			// 呼叫CollectionBase裡的List,擴充CDeviceStatusDateTimes
			List.Insert(index,obj);
		}

		// Remove:自此集合內移除特定CDeviceStatusDateTime物件
		public void Remove(CDeviceStatusDateTime obj)     
		{
			// The counter is untouched. CollectionBase throws ArgumentException when obj is not in
			// the list.
			List.Remove(obj);
		}

		// CopyTo:由給定索引copy CDeviceStatusDateTimes元素到指定陣列中
		public void CopyTo(CDeviceStatusDateTime[] arrObj,int index)
		{
			// Copies references starting at arrObj[index]; the array needs room for Count items
			// from that point.
			List.CopyTo(arrObj,index);
		}

		// Find:尋找某CDeviceStatusDateTime裡的某一屬性名稱SeqNO
		public CDeviceStatusDateTime Find(int pnSeqNO)
		{
			// Linear scan returning the first item whose SeqNO equals the key, or null when none
			// does. Later duplicates are never returned.
			CDeviceStatusDateTime retobj=null;		// 使用retobj參考CDeviceStatusDateTime物件
			for(int i=0;i<Count;i++)
			{
				if(((CDeviceStatusDateTime)List[i]).SeqNO==pnSeqNO)
				{
					retobj=((CDeviceStatusDateTime)List[i]);
					break;
				}
			}
			return retobj;
		}

		//FindByOrder:使用AddOrder Pattern的一種方式
		public CDeviceStatusDateTime FindByOrder(int pnAddedOrderNo)
		{
			// Returns the first item with this AddedOrderNo, or null. Adding a shared object to
			// another collection renumbers it, so a lookup here can then miss it.
			CDeviceStatusDateTime retobj=null;		// 使用retobj參考CDeviceStatusDateTime物件
			for(int i=0;i<Count;i++)
			{
				if(((CDeviceStatusDateTime)List[i]).AddedOrderNo==pnAddedOrderNo)
				{
					retobj=((CDeviceStatusDateTime)List[i]);
					break;
				}
			}
			return retobj;
		}

		//GetEnumerator:取得型別安全的Enumerator object
		public CDeviceStatusDateTimesEnumerator GetEnumerator()
		{
			// Returns the typed enumerator, which foreach uses by pattern, so loops get
			// CDeviceStatusDateTime items without casts.
			return new CDeviceStatusDateTimesEnumerator(this);
		}
	}

	/// <summary>
	/// Adapter over CollectionBase's own list enumerator that casts Current to the element type.
	/// Changing the collection during a foreach makes the next MoveNext throw.
	/// </summary>
	public class CDeviceStatusDateTimesEnumerator:IEnumerator
	{
		// 建構CDeviceStatusDateTimesEnumberator類別,使非型別安全的IEnumberable的值,亦即是我們所要的型別安全型
		IEnumerator _enumerator;
		/// <summary>
		/// _temp is the collection viewed as IEnumerable. The cast makes GetEnumerator reach
		/// CollectionBase's implementation instead of the typed GetEnumerator above, which would
		/// build another wrapper.
		/// </summary>
		IEnumerable _temp;
		public CDeviceStatusDateTimesEnumerator(CDeviceStatusDateTimes mappings)
		{
			// 使CDeviceStatusDateTimes mappings行為如IEnumerable
			_temp=(IEnumerable)(mappings);
			_enumerator=_temp.GetEnumerator();
		}

		public CDeviceStatusDateTime Current
		{
			get
			{
				// Throws InvalidOperationException before the first MoveNext or past the end, as
				// the wrapped enumerator does.
				return(CDeviceStatusDateTime)(_enumerator.Current);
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

		public bool MoveNext()
		{
			// The public and explicit interface versions both advance the same wrapped enumerator.
			return _enumerator.MoveNext();
		}

		// 實作IEnumerator Interface成員
		bool IEnumerator.MoveNext()
		{
			return _enumerator.MoveNext();
		}

		public void Reset()
		{
			// Returns to before the first item, so MoveNext must be called again before Current.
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
