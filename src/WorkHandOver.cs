/*
 * Reads and deletes work hand-over rows. CWorkHandOver adds static and instance loaders on top of
 * CWorkHandOverEntity, and CWorkHandOvers with its enumerator holds the loaded objects. Each
 * loader opens its own CDAL and either calls WorkHandOverSelDel_sp with a mode string such as
 * 'COUNT', 'ONE', 'PAGE' or 'ALL' or runs raw SQL. It fills objects through DataFromSource and
 * closes the connection in finally, along with the reader where one is used. Delete can run on a
 * caller's CDAL and then leaves it open. WorkHandOverByAreaAndTimeAndCaptainGet builds a filtered
 * SELECT and runs it through LoadBySql2, which returns a DataSet instead of objects. Add and
 * Insert stamp each object with a running AddedOrderNo kept by the collection.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Security;
using System.Security.Cryptography;
using SecWiboDal;
namespace WebBLL{
	#region CWorkHandOver
	[Serializable()]
	public class CWorkHandOver:CWorkHandOverEntity
	{
		/// <summary>
		/// Prefix for the messages of exceptions this class's methods rethrow.
		/// </summary>
		public static readonly string ClassName = "CWorkHandOver";
		public CWorkHandOver()
		{
		}
		public static Int32 GetCount()
		{
			Int32 nCount = 0;
			CDAL oDAL = null;
			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.SP;
				// Returns the row count the procedure reports in 'COUNT' mode; any failure is
				// rethrown with the message prefixed "CWorkHandOver.GetCount:Error occurred.-->".
				nCount = oDAL.ExecInt("WorkHandOverSelDel_sp","'zh-tw'","'COUNT'");
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName + ".GetCount:Error occurred.-->" + ex.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			return nCount;
		}
		public static Boolean Exists(Int32 pnSeqNO)
		{
			Boolean lbResult = false;
			CDAL oDAL = null;
			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.SP;
				// 'EXISTS' mode with the SeqNO key; ExecBoolean turns the procedure's answer into
				// the returned Boolean.
				lbResult = oDAL.ExecBoolean("WorkHandOverSelDel_sp","'zh-tw'","'EXISTS'",pnSeqNO);
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName + ".Exists:Error occurred.-->" + ex.Message);
			}
			finally
			{
				oDAL.CloseConn();
			}
			return lbResult;
		}
		public Boolean Load(Int32 pnSeqNO)
		{
			IDataReader odr = null;
			CDAL oDAL = null;
			Boolean lbResult = false;
			try
			{
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.SP;
				odr = oDAL.ExecReader("WorkHandOverSelDel_sp","'zh-tw'","'ONE'",pnSeqNO);
				// Only the first row is used. With no row the method returns false and leaves the
				// current field values as they were, so callers must check the result before using
				// the object.
				if(odr.Read())
				{
					DataFromSource(odr);
					lbResult = true;
				}
				else
					lbResult = false;
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName + ".Load:Error occurred.-->" + ex.Message);
			}
			finally
			{
				if(odr!=null)
				{
					if(!odr.IsClosed) odr.Close();
					odr.Dispose();
				}
				oDAL.CloseConn();
			}
			return lbResult;
		}
		public static CWorkHandOvers LoadPage(Int32 pnPageIndex, Int32 pnPageSize)
		{
			CWorkHandOver obj;
			CWorkHandOvers objs=null;
			IDataReader odr = null;
			CDAL oDAL = null;
			try
			{
				objs = new CWorkHandOvers();
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.SP;
				// Page index and page size are forwarded unchanged; which rows make up a page is
				// decided inside the procedure, and the returned rows are added in reader order.
				odr = oDAL.ExecReader("WorkHandOverSelDel_sp","'zh-tw'","'PAGE'", pnPageIndex, pnPageSize);

				while(odr.Read())
				{
					obj = new CWorkHandOver();
					obj.DataFromSource(odr);
					objs.Add(obj);
					obj = null;
				}
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName + ".LoadPage:" + ex.Message);
			}
			finally
			{
				if(odr!=null)
				{
					if(!odr.IsClosed) odr.Close();
					odr.Dispose();
				}
				oDAL.CloseConn();
			}
			return objs;
		}
		public static CWorkHandOvers LoadBySql(string psSql)
		{
			CWorkHandOver obj;
			CWorkHandOvers objs=null;
			IDataReader odr = null;
			CDAL oDAL = null;
			try
			{
				objs = new CWorkHandOvers();
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.SQL;
				// psSql is executed as SQL text exactly as given, and each returned row is turned
				// into an object through DataFromSource.
				odr = oDAL.ExecReader(psSql);
				
				while(odr.Read())
				{
					obj = new CWorkHandOver();
					obj.DataFromSource(odr);
					objs.Add(obj);
					obj = null;
				}
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName + ".LoadBySql:" + ex.Message);
			}
			finally
			{
				if(odr!=null)
				{
					if(!odr.IsClosed) odr.Close();
					odr.Dispose();
				}
				oDAL.CloseConn();
			}
			return objs;
		}
		public static CWorkHandOvers LoadAll()
		{
			CWorkHandOver obj;
			CWorkHandOvers objs=null;
			IDataReader odr = null;
			CDAL oDAL = null;
			try
			{
				objs = new CWorkHandOvers();
				oDAL = new CDAL();
				oDAL.CmdType = CmdType.SP;
				// 'ALL' mode: every row the procedure returns becomes one object in the
				// collection.
				odr = oDAL.ExecReader("WorkHandOverSelDel_sp","'zh-tw'","'ALL'");

				while(odr.Read())
				{
					obj = new CWorkHandOver();
					obj.DataFromSource(odr);
					objs.Add(obj);
					obj = null;
				}
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName + ".LoadAll:" + ex.Message);
			}
			finally
			{
				if(odr!=null)
				{
					if(!odr.IsClosed) odr.Close();
					odr.Dispose();
				}
				oDAL.CloseConn();
			}
			return objs;
		}
		public static Boolean Delete(CDAL poDAL, Int32 pnSeqNO)
		{
			Boolean lbResult=true;
			CDAL oDAL;
			// With poDAL supplied the delete runs on that connection and it stays open for the
			// caller's further commands; a CDAL created here is closed in finally. The result is
			// true whenever no exception escapes.
			if (poDAL==null)
			{
				oDAL = new CDAL();
			}
			else
			{
				oDAL = poDAL;
			}
			try
			{
				oDAL.CmdType = CmdType.SP;
				oDAL.ExecNonQuery("WorkHandOverSelDel_sp","'zh-tw'","'DELETE'", pnSeqNO);
			}
			catch(Exception ex)
			{
				throw new Exception(ClassName + ".Delete:Error occurred.-->" + ex.Message);
			}
			finally
			{
				if (poDAL==null)
				{
					oDAL.CloseConn();
				}
			}
			return lbResult;
		}
		#region 自定義
        public static DataSet LoadBySql2(string psSql)
        {
            CDAL oDAL = null;
            DataSet ds = null;

            try
            {
                oDAL = new CDAL();
                oDAL.CmdType = CmdType.SQL;

                ds = oDAL.GetDataSet(psSql);
            }
            catch (Exception ex)
            {
                // Failures are written through CExceptionWrite instead of being rethrown, so the
                // method then returns a null ds and callers must test for null.
                CExceptionWrite.WriteException("WebBLL.CWorkHandOver.LoadBySql2(string)", ex.Message.ToString());
            }
            finally
            {
                oDAL.CloseConn();
            }

            return ds;
        }

        public static DataSet WorkHandOverByAreaAndTimeAndCaptainGet(string ManageArea, string STime, string HandOverCaptain)
        {
            DataSet ds;
            // 2>1 is always true, so each optional filter below can be appended as " AND ..."
            // without tracking whether it is the first condition; with all three arguments blank
            // the query returns every WorkHandOver row.
            string sql = "" +
                "  SELECT SeqNO, HandOverCaptain, HandOverTeam, WorkTxtComplete, WorkTxtUndone, NextShiftCaptain, NextShiftTeam, STime, ETime, Notes, ManageArea FROM WorkHandOver" +
                " WHERE  2>1 ";

            string sqlAnd = " AND ";


            // A filter is added only when its argument is non-blank after trimming; ManageArea and
            // HandOverCaptain are compared for equality with the quoted value.
            if (ManageArea.Trim().Length > 0)
            {
                sql += sqlAnd;
                sql += " ManageArea =" + CUtility.Quote(ManageArea);
            }

            if (STime.Trim().Length > 0)
            {
                // An STime that CUtility.IsDate rejects is skipped without error, and the query
                // then runs with no time filter.
                if (CUtility.IsDate(STime))
                {
                    // The window runs from the given value to the next day: for an input D the
                    // condition is STime >= D and STime < (D plus one day) as a short date string
                    // in the current culture, so an input carrying a time of day starts at that
                    // time but still ends at the following midnight.
                    DateTime dt = DateTime.Parse(STime);
                    sql += sqlAnd;
                    sql += " STime >=" + CUtility.Quote(STime) + "and STime < " + CUtility.Quote(dt.AddDays(1).ToShortDateString());
                }

            }

            if (HandOverCaptain.Trim().Length > 0)
            {
                sql += sqlAnd;
                sql += " HandOverCaptain =" + CUtility.Quote(HandOverCaptain);
            }
            // Null when LoadBySql2 hit an error.
            ds = CWorkHandOver.LoadBySql2(sql);
            return ds;
        }
		#endregion 自定義
	}
	#endregion CWorkHandOver
	#region CWorkHandOvers
	[Serializable()]	
	public class CWorkHandOvers:System.Collections.CollectionBase
	{
		/// <summary>
		/// Counter for the next AddedOrderNo. It starts at 1 and only grows, and Remove never
		/// lowers it, so numbers are not reused within one collection. For example, three Add calls
		/// stamp 1, 2 and 3 and leave NextAddedOrder at 4, and removing the second item still
		/// leaves 4.
		/// </summary>
		private Int32	m_NextAddedOrderNo=1;	// 先預設從1開始

		/// <summary>
		/// 取得下一個新增的AddedOrderNo值
		/// </summary>
		public Int32 NextAddedOrder
		{
			get { return m_NextAddedOrderNo;}
		}
		public CWorkHandOvers(){}
		/// <summary>
		/// 此建構式可將另一個CWorkHandOvers集合中的物件加入本物件集合
		/// </summary>
		public CWorkHandOvers(CWorkHandOvers objs)
		{
			// The same object references go into the new list without being restamped, and the
			// counter is carried over so later adds continue after the source's numbers.
			for (int i=0; i< objs.Count;i++)
			{
				CWorkHandOver obj=(CWorkHandOver)objs.List[i];
				List.Add(obj);
			}
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}
		/// <summary>
		/// 此建構式可將一個CWorkHandOver[]陣列初始化為本物件集合
		/// </summary>
		/// <param name="arrObj"></param>
		public CWorkHandOvers(CWorkHandOver[] arrObj)
		{
			for (int i=0; i< arrObj.Length;i++)
			{
				CWorkHandOver obj=arrObj[i];
				//先設定XAddedOrderNo屬性值為下一個新增數字
				obj.AddedOrderNo=m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				Add(obj);
			}
		}

		public CWorkHandOver this[int index]
		{
			get{return (CWorkHandOver)List[index];}
		}

		/// <summary>
		/// 可用以判斷是否存在於集合之中
		/// </summary>
		public bool Contains(CWorkHandOver obj)
		{
			return List.Contains(obj);
		}

		/// <summary>
		/// 可用來找出某一個物件所在集合中的位置
		/// </summary>
		public Int32 IndexOf(CWorkHandOver obj)
		{	
			return List.IndexOf(obj);
		}

		/// <summary>
		/// 加入一個物件於集合中
		/// </summary>
		public Int32 Add(CWorkHandOver obj)
		{
			//先設定XAddedOrderNo屬性值為下一個新增數字
			obj.AddedOrderNo=m_NextAddedOrderNo;
			m_NextAddedOrderNo++;
			// Returns the position from IList.Add, which is the new item's zero-based index.
			return List.Add(obj);
		}

		/// <summary>
		/// 將另一個物件集合加入現有集合中
		/// </summary>
		public void AddRange(CWorkHandOvers objs)
		{
			for (int i=0; i< objs.Count;i++)
			{
				CWorkHandOver obj=(CWorkHandOver)objs.List[i];
				//先設定XAddedOrderNo屬性值為下一個新增數字
				obj.AddedOrderNo=m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				Add(obj);
			}    
		}
		/// <summary>
		/// 將ㄧ個CWorkHandOver[]陣列加入集合中
		/// </summary>
		public void AddRange(CWorkHandOver[] arrObj)
		{
			for (int i=0; i<  arrObj.Length;i++)
			{
				CWorkHandOver obj=arrObj[i];
				//先設定XAddedOrderNo屬性值為下一個新增數字
				obj.AddedOrderNo=m_NextAddedOrderNo;
				m_NextAddedOrderNo++;
				Add(obj);
			}    
		}

		/// <summary>
		/// 將一個物件插入集合中的index位置
		/// </summary>
		public void Insert(int index , CWorkHandOver obj)
		{
			//先設定XAddedOrderNo屬性值為下一個新增數字
			obj.AddedOrderNo=m_NextAddedOrderNo;
			// The next number is stamped regardless of index, so AddedOrderNo records the order of
			// addition, not the position in the list.
			m_NextAddedOrderNo++;
			List.Insert(index, obj);
		}

		/// <summary>
		/// 從集合中移除某一個物件
		/// </summary>
		public void Remove(CWorkHandOver obj)
		{
			// CollectionBase throws ArgumentException when obj is not in the collection; the
			// AddedOrderNo counter is left unchanged.
			List.Remove(obj);
		}

		/// <summary>
		/// 將集合複製到一個CWorkHandOver[]陣列之中
		/// </summary>
		public void CopyTo(CWorkHandOver[] arrObj, int index)
		{
			List.CopyTo(arrObj, index);
		}

		//自定義的集合方法
		/// <summary>
		/// Find Current WorkHandOver by seqNO 
		/// </summary>
		public CWorkHandOver Find(int pnSeqNO)
		{
			CWorkHandOver tmpWorkHandOver = null;

			// Linear scan that returns the first object whose SeqNO matches, or null when none
			// does.
			for(int i=0; i<this.Count; i++)
			{
				if(((CWorkHandOver)List[i]).SeqNO==pnSeqNO)
				{
					tmpWorkHandOver = (CWorkHandOver)List[i];
					break;
				}
			}
			return tmpWorkHandOver;
		}
		
		public CWorkHandOver FindByOrder(Int32 pnAddedOrderNo)
		{
			CWorkHandOver tmpWorkHandOver = null;

			for(int i=0; i<this.Count; i++)
			{
				// Returns the object stamped with that number, or null; because the counter only
				// grows, Add and Insert never give two objects in one collection the same number.
				if(((CWorkHandOver)List[i]).AddedOrderNo==pnAddedOrderNo)
				{
					tmpWorkHandOver = (CWorkHandOver)List[i];
					break;
				}
			}
			return tmpWorkHandOver;
		}
		/// <summary>
		/// This typed GetEnumerator hides CollectionBase's, so foreach over a CWorkHandOvers
		/// variable yields CWorkHandOver items without casts.
		/// </summary>
		public CWorkHandOversEnumerator GetEnumerator()
		{
			return new CWorkHandOversEnumerator(this);
		}
	}
	public class CWorkHandOversEnumerator: System.Collections.IEnumerator
	{
		System.Collections.IEnumerator _enumerator;
		System.Collections.IEnumerable _temp;

		public CWorkHandOversEnumerator(CWorkHandOvers mappings)
		{
			_temp =  mappings;
			// Calling through IEnumerable reaches CollectionBase's own enumerator rather than
			// CWorkHandOvers.GetEnumerator, so this does not recurse; changing the collection
			// during enumeration makes MoveNext throw InvalidOperationException.
			_enumerator = _temp.GetEnumerator();
		}

		#region IEnumerator Members
		public CWorkHandOver Current
		{
			// Casts the wrapped Current; reading it before the first MoveNext or after the end
			// throws InvalidOperationException from the inner enumerator.
			get{return (CWorkHandOver) _enumerator.Current;}
		}

		object System.Collections.IEnumerator.Current
		{
			get{return _enumerator.Current;}
		}
		public bool MoveNext()
		{
			return _enumerator.MoveNext();
		}

		/// <summary>
		/// Interface calls land here and forward to the same inner enumerator as the public
		/// MoveNext.
		/// </summary>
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
		#endregion
	}
	#endregion CWorkHandOvers
}
