/*
 * Reads and deletes one kind of record, keyed by an integer sequence number and also looked up by
 * device ID, and adds a typed collection and enumerator for it. Each database call uses its own
 * CDAL in SingleTable mode and calls the stored procedure "ControlIrDAStudySelDel_sp" with 'zh-tw'
 * and a keyword that selects the operation. The exceptions are LoadBySql, which runs
 * caller-supplied SQL text, and Delete, which can reuse a CDAL passed in by the caller. The
 * instance Load overloads fill the current object from the first row, and the static loaders build
 * a CControlIrDAStudys with one new object per row. Errors are rethrown as a plain Exception
 * prefixed with the class and method name. The collection stamps each added item with a running
 * AddedOrderNo, which FindByOrder searches.
 */
using System;
using System.Data;
using SecWiboDal;

namespace WebBLL
{
    #region == CControlIrDAStudy ==================================================================
    //
    /// <summary>
    ///  由程式產生的 CControlIrDAStudy 類別
    /// </summary>
    [Serializable()]
    public class CControlIrDAStudy : CControlIrDAStudyEntity
    {
        //********************** 以下屬性 ***************************
        public static readonly string ClassName = "CControlIrDAStudy";

        //
        /// <summary>
        /// 預設的建構函數
        /// </summary>
        public CControlIrDAStudy()
        {
        }

        #region == GetCount ==================================================================
        /// <summary>
        /// Returns the row count reported by the procedure's 'COUNT' operation through ExecInt.
        /// iRet starts at 0 but is returned only after a successful call, because any failure is
        /// rethrown.
        /// </summary>
        public static int GetCount()
        {
            int iRet = 0;
            CDAL oDAL = null;
            try
            {
                oDAL = new CDAL();
                // SingleTable is the command mode for every stored procedure call in this class.
                // Only LoadBySql switches to SqlString, to run raw SQL text.
                oDAL.CmdType = CmdType.SingleTable;
                // The text arguments already carry their single quotes inside the string, so
                // 'zh-tw' and the keyword reach the DAL as quoted literals. 'COUNT' is what
                // separates this call from the others on the same procedure.
                iRet = oDAL.ExecInt( "ControlIrDAStudySelDel_sp"
                    , "'zh-tw'"
                    , "'COUNT'" );
            }
            catch (Exception ex)
            {
                // The new exception keeps only ex.Message and does not attach the original as
                // InnerException. Callers therefore see a flat text such as
                // "CControlIrDAStudy.GetCount:Error occurred.-->" followed by the DAL message.
                throw new Exception(ClassName + ".GetCount:Error occurred.-->" + ex.Message);
            }
            finally
            {
                // The finally block closes the connection whether the call succeeded or threw, so
                // each static call holds its connection only for its own duration.
                oDAL.CloseConn();
            }
            // The count comes straight from the procedure and is not checked or adjusted here.
            return iRet;
        }
        #endregion == GetCount ==================================================================

        #region == Exists ==================================================================
        /// <summary>
        /// Checks for a record by integer sequence number through the 'EXISTS' operation. The
        /// integer is passed without quotes, unlike the device ID in the overload below.
        /// </summary>
        public static bool Exists(int pnSeqNO)
        {
            bool loRet = false;
            CDAL oDAL = null;
            try
            {
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.SingleTable;
                loRet = oDAL.ExecBoolean( "ControlIrDAStudySelDel_sp"
                    , "'zh-tw'"
                    , "'EXISTS'"
                    , pnSeqNO );
            }
            catch (Exception ex)
            {
                throw new Exception(ClassName + ".Exists:Error occurred.-->" + ex.Message);
            }
            finally
            {
                oDAL.CloseConn();
            }
            return loRet;
        }
        #endregion == Exists ==================================================================

        #region == Exists2 ==================================================================
        /// <summary>
        /// Runs the same check keyed by device ID, using the 'EXISTS2' keyword. The ID goes through
        /// CUtility.Quote before it reaches the procedure, while the fixed text arguments arrive
        /// already quoted.
        /// </summary>
        public static bool Exists(string strDeviceID)
        {
            bool loRet = false;
            CDAL oDAL = null;
            try
            {
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.SingleTable;
                loRet = oDAL.ExecBoolean( "ControlIrDAStudySelDel_sp"
                    , "'zh-tw'"
                    , "'EXISTS2'"
                    , CUtility.Quote(strDeviceID) );
            }
            catch (Exception ex)
            {
                throw new Exception(ClassName + ".Exists:Error occurred.-->" + ex.Message);
            }
            finally
            {
                oDAL.CloseConn();
            }
            return loRet;
        }
        #endregion == Exists ==================================================================

