using System;
using System.Data;
using System.Collections;
using SecWiboDal;
using System.Xml.Serialization;

namespace WebBLL
{
    #region Entity
    [Serializable]
	public class CDeviceItemPageShowEntity
	{
        #region Member Variables
		private	int m_SeqNO;
		private	string m_DeviceID;
		private	string m_ItemCode;
		private	string m_ItemName;
		private	string m_UcControlName;
		private	bool m_Status;
		private int m_NewCode;
		private bool m_IsNewAdded=false;
		private bool m_IsDeleted=false;
		private	int	m_AddedOrderNo;
		private	string	m_CallerLanguage;
		#endregion
		#region Property
		public int SeqNO
		{
			get {	return m_SeqNO;}
			set { m_SeqNO = value;}
		}
		public string DeviceID
		{
			get {	return m_DeviceID;}
			set { m_DeviceID = value;}
		}
		public string ItemCode
		{
			get {	return m_ItemCode;}
			set { m_ItemCode = value;}
		}
		public string ItemName
		{
			get {	return m_ItemName;}
			set { m_ItemName = value;}
		}
		public string UcControlName
		{
			get {	return m_UcControlName;}
			set { m_UcControlName = value;}
		}
		public bool Status
		{
			get {	return m_Status;}
			set { m_Status = value;}
		}
		public int NewCode
		{
			get { return m_NewCode;}
			set { m_NewCode=value;}
		}
		public bool IsNewAdded
		{ 
			get {	return m_IsNewAdded;}
			set { m_IsNewAdded = value;}
		}
		public bool IsDeleted
		{
			get {	return m_IsDeleted;}
			set { m_IsDeleted = value;}
		}
		public int AddedOrderNo
		{
			get {	return m_AddedOrderNo;}
			set { m_AddedOrderNo = value;}
		}
		public string CallerLanguage
		{
			get {	return m_CallerLanguage;}
			set { m_CallerLanguage = value;}
		}
		#endregion
		#region constructors
		public CDeviceItemPageShowEntity()
		{
			SetDefaultValue(); 
		} 

		#endregion

		#region other functions
		public CDeviceItemPageShowEntity Copy()
		{
			CDeviceItemPageShowEntity loValue = new CDeviceItemPageShowEntity();
			loValue.SeqNO = this.m_SeqNO;
			loValue.DeviceID = this.m_DeviceID;
			loValue.ItemCode = this.m_ItemCode;
			loValue.ItemName = this.m_ItemName;
			loValue.UcControlName = this.m_UcControlName;
			loValue.Status = this.m_Status;
			loValue.NewCode = this.m_NewCode;
			loValue.IsNewAdded = this.m_IsNewAdded;
			loValue.IsDeleted = this.m_IsDeleted;
			loValue.AddedOrderNo = this.m_AddedOrderNo;
			return loValue;
		} 
        public static readonly string ClassName="CDeviceItemPageShowEntity";

