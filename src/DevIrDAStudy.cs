/*
 * Reads and deletes records keyed by a string device ID through the stored procedure
 * "DevIrDAStudySelDel_sp", and adds a typed collection and enumerator for those records. Each call
 * passes 'zh-tw' and an operation keyword, as the sibling class does, and uses its own CDAL,
 * except that Delete and DeleteDetail can run on one passed in by the caller. LoadDetail returns
 * all rows of the 'DETAIL' operation for one device ID as a collection, and DeleteDetail removes
 * them with 'DELETE_DETAIL', a separate operation from 'DELETE'. Every catch block first writes
 * the error through CExceptionWrite.WriteException with a qualified method name, then rethrows it
 * with the short ClassName prefix.
 */
using System;
using System.Data;
using SecWiboDal;

namespace WebBLL
{
    #region == CDevIrDAStudy ==================================================================
    //
    /// <summary>
    ///  由程式產生的 CDevIrDAStudy 類別
    /// </summary>
    [Serializable()]
    public class CDevIrDAStudy : CDevIrDAStudyEntity
    {
        //********************** 以下屬性 ***************************
        public static readonly string ClassName = "CDevIrDAStudy";

        //
        /// <summary>
        /// 預設的建構函數
        /// </summary>
        public CDevIrDAStudy()
        {
        }

        #region == GetCount ==================================================================
        /// <summary>
        /// Returns the count from the 'COUNT' operation. On failure the error is written by
        /// CExceptionWrite before it is rethrown, so it is logged even if a caller swallows the
        /// rethrown exception.
        /// </summary>
        public static int GetCount()
        {
            int iRet = 0;
            CDAL oDAL = null;
            try
            {
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.SingleTable;
                iRet = oDAL.ExecInt( "DevIrDAStudySelDel_sp"
                    , "'zh-tw'"
                    , "'COUNT'" );
            }
            catch (Exception ex)
            {
                // The log entry is tagged with the namespace-qualified method signature, while the
                // rethrown message uses the shorter ClassName prefix.
                CExceptionWrite.WriteException("WebBLL.CDevIrDAStudy.GetCount()"
                    , ex.Message.ToString());
                throw new Exception(ClassName + ".GetCount:Error occurred.-->" + ex.Message);
            }
            finally
            {
                // The connection is closed on both the success and the error path.
                oDAL.CloseConn();
            }
            return iRet;
        }
        #endregion == GetCount ==================================================================

        #region == Exists ==================================================================
        /// <summary>
        /// Checks whether a record exists for the device ID through 'EXISTS'. The ID passes through
        /// CUtility.Quote, while the fixed text arguments are written already quoted.
        /// </summary>
        public static bool Exists(string psDeviceID)
        {
            bool loRet = false;
            CDAL oDAL = null;
            try
            {
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.SingleTable;
                loRet = oDAL.ExecBoolean( "DevIrDAStudySelDel_sp"
                    , "'zh-tw'"
                    , "'EXISTS'"
                    , CUtility.Quote(psDeviceID) );
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CDevIrDAStudy.Exists(string)"
                    , ex.Message.ToString());
                throw new Exception(ClassName + ".Exists:Error occurred.-->" + ex.Message);
            }
            finally
            {
                oDAL.CloseConn();
            }
            return loRet;
        }
        #endregion == Exists ==================================================================