        #region == LoadItDAStudyVW ==================================================================
        /// <summary>
        /// Returns the procedure's 'ONE3' result as a raw DataSet instead of entity objects. The
        /// parameterless Load below uses the same keyword but keeps only the first row, mapped into
        /// an object.
        /// </summary>
        public static System.Data.DataSet LoadItDAStudyVW()
        {
            CDAL oDAL = null;
            System.Data.DataSet loRet;

            try
            {
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.SingleTable;
                // GetDataSet returns every table the procedure produces; no row is mapped through
                // DataFromSource here.
                loRet = oDAL.GetDataSet("ControlIrDAStudySelDel_sp"
                    ,"'zh-tw'"
                    ,"'ONE3'"
                    );
            }
            catch (Exception ex)
            {
                throw new Exception(ClassName + ".LoadItDAStudyVW:" + ex.Message);
            }
            finally
            {
                oDAL.CloseConn();
            }
            return loRet;
        }
        #endregion == LoadItDAStudyVW ==================================================================
        #region == LoadItDAStudyVW ==================================================================
        /// <summary>
        /// Device-scoped variant that uses the 'DEVIDVW' keyword with the quoted device ID. The
        /// result is again a raw DataSet.
        /// </summary>
        public static System.Data.DataSet LoadItDAStudyVW(string strDeviceID)
        {
            CDAL oDAL = null;
            System.Data.DataSet loRet;

            try
            {
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.SingleTable;
                loRet = oDAL.GetDataSet("ControlIrDAStudySelDel_sp"
                    ,"'zh-tw'"
                    ,"'DEVIDVW'"
                    , CUtility.Quote(strDeviceID)
                    );
            }
            catch (Exception ex)
            {
                throw new Exception(ClassName + ".LoadItDAStudyVW:" + ex.Message);
            }
            finally
            {
                oDAL.CloseConn();
            }
            return loRet;
        }
        #endregion == LoadItDAStudyVW ==================================================================
        #region == Load ==================================================================
        /// <summary>
        /// Fills this instance from the first row that the 'ONE' operation returns for pnSeqNO. It
        /// returns false and leaves the object's fields untouched when no row comes back.
        /// </summary>
        public bool Load(int pnSeqNO)
        {
            IDataReader loReader = null;
            CDAL oDAL = null;
            bool lbRet = false;

            try
            {
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.SingleTable;
                loReader = oDAL.ExecReader( "ControlIrDAStudySelDel_sp"
                    , "'zh-tw'"
                    , "'ONE'"
                    , pnSeqNO );
                // Only the first row is read; any further rows the procedure returns are ignored.
                if (loReader.Read() == true)
                {
                    // DataFromSource is given the reader only after Read has returned true, so the
                    // reader is always positioned on a row at that point.
                    this.DataFromSource(loReader);
                    lbRet = true;
                }
                else
                {
                    lbRet = false;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ClassName + ".Load:Error occurred.-->" + ex.Message);
            }
            finally
            {
                // The reader is closed and disposed before the connection is closed. The null
                // check covers a failure inside ExecReader, before loReader was assigned.
                if (loReader != null)
                {
                    if (loReader.IsClosed == false) loReader.Close();
                    loReader.Dispose();
                }
                oDAL.CloseConn();
            }
            return lbRet;
        }
        #endregion == Load ==================================================================

        #region == Load2 ==================================================================
        /// <summary>
        /// Works like the integer Load but is keyed by device ID with the keyword 'ONE2'. A false
        /// result means no row matched.
        /// </summary>
        public bool Load(string strDeviceID)
        {
            IDataReader loReader = null;
            CDAL oDAL = null;
            bool lbRet = false;

            try
            {
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.SingleTable;
                loReader = oDAL.ExecReader( "ControlIrDAStudySelDel_sp"
                    , "'zh-tw'"
                    , "'ONE2'"
                    , CUtility.Quote(strDeviceID) );
                if (loReader.Read() == true)
                {
                    this.DataFromSource(loReader);
                    lbRet = true;
                }
                else
                {
                    lbRet = false;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ClassName + ".Load:Error occurred.-->" + ex.Message);
            }
            finally
            {
                if (loReader != null)
                {
                    if (loReader.IsClosed == false) loReader.Close();
                    loReader.Dispose();
                }
                oDAL.CloseConn();
            }
            return lbRet;
        }
        #endregion == Load ==================================================================

