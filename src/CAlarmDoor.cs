/*
 * Reads and deletes alarm door records through one stored procedure, AlarmDoorSelDel_sp. Each call
 * passes a quoted language code and then a quoted mode word such as COUNT, ONE, PAGE or DELETE,
 * which picks what the procedure does. Every method here either opens its own CDAL or uses one the
 * caller passes in. On failure it logs through CExceptionWrite and rethrows with the class name as
 * a prefix, and it closes only the connection it opened. Rows are turned into CAlarmDoor objects
 * by DataFromSource and gathered in a CAlarmDoors collection, which stamps each added object from
 * a running counter.
 */
using System;
using System.Data;
using SecWiboDal;

namespace WebBLL {
	[Serializable]
	public class CAlarmDoor : CAlarmDoorEntity {
		/// <summary>
		/// Used as the prefix of every rethrown exception message, so callers can tell which class
		/// failed.
		/// </summary>
		public static readonly string ClassName = "CAlarmDoor";

		public CAlarmDoor() {}

		#region GetCount
		/// <summary>
		/// 取回記錄總數
		/// </summary>
		/// <returns>記錄總數</returns>
		public static int GetCount() {
			int _nCount = 0;
			CDAL oDAL = null;

			try {
				oDAL = new CDAL();
				oDAL.CmdType = SecWiboDal.CmdType.StoreProcedure;
				// The literals keep their own single quotes, and the same language and mode pair
				// leads every procedure call in this class.
				_nCount = oDAL.ExecInt("AlarmDoorSelDel_sp", "'zh-tw'","'COUNT'");
			} catch (Exception exp) {
				CExceptionWrite.WriteException("WebBLL.CAlarmDoor.GetCount", exp.Message.ToString());
				// Only the message text is carried over; the caught exception is not attached as
				// an inner exception, so callers see a plain Exception whose message has the class
				// and method prefixed.
				throw new Exception(ClassName + ".GetCount:Error occurred.-->" + exp.Message);
			} finally {
				// Runs on success and on failure alike, so the connection opened above is closed
				// before the count is returned or the exception leaves.
				oDAL.CloseConn();
			}

			return _nCount;
		}
		#endregion

		#region Exists
		/// <summary>
		/// 檢查指定的記錄是否存在
		/// </summary>
		/// <returns>True表存在</returns>
		public static bool Exists(int SeqNO) {
			bool _bExists = false;
			CDAL oDAL = null;

			try {
				oDAL = new CDAL();
				oDAL.CmdType = SecWiboDal.CmdType.StoreProcedure;
				// The integer key is passed as it is, without the CUtility.Quote call that string
				// keys get in the other class.
				_bExists = oDAL.ExecBoolean("AlarmDoorSelDel_sp", "'zh-tw'","'EXISTS'", SeqNO);
			} catch (Exception exp) {
				CExceptionWrite.WriteException("WebBLL.CAlarmDoor.Exists", exp.Message.ToString());
				throw new Exception(ClassName + ".Exists:Error occurred.-->" + exp.Message);
			} finally {
				oDAL.CloseConn();
			}

			return _bExists;
		}
		#endregion

		#region Load By PK
		/// <summary>
		/// Fills this instance from the first row the ONE mode returns and ignores any further
		/// rows; on no row it returns false and leaves the current field values untouched.
		/// </summary>
		public bool Load(int SeqNO) {
			IDataReader oReader = null;
			CDAL oDAL = null;
			bool bLoaded = false;

			try {
				oDAL = new CDAL();
				oDAL.CmdType = SecWiboDal.CmdType.StoreProcedure;
				oReader = oDAL.ExecReader("AlarmDoorSelDel_sp", "'zh-tw'","'ONE'", SeqNO);
				if (oReader.Read()) {
					DataFromSource(oReader);
					bLoaded = true;
				} else {
					bLoaded = false;
				}
			} catch (Exception exp) {
				CExceptionWrite.WriteException("WebBLL.CAlarmDoor.Load", exp.Message.ToString());
				throw new Exception(ClassName + ".Load:Error occurred.-->" + exp.Message);
			} finally {
				// The reader is null when ExecReader threw, so the null check keeps the cleanup
				// from failing; the reader is closed and disposed before the connection is closed.
				if (oReader != null) {
					if (!oReader.IsClosed)
						oReader.Close();
					oReader.Dispose();
				}
				oDAL.CloseConn();
			}

			return bLoaded;
		}
		#endregion