        #endregion 
        #region database operation
		/// <summary>
		/// 保存Edit的數據。
		/// </summary>
		public bool Save(CDAL	poDAL)
		{
			string			lsCmdType="";		//儲存命令類型
			CDAL			loDAL=null;	//資料處理層對象
            
            // Same mapping as the other entities: new and deleted sends nothing and returns true,
            // new sends NEW, loaded and deleted sends DELETE, loaded sends EDIT.
            if(this.IsNewAdded == true)		//增加的記錄。
			{
				if(this.IsDeleted == true)	//增加後又刪除的，不用處理
				{
					return true;
				}
				lsCmdType="NEW";			//資料處理層命令類型  為NEW
			}
			else 
			{
				if(this.IsDeleted == true)	//刪除的記錄。
				{
					lsCmdType="DELETE";		//資料處理層命令類型  為 DELETE
				}
				else						//修改的記錄。
				{
					lsCmdType="EDIT";		//資料處理層命令類型  為 EDIT
				}
			}
			
			// Zero means no key, so EDIT and DELETE are refused before a connection is opened.
			if(lsCmdType!="NEW")			//不是增加時檢查是否有索引欄位
			{
				if(this.m_SeqNO==0)
				{
					throw(new Exception(ClassName + ".Save:SeqNO can not be empty."));
				}
			}
			
             
			// Only a CDAL created here is closed below; one passed in by the caller stays open, on
			// success and on failure.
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
				if(lsCmdType=="DELETE")
				{
					loDAL.CmdType = CmdType.StoreProcedure;
					loDAL.ExecNonQuery("DeviceItemPageShowSelDel_sp",
										"'zh-tw'",
										"'DELETE'",
										this.m_SeqNO
										);
				}
				else
				{
					loDAL.CmdType = CmdType.StoreProcedure;
					loDAL.ExecNonQuery("DeviceItemPageShowNewEdt_sp",
										"'zh-tw'",
										lsCmdType,
										this.m_SeqNO,
										CUtility.ToSQL(this.m_DeviceID,"STRING"),
										CUtility.ToSQL(this.m_ItemCode,"STRING"),
										"N" + CUtility.ToSQL(this.m_ItemName,"STRING"),
										CUtility.ToSQL(this.m_UcControlName,"STRING"),
										CUtility.BoolToInt(this.m_Status),
										this.m_NewCode
										);
				}

				if (poDAL == null)
				{
					loDAL.CloseConn();
				}
				return true;
			}
			catch(System.Exception err)
			{
				if (poDAL == null)
				{
					loDAL.CloseConn();
				}
				// Only the message of the original exception survives, prefixed with ClassName.
				// Since Save is declared on the entity, this always reads the entity's ClassName,
				// even for a CDeviceItemPageShow.
				throw (new Exception(ClassName + ".Save:" + err.Message ));
			}
		}
		#endregion
		#region private member functions
		private void SetDefaultValue()
		{
			// A new entity is marked as added and not deleted, with empty strings rather than null
			// in its text fields.
			m_IsNewAdded=true;
			m_IsDeleted=false;
			m_DeviceID="";
			m_ItemCode="";
			m_ItemName="";
			m_UcControlName="";
		}