        #region == Load ==================================================================
        /// <summary>
        /// Fills this instance from the first row of the 'ONE' operation for psDeviceID. It returns
        /// false and leaves the fields unchanged when nothing is found.
        /// </summary>
        public bool Load(string psDeviceID)
        {
            IDataReader loReader = null;
            CDAL oDAL = null;
            bool lbRet = false;

            try
            {
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.SingleTable;
                loReader = oDAL.ExecReader( "DevIrDAStudySelDel_sp"
                    , "'zh-tw'"
                    , "'ONE'"
                    , CUtility.Quote(psDeviceID) );
                // Only the first row counts; any additional rows are left unread.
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
                CExceptionWrite.WriteException("WebBLL.CDevIrDAStudy.Load(string)"
                    , ex.Message.ToString());
                throw new Exception(ClassName + ".Load:Error occurred.-->" + ex.Message);
            }
            finally
            {
                // The reader is closed and disposed before the connection, and only if ExecReader
                // got as far as returning one.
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

        #region == LoadBySql ==================================================================
        /// <summary>
        /// Runs caller-supplied SQL text in SqlString mode and maps every row with DataFromSource
        /// into a new collection. Add numbers the rows 1, 2, 3 in reader order.
        /// </summary>
        public static CDevIrDAStudys LoadBySql(string psSql)
        {
            CDevIrDAStudy obj;
            CDevIrDAStudys objs = null;
            IDataReader loReader = null;
            CDAL oDAL = null;
            try
            {
                objs = new CDevIrDAStudys();
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.SqlString;
                loReader = oDAL.ExecReader(psSql);
                while (loReader.Read())
                {
                    obj = new CDevIrDAStudy();
                    obj.DataFromSource(loReader);
                    objs.Add(obj);
                    obj = null;
                }
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CDevIrDAStudy.LoadBySql(string)"
                    , ex.Message.ToString());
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

        #region == LoadDetail ==================================================================
        /// <summary>
        /// Collects every row of the 'DETAIL' operation for one device ID, with one new object per
        /// row, in reader order. An empty result gives an empty collection.
        /// </summary>
        public static CDevIrDAStudys LoadDetail(string psDeviceID)
        {
            CDevIrDAStudy obj;
            CDevIrDAStudys objs = null;
            IDataReader loReader = null;
            CDAL oDAL = null;

            // The CDAL is created here, before the try block, so a failure while constructing it
            // propagates unchanged. Such a failure gets neither the CExceptionWrite log entry nor
            // the ClassName prefix.
            oDAL = new CDAL();
            oDAL.CmdType = CmdType.SingleTable;
            try
            {
                objs = new CDevIrDAStudys();
                loReader = oDAL.ExecReader( "DevIrDAStudySelDel_sp"
                    , "'zh-tw'"
                    , "'DETAIL'"
                    , CUtility.Quote(psDeviceID) );
                while (loReader.Read())
                {
                    obj = new CDevIrDAStudy();
                    obj.DataFromSource(loReader);
                    objs.Add(obj);
                    obj = null;
                }
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CDevIrDAStudy.LoadDetail(string)"
                    , ex.Message.ToString());
                throw new Exception(ClassName + ".LoadDetail:" + ex.Message);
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
        #endregion == LoadDetail ==================================================================

        #region == DeleteDetail ==================================================================
        /// <summary>
        /// Removes the detail rows for a device with 'DELETE_DETAIL', on the caller's CDAL when one
        /// is given or on a private one otherwise. lbRet becomes true only after ExecNonQuery
        /// returns, and any failure is rethrown, so the method never returns false.
        /// </summary>
        public static bool DeleteDetail(CDAL poDAL,string psDeviceID)
        {
            CDAL loDAL;
            if (poDAL == null)
            {
                loDAL = new CDAL();
            }
            else
            {
                loDAL = poDAL;
            }
            // CmdType is set outside the try block, on whichever CDAL was chosen, including one
            // shared by the caller.
            loDAL.CmdType = CmdType.SingleTable;
            //
            bool lbRet = false;
            try
            {
                loDAL.ExecNonQuery("DevIrDAStudySelDel_sp"
                    , "'zh-tw'"
                    , "'DELETE_DETAIL'"
                    , CUtility.Quote(psDeviceID));
                lbRet = true;
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CDevIrDAStudy.DeleteDetail(CDAL,string)"
                    , ex.Message.ToString());
                throw new Exception(ClassName + ".DeleteDetail:" + ex.Message);
            }
            // A passed-in poDAL is never closed here; its connection is left to the caller. This
            // lets the caller run DeleteDetail and Delete on one shared CDAL.
            if (poDAL == null)
            {
                loDAL.CloseConn();
            }
            return lbRet;
        }
        #endregion == DeleteDetail ==================================================================

        #region == Delete ==================================================================
        /// <summary>
        /// Deletes the device record with 'DELETE', using the same rule for poDAL: a CDAL supplied
        /// by the caller stays open, and a private one is closed in finally. Returns true whenever
        /// no exception is thrown.
        /// </summary>
        public static bool Delete(CDAL poDAL, string psDeviceID)
        {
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
                // Setting CmdType on a shared poDAL changes its mode for the caller's later calls
                // as well.
                loDAL.CmdType = CmdType.SingleTable;
                loDAL.ExecNonQuery( "DevIrDAStudySelDel_sp"
                    , "'zh-tw'"
                    , "'DELETE'"
                    , CUtility.Quote(psDeviceID) );
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CDevIrDAStudy.Delete(CDAL,string)"
                    , ex.Message.ToString());
                throw new Exception(ClassName + ".Delete:Error occurred.-->" + ex.Message);
            }
            finally
            {
                if (poDAL == null)
                {
                    loDAL.CloseConn();
                }
            }
            return loRet;
        }
        #endregion == Delete ==================================================================

        #region == LoadIrDAStudyvw ==================================================================
        /// <summary>
        /// Returns the 'EACVW' result as a raw DataSet. Unlike the entity loaders, it does no
        /// DataFromSource mapping.
        /// </summary>
        public static System.Data.DataSet LoadIrDAStudyvw()
        {
            CDAL oDAL = null;
            System.Data.DataSet loRet;

            try
            {
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.SingleTable;
                loRet = oDAL.GetDataSet("DevIrDAStudySelDel_sp"
                    ,"'zh-tw'"
                    ,"'EACVW'"
                    );
            }
            catch (Exception ex)
            {
                // The log entry is written before the rethrow, so the failure is recorded even
                // though the caller receives only the message text.
                CExceptionWrite.WriteException("WebBLL.CDevIrDAStudy.LoadIrDAStudyvw()", ex.Message.ToString());
                throw new Exception(ClassName + ".LoadComputervw:" + ex.Message);
            }
            finally
            {
                oDAL.CloseConn();
            }
            return loRet;
        }
        #endregion == LoadIrDAStudyvw ==================================================================
        #region == LoadIrDAStudyvw ==================================================================
        /// <summary>
        /// Overload that passes the quoted device ID with the keyword 'ONE3'. Each class has its
        /// own procedure, so the same keyword here takes an argument that the sibling class's
        /// 'ONE3' call does not.
        /// </summary>
        public static System.Data.DataSet LoadIrDAStudyvw(string strDeviceID)
        {
            CDAL oDAL = null;
            System.Data.DataSet loRet;

            try
            {
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.SingleTable;
                loRet = oDAL.GetDataSet("DevIrDAStudySelDel_sp"
                    ,"'zh-tw'"
                    ,"'ONE3'"
                    , CUtility.Quote(strDeviceID)
                    );
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CDevIrDAStudy.LoadIrDAStudyvw(string)", ex.Message.ToString());
                throw new Exception(ClassName + ".LoadComputervw:" + ex.Message);
            }
            finally
            {
                oDAL.CloseConn();
            }
            return loRet;
        }
        #endregion == LoadIrDAStudyvw ==================================================================
    }
    #endregion==CDevIrDAStudy========================================================================================================================

