/*
 * Reads and deletes TV wall server records through the stored procedure DictTVWallServerSelDel_sp.
 * Each call passes a quoted language code, then a quoted mode word, then any keys. String keys
 * such as psAssertID go through CUtility.Quote before being sent. Methods open their own CDAL
 * unless one is passed in; on failure they log through CExceptionWrite and rethrow with the class
 * name prefixed. Row results become CDictTVWallServer objects in a CDictTVWallServers collection,
 * which numbers each added object from its own counter, while LoadBySql1 and GetTVWallTrunCamInfo
 * return the raw DataSet instead.
 */
using System;
using System.Data;
using SecWiboDal;

namespace WebBLL {
	[Serializable]
	public class CDictTVWallServer : CDictTVWallServerEntity {
		/// <summary>
		/// Prefix for rethrown exception messages; the log tags here also include the parameter
		/// types, for example Exists(string).
		/// </summary>
		public static readonly string ClassName = "CDictTVWallServer";

		public CDictTVWallServer() {}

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
				// Counts through the COUNT mode, with the same language and mode pair that leads
				// every procedure call in this class.
				_nCount = oDAL.ExecInt("DictTVWallServerSelDel_sp", "'zh-tw'", "'COUNT'");
			} catch (Exception exp) {
				CExceptionWrite.WriteException("WebBLL.CDictTVWallServer.GetCount()", exp.Message.ToString());
				throw new Exception(ClassName + ".GetCount:Error occurred.-->" + exp.Message);
			} finally {
				oDAL.CloseConn();
			}