		#region Load Top 1
		/// <summary>
		/// Same flow as the keyed Load, but the TOP1 mode takes no key, and which row comes first
		/// is decided by the procedure.
		/// </summary>
		public bool Load() {
			IDataReader oReader = null;
			CDAL oDAL = null;
			bool bLoaded = false;

			try {
				oDAL = new CDAL();
				oDAL.CmdType = SecWiboDal.CmdType.StoreProcedure;
				oReader = oDAL.ExecReader("AlarmDoorSelDel_sp", "'zh-tw'","'TOP1'");
				if (oReader.Read()) {
					DataFromSource(oReader);
					bLoaded = true;
				} else {
					bLoaded = false;
				}
			} catch (Exception exp) {
				CExceptionWrite.WriteException("WebBLL.CAlarmDoor.Load", exp.Message.ToString());
				throw new Exception(ClassName + ".Load:Error occurred.-->" + exp.Message);
			} finally {
				if (oReader != null) {
					if (!oReader.IsClosed)
						oReader.Close();
					oReader.Dispose();
				}
				oDAL.CloseConn();
			}

			return bLoaded;
		}
		#endregion

		#region LoadPage
		/// <summary>
		/// Page index and page size are passed straight through in that order without checks; which
		/// rows make up a page is left to the procedure.
		/// </summary>
		public static CAlarmDoors LoadPage(int pnPageIndex, int pnPageSize) {
			CAlarmDoor oCAlarmDoor = null;
			CAlarmDoors oCAlarmDoors = null;
			IDataReader dataReader = null;
			CDAL oDAL = null;

			try {
				oCAlarmDoors = new CAlarmDoors();
				oDAL = new CDAL();
				oDAL.CmdType = SecWiboDal.CmdType.StoreProcedure;
				dataReader = oDAL.ExecReader("AlarmDoorSelDel_sp", "'zh-tw'", "'PAGE'",pnPageIndex,pnPageSize);
				while (dataReader.Read()) {
					oCAlarmDoor = new CAlarmDoor();
					oCAlarmDoor.DataFromSource(dataReader);
					oCAlarmDoors.Add(oCAlarmDoor);
					// Clearing the local does not drop the object, because the collection still
					// holds it.
					oCAlarmDoor = null;
				}
			} catch (Exception exp) {
				CExceptionWrite.WriteException("WebBLL.CAlarmDoor.LoadPage", exp.Message.ToString());
				throw new Exception(ClassName + ".LoadPage:" + exp.Message);
			} finally {
				if (dataReader != null) {
					if (!dataReader.IsClosed)
						dataReader.Close();
					dataReader.Dispose();
				}
				oDAL.CloseConn();
			}

			return oCAlarmDoors;
		}
		#endregion

		#region "LoadBySql(string)"
		/// <summary>
		/// 從SQL敍述取得CAlarmDoor物件陣列
		/// </summary>
		/// <returns>CAlarmDoors物件。如果無資料則返回長度為0的O物件</returns>
		public static CAlarmDoors LoadBySql(string psSql) {
			// The SQL text is run as it is given, and its columns must match what DataFromSource
			// reads; a query with no rows yields an empty collection, not null.
			CAlarmDoor oCAlarmDoor = null;
			CAlarmDoors oCAlarmDoors = null;
			IDataReader dataReader = null;
			CDAL oDAL = null;

			try {
				oCAlarmDoors = new CAlarmDoors();
				oDAL = new CDAL();
				oDAL.CmdType = SecWiboDal.CmdType.Text;
				dataReader = oDAL.ExecReader(psSql);
				while (dataReader.Read()) {
					oCAlarmDoor = new CAlarmDoor();
					oCAlarmDoor.DataFromSource(dataReader);
					oCAlarmDoors.Add(oCAlarmDoor);
					oCAlarmDoor = null;
				}
			} catch (Exception exp) {
				CExceptionWrite.WriteException("WebBLL.CAlarmDoor.LoadBySql", exp.Message.ToString());
				throw new Exception(ClassName + ".LoadBySql:" + exp.Message);
			} finally {
				if (dataReader != null) {
					if (!dataReader.IsClosed)
						dataReader.Close();
					dataReader.Dispose();
				}
				oDAL.CloseConn();
			}

			return oCAlarmDoors;
		}
		#endregion

		#region LoadAll
		/// <summary>
		/// The ALL mode returns every row, so the whole result is built in memory as one
		/// collection.
		/// </summary>
		public static CAlarmDoors LoadAll() {
			CAlarmDoor oCAlarmDoor = null;
			CAlarmDoors oCAlarmDoors = null;
			IDataReader dataReader = null;
			CDAL oDAL = null;

			try {
				oCAlarmDoors = new CAlarmDoors();
				oDAL = new CDAL();
				oDAL.CmdType = SecWiboDal.CmdType.StoreProcedure;
				dataReader = oDAL.ExecReader("AlarmDoorSelDel_sp", "'zh-tw'", "'ALL'");
				while (dataReader.Read()) {
					oCAlarmDoor = new CAlarmDoor();
					oCAlarmDoor.DataFromSource(dataReader);
					oCAlarmDoors.Add(oCAlarmDoor);
					oCAlarmDoor = null;
				}
			} catch (Exception exp) {
				CExceptionWrite.WriteException("WebBLL.CAlarmDoor.LoadAll", exp.Message.ToString());
				throw new Exception(ClassName + ".LoadAll:" + exp.Message);
			} finally {
				if (dataReader != null) {
					if (!dataReader.IsClosed)
						dataReader.Close();
					dataReader.Dispose();
				}
				oDAL.CloseConn();
			}

			return oCAlarmDoors;
		}
		#endregion