    #region == CDevIrDAStudys ==================================================================
    //
    /// <summary> 
    ///  CDevIrDAStudy 的集合類別
    /// </summary>
    [Serializable()]
    public class CDevIrDAStudys : System.Collections.CollectionBase
    {
        #region 加入順序編號
        /// <summary>
        /// Holds the number that will be stamped on the next added item. It starts at 1 and never
        /// decreases, so a removed item's number is not reused.
        /// </summary>
        private int m_NextAddedOrderNo = 1;
        public int NextAddedOrder
        {
            get { return m_NextAddedOrderNo; }
        }
        #endregion
        
        public CDevIrDAStudys()
        {
        }

        /// <summary>
        /// Copies the references without renumbering and takes over the source counter. Both
        /// collections then hold the same item objects, and later additions continue the source's
        /// sequence.
        /// </summary>
        public CDevIrDAStudys(CDevIrDAStudys objs)
        {
            for (int i = 0; i < objs.Count; i++)
            {
                CDevIrDAStudy obj = (CDevIrDAStudy)objs.List[i];
                List.Add(obj);
            }
            m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
        }

        public CDevIrDAStudys(CDevIrDAStudy[] arrObj)
        {
            for (int i = 0; i < arrObj.Length; i++)
            {
                CDevIrDAStudy obj = (CDevIrDAStudy)arrObj[i];
                obj.AddedOrderNo = m_NextAddedOrderNo;
                m_NextAddedOrderNo++;
                this.Add(obj);
            }
        }

        /// <summary>
        /// Typed indexer that casts the stored item. No setter is declared on this class.
        /// </summary>
        public CDevIrDAStudy this[int index]
        {
            get { return (CDevIrDAStudy)List[index]; }
        }