        #region == Load ==================================================================
        /// <summary>
        /// Loads the first row of the unfiltered 'ONE3' result into this instance. Which row comes
        /// first is decided by the procedure's ordering, not here.
        /// </summary>
        public bool Load()
        {
            IDataReader loReader = null;
            CDAL oDAL = null;
            bool lbRet = false;

            try
            {
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.SingleTable;
                loReader = oDAL.ExecReader( "ControlIrDAStudySelDel_sp"
                    , "'zh-tw'"
                    , "'ONE3'"
                    );
                if (loReader.Read() == true)
                {
                    this.DataFromSource(loReader);
                    lbRet = true;
                }
                else
                {
                    lbRet = false;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ClassName + ".Load:Error occurred.-->" + ex.Message);
            }
            finally
            {
                if (loReader != null)
                {
                    if (loReader.IsClosed == false) loReader.Close();
                    loReader.Dispose();
                }
                oDAL.CloseConn();
            }
            return lbRet;
        }
        #endregion == Load ==================================================================

        #region == LoadPage ==================================================================
        /// <summary>
        /// Fetches one page through the 'PAGE' operation, passing pnPageIndex and pnPageSize as
        /// unquoted integers in that order. The paging itself is done by the procedure; this method
        /// only maps each returned row to an object.
        /// </summary>
        public static CControlIrDAStudys LoadPage(int pnPageIndex,int pnPageSize)
        {
            CControlIrDAStudy obj;
            CControlIrDAStudys objs = null;
            IDataReader loReader = null;
            CDAL oDAL = null;
            try
            {
                // The collection is created before the query, so an empty result gives an empty
                // collection rather than null.
                objs = new CControlIrDAStudys();
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.SingleTable;
                loReader = oDAL.ExecReader( "ControlIrDAStudySelDel_sp"
                    , "'zh-tw'"
                    , "'PAGE'"
                    , pnPageIndex
                    , pnPageSize );
                // Each row becomes a new object filled by DataFromSource. Add gives each one the
                // next AddedOrderNo, so rows in this fresh collection are numbered 1, 2, 3 in
                // reader order.
                while (loReader.Read())
                {
                    obj = new CControlIrDAStudy();
                    obj.DataFromSource(loReader);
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
                if (loReader != null)
                {
                    if (loReader.IsClosed == false) loReader.Close();
                    loReader.Dispose();
                }
                oDAL.CloseConn();
            }
            return objs;
        }
        #endregion == LoadPage ==================================================================

        #region == LoadBySql ==================================================================
        /// <summary>
        /// Runs psSql as it stands, in SqlString mode, instead of calling the stored procedure.
        /// Each returned row is still mapped with DataFromSource, the same way as rows from the
        /// procedure.
        /// </summary>
        public static CControlIrDAStudys LoadBySql(string psSql)
        {
            CControlIrDAStudy obj;
            CControlIrDAStudys objs = null;
            IDataReader loReader = null;
            CDAL oDAL = null;
            try
            {
                objs = new CControlIrDAStudys();
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.SqlString;
                loReader = oDAL.ExecReader(psSql);
                while (loReader.Read())
                {
                    obj = new CControlIrDAStudy();
                    obj.DataFromSource(loReader);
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
                if (loReader != null)
                {
                    if (loReader.IsClosed == false) loReader.Close();
                    loReader.Dispose();
                }
                oDAL.CloseConn();
            }
            return objs;
        }
        #endregion == LoadBySql ==================================================================

        #region == LoadAll ==================================================================
        /// <summary>
        /// Loads every row of the 'ALL' operation into a new collection, numbered by Add in reader
        /// order.
        /// </summary>
        public static CControlIrDAStudys LoadAll()
        {
            CControlIrDAStudy obj;
            CControlIrDAStudys objs = null;
            IDataReader loReader = null;
            CDAL oDAL = null;
            try
            {
                objs = new CControlIrDAStudys();
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.SingleTable;
                loReader = oDAL.ExecReader( "ControlIrDAStudySelDel_sp"
                    , "'zh-tw'"
                    , "'ALL'" );
                while (loReader.Read())
                {
                    obj = new CControlIrDAStudy();
                    obj.DataFromSource(loReader);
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
                if (loReader != null)
                {
                    if (loReader.IsClosed == false) loReader.Close();
                    loReader.Dispose();
                }
                oDAL.CloseConn();
            }
            return objs;
        }
        #endregion == LoadAll ==================================================================

        #region == Delete ==================================================================
        /// <summary>
        /// Deletes by sequence number with the 'DELETE' operation. When poDAL is given, the call
        /// runs on the caller's CDAL and leaves its connection open, so several operations can
        /// share one connection. When poDAL is null, a private CDAL is created here and closed in
        /// finally.
        /// </summary>
        public static bool Delete(CDAL poDAL,int pnSeqNO)
        {
            // loRet is never set to false. A failed delete comes back as the rethrown exception,
            // so any value that is returned is true.
            bool loRet = true;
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
                // CmdType is also set on a CDAL supplied by the caller, so a shared poDAL stays in
                // SingleTable mode after this call.
                loDAL.CmdType = CmdType.SingleTable;
                loDAL.ExecNonQuery( "ControlIrDAStudySelDel_sp"
                    , "'zh-tw'"
                    , "'DELETE'"
                    , pnSeqNO );
            }
            catch (Exception ex)
            {
                throw new Exception(ClassName + ".Delete:Error occurred.-->" + ex.Message);
            }
            finally
            {
                // Only a CDAL created in this method is closed here. Closing poDAL would end the
                // caller's connection in the middle of its sequence.
                if (poDAL == null)
                {
                    loDAL.CloseConn();
                }
            }
            return loRet;
        }
        #endregion == Delete ==================================================================
    }
    #endregion==CControlIrDAStudy========================================================================================================================

    #region == CControlIrDAStudys ==================================================================
    //
    /// <summary> 
    ///  CControlIrDAStudy 的集合類別
    /// </summary>
    [Serializable()]
    public class CControlIrDAStudys : System.Collections.CollectionBase
    {
        #region 加入順序編號
        /// <summary>
        /// Holds the number that will be stamped on the next added item. It starts at 1 and only
        /// grows, so removing an item never frees its number.
        /// </summary>
        private int m_NextAddedOrderNo = 1;
        /// <summary>
        /// Exposes the counter read-only, so callers can see the number the next Add or Insert will
        /// assign.
        /// </summary>
        public int NextAddedOrder
        {
            get { return m_NextAddedOrderNo; }
        }
        #endregion
        
        public CControlIrDAStudys()
        {
        }

        /// <summary>
        /// Copies the references into the new list without renumbering, and takes over the source's
        /// counter so later additions continue the same sequence. The item objects themselves are
        /// shared by both collections.
        /// </summary>
        public CControlIrDAStudys(CControlIrDAStudys objs)
        {
            for (int i = 0; i < objs.Count; i++)
            {
                CControlIrDAStudy obj = (CControlIrDAStudy)objs.List[i];
                List.Add(obj);
            }
            m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
        }

        public CControlIrDAStudys(CControlIrDAStudy[] arrObj)
        {
            for (int i = 0; i < arrObj.Length; i++)
            {
                CControlIrDAStudy obj = (CControlIrDAStudy)arrObj[i];
                obj.AddedOrderNo = m_NextAddedOrderNo;
                m_NextAddedOrderNo++;
                this.Add(obj);
            }
        }

        /// <summary>
        /// Typed indexer that casts the stored item. No setter is declared on this class.
        /// </summary>
        public CControlIrDAStudy this[int index]
        {
            get { return (CControlIrDAStudy)List[index]; }
        }

        public bool Contains(CControlIrDAStudy obj)
        {
            return List.Contains(obj);
        }

        public int IndexOf(CControlIrDAStudy obj)
        {
            return List.IndexOf(obj);
        }

        /// <summary>
        /// Stamps obj.AddedOrderNo with the current counter, then increments it; on a fresh
        /// collection the first three adds get 1, 2 and 3. Adding the same object twice stores it
        /// twice and overwrites its AddedOrderNo with the later number. Returns the list index
        /// given by IList.Add.
        /// </summary>
        public int Add(CControlIrDAStudy obj)
        {
            obj.AddedOrderNo = m_NextAddedOrderNo;
            m_NextAddedOrderNo++;
            return List.Add(obj);
        }

        public void AddRange(CControlIrDAStudys objs)
        {
            for (int i = 0; i < objs.Count; i++)
            {
                CControlIrDAStudy obj = (CControlIrDAStudy)objs.List[i];
                obj.AddedOrderNo = m_NextAddedOrderNo;
                m_NextAddedOrderNo++;
                this.Add(obj);
            }
        }

        public void AddRange(CControlIrDAStudy[] arrObj)
        {
            for (int i = 0; i < arrObj.Length; i++)
            {
                CControlIrDAStudy obj = (CControlIrDAStudy)arrObj[i];
                obj.AddedOrderNo = m_NextAddedOrderNo;
                m_NextAddedOrderNo++;
                this.Add(obj);
            }
        }

        /// <summary>
        /// Insert takes a fresh number even when the item is placed before earlier items.
        /// AddedOrderNo therefore records the order of addition, not the position in the list.
        /// </summary>
        public void Insert(int index, CControlIrDAStudy obj)
        {
            obj.AddedOrderNo = m_NextAddedOrderNo;
            m_NextAddedOrderNo++;
            List.Insert(index, obj);
        }

        /// <summary>
        /// Removing an item leaves m_NextAddedOrderNo unchanged, so the numbers of the items that
        /// remain stay as they were.
        /// </summary>
        public void Remove(CControlIrDAStudy obj)
        {
            List.Remove(obj);
        }

        public void CopyTo(CControlIrDAStudy[] arrObj, int index)
        {
            List.CopyTo(arrObj, index);
        }

        #region == Find ==================================================================
        /// <summary>
        /// Scans the list in order and returns the first item whose SeqNO equals pnSeqNO, or null
        /// when none matches. Later items with the same SeqNO are never reached.
        /// </summary>
        public CControlIrDAStudy Find(int pnSeqNO)
        {
            CControlIrDAStudy obj = null;
            for (int i = 0; i < this.Count; i++)
            {
                if (((CControlIrDAStudy)this.List[i]).SeqNO == pnSeqNO)
                {
                    obj = (CControlIrDAStudy)this.List[i];

                    break;
                }
            }
            return obj;
        }
        #endregion == Find ==================================================================

        /// <summary>
        /// Scans the list for the number stamped by Add or Insert. It returns null when no item
        /// carries that number, for example after the item was removed.
        /// </summary>
        public CControlIrDAStudy FindByOrder(int pnAddedOrderNo)
        {
            CControlIrDAStudy obj = null;
            for (int i = 0; i < this.Count; i++)
            {
                if (((CControlIrDAStudy)this.List[i]).AddedOrderNo == pnAddedOrderNo)
                {
                    obj = (CControlIrDAStudy)this.List[i];

                    break;
                }
            }
            return obj;
        }

        /// <summary>
        /// Returns the typed enumerator, so foreach over this collection yields CControlIrDAStudy
        /// without a cast at the call site.
        /// </summary>
        public CControlIrDAStudysEnumerator GetEnumerator()
        {
            return new CControlIrDAStudysEnumerator(this);
        }
    }

    /// <summary>
    /// Wraps the list's own enumerator and casts Current to the item type. The public members and
    /// the explicit interface members forward to the same inner enumerator, so they share one
    /// position.
    /// </summary>
    public class CControlIrDAStudysEnumerator : System.Collections.IEnumerator
    {
        System.Collections.IEnumerator _enumerator;
        System.Collections.IEnumerable _temp;

        /// <summary>
        /// _temp holds the collection only long enough to obtain its enumerator. As with the
        /// underlying list enumerator, changing the collection during enumeration makes the next
        /// MoveNext throw.
        /// </summary>
        public CControlIrDAStudysEnumerator(CControlIrDAStudys mappings)
        {
            _temp = mappings;
            _enumerator = _temp.GetEnumerator();
        }

        public CControlIrDAStudy Current
        {
            // Before the first MoveNext, or after the last item, the inner Current throws instead
            // of returning null.
            get { return ((CControlIrDAStudy)(_enumerator.Current)); }
        }

        object System.Collections.IEnumerator.Current
        {
            get { return _enumerator.Current; }
        }

        public bool MoveNext()
        {
            return _enumerator.MoveNext();
        }

        bool System.Collections.IEnumerator.MoveNext()
        {
            return _enumerator.MoveNext();
        }

        public void Reset()
        {
            _enumerator.Reset();
        }

        void System.Collections.IEnumerator.Reset()
        {
            _enumerator.Reset();
        }
    }
    #endregion==CControlIrDAStudys========================================================================================================================

}