		#region "Delete(CDAL,Parameters)"
		/// <summary>
		/// 刪除指定的記錄
		/// </summary>
		/// <returns>True表成功</returns>
		public static bool Delete(CDAL poDAL, int SeqNO) {
			// Starts true and is never set to false, so failure shows up only as the rethrown
			// exception.
			bool bSuccess = true;
			CDAL oDAL;

			// A caller-supplied CDAL stays open, and the caller keeps ownership of it; only a
			// connection created here is closed in the finally block.
			if (poDAL == null) {
				oDAL = new CDAL();
			} else {
				oDAL = poDAL;
			}

			try {
				oDAL.CmdType = SecWiboDal.CmdType.StoreProcedure;
				oDAL.ExecNonQuery("AlarmDoorSelDel_sp","'zh-tw'", "'DELETE'", SeqNO);
			} catch (Exception exp) {
				CExceptionWrite.WriteException("WebBLL.CAlarmDoor.Delete", exp.Message.ToString());
				throw new Exception(ClassName + ".Delete:Error occurred.-->" + exp.Message);
			} finally {
				if (poDAL == null) {
					oDAL.CloseConn();
				}
			}
			return bSuccess;
		}
		#endregion

		#region LoadAlarmDoorTop1
		/// <summary>
		/// Uses the same TOP1 mode as the parameterless Load but returns the raw DataSet instead of
		/// filling this object.
		/// </summary>
		public DataSet LoadAlarmDoorTop1() {
			CDAL oDAL = null;
			DataSet ds;

			try {
				oDAL = new CDAL();
				oDAL.CmdType = SecWiboDal.CmdType.StoreProcedure;
				ds = oDAL.GetDataSet("AlarmDoorSelDel_sp", "'zh-tw'","'TOP1'");
			} catch (Exception exp) {
				CExceptionWrite.WriteException("WebBLL.CAlarmDoor.LoadAlarmDoorTop1", exp.Message.ToString());
				throw new Exception(ClassName + ".LoadAlarmDoorTop1:" + exp.Message);
			} finally {
				oDAL.CloseConn();
			}

			return ds;
		}

		/// <summary>
		/// The TOP1BYDID mode adds the device id, quoted through CUtility.Quote, after the mode
		/// word.
		/// </summary>
		public DataSet LoadAlarmDoorTop1(string strDeviceID) {
			CDAL oDAL = null;
			DataSet ds;

			try {
				oDAL = new CDAL();
				oDAL.CmdType = SecWiboDal.CmdType.StoreProcedure;
				ds = oDAL.GetDataSet("AlarmDoorSelDel_sp", "'zh-tw'","'TOP1BYDID'",CUtility.Quote(strDeviceID));
			} catch (Exception exp) {
				CExceptionWrite.WriteException("WebBLL.CAlarmDoor.LoadAlarmDoorTop1", exp.Message.ToString());
				throw new Exception(ClassName + ".LoadAlarmDoorTop1:" + exp.Message);
			} finally {
				oDAL.CloseConn();
			}

			return ds;
		}
		#endregion
	}

	/// <summary>
	/// Typed list of CAlarmDoor. Add, AddRange and Insert assign AddedOrderNo from
	/// m_NextAddedOrderNo and advance it. For example, three Adds to a new collection give 1, 2 and
	/// 3 and leave NextAddedOrder at 4. Remove never lowers the counter, so after removing the
	/// second object the next Add gets 4.
	/// </summary>
	[Serializable()]
	public class CAlarmDoors : System.Collections.CollectionBase {
		public CAlarmDoors() {}
		/// <summary>
		/// Shares the same CAlarmDoor instances rather than copying them and does not renumber
		/// them. It also copies the counter, so new additions continue after the source's numbers.
		/// </summary>
		public CAlarmDoors(CAlarmDoors objs) {
			for (int i = 0; i < objs.Count; i++) {
				CAlarmDoor oCAlarmDoor = (CAlarmDoor) objs.List[i];
				List.Add(oCAlarmDoor);
			}
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}
		/// <summary>
		/// Numbers come from this collection's counter, replacing any AddedOrderNo the objects
		/// carried from another collection.
		/// </summary>
		public CAlarmDoors(CAlarmDoor[] arrObj) {
			for (int i = 0; i < arrObj.Length; i++) {
				CAlarmDoor oCAlarmDoor = arrObj[i];
				oCAlarmDoor.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(oCAlarmDoor);
			}
		}

