/*
 * Counts, checks, loads and deletes rows through one stored procedure whose second argument names
 * the operation (COUNT, EXISTS, ONE, PAGE, ALL, DELETE, TVID and the keyed variants), and can also
 * run SQL text supplied by the caller. Each read creates its own CDAL, maps rows with the
 * inherited DataFromSource, and in finally closes the reader and then the connection. The Delete
 * overloads instead accept a caller's CDAL and close only one they created. Loaded objects go into
 * CDevTVWallTruns, a typed CollectionBase that stamps each added item with a running AddedOrderNo.
 * CDevTVWallTrunsEnumerator lets foreach over that collection yield typed items.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using SecWiboDal;

namespace WebBLL
{
    /// <summary>
    /// Adds the database operations on top of the inherited entity fields; the instance Load
    /// methods fill this object, while the static methods return new objects or raw results.
    /// </summary>
    [Serializable()]
    public class CDevTVWallTrun : CDevTVWallTrunEntity
    {
        /// <summary>
        /// Prefix for the messages of rethrown exceptions.
        /// </summary>
        public static readonly string ClassName = "CDevTVWallTrun";

        public CDevTVWallTrun()
        {
        }
        public static int GetCount()
        {
            // Returns the integer produced by the COUNT operation; the connection is opened and
            // closed within this call.
            int nCnt = 0;
            CDAL oDAL = null;
            try
            {
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.SQLATTACH;
                nCnt = oDAL.ExecInt("DevTVWallTrunSelDel_sp", "'zh-tw'", "'COUNT'");
            }
            catch (Exception ex)
            {
                // Failures are logged first and then rethrown as a plain Exception that carries
                // only the original message.
                CExceptionWrite.WriteException("WebBLL.CDevTVWallTrun.GetCount()", ex.Message.ToString());
                throw new Exception(ClassName + ".GetCount:Error occurred.-->" + ex.Message);
            }
            finally
            {
                oDAL.CloseConn();
            }
            return nCnt;
        }
        //Exists
        public static bool Exists(int pnSeqNO)
        {
            // True when the EXISTS operation reports a row for the given key; errors are logged
            // and rethrown rather than turned into false.
            bool bRtn = false;
            CDAL oDAL = null;
            try
            {
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.SQLATTACH;
                bRtn = oDAL.ExecBoolean("DevTVWallTrunSelDel_sp", "'zh-tw'", "'EXISTS'",pnSeqNO);
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CDevTVWallTrun.Exists(int)", ex.Message.ToString());
                throw new Exception(ClassName + ".Exists:Error occurred.-->" + ex.Message);
            }
            finally
            {
                oDAL.CloseConn();
            }
            return bRtn;
        }
        //Load
        public bool Load(int pnSeqNO)
        {
            // Fills this instance from the first row returned for the key and returns true, or
            // returns false and leaves the fields untouched when nothing matches.
            IDataReader dr = null;
            CDAL oDAL = null;
            bool bRtn = false;
            try
            {
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.SQLATTACH;
                dr = oDAL.ExecReader("DevTVWallTrunSelDel_sp", "'zh-tw'", "'ONE'",pnSeqNO);
                if (dr.Read())
                {
                    DataFromSource(dr);
                    bRtn = true;
                }
                else
                {
                    bRtn = false;
                }
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CDevTVWallTrun.Load(int)", ex.Message.ToString());
                throw new Exception(ClassName + ".Load:Error occurred.-->" + ex.Message);
            }
            finally
            {
                // The reader is closed and disposed before the connection is closed, including
                // after an exception.
                if (dr != null)
                {
                    if (!dr.IsClosed)
                        dr.Close();
                    dr.Dispose();
                }
                oDAL.CloseConn();
            }
            return bRtn;
        }
        //LoadPage
        public static CDevTVWallTruns LoadPage(int pnPageIndex, int pnPageSize)
        {
            // Returns one page of rows as a new collection; the page index and size go straight to
            // the procedure, which decides their base and bounds.
            CDevTVWallTrun oObj;
            CDevTVWallTruns oObjs = null;
            IDataReader dr = null;
            CDAL oDAL = null;
            try
            {
                oObjs = new CDevTVWallTruns();
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.SQLATTACH;
                dr = oDAL.ExecReader("DevTVWallTrunSelDel_sp", "'zh-tw'", "'PAGE'",pnPageIndex,pnPageSize);
                while (dr.Read())
                {
                    oObj = new CDevTVWallTrun();
                    oObj.DataFromSource(dr);
                    oObjs.Add(oObj);
                    // Each object is a fresh instance, so clearing the local does not affect the
                    // one already held by the collection.
                    oObj = null;
                }
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CDevTVWallTrun.LoadPage(int,int)", ex.Message.ToString());
                throw new Exception(ClassName + ".LoadPage:" + ex.Message);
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
            return oObjs;
        }//LoadBySql
        /// <summary>
        /// Runs caller-supplied SQL text and maps every returned row with DataFromSource, so the
        /// query must return the columns that method reads.
        /// </summary>
        public static CDevTVWallTruns LoadBySql(string psSql)
        {
            CDevTVWallTrun oObj;
            CDevTVWallTruns oObjs = null;
            IDataReader dr = null;
            CDAL oDAL = null;
            try
            {
                oObjs = new CDevTVWallTruns();
                oDAL = new CDAL();
                // SQLTEXT here, unlike the SQLATTACH procedure calls elsewhere, because psSql is
                // the query text itself.
                oDAL.CmdType = CmdType.SQLTEXT;
                dr = oDAL.ExecReader(psSql);
                while (dr.Read())
                {
                    oObj = new CDevTVWallTrun();
                    oObj.DataFromSource(dr);
                    oObjs.Add(oObj);
                    oObj = null;
                }
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CDevTVWallTrun.LoadBySql(string)", ex.Message.ToString());
                throw new Exception(ClassName + ".LoadBySql:" + ex.Message);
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
            return oObjs;
        }
        //LoadAll
        public static CDevTVWallTruns LoadAll()
        {
            // Same mapping loop as LoadPage, over every row the ALL operation returns; an empty
            // result gives an empty collection, not null.
            CDevTVWallTrun oObj;
            CDevTVWallTruns oObjs = null;
            IDataReader dr = null;
            CDAL oDAL = null;
            try
            {
                oObjs = new CDevTVWallTruns();
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.SQLATTACH;
                dr = oDAL.ExecReader("DevTVWallTrunSelDel_sp", "'zh-tw'", "'ALL'");
                while (dr.Read())
                {
                    oObj = new CDevTVWallTrun();
                    oObj.DataFromSource(dr);
                    oObjs.Add(oObj);
                    oObj = null;
                }
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CDevTVWallTrun.LoadAll()", ex.Message.ToString());
                throw new Exception(ClassName + ".LoadAll:" + ex.Message);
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
            return oObjs;
        }
        
        //Delete
        public static bool Delete(CDAL poDAL, int pnSeqNO)
        {
            // Returns true whenever the procedure call does not throw; failures surface as
            // exceptions, never as false.
            bool bRtn = true;
            CDAL oDAL;
            if (poDAL == null)
            {
                oDAL = new CDAL();
            }
            else
            {
                oDAL = poDAL;
            }
            try
            {
                oDAL.CmdType = CmdType.SQLATTACH;
                oDAL.ExecNonQuery("DevTVWallTrunSelDel_sp", "'zh-tw'", "'DELETE'",pnSeqNO);
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CDevTVWallTrun.Delete(CDAL,int)", ex.Message.ToString());
                throw new Exception(ClassName + ".Delete:Error occurred.-->" + ex.Message);
            }
            finally
            {
                // A caller-supplied CDAL is left open so the caller can keep using it; only a
                // locally created one is closed.
                if (poDAL == null)
                {
                    oDAL.CloseConn();
                }
            }
            return bRtn;
        }
        
		//Exists
        public static bool Exists(string strTVWallID, int OrderNum)
        {
            // Looks a row up by a string ID plus an order number instead of the numeric key; the
            // ID passes through CUtility.Quote before being sent.
            bool bRtn = false;
            CDAL oDAL = null;
            try
            {
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.SQLATTACH;
                bRtn = oDAL.ExecBoolean("DevTVWallTrunSelDel_sp", "'zh-tw'", "'EXISTS2'", CUtility.Quote(strTVWallID), OrderNum);
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CDevTVWallTrun.Exists(string,string)", ex.Message.ToString());
                throw new Exception(ClassName + ".Exists:Error occurred.-->" + ex.Message);
            }
            finally
            {
                oDAL.CloseConn();
            }
            return bRtn;
        }
        //Load
        public bool Load(string strTVWallID, int OrderNum)
        {
            // Same flow as Load(int), but selects the row with ONE2 using the quoted string ID and
            // the order number.
            IDataReader dr = null;
            CDAL oDAL = null;
            bool bRtn = false;
            try
            {
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.SQLATTACH;
                dr = oDAL.ExecReader("DevTVWallTrunSelDel_sp", "'zh-tw'", "'ONE2'", CUtility.Quote(strTVWallID), OrderNum);
                if (dr.Read())
                {
                    DataFromSource(dr);
                    bRtn = true;
                }
                else
                {
                    bRtn = false;
                }
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CDevTVWallTrun.Load(string,int)", ex.Message.ToString());
                throw new Exception(ClassName + ".Load:Error occurred.-->" + ex.Message);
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
            return bRtn;
        }
		
        /// <summary>
        /// Returns the rows for one ID as a DataSet rather than as entity objects, which suits
        /// direct data binding.
        /// </summary>
        public static DataSet GetTVWallTrunByTVID(string TVID)
        {
            CDAL oDAL = null;
            DataSet dsTmp;
            try
            {
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.SQLATTACH;
                dsTmp = oDAL.GetDataSet("DevTVWallTrunSelDel_sp", "'zh-tw'", "'TVID'", CUtility.Quote(TVID));
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CDevTVWallTrun.GetTVWallTrunByTVID(string)", ex.Message.ToString());
                throw new Exception(ClassName + ".GetTVWallTrunByTVID:" + ex.Message);
            }
            finally
            {
                oDAL.CloseConn();
            }
            return dsTmp;
        }
        /// <summary>
        /// Returns every row as a DataSet using the same ALL operation as LoadAll.
        /// </summary>
        public static DataSet GetTVWallTrunByTVID()
        {
            CDAL oDAL = null;
            DataSet dsTmp = null;
            try
            {
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.SQLATTACH;
                dsTmp = oDAL.GetDataSet("DevTVWallTrunSelDel_sp", "'zh-tw'", "'ALL'");
            }
            catch (Exception ex)
            {
                // This overload logs the error without rethrowing, so a failed query returns null
                // and callers must check for it.
                CExceptionWrite.WriteException("WebBLL.CDevTVWallTrun.GetTVWallTrunByTVID()", ex.Message.ToString());
            }
            finally
            {
                oDAL.CloseConn();
            }
            return dsTmp;
        }
        //Delete
        public static bool Delete(CDAL poDAL, string strTVWallID, string strCamID)
        {
            // Deletes by string ID and a second quoted string instead of by key; connection
            // ownership follows the same rule as Delete(CDAL, int).
            bool bRtn = true;
            CDAL oDAL;
            if (poDAL == null)
            {
                oDAL = new CDAL();
            }
            else
            {
                oDAL = poDAL;
            }
            try
            {
                oDAL.CmdType = CmdType.SQLATTACH;
                oDAL.ExecNonQuery("DevTVWallTrunSelDel_sp", "'zh-tw'", "'DELETE2'", CUtility.Quote(strTVWallID), CUtility.Quote(strCamID));
            }
            catch (Exception ex)
            {
                CExceptionWrite.WriteException("WebBLL.CDevTVWallTrun.Delete(CDAL,string,string)", ex.Message.ToString());
                throw new Exception(ClassName + ".Delete:Error occurred.-->" + ex.Message);
            }
            finally
            {
                if (poDAL == null)
                {
                    oDAL.CloseConn();
                }
            }
            return bRtn;
        }
    }

    /// <summary>
    /// Typed list of loaded objects built on CollectionBase, in which every Add or Insert stamps
    /// the item's AddedOrderNo from a running counter.
    /// </summary>
    [Serializable()]
    public class CDevTVWallTruns : System.Collections.CollectionBase
    {
        /// <summary>
        /// Counter only ever increases; Remove does not lower it, so order numbers are not reused
        /// within one collection.
        /// </summary>
        private int m_NextAddedOrderNo = 1;
        public int NextAddedOrder { get { return m_NextAddedOrderNo; } }
        public CDevTVWallTruns()
        {

        }
        /// <summary>
        /// Copies the items by reference without restamping them and carries over the counter, so
        /// AddedOrderNo values and later numbering continue unchanged.
        /// </summary>
        public CDevTVWallTruns(CDevTVWallTruns objs)
        {
            for (int i = 0; i < objs.Count; i++)
            {
                CDevTVWallTrun obj = (CDevTVWallTrun)objs.List[i];
                List.Add(obj);
            }
            m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
        }
        public CDevTVWallTruns(CDevTVWallTrun[] arrObj)
        {
            for (int i = 0; i < arrObj.Length; i++)
            {
                CDevTVWallTrun obj = arrObj[i];
                // Add below stamps the item again, so each array element uses up two numbers:
                // starting from 1, the first element ends with 2, the second with 4, and the
                // counter reaches 5.
                obj.AddedOrderNo = m_NextAddedOrderNo;
                m_NextAddedOrderNo++;
                this.Add(obj);
            }
        }
        /// <summary>
        /// Read-only typed indexer that casts the stored item; an index out of range throws from
        /// the underlying list.
        /// </summary>
        public CDevTVWallTrun this[int index]
        {
            get
            {
                return (CDevTVWallTrun)List[index];
            }
        }
        public bool Contains(CDevTVWallTrun obj)
        {
            return List.Contains(obj);
        }
        public int IndexOf(CDevTVWallTrun obj)
        {
            return List.IndexOf(obj);
        }
        /// <summary>
        /// Stamps the item, moves the counter on, and returns the item's position in the list.
        /// </summary>
        public int Add(CDevTVWallTrun obj)
        {
            obj.AddedOrderNo = m_NextAddedOrderNo;
            m_NextAddedOrderNo++;
            return (List.Add(obj));
        }
        public void AddRange(CDevTVWallTruns objs)
        {
            for (int i = 0; i < objs.Count; i++)
            {
                CDevTVWallTrun obj = (CDevTVWallTrun)objs.List[i];
                // Each item is stamped here and again inside Add, so it keeps the second of two
                // consecutive numbers; the source collection's items are reused, not copied.
                obj.AddedOrderNo = m_NextAddedOrderNo;
                m_NextAddedOrderNo++;
                this.Add(obj);
            }
        }
        public void AddRange(CDevTVWallTrun[] arrObj)
        {
            for (int i = 0; i < arrObj.Length; i++)
            {
                CDevTVWallTrun obj = arrObj[i];
                obj.AddedOrderNo = m_NextAddedOrderNo;
                m_NextAddedOrderNo++;
                this.Add(obj);
            }
        }
        /// <summary>
        /// The item gets the next order number even though it is placed at index, so AddedOrderNo
        /// reflects the order items were added, not their position.
        /// </summary>
        public void Insert(int index, CDevTVWallTrun obj)
        {
            obj.AddedOrderNo = m_NextAddedOrderNo;
            m_NextAddedOrderNo++;
            List.Insert(index, obj);
        }
        public void Remove(CDevTVWallTrun obj)
        {
            List.Remove(obj);
        }
        public void CopyTo(CDevTVWallTrun[] arrObj, int index)
        {
            List.CopyTo(arrObj, index);
        }
        
		/// <summary>
		/// Linear scan that returns the first item with the given SeqNO, or null when none matches.
		/// </summary>
		public CDevTVWallTrun Find(int pnSeqNO)
        {
            CDevTVWallTrun oObj = null;
            int i = 0;
            while (i < Count)
            {
                if (this[i].SeqNO == pnSeqNO)
                {
                    oObj = (CDevTVWallTrun)List[i];
                    break;
                }
                i++;
            }
            return oObj;
        }
        /// <summary>
        /// Like Find, but matches on AddedOrderNo, which identifies items that have no database key
        /// yet.
        /// </summary>
        public CDevTVWallTrun FindByOrder(int pnAddedOrderNo)
        {
            CDevTVWallTrun oObj = null;
            int i = 0;
            while (i < Count)
            {
                if (this[i].AddedOrderNo == pnAddedOrderNo)
                {
                    oObj = (CDevTVWallTrun)List[i];
                    break;
                }
                i++;
            }
            return oObj;
        }
        /// <summary>
        /// Hides the inherited GetEnumerator, so foreach over this collection type receives
        /// CDevTVWallTrun items without casts.
        /// </summary>
        public CDevTVWallTrunsEnumerator GetEnumerator()
        {
            return new CDevTVWallTrunsEnumerator(this);
        }
    }

    /// <summary>
    /// Wraps the list's own enumerator; the typed Current casts each element, and every other
    /// member forwards unchanged.
    /// </summary>
    public class CDevTVWallTrunsEnumerator : System.Collections.IEnumerator
    {
        System.Collections.IEnumerator _enumerator;
        System.Collections.IEnumerable _temp;

        public CDevTVWallTrunsEnumerator(CDevTVWallTruns mappings)
        {
            // The enumerator comes from the collection's IEnumerable implementation, so changing
            // the collection during enumeration follows that enumerator's rules.
            _temp = (System.Collections.IEnumerable)(mappings);
            _enumerator = _temp.GetEnumerator();
        }

        public CDevTVWallTrun Current
        {
            get
            {
                return ((CDevTVWallTrun)(_enumerator.Current));
            }
        }

        /// <summary>
        /// Explicit member returns the element uncast for code that uses the non-generic
        /// IEnumerator interface.
        /// </summary>
        object System.Collections.IEnumerator.Current
        {
            get
            {
                return (_enumerator.Current);
            }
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
}