        public bool Contains(CDevIrDAStudy obj)
        {
            return List.Contains(obj);
        }

        public int IndexOf(CDevIrDAStudy obj)
        {
            return List.IndexOf(obj);
        }

        /// <summary>
        /// Stamps the current counter on obj.AddedOrderNo and increments it. For example, if the
        /// counter is at 4, the added item gets 4 and the next one gets 5. Returns the list index.
        /// </summary>
        public int Add(CDevIrDAStudy obj)
        {
            obj.AddedOrderNo = m_NextAddedOrderNo;
            m_NextAddedOrderNo++;
            return List.Add(obj);
        }

        public void AddRange(CDevIrDAStudys objs)
        {
            for (int i = 0; i < objs.Count; i++)
            {
                CDevIrDAStudy obj = (CDevIrDAStudy)objs.List[i];
                obj.AddedOrderNo = m_NextAddedOrderNo;
                m_NextAddedOrderNo++;
                this.Add(obj);
            }
        }

        public void AddRange(CDevIrDAStudy[] arrObj)
        {
            for (int i = 0; i < arrObj.Length; i++)
            {
                CDevIrDAStudy obj = (CDevIrDAStudy)arrObj[i];
                obj.AddedOrderNo = m_NextAddedOrderNo;
                m_NextAddedOrderNo++;
                this.Add(obj);
            }
        }

        /// <summary>
        /// Insert consumes a new number even when the item goes to the front of the list, so
        /// AddedOrderNo reflects the order of addition rather than the position.
        /// </summary>
        public void Insert(int index, CDevIrDAStudy obj)
        {
            obj.AddedOrderNo = m_NextAddedOrderNo;
            m_NextAddedOrderNo++;
            List.Insert(index, obj);
        }

        public void Remove(CDevIrDAStudy obj)
        {
            List.Remove(obj);
        }

        public void CopyTo(CDevIrDAStudy[] arrObj, int index)
        {
            List.CopyTo(arrObj, index);
        }

        #region == Find ==================================================================
        /// <summary>
        /// Scans the list in order and returns the first item whose DeviceID compares equal with
        /// ==, or null when none matches.
        /// </summary>
        public CDevIrDAStudy Find(string psDeviceID)
        {
            CDevIrDAStudy obj = null;
            for (int i = 0; i < this.Count; i++)
            {
                if (((CDevIrDAStudy)this.List[i]).DeviceID == psDeviceID)
                {
                    obj = (CDevIrDAStudy)this.List[i];

                    break;
                }
            }
            return obj;
        }
        #endregion == Find ==================================================================

        /// <summary>
        /// Looks up the item by the number stamped on it by Add or Insert. It returns null when no
        /// item carries that number, for example after the item was removed.
        /// </summary>
        public CDevIrDAStudy FindByOrder(int pnAddedOrderNo)
        {
            CDevIrDAStudy obj = null;
            for (int i = 0; i < this.Count; i++)
            {
                if (((CDevIrDAStudy)this.List[i]).AddedOrderNo == pnAddedOrderNo)
                {
                    obj = (CDevIrDAStudy)this.List[i];

                    break;
                }
            }
            return obj;
        }

        /// <summary>
        /// Gives foreach a typed enumerator, so loops receive CDevIrDAStudy items directly.
        /// </summary>
        public CDevIrDAStudysEnumerator GetEnumerator()
        {
            return new CDevIrDAStudysEnumerator(this);
        }
    }

    /// <summary>
    /// Forwards every member to the inner list enumerator. The typed Current only adds a cast, and
    /// the explicit interface members share the same position.
    /// </summary>
    public class CDevIrDAStudysEnumerator : System.Collections.IEnumerator
    {
        System.Collections.IEnumerator _enumerator;
        System.Collections.IEnumerable _temp;

        /// <summary>
        /// The enumerator is taken from the collection at construction, so it reflects the
        /// collection as it stands when enumeration begins.
        /// </summary>
        public CDevIrDAStudysEnumerator(CDevIrDAStudys mappings)
        {
            _temp = mappings;
            _enumerator = _temp.GetEnumerator();
        }

        public CDevIrDAStudy Current
        {
            get { return ((CDevIrDAStudy)(_enumerator.Current)); }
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
    #endregion==CDevIrDAStudys========================================================================================================================

}