		/// <summary>
		/// Read-only indexer; an index outside 0 to Count-1 throws from the underlying list.
		/// </summary>
		public CAlarmDoor this[int index] {
			get {
				return (CAlarmDoor) List[index];
			}
		}

		public bool Contains(CAlarmDoor obj) {
			return List.Contains(obj);
		}

		public int IndexOf(CAlarmDoor obj) {
			return List.IndexOf(obj);
		}

		/// <summary>
		/// Returns the list position of the new item, not its AddedOrderNo.
		/// </summary>
		public int Add(CAlarmDoor obj) {
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			return List.Add(obj);
		}

		public void AddRange(CAlarmDoors objs) {
			for (int i = 0; i < objs.Count; i++) {
				CAlarmDoor oCAlarmDoor = (CAlarmDoor) objs.List[i];
				oCAlarmDoor.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(oCAlarmDoor);
			}
		}

		public void AddRange(CAlarmDoor[] arrObj) {
			for (int i = 0; i < arrObj.Length; i++) {
				CAlarmDoor oCAlarmDoor = arrObj[i];
				oCAlarmDoor.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(oCAlarmDoor);
			}
		}

		/// <summary>
		/// Inserting at a position shifts later items but still takes the next counter value, so
		/// list order and AddedOrderNo order can differ.
		/// </summary>
		public void Insert(int index, CAlarmDoor obj) {
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			List.Insert(index, obj);
		}

		/// <summary>
		/// Removal leaves the counter unchanged, so removed numbers are not handed out again.
		/// </summary>
		public void Remove(CAlarmDoor obj) {
			List.Remove(obj);
		}

		public void CopyTo(CAlarmDoor[] arrObj, int index) {
			List.CopyTo(arrObj, index);
		}

		/// <summary>
		/// Linear scan that returns the first item with a matching SeqNO, or null when none
		/// matches.
		/// </summary>
		public CAlarmDoor Find(int SeqNO) {
			CAlarmDoor obj = null;
			int i;

			for (i = 0; i < Count; i++) {
				if (((CAlarmDoor) List[i]).SeqNO == SeqNO) {
					obj = (CAlarmDoor) List[i];
					break;
				}
			}
			return obj;
		}

		/// <summary>
		/// Looks up by the number stamped when the item was added rather than by list position.
		/// </summary>
		public CAlarmDoor FindByOrder(int pnAddedOrderNo) {
			CAlarmDoor obj = null;
			int i;

			for (i = 0; i < Count; i++) {
				if (((CAlarmDoor) List[i]).AddedOrderNo == pnAddedOrderNo) {
					obj = (CAlarmDoor) List[i];
					break;
				}
			}
			return obj;
		}


		/// <summary>
		/// Returning the typed enumerator lets foreach over a CAlarmDoors variable yield CAlarmDoor
		/// without a cast.
		/// </summary>
		public CAlarmDoorsEnumerator GetEnumerator() {
			return new CAlarmDoorsEnumerator(this);
		}

		/// <summary>
		/// Starts at 1, so AddedOrderNo 0 never matches an item added through this collection.
		/// </summary>
		private int m_NextAddedOrderNo = 1;
		public int NextAddedOrder { get { return m_NextAddedOrderNo; } }
	}

	/// <summary>
	/// Thin wrapper that forwards every call to the collection's own enumerator and casts Current
	/// to CAlarmDoor.
	/// </summary>
	public class CAlarmDoorsEnumerator : System.Collections.IEnumerator {
		private System.Collections.IEnumerator _enumerator;
		private System.Collections.IEnumerable _temp;

		/// <summary>
		/// The inner enumerator is taken once here, so changing the collection during enumeration
		/// makes the inner enumerator throw on its next MoveNext.
		/// </summary>
		public CAlarmDoorsEnumerator(CAlarmDoors mappings) {
			this._temp = ((System.Collections.IEnumerable) (mappings));
			this._enumerator = _temp.GetEnumerator();
		}

		public CAlarmDoor Current {
			get {
				return ((CAlarmDoor) (_enumerator.Current));
			}
		}

		object System.Collections.IEnumerator.Current {
			get {
				return _enumerator.Current;
			}
		}

		/// <summary>
		/// The public and explicit interface members both forward to the same inner enumerator, so
		/// they share one position.
		/// </summary>
		public bool MoveNext() {
			return _enumerator.MoveNext();
		}

		bool System.Collections.IEnumerator.MoveNext() {
			return _enumerator.MoveNext();
		}

		public void Reset() {
			_enumerator.Reset();
		}

		void System.Collections.IEnumerator.Reset() {
			_enumerator.Reset();
		}
	}
}