		public void DataFromSource(IDataReader		pdr)
		{
			// Clearing IsNewAdded makes a later Save issue EDIT or DELETE for this row.
			m_IsNewAdded=false;
			m_IsDeleted=false;
			// DBNull becomes 0, an empty string or false, and text columns are trimmed; a column
			// missing from the reader throws instead.
			m_SeqNO = Convert.ToInt32(pdr["SeqNO"]==DBNull.Value?0:pdr["SeqNO"]);
			m_DeviceID = pdr["DeviceID"]==DBNull.Value?string.Empty:pdr["DeviceID"].ToString().Trim();
			m_ItemCode = pdr["ItemCode"]==DBNull.Value?string.Empty:pdr["ItemCode"].ToString().Trim();
			m_ItemName = pdr["ItemName"]==DBNull.Value?string.Empty:pdr["ItemName"].ToString().Trim();
			m_UcControlName = pdr["UcControlName"]==DBNull.Value?string.Empty:pdr["UcControlName"].ToString().Trim();
			m_Status = Convert.ToBoolean(pdr["Status"]==DBNull.Value?0:pdr["Status"]);
			// For a loaded row NewCode equals SeqNO.
			m_NewCode = this.m_SeqNO;
		}
		#endregion
	}
    #endregion 
	#region Single Row Handler
    /// <summary>
    ///This is DeviceItemPageShow class.
    /// </summary>
    [Serializable]
	public class CDeviceItemPageShow:WebBLL.CDeviceItemPageShowEntity
    {
		#region constructors
		public CDeviceItemPageShow():base()
		{
		}
		#endregion 
		#region other functions
		/// <summary>
		/// new hides the entity's ClassName only for code in this class; the inherited Save still
		/// uses the entity's name.
		/// </summary>
		public static readonly new string ClassName="CDeviceItemPageShow";
        #endregion
		#region public static functions
		/// <summary>
		/// This is The Get Count method.
		/// </summary>
		public static int GetCount()
		{
			int			liCount = 0;
			CDAL		loDAL = null;
			
			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.StoreProcedure;

				liCount = loDAL.ExecInt("DeviceItemPageShowSelDel_sp",
										"'zh-tw'",
										"'COUNT'"
										);

				return liCount;
			}
			catch(System.Exception err)
			{
				CExceptionWrite.WriteException("WebBLL.CDeviceItemPageShow.GetCount()",err.Message.ToString());
				throw (new Exception(ClassName + ".GetCount:Error occurred.-->" + err.Message));
			}
			finally
			{
				loDAL.CloseConn();
			}
		}
		/// <summary>
		/// This is the ifExist method.
		/// </summary>
		public static bool Exists(int pnSeqNO)
		{
			bool		lbValue= false;
			CDAL		loDAL = null;
			
			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.StoreProcedure;

				lbValue = loDAL.ExecBoolean("DeviceItemPageShowSelDel_sp",
											"'zh-tw'",
											"'EXISTS'",
											pnSeqNO
											);	
				return lbValue;
			}
			catch(System.Exception err)
			{
				CExceptionWrite.WriteException("WebBLL.CDeviceItemPageShow.Exists(int)",err.Message.ToString());
				throw (new Exception(ClassName + ".Exists:Error occurred.-->" + err.Message));
			}
			finally
			{
				loDAL.CloseConn();
			}
		}
		#endregion
		/// <summary>
		/// This is the get single Row method.
		/// </summary>
		public bool Load(
							int pnSeqNO
							)
		{	
			IDataReader loReader = null;
			CDAL		loDAL = null;
			
			
			bool		lbValue=false;
			
			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.StoreProcedure;

				loReader = loDAL.ExecReader("DeviceItemPageShowSelDel_sp",
											"'zh-tw'",
											"'ONE'",
											pnSeqNO
											);	
				if (loReader.Read())
				{
					DataFromSource(loReader);		
					lbValue = true;
				}
				else
				{
					lbValue = false;
				}
				

				return lbValue;
			}
			catch(System.Exception err)
			{
				CExceptionWrite.WriteException("WebBLL.CDeviceItemPageShow.Load(int)",err.Message.ToString());
				throw (new Exception(ClassName + ".Load:Error occurred.-->" + err.Message));
			}
			finally
			{
				// Runs on success and on failure; the reader is released before CloseConn.
				if(loReader != null)
				{
					if(!loReader.IsClosed)		loReader.Close();                    
					loReader.Dispose();
				}
				loDAL.CloseConn();
			}
		}
        #region public static functions
		/// <summary>
		/// This is the Page select method.
		/// </summary>
		public static CDeviceItemPageShows LoadPage(int pnPageIndex,int	pnPageSize)
		{
			CDeviceItemPageShow loObject;	
			CDeviceItemPageShows loObjects=null;
			IDataReader loReader=null;
			CDAL		loDAL=null;
			
			try
			{
				
				loObjects = new CDeviceItemPageShows();

				loDAL = new CDAL();
				loDAL.CmdType = CmdType.StoreProcedure;

				loReader = loDAL.ExecReader("DeviceItemPageShowSelDel_sp",
						"'zh-tw'",
						"'PAGE'",
						pnPageIndex,
						pnPageSize
						);	

				while (loReader.Read())
				{
					loObject=new CDeviceItemPageShow();
					loObject.DataFromSource(loReader);
					// Add numbers the items 1, 2, 3 in reader order through AddedOrderNo.
					loObjects.Add(loObject);
					loObject=null;
				}
				return loObjects;
			}
			catch(System.Exception err)
			{
				CExceptionWrite.WriteException("WebBLL.CDeviceItemPageShow.LoadPage(int,int)",err.Message.ToString());
				throw (new Exception(ClassName + ".LoadPage:" + err.Message));
			}
			finally
			{
				if(loReader != null)
				{
					if(!loReader.IsClosed)		loReader.Close();                    
					loReader.Dispose();
				}
				
				loDAL.CloseConn();

			}
		}
		#endregion
        /// <summary>
		/// This is the select Rows by sql method.
		/// </summary>
		public static CDeviceItemPageShows LoadBySql(string psSql)
		{
			CDeviceItemPageShow loObject;	
			CDeviceItemPageShows loObjects=null;
			IDataReader loReader=null;
			CDAL		loDAL=null;
			
			try
			{
				
				loObjects = new CDeviceItemPageShows();

				loDAL = new CDAL();
				loDAL.CmdType = CmdType.Text;

				loReader = loDAL.ExecReader(psSql);
				while (loReader.Read())
				{
					loObject=new CDeviceItemPageShow();
					loObject.DataFromSource(loReader);
					loObjects.Add(loObject);
					loObject=null;
				}
				return loObjects;
			}
			catch(System.Exception err)
			{
				CExceptionWrite.WriteException("WebBLL.CDeviceItemPageShow.LoadBySql(string)",err.Message.ToString());
				throw (new Exception(ClassName + ".LoadBySql:" + err.Message));
			}
			finally
			{
				if(loReader != null)
				{
					if(!loReader.IsClosed)		loReader.Close();                    
					loReader.Dispose();
				}
				
				loDAL.CloseConn();

			}
		}

		#region public static functions
		/// <summary>
		/// This is the getData method.
		/// </summary>
		public static CDeviceItemPageShows LoadAll()
		{
			CDeviceItemPageShow loObject;	
			CDeviceItemPageShows loObjects=null;
			IDataReader loReader=null;
			CDAL		loDAL=null;
			
			try
			{
				
				loObjects = new CDeviceItemPageShows();

				loDAL = new CDAL();
				loDAL.CmdType = CmdType.StoreProcedure;

				loReader = loDAL.ExecReader("DeviceItemPageShowSelDel_sp",
						"'zh-tw'",
						"'ALL'"
						);	

				while (loReader.Read())
				{
					loObject=new CDeviceItemPageShow();
					loObject.DataFromSource(loReader);
					loObjects.Add(loObject);
					loObject=null;
				}
				return loObjects;
			}
			catch(System.Exception err)
			{
				CExceptionWrite.WriteException("WebBLL.CDeviceItemPageShow.LoadAll()",err.Message.ToString());
				throw (new Exception(ClassName + ".LoadAll:" + err.Message));
			}
			finally
			{
				if(loReader != null)
				{
					if(!loReader.IsClosed)		loReader.Close();                    
					loReader.Dispose();
				}
				
				loDAL.CloseConn();

			}
		}
		#endregion
		
		/// <summary>
		/// This is the getData method.
		/// </summary>
		public static CDeviceItemPageShows LoadAll(string strDeviceID)
		{
			CDeviceItemPageShow loObject;	
			CDeviceItemPageShows loObjects=null;
			IDataReader loReader=null;
			CDAL		loDAL=null;
			
			try
			{
				
				loObjects = new CDeviceItemPageShows();

				loDAL = new CDAL();
				loDAL.CmdType = CmdType.StoreProcedure;

				loReader = loDAL.ExecReader("DeviceItemPageShowSelDel_sp",
						"'zh-tw'",
						"'DEVICEID'",
						CUtility.Quote(strDeviceID)
						);	

				while (loReader.Read())
				{
					loObject=new CDeviceItemPageShow();
					loObject.DataFromSource(loReader);
					loObjects.Add(loObject);
					loObject=null;
				}
				return loObjects;
			}
			catch(System.Exception err)
			{
				CExceptionWrite.WriteException("WebBLL.CDeviceItemPageShow.LoadAll(string)",err.Message.ToString());
				throw (new Exception(ClassName + ".LoadAll:" + err.Message));
			}
			finally
			{
				if(loReader != null)
				{
					if(!loReader.IsClosed)		loReader.Close();                    
					loReader.Dispose();
				}
				
				loDAL.CloseConn();

			}
		}
        #region public static functions
        
		/// <summary>
		/// This is the Delete method.
		/// </summary>
		public static bool Delete(CDAL	poDAL , 
													int pnSeqNO
													)
		{
			bool		lbValue=true;
			CDAL		loDAL;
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
				loDAL.ExecNonQuery("DeviceItemPageShowSelDel_sp",
										"'zh-tw'",
										"'DELETE'",
										pnSeqNO
										);
					
				return lbValue;
			}
			catch(System.Exception err)
			{
				CExceptionWrite.WriteException("WebBLL.CDeviceItemPageShow.Delete(CDAL,int)",err.Message.ToString());
				throw (new Exception(ClassName + ".Delete:Error occurred.-->" + err.Message));

			}
			finally
			{
				if (poDAL == null)
				{
					loDAL.CloseConn();
				}
			}
		}
		#endregion

    }
    #endregion

    #region Multiple Rows Handler
    /// <summary>
    ///This is the CDeviceItemPageShows class.
    ///Represents a strong typed collection of  CDeviceItemPageShow objects.
    /// </summary>
    [Serializable]
    public class CDeviceItemPageShows:CollectionBase 
	{
		#region NextAddedOrderNo
		/// <summary>
		/// The counter starts at 1 and only grows: adding three items gives them 1, 2 and 3 and
		/// leaves NextAddedOrder at 4. Removing one neither lowers it nor renumbers the rest.
		/// </summary>
		private int m_NextAddedOrderNo=1;

		/// <summary>
		/// Get next Order number.
		/// </summary>
		/// <value>AddedOrderNo of the CDeviceItemPageShows.</value>
		public int NextAddedOrder
		{
			get {return m_NextAddedOrderNo;}
		}
		#endregion
		#region constructor
		public CDeviceItemPageShows()
		{
		}
		/// <summary>
		/// Allow Collection Classes to be built from other collections.
		/// </summary>
		/// <param name="objs">The CDeviceItemPageShows whose elements are copied to the new collection.</param>
		public CDeviceItemPageShows(CDeviceItemPageShows objs)
		{
			// List.Add is used directly, so copied items keep their AddedOrderNo and the counter
			// carries over from the source. Both collections then hold the same objects.
			for(int i=0;i<objs.Count;i++)		
			{
				CDeviceItemPageShow obj=(CDeviceItemPageShow)objs.List[i];
				List.Add(obj);
			}
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}
		/// <summary>
		/// Allow Collection Classes to be built from array.
		/// </summary>
		/// <param name="arrObj">An array, containing objects of type CDeviceItemPageShow, with which to initialize the collection.</param>
		public CDeviceItemPageShows(CDeviceItemPageShow[] arrObj)
		{
			for(int i=0; i < arrObj.Length; i++)
			{
				CDeviceItemPageShow obj=arrObj[i];
				obj.AddedOrderNo = m_NextAddedOrderNo ;
				m_NextAddedOrderNo = m_NextAddedOrderNo + 1;
				this.Add(obj);
			}
		}
		#endregion

		#region Property 
		/// <summary>
		/// Represents the entry at the specified index of the CDeviceItemPageShow.
		/// </summary>
		/// <param name="index">The zero-based index of the entry to locate.  In C#, this property is the indexer for the CDeviceItemPageShows class.</param>
		/// <value>The entry at the specified index of the collection.</value>
		/// <exception cref="System.ArgumentOutOfRangeException"><paramref name="index">index</paramref> is outside the valid range of indexes for the collection.</exception>
		public CDeviceItemPageShow this[int index]	
		{
			get	{return ((CDeviceItemPageShow)(List[index]));}
		}
		#endregion		
		#region public matheds
		/// <summary>
		/// Determines whether a element is in the CDeviceItemPageShows.
		/// </summary>
		/// <param name="obj">The object to locate in the CDeviceItemPageShows.</param>
		/// <returns>true if value is found in the CDeviceItemPageShows; otherwise, false.</returns>
		public bool Contains(CDeviceItemPageShow obj)
		{
			return List.Contains(obj);
		}
		/// <summary>
		/// Returns the index of a element in the CDeviceItemPageShows .
		/// </summary>
		/// <param name="obj">The CDeviceItemPageShow to locate in the CDeviceItemPageShows.</param>
		/// <returns>The index of the element of value in the 
		/// CDeviceItemPageShows, if found; otherwise, -1.</returns>
		public int IndexOf(CDeviceItemPageShow obj)
		{
			return List.IndexOf(obj);
		}
		/// <summary>
		/// Adds a CDeviceItemPageShow to the end of the CDeviceItemPageShows.
		/// </summary>
		/// <param name="obj">The CDeviceItemPageShow to be added to the end of the CDeviceItemPageShows.</param>
		/// <returns>The CDeviceItemPageShows index at which the value has been added.</returns>
		public int Add(CDeviceItemPageShow obj)
		{
			// Add overwrites any AddedOrderNo the object already had, so an item moved into
			// another collection is renumbered there.
			obj.AddedOrderNo = m_NextAddedOrderNo ;
			m_NextAddedOrderNo = m_NextAddedOrderNo + 1;
			return List.Add(obj);
		}
		public void AddRange (CDeviceItemPageShows objs)
		{
			for(int i=0;i<objs.Count;i++)		
			{
				CDeviceItemPageShow obj=(CDeviceItemPageShow)objs.List[i];
				obj.AddedOrderNo = m_NextAddedOrderNo ;
				m_NextAddedOrderNo = m_NextAddedOrderNo + 1;
				this.Add(obj);
			}
		}
		public void AddRange (CDeviceItemPageShow[] arrObj)
		{
			for(int i=0; i < arrObj.Length; i++)
			{
				CDeviceItemPageShow obj=arrObj[i];
				obj.AddedOrderNo = m_NextAddedOrderNo ;
				m_NextAddedOrderNo = m_NextAddedOrderNo + 1;
				this.Add(obj);
			}
		}
		/// <summary>
		/// Inserts a element into the CDeviceItemPageShows at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index at which value should be inserted.</param>
		/// <param name="obj">The CDeviceItemPageShow to insert.</param>
		/// <exception cref="System.ArgumentOutOfRangeException"><paramref name="index">index</paramref> is outside the valid range of indexes for the collection.</exception>
		public void Insert(int index, CDeviceItemPageShow obj)
		{
			// The inserted item still gets the next number, so AddedOrderNo reflects when an item
			// was added, not its index.
			obj.AddedOrderNo = m_NextAddedOrderNo ;
			m_NextAddedOrderNo = m_NextAddedOrderNo + 1;
			List.Insert(index, obj);
		}
		/// <summary>
		/// Removes a element from the CDeviceItemPageShows.
		/// </summary>
		/// <param name="obj">The CDeviceItemPageShow to remove from the CDeviceItemPageShows.</param>
		public void Remove(CDeviceItemPageShow obj)
		{
			List.Remove(obj);
		}
		/// <summary>
		/// Copies the entire CDeviceItemPageShows to a compatible one-dimensional Array, 
		/// starting at the specified index of the target array.
		/// </summary>
		/// <param name="arrObj">The one-dimensional Array that is the destination of the elements copied from 
		/// CDeviceItemPageShows. The Array must have zero-based indexing.</param>
		/// <param name="index">The zero-based index in array at which copying begins.</param>
		/// <exception cref="System.ArgumentOutOfRangeException"><paramref name="index">index</paramref> is outside the valid range of indexes for the collection.</exception>
		/// <exception cref="System.ArgumentNullException"><paramref name="arrObj">arrObj</paramref> is a null reference</exception>
		/// <exception cref="System.ArgumentException"><paramref name="index">index</paramref> is equal to or greater than the length of <paramref name="arrObj">arrObj</paramref>
		/// <para>-or-</para>
		/// <para>The number of elements in the source CDeviceItemPageShows is greater than the available space from <paramref name="index">index</paramref> to the end of the destination <paramref name="arrObj">arrObj</paramref>.</para></exception>
		public void CopyTo(CDeviceItemPageShow[] arrObj, int index)
		{
			List.CopyTo(arrObj, index);
		}
		/// <summary>
		/// Linear scan that returns the first match or null. Unsaved items all have SeqNO 0, so
		/// searching for 0 returns only the first of them.
		/// </summary>
		public CDeviceItemPageShow Find(int pnSeqNO	)
		{
			CDeviceItemPageShow loValue = null;
			for(int i=0;i<Count;i++)
			{
				if (((CDeviceItemPageShow)List[i]).SeqNO	== pnSeqNO)
				{
					loValue = (CDeviceItemPageShow)List[i];
					break;
				}
			}
			return loValue;
		}
		/// <summary>
		/// Returns the first item with this AddedOrderNo, or null when none matches.
		/// </summary>
		public CDeviceItemPageShow FindByOrder(int pnAddedOrderNo)
		{
			CDeviceItemPageShow loValue = null;
			for(int i=0;i<Count;i++)
			{
				if (((CDeviceItemPageShow)List[i]).AddedOrderNo == pnAddedOrderNo)
				{
					loValue = (CDeviceItemPageShow)List[i];
					break;
				}	
			}
			return loValue;
		}
		/// <summary>
		/// Returns an enumerator that can iterate through the CDeviceItemPageShows.
		/// </summary>
		/// <returns>An enumerator for the CDeviceItemPageShows.</returns>
		new public CDeviceItemPageShowsEnumerator GetEnumerator()
		{
			return new CDeviceItemPageShowsEnumerator(this);
		}
		#endregion 
	} 

	/// <summary>
	/// This is an enumerator for a <see cref="CDeviceItemPageShows" />.
	/// </summary>
	public class CDeviceItemPageShowsEnumerator:System.Collections.IEnumerator 
	{
		private System.Collections.IEnumerator _enumerator;
		private System.Collections.IEnumerable _temp;

        
		/// <summary>
		/// Initializes a new instance of the DeviceItemPageShowsEnumerator class.
		/// </summary>
		/// <param name="mappings">The DeviceItemPageShows to enumerate.</param>
		public CDeviceItemPageShowsEnumerator(CDeviceItemPageShows mappings)
		{
			// Wraps the collection's own enumerator; Current casts each item to
			// CDeviceItemPageShow.
			this._temp = ((System.Collections.IEnumerable)(mappings));
			this._enumerator = this._temp.GetEnumerator();
		}
		/// <summary>
		/// Represents the current CDeviceItemPageShow.
		/// </summary>
		/// <value>The current element in the collection.</value>
		/// <remarks> 
		/// <para>Calling <b>Current</b> when the index is 
		/// positioned before or after the enumerated portion of the underlying CDeviceItemPageShows
		/// will throw an exception.</para> 
		/// </remarks> 
		public CDeviceItemPageShow Current
		{
			get	{return ((CDeviceItemPageShow)(_enumerator.Current));}
		}
		object System.Collections.IEnumerator.Current 
		{
			get	{return _enumerator.Current;}
		}
		/// <summary>
		/// Moves to the next element in the CDeviceItemPageShows collection.
		/// </summary>
		/// <returns>true if the enumerator was successfully advanced to the next element; 
		/// false if the enumerator has advanced past the end of the CDeviceItemPageShows collection.</returns>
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

	#endregion	
} 