			return _nCount;
		}

		/// <summary>
		/// 檢查指定的記錄是否存在
		/// </summary>
		/// <returns>True表存在</returns>
		public static bool Exists(string psAssertID) {
			bool _bExists = false;
			CDAL oDAL = null;

			try {
				oDAL = new CDAL();
				oDAL.CmdType = SecWiboDal.CmdType.StoreProcedure;
				// The id is wrapped by CUtility.Quote before it is passed, as are all string keys
				// sent to the procedure here.
				_bExists = oDAL.ExecBoolean("DictTVWallServerSelDel_sp", "'zh-tw'", "'EXISTS'", CUtility.Quote(psAssertID));
			} catch (Exception exp) {
				CExceptionWrite.WriteException("WebBLL.CDictTVWallServer.Exists(string)", exp.Message.ToString());
				throw new Exception(ClassName + ".Exists:Error occurred.-->" + exp.Message);
			} finally {
				oDAL.CloseConn();
			}

			return _bExists;
		}

		#region Load By PK
		/// <summary>
		/// Fills this instance from the first row of the ONE mode only; it returns false and leaves
		/// the fields as they were when no row matches.
		/// </summary>
		public bool Load(string psAssertID) {
			IDataReader oReader = null;
			CDAL oDAL = null;
			bool bLoaded = false;

			try {
				oDAL = new CDAL();
				oDAL.CmdType = SecWiboDal.CmdType.StoreProcedure;
				oReader = oDAL.ExecReader("DictTVWallServerSelDel_sp", "'zh-tw'", "'ONE'", CUtility.Quote(psAssertID));
				if (oReader.Read()) {
					DataFromSource(oReader);
					bLoaded = true;
				} else {
					bLoaded = false;
				}
			} catch (Exception exp) {
				CExceptionWrite.WriteException("WebBLL.CDictTVWallServer.Load(string)", exp.Message.ToString());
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

		#region "LoadBySql(string)"
		/// <summary>
		/// 從SQL敍述取得CDictTVWallServer物件陣列
		/// </summary>
		/// <returns>CDictTVWallServers物件。如果無資料則返回長度為0的O物件</returns>
		public static CDictTVWallServers LoadBySql(string psSql) {
			// Runs psSql as plain text, and each row must carry the columns DataFromSource
			// expects; a query with no rows gives an empty collection.
			CDictTVWallServer oCDictTVWallServer = null;
			CDictTVWallServers oCDictTVWallServers = null;
			IDataReader dataReader = null;
			CDAL oDAL = null;

			try {
				oCDictTVWallServers = new CDictTVWallServers();
				oDAL = new CDAL();
				oDAL.CmdType = SecWiboDal.CmdType.Text;
				dataReader = oDAL.ExecReader(psSql);
				while (dataReader.Read()) {
					oCDictTVWallServer = new CDictTVWallServer();
					oCDictTVWallServer.DataFromSource(dataReader);
					oCDictTVWallServers.Add(oCDictTVWallServer);
					oCDictTVWallServer = null;
				}
			} catch (Exception exp) {
				CExceptionWrite.WriteException("WebBLL.CDictTVWallServer.LoadBySql(string)", exp.Message.ToString());
				throw new Exception(ClassName + ".LoadBySql:" + exp.Message);
			} finally {
				if (dataReader != null) {
					if (!dataReader.IsClosed)
						dataReader.Close();
					dataReader.Dispose();
				}
				oDAL.CloseConn();
			}

			return oCDictTVWallServers;
		}
		#endregion

		#region "LoadBySql1(string)"
		/// <summary>
		/// 從SQL敍述取得DataSet
		/// </summary>
		/// <returns>DataSet物件</returns>
		public static DataSet LoadBySql1(string psSql) {
			// Returns the whole result as a DataSet, so the columns need not match this entity;
			// null is passed as the second argument to GetDataSet.
			CDAL oDAL = null;
			DataSet ds;

			try {
				oDAL = new CDAL();
				oDAL.CmdType = SecWiboDal.CmdType.Text;
				ds = oDAL.GetDataSet(psSql, null);
			} catch (Exception exp) {
				CExceptionWrite.WriteException("WebBLL.CDictTVWallServer.LoadBySql1", exp.Message.ToString());
				throw new Exception(ClassName + ".LoadBySql1:" + exp.Message);
			} finally {
				oDAL.CloseConn();
			}

			return ds;
		}
		#endregion

		#region 取得牆組的詳細資料
		/// <summary>
		/// The CDAL is built and its command type set before the try block, so a failure there is
		/// not logged by this method and reaches the caller unchanged.
		/// </summary>
		public static CDictTVWallServers LoadDetail(string psAssertID) {
			CDictTVWallServer oCDictTVWallServer = null;
			CDictTVWallServers oCDictTVWallServers = null;
			IDataReader dataReader = null;
			CDAL oDAL=null;
			oDAL = new CDAL();
			oDAL.CmdType = SecWiboDal.CmdType.StoreProcedure;
			try {
				oCDictTVWallServers = new CDictTVWallServers();
				// The DETAIL mode can return several rows for one id, and each row becomes its own
				// object in the returned collection.
				dataReader = oDAL.ExecReader("DictTVWallServerSelDel_sp", "'zh-tw'", "'DETAIL'", CUtility.Quote(psAssertID));

				while (dataReader.Read()) {
					oCDictTVWallServer = new CDictTVWallServer();
					oCDictTVWallServer.DataFromSource(dataReader);
					oCDictTVWallServers.Add(oCDictTVWallServer);
					oCDictTVWallServer = null;
				}
			} catch (Exception exp) {
				CExceptionWrite.WriteException("WebBLL.CDictTVWallServer.LoadDetail(string)", exp.Message.ToString());
				throw new Exception(ClassName + ".LoadDetail:" + exp.Message);
			} finally {
				if (dataReader != null) {
					if (!dataReader.IsClosed)
						dataReader.Close();
					dataReader.Dispose();
				}
				oDAL.CloseConn();
			}

			return oCDictTVWallServers;
		}
		#endregion

		#region 刪除牆組的詳細資料
		/// <summary>
		/// Only a CDAL created here is closed; a caller-supplied one stays open for the caller to
		/// close.
		/// </summary>
		public static bool DeleteDetail(CDAL poDAL, string psAssertID) {
			bool bSuccess = false;
			CDAL oDAL;

			if (poDAL == null) {
				oDAL = new CDAL();
			} else {
				oDAL = poDAL;
			}
			oDAL.CmdType = SecWiboDal.CmdType.StoreProcedure;
			try {
				oDAL.ExecNonQuery("DictTVWallServerSelDel_sp", "'zh-tw'", "'DELETE_DETAIL'", CUtility.Quote(psAssertID));
				// Set only after the procedure call returns, so a true result means ExecNonQuery
				// did not throw.
				bSuccess = true;

			} catch (Exception exp) {
				CExceptionWrite.WriteException("WebBLL.CDictTVWallServer.DeleteDetail(CDAL,string)", exp.Message.ToString());
				throw new Exception(ClassName + ".DeleteDetail:" + exp.Message);
			}

			if (poDAL == null) {
				oDAL.CloseConn();
			}
			return bSuccess;
		}
		#endregion

		#region "Delete(CDAL,Parameters)"
		/// <summary>
		/// 刪除指定的記錄
		/// </summary>
		/// <returns>True表成功</returns>
		public static bool Delete(CDAL poDAL, string psAssertID) {
			// Unlike DeleteDetail, this closes its own connection in a finally block, and its
			// result starts true, so failure appears only as the rethrown exception.
			bool bSuccess = true;
			CDAL oDAL;

			if (poDAL == null) {
				oDAL = new CDAL();
			} else {
				oDAL = poDAL;
			}

			try {
				oDAL.CmdType = SecWiboDal.CmdType.StoreProcedure;
				oDAL.ExecNonQuery("DictTVWallServerSelDel_sp", "'zh-tw'", "'DELETE'", CUtility.Quote(psAssertID));
			} catch (Exception exp) {
				CExceptionWrite.WriteException("WebBLL.CDictTVWallServer.Delete(CDAL,string)", exp.Message.ToString());
				throw new Exception(ClassName + ".Delete:Error occurred.-->" + exp.Message);
			} finally {
				if (poDAL == null) {
					oDAL.CloseConn();
				}
			}
			return bSuccess;
		}
		#endregion

		#region "Helpers"
		/// <summary>
		/// Passes the wall id and then the camera id, both quoted, after the TRUN mode word; the
		/// argument order must match what the procedure expects.
		/// </summary>
		public static DataSet GetTVWallTrunCamInfo(string strTVWallID, string strCamID) {
			CDAL oDAL = null;
			DataSet ds;

			try {
				oDAL = new CDAL();
				oDAL.CmdType = SecWiboDal.CmdType.StoreProcedure;
				ds = oDAL.GetDataSet("DictTVWallServerSelDel_sp", "'zh-tw'", "'TRUN'", CUtility.Quote(strTVWallID), CUtility.Quote(strCamID));
			} catch (Exception exp) {
				CExceptionWrite.WriteException("WebBLL.CDictTVWallServer.GetTVWallTrunCamInfo(string,string)", exp.Message.ToString());
				throw new Exception(ClassName + ".GetTVWallTrunCamInfo:" + exp.Message);
			} finally {
				oDAL.CloseConn();
			}

			return ds;
		}
		#endregion
	}

	/// <summary>
	/// Typed list of CDictTVWallServer. Each Add, AddRange or Insert assigns AddedOrderNo from
	/// m_NextAddedOrderNo and advances it. Removing an item never lowers the counter, so numbers
	/// are not reused.
	/// </summary>
	[Serializable()]
	public class CDictTVWallServers : System.Collections.CollectionBase {
		public CDictTVWallServers() {}
		/// <summary>
		/// Shares the source's instances without renumbering them and copies its counter, so later
		/// additions continue after the source's numbers.
		/// </summary>
		public CDictTVWallServers(CDictTVWallServers objs) {
			for (int i = 0; i < objs.Count; i++) {
				CDictTVWallServer oCDictTVWallServer = (CDictTVWallServer) objs.List[i];
				List.Add(oCDictTVWallServer);
			}
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}
		/// <summary>
		/// Objects taken from an array get fresh numbers from this collection, replacing any
		/// earlier AddedOrderNo.
		/// </summary>
		public CDictTVWallServers(CDictTVWallServer[] arrObj) {
			for (int i = 0; i < arrObj.Length; i++) {
				CDictTVWallServer oCDictTVWallServer = arrObj[i];
				oCDictTVWallServer.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(oCDictTVWallServer);
			}
		}

		public CDictTVWallServer this[int index] {
			get {
				return (CDictTVWallServer) List[index];
			}
		}

		public bool Contains(CDictTVWallServer obj) {
			return List.Contains(obj);
		}

		public int IndexOf(CDictTVWallServer obj) {
			return List.IndexOf(obj);
		}

		/// <summary>
		/// Returns the list index of the added item, which is not its AddedOrderNo.
		/// </summary>
		public int Add(CDictTVWallServer obj) {
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			return List.Add(obj);
		}

		public void AddRange(CDictTVWallServers objs) {
			for (int i = 0; i < objs.Count; i++) {
				CDictTVWallServer oCDictTVWallServer = (CDictTVWallServer) objs.List[i];
				oCDictTVWallServer.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(oCDictTVWallServer);
			}
		}

		public void AddRange(CDictTVWallServer[] arrObj) {
			for (int i = 0; i < arrObj.Length; i++) {
				CDictTVWallServer oCDictTVWallServer = arrObj[i];
				oCDictTVWallServer.AddedOrderNo = m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				this.Add(oCDictTVWallServer);
			}
		}

		/// <summary>
		/// Inserting at a position still takes the next counter value, so position order and number
		/// order can differ.
		/// </summary>
		public void Insert(int index, CDictTVWallServer obj) {
			obj.AddedOrderNo = m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			List.Insert(index, obj);
		}

		public void Remove(CDictTVWallServer obj) {
			List.Remove(obj);
		}

		public void CopyTo(CDictTVWallServer[] arrObj, int index) {
			List.CopyTo(arrObj, index);
		}

		/// <summary>
		/// Returns the first item whose AssertID equals psAssertID by the == operator, or null when
		/// none matches.
		/// </summary>
		public CDictTVWallServer Find(string psAssertID) {
			CDictTVWallServer obj = null;
			int i;

			for (i = 0; i < Count; i++) {
				if (((CDictTVWallServer) List[i]).AssertID == psAssertID) {
					obj = (CDictTVWallServer) List[i];
					break;
				}
			}
			return obj;
		}

		/// <summary>
		/// Looks up by the number stamped when the item was added, not by list position.
		/// </summary>
		public CDictTVWallServer FindByOrder(int pnAddedOrderNo) {
			CDictTVWallServer obj = null;
			int i;

			for (i = 0; i < Count; i++) {
				if (((CDictTVWallServer) List[i]).AddedOrderNo == pnAddedOrderNo) {
					obj = (CDictTVWallServer) List[i];
					break;
				}
			}
			return obj;
		}


		/// <summary>
		/// Typed enumerator so foreach over a CDictTVWallServers variable yields CDictTVWallServer
		/// directly.
		/// </summary>
		public CDictTVWallServersEnumerator GetEnumerator() {
			return new CDictTVWallServersEnumerator(this);
		}

		/// <summary>
		/// Counter starts at 1, so the first object added to an empty collection gets AddedOrderNo
		/// 1.
		/// </summary>
		private int m_NextAddedOrderNo = 1;
		public int NextAddedOrder { get { return m_NextAddedOrderNo; } }
	}

	/// <summary>
	/// Forwards to the collection's own enumerator and only adds a typed Current.
	/// </summary>
	public class CDictTVWallServersEnumerator : System.Collections.IEnumerator {
		private System.Collections.IEnumerator _enumerator;
		private System.Collections.IEnumerable _temp;

		/// <summary>
		/// The inner enumerator is taken here once, so altering the collection afterwards makes the
		/// next MoveNext throw.
		/// </summary>
		public CDictTVWallServersEnumerator(CDictTVWallServers mappings) {
			this._temp = ((System.Collections.IEnumerable) (mappings));
			this._enumerator = _temp.GetEnumerator();
		}

		public CDictTVWallServer Current {
			get {
				return ((CDictTVWallServer) (_enumerator.Current));
			}
		}

		object System.Collections.IEnumerator.Current {
			get {
				return _enumerator.Current;
			}
		}

		public bool MoveNext() {
			return _enumerator.MoveNext();
		}

		bool System.Collections.IEnumerator.MoveNext() {
			return _enumerator.MoveNext();
		}

		/// <summary>
		/// The public Reset and the explicit interface Reset move the same inner enumerator back to
		/// before the first item.
		/// </summary>
		public void Reset() {
			_enumerator.Reset();
		}

		void System.Collections.IEnumerator.Reset() {
			_enumerator.Reset();
		}
	}
}
