/*
 * Reads and changes control-computer records through CDAL, sending each operation in
 * CControlComputer to the single stored procedure ControlComputerSelDel_sp and choosing the
 * operation by a mode string such as 'COUNT', 'ONE2', 'PAGE' or 'DELETE'. Each method opens its
 * own CDAL and closes it in a finally block, except Delete, which can reuse one passed by the
 * caller. Failures are rethrown as a plain Exception whose message starts with the class and
 * method name. Reader rows become CControlComputer objects through DataFromSource, and multi-row
 * loads gather them into CControlComputers, which stamps each added item with a running
 * AddedOrderNo. CControlComputersEnumerator gives typed enumeration over that collection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using SecWiboDal;

namespace WebBLL
{
    /// <summary>
    /// CControlComputer 的摘要描述。
    /// </summary>
    [Serializable()] 
    public class CControlComputer : CControlComputerEntity
    {
        /// <summary>
        /// Prefix for the wrapped exception messages below, e.g. "CControlComputer.GetCount:Error
        /// occurred.--&gt;" followed by the original message.
        /// </summary>
        public static readonly string ClassName = "CControlComputer";

        public CControlComputer()
        {
        }
        #region Public Static Method
        /// <summary>
        /// 取得所有紀錄筆數
        /// </summary>
        public static int GetCount()
        {
            int nCount = 0;
            CDAL oDAL = null;	
            try
            {
                // 連線DB
                oDAL = new CDAL();	
                // The language code and the mode are passed with their single quotes already
                // inside the C# string, while the integer arguments in other methods are passed
                // bare; mode 'COUNT' selects the counting branch of the shared procedure.
                oDAL.CmdType = CmdType.StoredProcedure;
                nCount = oDAL.ExecInt("ControlComputerSelDel_sp", "'zh-tw'", "'COUNT'");
            }
            catch (Exception ex)
            {
                // Only ex.Message is carried into the new exception; the original exception is not
                // attached as an inner exception, so callers get the concatenated text without the
                // original stack.
                throw new Exception(CControlComputer.ClassName + ".GetCount:Error occurred.-->" + ex.Message);
            }
            finally
            {
                // Runs on success and on failure, so the connection is released before the result
                // is returned or the wrapped exception leaves the method.
                oDAL.CloseConn();
            }
            return nCount;
        }
        /// <summary>
        /// 檢查識別值是否已存在
        /// </summary>
        public static bool Exists(int pnSeqNO)
        {
            bool blnExists = false;
            CDAL oDAL = null;	
            try
            {
                // 連線DB
                oDAL = new CDAL();	
                oDAL.CmdType = CmdType.StoredProcedure;			
                // Mode 'EXISTS' tests by sequence number, which is passed as a bare integer.
                blnExists = oDAL.ExecBoolean("ControlComputerSelDel_sp", "'zh-tw'", "'EXISTS'", pnSeqNO);
            }
            catch (Exception ex)
            {
                throw new Exception(CControlComputer.ClassName + ".Exists:Error occurred.-->" + ex.Message);
            }
            finally
            {
                oDAL.CloseConn();
            }
            return blnExists;
        }

        /// <summary>
        /// 檢查識別值是否已存在
        /// </summary>
        public static bool Exists(string strDeviceID)
        {
            bool blnExists = false;
            CDAL oDAL = null;
            try
            {
                // 連線DB
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.StoredProcedure;
                // Mode 'EXISTS2' tests by device ID; the variable string goes through
                // CUtility.Quote, whereas the fixed arguments carry their quotes literally.
                blnExists = oDAL.ExecBoolean("ControlComputerSelDel_sp", 
                                             "'zh-tw'", "'EXISTS2'", 
                                             CUtility.Quote(strDeviceID));
            }
            catch (Exception ex)
            {
                throw new Exception(CControlComputer.ClassName + ".Exists:Error occurred.-->" + ex.Message);
            }
            finally
            {
                oDAL.CloseConn();
            }
            return blnExists;
        }
        #endregion

        #region Public Instance Methods
        /// <summary>
        /// 根據傳入的屬性載入該物件的資料
        /// </summary>
        public bool Load(int pnSeqNO)
        {
            IDataReader dr = null;
            CDAL oDAL = null;
            bool blnLoaded = false;
            try
            {
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.StoredProcedure;
                // Mode 'ONE' fetches by sequence number; only one Read is done, so if the
                // procedure returned several rows, only the first is loaded into this object.
                dr = oDAL.ExecReader("ControlComputerSelDel_sp", "'zh-tw'", "'ONE'", pnSeqNO);
                // IDataReader每一個欄位的資料
                if (dr.Read())
                {
                    // 有資料
                    //****<注意 請避免修改此區的程式碼,因為這是由Codehelper所自動產生的 >****
                    // 將 DataReader的資料放到此物件中 
                    this.DataFromSource(dr);
                    //****<注意 請避免修改此區的程式碼,因為這是由Codehelper所自動產生的 >****
                    blnLoaded = true;
                }
                else
                {
                    //無此資料
                    blnLoaded = false;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(CControlComputer.ClassName + ".Load:Error occurred.-->" + ex.Message);
            }
            finally
            {
                // The reader is closed and disposed before the connection is closed, and only when
                // ExecReader actually returned one.
                if (dr != null)
                {
                    if (!dr.IsClosed)
                        dr.Close();
                    dr.Dispose();
                }
                oDAL.CloseConn();
            }
            // 回傳是否有找到該筆資料
            return blnLoaded;
        }
        /// <summary>
        /// Loads by device ID, clears ControlLock and saves. The bool from Load is not checked, so
        /// Save runs even when no row matched and the object keeps its freshly constructed values.
        /// </summary>
        public static void SetComputerLock(string strDeviceID)
        {
            CControlComputer oControlC = new CControlComputer();
            oControlC.Load(strDeviceID);
            oControlC.ControlLock = false;
            oControlC.Save(null);
        }
       //2006.12.4 根據傳入的屬性載入該物件的資料
        public bool Load(string strDeviceID)
        {
            IDataReader dr = null;
            CDAL oDAL = null;
            bool blnLoaded = false;
            try
            {
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.StoredProcedure;
                // Mode 'ONE2' is the device-ID counterpart of 'ONE'; as there, only the first
                // returned row fills this object and false means no row.
                dr = oDAL.ExecReader("ControlComputerSelDel_sp",
                                          "'zh-tw'", "'ONE2'", 
                                          CUtility.Quote(strDeviceID));
                // IDataReader每一個欄位的資料
                if (dr.Read())
                {
                    // 有資料
                    //****<注意 請避免修改此區的程式碼,因為這是由Codehelper所自動產生的 >****
                    // 將 DataReader的資料放到此物件中 
                    this.DataFromSource(dr);
                    //****<注意 請避免修改此區的程式碼,因為這是由Codehelper所自動產生的 >****
                    blnLoaded = true;
                }
                else
                {
                    //無此資料
                    blnLoaded = false;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(CControlComputer.ClassName + ".Load:Error occurred.-->" + ex.Message);
            }
            finally
            {
                if (dr != null)
                {
                    if (!dr.IsClosed)
                        dr.Close();
                    dr.Dispose();
                }
                oDAL.CloseConn();
            }
            // 回傳是否有找到該筆資料
            return blnLoaded;
        }
        //2006.12.4  load out  控制電腦單
        public DataSet LoadControlList()
        {
            // Uses no instance state, although it is an instance method; callers need an object
            // only to reach it.
            CDAL oDAL = null;

            try
            {
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.StoredProcedure;
                // Mode 'ONE3' takes no key. The DataSet is returned from inside try, so GetDataSet
                // has finished before finally closes the connection.
                return oDAL.GetDataSet("ControlComputerSelDel_sp",
                                          "'zh-tw'", "'ONE3'");
            }
            catch (Exception ex)
            {
                // Unlike GetCount, Exists and Load, this message has no "Error occurred.-->"
                // marker, only the class and method name before the original text.
                throw new Exception(CControlComputer.ClassName + ".LoadControlList:" + ex.Message);
            }
            finally
            {
                oDAL.CloseConn();
            }

        }
        //2006.12.4  根據設備ID抓出 small sms  的webservice IP addr
        public static DataSet GetControlComputerSMS(string strDeviceID)
        {
            CDAL oDAL = null;

            try
            {
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.StoredProcedure;
                // Mode 'SMS' looks up by the quoted device ID and returns the procedure's result
                // as a DataSet; an unknown ID gives whatever the procedure returns, not an
                // exception from this code.
                return oDAL.GetDataSet("ControlComputerSelDel_sp",
                                          "'zh-tw'", "'SMS'", 
                                          CUtility.Quote(strDeviceID));
            }
            catch (Exception ex)
            {
                throw new Exception(CControlComputer.ClassName + ".GetControlComputerSMS:" + ex.Message);
            }
            finally
            {
                oDAL.CloseConn();
            }
        }
        //2006.12.4  根據傳入的屬性,更新控制關機電腦 
        public static void ControlOneComputerOff(string strDeviceID,
                                                 string strDeviceIP,
                                                 string strCreateUserName)
        {
            CControlComputer oControlC = new CControlComputer();
            // Exists and Load each open and close their own connection, so an existing record
            // costs two round trips; without a match the object stays new and Save gets only the
            // fields set below.
            if (CControlComputer.Exists(strDeviceID))
            {
                oControlC.Load(strDeviceID);
            }
            oControlC.DeviceID = strDeviceID;
            oControlC.IPAddr = strDeviceIP;
            // For an existing record the stored IP address, creation time (local clock) and user
            // name are all overwritten, not just filled in.
            oControlC.CreateDate = System.DateTime.Now;
            oControlC.CreateUserName = strCreateUserName;
            oControlC.ControlLock = false;
            oControlC.Save(null);
        }


        /// <summary>
        /// 取得分頁紀錄
        /// </summary>
        public static CControlComputers LoadPage(int pnPageIndex, int pnPageSize)
        {
            CControlComputer obj;
            CControlComputers arr = null;
            IDataReader dr = null;
            CDAL oDAL = null;
            try
            {
                arr = new CControlComputers();
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.StoredProcedure;
                // Page index and size go straight to mode 'PAGE'; which rows form a page, and
                // whether the index starts at 0 or 1, is decided by the procedure.
                dr = oDAL.ExecReader("ControlComputerSelDel_sp", "'zh-tw'", "'PAGE'",
                                     pnPageIndex, pnPageSize);
                // Each row becomes a new object added through Add, so AddedOrderNo runs 1, 2, 3 in
                // reader order within the returned collection.
                while (dr.Read())
                {
                    obj = new CControlComputer();
                    //****<注意 請避免修改此區的程式碼,因為這是由Codehelper所自動產生的 >****
                    // 將 DataReader的資料放到此陣列中 
                    obj.DataFromSource(dr);
                    //****<注意 請避免修改此區的程式碼,因為這是由Codehelper所自動產生的 >****
                    arr.Add(obj);
            	    obj = null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(CControlComputer.ClassName + ".LoadPage:" + ex.Message);
            }
            finally
            {
                if (dr != null)
                {
                    if (!dr.IsClosed)
                        dr.Close();
                    dr.Dispose();
                }
                oDAL.CloseConn();
            }
            return arr;
        }
        /// <summary>
        /// 載入由傳入sql來取得的資料,如where id = 1
        /// </summary>
        public static CControlComputers LoadBySql(string psSql)
        {
            CControlComputer obj;
            CControlComputers arr = null;
            IDataReader dr = null;
            CDAL oDAL = null;
            try
            {
                arr = new CControlComputers();
                oDAL = new CDAL();
                // CmdType.Text makes psSql the entire command text, executed as given; its result
                // columns feed DataFromSource the same way the procedure's rows do.
                oDAL.CmdType = CmdType.Text;
                dr = oDAL.ExecReader(psSql);
                while (dr.Read())
                {
                    obj = new CControlComputer();
                    //****<注意 請避免修改此區的程式碼,因為這是由Codehelper所自動產生的 >****
                    // 將 DataReader的資料放到此陣列中 
                    obj.DataFromSource(dr);
                    //****<注意 請避免修改此區的程式碼,因為這是由Codehelper所自動產生的 >****
                    arr.Add(obj);
            	    obj = null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(CControlComputer.ClassName + ".LoadBySql:" + ex.Message);
            }
            finally
            {
                if (dr != null)
                {
                    if (!dr.IsClosed)
                        dr.Close();
                    dr.Dispose();
                }
                oDAL.CloseConn();
            }
            return arr;
        }
        /// <summary>
        /// 取得所有紀錄,不具分頁功能
        /// </summary>
        public static CControlComputers LoadAll()
        {
            CControlComputer obj;
            CControlComputers arr = null;
            IDataReader dr = null;
            CDAL oDAL = null;
            try
            {
                arr = new CControlComputers();
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.StoredProcedure;
                // Mode 'ALL' returns every row with no paging, so the whole result is held in
                // memory at once.
                dr = oDAL.ExecReader("ControlComputerSelDel_sp", "'zh-tw'", "'ALL'");
                while (dr.Read())
                {
                    obj = new CControlComputer();
                    //****<注意 請避免修改此區的程式碼,因為這是由Codehelper所自動產生的 >****
                    // 將 DataReader的資料放到此陣列中 
                    obj.DataFromSource(dr);
                    //****<注意 請避免修改此區的程式碼,因為這是由Codehelper所自動產生的 >****
                    arr.Add(obj);
            	    obj = null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(CControlComputer.ClassName + ".LoadAll:" + ex.Message);
            }
            finally
            {
                if (dr != null)
                {
                    if (!dr.IsClosed)
                        dr.Close();
                    dr.Dispose();
                }
                oDAL.CloseConn();
            }
            return arr;
        }
        /// <summary>
        /// 根據傳入的屬性值刪除資料
        /// </summary>
        public static bool Delete(CDAL poDAL, int pnSeqNO)
        {
            // Starts true and is never set to false: a failed ExecNonQuery surfaces as the wrapped
            // exception instead, and true says nothing about how many rows were removed.
            bool blnDeleted = true;
            CDAL oDAL;
            // A caller-supplied CDAL lets the delete share that caller's connection; its CmdType
            // is set to StoredProcedure here and stays that way after return.
            if (poDAL == null)
            {
                oDAL = new CDAL();
            }
            else
                oDAL = poDAL;
            try
            {
                oDAL.CmdType = CmdType.StoredProcedure;
                oDAL.ExecNonQuery("ControlComputerSelDel_sp", "'zh-tw'", "'DELETE'", pnSeqNO);
            }
            catch (Exception ex)
            {
                throw new Exception(CControlComputer.ClassName + ".Delete:Error occurred.-->" + ex.Message);
            }
            finally
            {
                // Only a CDAL created in this method is closed; a passed-in one is left open for
                // its owner.
                if (poDAL == null)
                {
                    oDAL.CloseConn();
                }
            }
            return blnDeleted;
        }
        #endregion

    }
    /// <summary>
    /// CControlComputer 的集合類別(Collection Class)。
    /// 也就是CControlComputer的陣列
    /// </summary>
    [Serializable()] 
    public class CControlComputers : CollectionBase
    {
        #region Internal member variables
        /// <summary>
        /// Order number for the next added or inserted item; starts at 1, only grows and is not
        /// lowered by Remove, so numbers are not reused within one collection.
        /// </summary>
        int m_NextAddedOrderNo = 1;
        #endregion

        /// <summary>
        /// 下一個加入順序編號
        /// </summary>
        public int NextAddedOrder
        {
            get { return m_NextAddedOrderNo; }
        }

        #region Constructor
		/// <summary>
		/// 不帶參數之建構式
		/// </summary>
        public CControlComputers() { }
		/// <summary>
		/// 以另一個CControlComputers集合<see cref="CControlComputers"/>來初始化陣列。
		/// </summary>
		/// <param name="objs"><see cref="CControlComputers"/></param>
        public CControlComputers(CControlComputers objs)
        {
            // Copies references through List.Add, bypassing Add, so the items keep their
            // AddedOrderNo and the counter continues from the source's; both collections then
            // share the same objects.
            for (int i=0; i<objs.Count; i++)
            {
                CControlComputer obj = (CControlComputer) objs.List[i];
                List.Add(obj);
            }
            m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
        }
		/// <summary>
		/// 以另一個CControlComputer陣列<see cref="CControlComputer"/>來初始化陣列。
		/// </summary>
		/// <param name="objs"><see cref="CControlComputer"/></param>
        public CControlComputers(CControlComputer[] arrObj)
        {
            for (int i=0; i<arrObj.Length; i++)
            {
                CControlComputer obj = arrObj[i];
                // Add assigns and advances again, overwriting this number: starting from 1, the
                // first element ends with AddedOrderNo 2 and the counter at 3, the second with 4
                // and the counter at 5.
                obj.AddedOrderNo = m_NextAddedOrderNo;
                m_NextAddedOrderNo++;
                Add(obj);
            }
        }
        #endregion

		#region Public Properies
        /// <summary>
        /// 傳入 index值來取得陣列中的元素
        /// </summary
        public CControlComputer this[int index]
        {
            // Casts the stored item back; an out-of-range index throws from the underlying list.
            get { return (CControlComputer) List[index]; }
        }
        #endregion

		#region Public Methods
        /// <summary>
		/// 判別是否存在<see cref="CControlComputer"/>中。
		/// </summary>
		/// <param name="obj"><see cref="CControlComputer"/></param>
		/// <returns>true or false</returns>
		public bool Contains(CControlComputer obj)
        {
            return List.Contains(obj);
        }
		/// <summary>
		/// 取得這個物件在集合體中的索引值
		/// </summary>
		/// <param name="obj"><see cref="CControlComputer"/></param>
		/// <returns>int</returns>
        public int IndexOf(CControlComputer obj)
        {
            return List.IndexOf(obj);
        }
		/// <summary>
		/// 加入<see cref="CControlComputer"/>。
		/// </summary>
		/// <param name="obj"><see cref="CControlComputer"/></param>
		/// <returns>同 Ilist.Add 的傳回值</returns>
        public int Add(CControlComputer obj)
        {
            // Stamps the item before storing it; an object that also sits in another collection
            // gets its number replaced, which changes what FindByOrder returns there.
            obj.AddedOrderNo = m_NextAddedOrderNo;
            m_NextAddedOrderNo++;           
            return List.Add(obj);
        }
        /// <summary>
        /// 加入<see cref="CControlComputer"/>陣列。
        /// </summary>
        /// <param name="objs"><see cref="CControlComputer"/></param>
        public void AddRange(CControlComputers objs)
        {
            for (int i=0; i<objs.Count; i++)
            {
                CControlComputer obj = (CControlComputer) objs.List[i];
                // As in the array constructor, Add restamps the item and advances the counter a
                // second time; because items are shared references, the source collection sees the
                // new numbers too.
                obj.AddedOrderNo = m_NextAddedOrderNo;
                m_NextAddedOrderNo++;
                Add(obj);
            }
        }
        /// <summary>
        /// 加入<see cref="CControlComputer"/>陣列。
        /// </summary>
        /// <param name="objs"><see cref="CControlComputer"/></param>
        public void AddRange(CControlComputer[] arrObj)
        {
            for (int i=0; i<arrObj.Length; i++)
            {
                CControlComputer obj = arrObj[i];
                // Same double advance as above: each array element uses two counter values and
                // keeps the second.
                obj.AddedOrderNo = m_NextAddedOrderNo;
                m_NextAddedOrderNo++;
                Add(obj);
            }
        }
		/// <summary>
		/// 插入<see cref="CControlComputer"/>。
		/// </summary>
		/// <param name="index">Index</param>
		/// <param name="obj"><see cref="CControlComputer"/></param>
		public void Insert(int index, CControlComputer obj)
        {
            // Numbering records insertion time, not position: after adding A (1) and B (2),
            // inserting C at index 0 gives C the number 3.
            obj.AddedOrderNo = m_NextAddedOrderNo;
            m_NextAddedOrderNo++;
			List.Insert(index, obj);
        }
		/// <summary>
		/// 移除<see cref="CControlComputer"/>。
		/// </summary>
		/// <param name="obj"><see cref="CControlComputer"/></param>
		public void Remove(CControlComputer obj)
        {
			// Leaves m_NextAddedOrderNo unchanged, so the removed item's number is not handed out
			// again.
			List.Remove(obj);
        }
		/// <summary>
		/// 複製至另一個陣列。
		/// </summary>
		/// <param name="obj"><see cref="CControlComputer"/></param>
		public void CopyTo(CControlComputer[] arrObj, int index)
		{
			// Copies into the typed array starting at index; the array must have room for Count
			// items from there or the underlying list throws.
			List.CopyTo(arrObj, index);
		}
		/// <summary>
		/// 依所給的SeqNO找到在陣列中相符的物件
		/// </summary
		/// <param name="pnSeqNO">pnSeqNO</param>
		/// <returns><see cref="CControlComputer"/></returns>
		public CControlComputer Find(int pnSeqNO)
        {
            CControlComputer obj = null;
            // Linear scan returning the first item with the given SeqNO, or null when none matches
            // or the collection is empty.
            for (int i=0; i<Count; i++)
            {
                if (((CControlComputer) List[i]).SeqNO == pnSeqNO)
                {
				    obj = (CControlComputer) List[i];
                    break;
                }
            }
            return obj;
        }
        public CControlComputer FindByOrder(int pnAddedOrderNo)
        {
            CControlComputer obj = null;
            for (int i=0; i<Count; i++)
            {
                // Same scan by AddedOrderNo; the first match wins, and null means no item carries
                // that number.
                if (((CControlComputer) List[i]).AddedOrderNo == pnAddedOrderNo)
                {
				    obj = (CControlComputer) List[i];
                    break;
                }
            }
            return obj;
        }
        /// <summary>
        /// This typed GetEnumerator hides CollectionBase's, so foreach over a variable typed
        /// CControlComputers yields CControlComputer items without casts.
        /// </summary>
        public CControlComputersEnumerator GetEnumerator()
        {
            return new CControlComputersEnumerator(this);
        }
        #endregion
    }//類別 CControlComputers
    /// <summary>
    /// 此類別為 CControlComputer 集合類別<see cref="CControlComputers"/> 的 Enumerator
    /// </summary>
    public class CControlComputersEnumerator : IEnumerator 
    {
        //Implement IEnumerator. Hold a reference to the enumeration, available through the Current property, as you walk the array. 
		#region local variables
        private IEnumerator _enumerator;
        private IEnumerable _temp;
		#endregion

		#region Constructor
		/// <summary>
		/// 以<see cref="CControlComputers"/>來建構<see cref="CControlComputersEnumerator"/>物件
		/// </summary>
		/// <param name="mappings"><see cref="CControlComputers"/></param>
        public CControlComputersEnumerator(CControlComputers mappings) 
        {
            // Casting to IEnumerable routes the call to CollectionBase's enumerator rather than
            // the hiding typed GetEnumerator, so construction does not recurse back into this
            // class.
            _temp = (IEnumerable)(mappings);
            _enumerator = _temp.GetEnumerator();
        }
		#endregion
        /// <summary>
        /// 取得目前的<see cref="CControlComputer"/> 屬性
        /// </summary
        public CControlComputer Current
        {
            get
            {
                // Cast of the wrapped enumerator's current item; before the first MoveNext or
                // after the last, the wrapped enumerator throws.
                return (CControlComputer) _enumerator.Current;
            }
        }
        /// <summary>
        /// System.Collections.IEnumerator
        /// </summary
        object IEnumerator.Current
        {
            get
            {
                return _enumerator.Current;
            }
        }
        /// <summary>
        /// 移動至陣列中的下一個元素
        /// </summary
        public bool MoveNext() 
        {
            // Advances the wrapped list enumerator; adding or removing items during enumeration
            // makes it throw, as the ArrayList behind CollectionBase does.
            return _enumerator.MoveNext();
        }
        /// <summary>
        /// System.Collections.IEnumerator.MoveNext
        /// </summary
        bool IEnumerator.MoveNext() 
        {
            // The explicit interface members delegate to the same wrapped enumerator, so calls
            // through IEnumerator and through this class move one shared position.
            return _enumerator.MoveNext();
        }
        /// <summary>
        /// 重設參數
        /// </summary
        public void Reset() 
        {
            // Returns the position to before the first item, so the next MoveNext starts over.
            _enumerator.Reset();
        }
        /// <summary>
        /// System.Collections.IEnumerator.Reset
        /// </summary
        void IEnumerator.Reset()
        {
            _enumerator.Reset();
        }
    }
}// WebBLL
