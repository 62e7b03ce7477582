/*
 * Maps DVR device records between the database and objects. CDictDVREntity holds one record plus
 * new and deleted flags, and Save uses those flags to pick an insert, edit or delete through the
 * DictDVRNewEdt_sp and DictDVRSelDel_sp stored procedures. CDictDVR adds loaders that call the
 * selection procedure with an action word (COUNT, EXISTS, ALL, ONE, DETAIL, DELETE, DELETE_DETAIL)
 * or run raw SQL text, and each row is filled in through DataFromSource. CDictDVRs is a typed list
 * that stamps every added entity with a running order number, and CDictDVRsEnumerator gives typed
 * foreach iteration over it. Save, Delete and DeleteDetail work on a CDAL passed in by the caller
 * and leave it open; every other call opens and then closes its own.
 */
using System;
using System.Web;
using System.Data;
using SecWiboDal;

namespace WebBLL
{
	[Serializable]
	public class CDictDVREntity
	{
		/// <summary>
		/// Prefixes the messages thrown by Save. Save is declared here, so it reports
		/// "CDictDVREntity" even when called on a CDictDVR, whose own ClassName only hides this
		/// one.
		/// </summary>
		public static readonly string ClassName = "CDictDVREntity";
		
		#region private member
		
		/// <summary>
		/// Record key. An empty string means no key: Save then refuses EDIT and DELETE, and
		/// DataAssert returns null.
		/// </summary>
		private string	    m_AssertID;
		private string	    m_DvrName;
		private int	    m_DvrVideoIn;
		private int	    m_DvrVideoOut;
		private int	    m_DvrAlarmIn;
		private int	    m_DvrAlarmOut;
		private int	    m_DvrSoundIn;
		private int	    m_DvrSoundOut;
		private string	    m_DvrFactory;
		private string	    m_DvrIP;
		private string	    m_DvrUserName;
		private string	    m_DvrPassword;
		private int	    m_DvrPort;
		
	
		// for Collection
		private bool	    m_IsNewAdded;
		/// <summary>
		/// Together with m_IsNewAdded, this flag decides which operation Save performs, so both
		/// must be kept accurate before Save is called.
		/// </summary>
		private bool	    m_IsDeleted;
		/// <summary>
		/// Stamped by CDictDVRs when the entity is added or inserted, and matched by FindByOrder.
		/// </summary>
		private int    m_AddedOrderNo;
		private string  m_CallerLanguage;

		// For parent
		private CDataAssert m_DataAssert;
		
		#endregion
		
		#region public property


		public string AssertID
		{
			get
			{
				return m_AssertID ;
			}
			set
			{
				m_AssertID = value ;
			}
		}
		public string DvrName
		{
			get
			{
				return m_DvrName ;
			}
			set
			{
				m_DvrName = value ;
			}
		}
		public int DvrVideoIn
		{
			get
			{
				return m_DvrVideoIn ;
			}
			set
			{
				m_DvrVideoIn = value ;
			}
		}
		public int DvrVideoOut
		{
			get
			{
				return m_DvrVideoOut ;
			}
			set
			{
				m_DvrVideoOut = value ;
			}
		}
		public int DvrAlarmIn
		{
			get
			{
				return m_DvrAlarmIn ;
			}
			set
			{
				m_DvrAlarmIn = value ;
			}
		}
		public int DvrAlarmOut
		{
			get
			{
				return m_DvrAlarmOut ;
			}
			set
			{
				m_DvrAlarmOut = value ;
			}
		}
		public int DvrSoundIn
		{
			get
			{
				return m_DvrSoundIn ;
			}
			set
			{
				m_DvrSoundIn = value ;
			}
		}
		public int DvrSoundOut
		{
			get
			{
				return m_DvrSoundOut ;
			}
			set
			{
				m_DvrSoundOut = value ;
			}
		}
		public string DvrFactory
		{
			get
			{
				return m_DvrFactory ;
			}
			set
			{
				m_DvrFactory = value ;
			}
		}
		public string DvrIP
		{
			get
			{
				return m_DvrIP ;
			}
			set
			{
				m_DvrIP = value ;
			}
		}
		public string DvrUserName
		{
			get
			{
				return m_DvrUserName ;
			}
			set
			{
				m_DvrUserName = value ;
			}
		}
		public string DvrPassword
		{
			get
			{
				return m_DvrPassword ;
			}
			set
			{
				m_DvrPassword = value ;
			}
		}
		public int DvrPort
		{
			get
			{
				return m_DvrPort ;
			}
			set
			{
				m_DvrPort = value ;
			}
		}
		
		// For collection
		 public bool  IsNewAdded
		{
			get
			{
				return m_IsNewAdded ;
			}
			set
			{
				m_IsNewAdded = value ;
			}
		}

		
		 public bool  IsDeleted
		{
			get
			{
				return m_IsDeleted ;
			}
			set
			{
				m_IsDeleted = value ;
			}
		}

		
		public int AddedOrderNo
		{
			get
			{
				return m_AddedOrderNo ;
			}
			set
			{
				m_AddedOrderNo = value ;
			}
		}
		
		public string CallerLanguage
		{
			get
			{
				return m_CallerLanguage ;
			}
			set
			{
				m_CallerLanguage = value ;
			}
		}
		
		// For parent
		public CDataAssert DataAssert
		{
			// Nothing is cached. Each read calls Exists and, if the record is found, builds and
			// loads a fresh CDataAssert. It returns null when the key is empty or no such record
			// exists.
			get
			{
				if ( m_AssertID != "" )
				{
					if ( CDataAssert.Exists( AssertID ) )
					{
						m_DataAssert  = new CDataAssert();
						m_DataAssert.Load( m_AssertID );
					}
					else	
					{
						m_DataAssert = null;
					}
				}
				else
				{
					m_DataAssert = null;
				}
				return m_DataAssert;
			}
		}
		
		#endregion
		
		/// <summary>
		/// Through SetDefaultValue, a new entity starts as new and not deleted, with empty strings
		/// and zero integers, so a first Save inserts it.
		/// </summary>
		public CDictDVREntity() 
		{
			SetDefaultValue();
		}
		
		/// <summary>
		/// Builds a separate entity with the same field values and the same new, deleted and
		/// order-number state, so saving the copy picks the same operation as saving the original.
		/// </summary>
		public CDictDVREntity Copy()
		{
			CDictDVREntity loEntity = new CDictDVREntity();
			loEntity.AssertID = this.m_AssertID;
			loEntity.DvrName = this.m_DvrName;
			loEntity.DvrVideoIn = this.m_DvrVideoIn;
			loEntity.DvrVideoOut = this.m_DvrVideoOut;
			loEntity.DvrAlarmIn = this.m_DvrAlarmIn;
			loEntity.DvrAlarmOut = this.m_DvrAlarmOut;
			loEntity.DvrSoundIn = this.m_DvrSoundIn;
			loEntity.DvrSoundOut = this.m_DvrSoundOut;
			loEntity.DvrFactory = this.m_DvrFactory;
			loEntity.DvrIP = this.m_DvrIP;
			loEntity.DvrUserName = this.m_DvrUserName;
			loEntity.DvrPassword = this.m_DvrPassword;
			loEntity.DvrPort = this.m_DvrPort;
			loEntity.IsNewAdded = this.m_IsNewAdded;
			loEntity.IsDeleted = this.m_IsDeleted;
			loEntity.AddedOrderNo = this.m_AddedOrderNo;
			return loEntity;
		}


		// The Save() method holds the actual code to use a Sql Server stored
		// procedure to persist the contents of this object to SQL Server.
		//
		// If poDAL is null, a new CDAL is created and its connection is closed here.
		// 
		// New and edited entities are written with the DictDVRNewEdt_sp stored procedure,
		// deleted entities are removed with the DictDVRSelDel_sp stored procedure.
		//
		// It returns a bool denoting whether the operation succeeded.
		public bool Save( CDAL poDAL )
		{
			string strOpType ="";
			// Outcome table: new and deleted means the row was never stored, so nothing is sent
			// and true is returned; new alone gives NEW; existing and deleted gives DELETE;
			// existing alone gives EDIT.
			if ( m_IsNewAdded )
			{
				if ( m_IsDeleted )
				{
					return true ;
				}
				strOpType = "NEW";
			}
			else
			{
				if ( m_IsDeleted )
				{
					strOpType = "DELETE";
				}
				else
				{
					strOpType = "EDIT";
				}
			}
			
			// Only NEW may run with an empty key; EDIT and DELETE need a key to find the row.
			if ( strOpType != "NEW" )
			{
				if ( m_AssertID.Length == 0 )
				{
					throw( new Exception( ClassName + ".Save:AssertID can not be empty." ) );
					

				}
			}
			
			CDAL loDAL;
			// Ownership rule: a connection created here is closed here on both the success and the
			// error path, while a passed-in one is left open for the caller to reuse.
			if ( poDAL == null )
			{
				loDAL = new CDAL() ;

			}
			else
			{
				loDAL = poDAL;
			}
			
			
			try
			{
				
				if ( strOpType == "DELETE" ) 
				{

					loDAL.CmdType= CmdType.AdoStoreProc;
					// A delete sends only the quoted key; the other fields are not needed.
					loDAL.ExecNonQuery("DictDVRSelDel_sp",
						 "'zh-tw'", 
						 "'DELETE'", 
						 CUtility.Quote( m_AssertID ) 
						);

				}
				else
				{

					loDAL.CmdType= CmdType.AdoStoreProc;
					// Arguments are positional and must follow the procedure's parameter order.
					// Strings go through CUtility.ToSQL and integers are passed as they are.
					loDAL.ExecNonQuery("DictDVRNewEdt_sp", 
						"'zh-tw'" ,
						strOpType, 
						CUtility.ToSQL( m_AssertID , "STRING"),
						CUtility.ToSQL( m_DvrName , "STRING"),
						m_DvrVideoIn,
						m_DvrVideoOut,
						m_DvrAlarmIn,
						m_DvrAlarmOut,
						m_DvrSoundIn,
						m_DvrSoundOut,
						CUtility.ToSQL( m_DvrFactory , "STRING"),
						CUtility.ToSQL( m_DvrIP , "STRING"),
						CUtility.ToSQL( m_DvrUserName , "STRING"),
						CUtility.ToSQL( m_DvrPassword , "STRING"),
						m_DvrPort
						);

				}
				if ( poDAL == null )
				{
					loDAL.CloseConn() ;
				}
				return true;
			}
			catch ( Exception e )
			{
				if ( poDAL == null )
				{
					loDAL.CloseConn() ;
				}
				// Rethrows a plain Exception whose message is the class prefix plus the original
				// message, for example "CDictDVREntity.Save:" followed by the database error text.
				throw( new Exception( ClassName + ".Save:" + e.Message ) );
			}
			
			
		}
		//  end of Save()
		
		// SetDefaultValue()
		private void SetDefaultValue()
		{
			// The integer fields, AddedOrderNo and CallerLanguage are left at whatever they
			// already hold, which is 0 or null on a freshly built object.
			m_IsNewAdded = true ;
			m_IsDeleted = false ;
			m_AssertID = "";
			m_DvrName = "";
			m_DvrFactory = "";
			m_DvrIP = "";
			m_DvrUserName = "";
			m_DvrPassword = "";
		}
		
		
		//  DataFromSource( IDataReader pdr )
		public void DataFromSource( System.Data.IDataReader pdr )
		{
			// Marks the entity as already stored, so a later Save issues EDIT, or DELETE once
			// IsDeleted is set, and never NEW.
			m_IsNewAdded = false ;
			m_IsDeleted = false ;

			
			
			// Each named column must be present in the reader. A DBNull string becomes empty and
			// other strings are trimmed, so " Cam1 " is stored as "Cam1".
			m_AssertID = ( pdr[ "AssertID" ] == DBNull.Value ) 
					?  string.Empty : pdr[ "AssertID" ].ToString().Trim() ;
			m_DvrName = ( pdr[ "DvrName" ] == DBNull.Value ) 
					?  string.Empty : pdr[ "DvrName" ].ToString().Trim() ;
			// A DBNull integer column becomes 0. Any other value goes through Convert.ToInt32,
			// which throws if the value cannot be converted.
			m_DvrVideoIn = Convert.ToInt32((pdr[ "DvrVideoIn" ] == DBNull.Value)
					? (object) 0 : pdr[ "DvrVideoIn" ]) ;
			m_DvrVideoOut = Convert.ToInt32((pdr[ "DvrVideoOut" ] == DBNull.Value)
					? (object) 0 : pdr[ "DvrVideoOut" ]) ;
			m_DvrAlarmIn = Convert.ToInt32((pdr[ "DvrAlarmIn" ] == DBNull.Value)
					? (object) 0 : pdr[ "DvrAlarmIn" ]) ;
			m_DvrAlarmOut = Convert.ToInt32((pdr[ "DvrAlarmOut" ] == DBNull.Value)
					? (object) 0 : pdr[ "DvrAlarmOut" ]) ;
			m_DvrSoundIn = Convert.ToInt32((pdr[ "DvrSoundIn" ] == DBNull.Value)
					? (object) 0 : pdr[ "DvrSoundIn" ]) ;
			m_DvrSoundOut = Convert.ToInt32((pdr[ "DvrSoundOut" ] == DBNull.Value)
					? (object) 0 : pdr[ "DvrSoundOut" ]) ;
			m_DvrFactory = ( pdr[ "DvrFactory" ] == DBNull.Value ) 
					?  string.Empty : pdr[ "DvrFactory" ].ToString().Trim() ;
			m_DvrIP = ( pdr[ "DvrIP" ] == DBNull.Value ) 
					?  string.Empty : pdr[ "DvrIP" ].ToString().Trim() ;
			m_DvrUserName = ( pdr[ "DvrUserName" ] == DBNull.Value ) 
					?  string.Empty : pdr[ "DvrUserName" ].ToString().Trim() ;
			m_DvrPassword = ( pdr[ "DvrPassword" ] == DBNull.Value ) 
					?  string.Empty : pdr[ "DvrPassword" ].ToString().Trim() ;
			m_DvrPort = Convert.ToInt32((pdr[ "DvrPort" ] == DBNull.Value)
					? (object) 0 : pdr[ "DvrPort" ]) ;
			
		}
		
	}
	
	
	
	//  class CDictDVR ( Single Entity )
	
	
	[Serializable]
	public class CDictDVR : CDictDVREntity
	{
		/// <summary>
		/// Hides the base ClassName, so the static methods and Load below report "CDictDVR" in
		/// their messages.
		/// </summary>
		public static readonly string ClassName = "CDictDVR";

		
		// Constructor
		public CDictDVR() 
		{
		}
		
		
		//  GetCount()
		public static int GetCount()
		{
			int nCount = 0;
			CDAL loDAL = null;
			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.AdoStoreProc;
				// Sends the COUNT action and returns the integer that comes back.
				nCount = loDAL.ExecInt("DictDVRSelDel_sp",
					"'zh-tw'", 
					"'COUNT'"
					);

			}
			catch ( Exception ex )
			{
				// Each loader in this class follows the same pattern: it logs the original message
				// through CExceptionWrite, then throws a new Exception that carries the class
				// prefix.
				CExceptionWrite.WriteException( "WebBLL.CDictDVR.GetCount()", ex.Message.ToString() );
				throw( new Exception( ClassName + ".GetCount:Error occurred.-->" + ex.Message ) );
				
			}
			finally
			{
				// The finally block closes the connection after a successful return and also after
				// the rethrow.
				loDAL.CloseConn();
			}
			return nCount;
		}
		//  end of GetCount()


		//  Exists( string psAssertID )
		public static bool Exists( string psAssertID )
		{
			bool lbExists = false;
			CDAL loDAL = null;
			try
			{
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.AdoStoreProc;
				// Sends the EXISTS action with the quoted key and returns the procedure's boolean
				// answer. DataAssert relies on this same kind of check before it loads.
				lbExists = loDAL.ExecBoolean("DictDVRSelDel_sp",
					"'zh-tw'",
					"'EXISTS'", 
					CUtility.Quote( psAssertID ) 
					);

			}
			catch ( Exception ex )
			{
				CExceptionWrite.WriteException( "WebBLL.CDictDVR.Exists(string)", ex.Message.ToString() );
				throw( new Exception( ClassName + ".Exists:Error occurred.-->" + ex.Message ) );
			}
			finally
			{
				loDAL.CloseConn();
			}
			return lbExists;
		}
		// end of Exists( string psAssertID )
		
		//  LoadALL()
    public static DataSet LoadALL()
    {
        CDAL loDAL = null;
        DataSet loDataSet;

        try
        {
            loDAL = new CDAL();
            loDAL.CmdType = CmdType.AdoStoreProc;

            // Returns the whole DataSet from the ALL action. Rows are not turned into entities
            // here.
            loDataSet = loDAL.GetDataSet("DictDVRSelDel_sp",
                "'zh-tw'",
                "'ALL'"
                );
        }
        catch (Exception e)
        {
            CExceptionWrite.WriteException("WebBLL.CDataAssert.LoadALL()", e.Message.ToString());
            throw (new Exception(ClassName + ".LoadALL:" + e.Message));
        }
        finally
        {
            loDAL.CloseConn();
        }
        return loDataSet;
    }
    // end of LoadALL()
    public static DataSet LoadBySQL1(string strSQL)
    {
        CDAL loDAL = null;
        DataSet loDataSet;

        try
        {
            loDAL = new CDAL();
            // The caller supplies the complete SQL text, which runs as given with no parameters.
            loDAL.CmdType = CmdType.AdoTextSQL;

            loDataSet = loDAL.GetDataSet(strSQL,
                                         null);
        }
        catch (Exception e)
        {
            CExceptionWrite.WriteException("WebBLL.CDataAssert.LoadBySQL1(string)", e.Message.ToString());
            throw (new Exception(ClassName + ".LoadALL:" + e.Message));
        }
        finally
        {
            loDAL.CloseConn();
        }
        return loDataSet;
    }
		
    public static DataSet LoadALLDVRIPAndPort()
    {
        CDAL loDAL = null;
        DataSet loDataSet = null;

        try
        {
            loDAL = new CDAL();
            loDAL.CmdType = CmdType.AdoTextSQL;
            // An inner join, so only DVRs with at least one matching DevPortInfo row appear. A DVR
            // with several port rows appears once per row, newest CreateDate first.
            String strSQL = "select DictDVR.AssertID,DvrName,DvrIP,DVRUserName,DvrPassword,DvrPort," +
                            "PortNum,CreateDate from dbo.DictDVR, dbo.DevPortInfo " + 
                            "where DictDVR.AssertID=DevPortInfo.AssertID order by CreateDate desc";

            loDataSet = loDAL.GetDataSet(strSQL, null);
        }
        catch (Exception e)
        {
            // Unlike the other loaders, this one logs the error without rethrowing it and returns
            // null, so callers must check for null.
            CExceptionWrite.WriteException("WebBLL.CDataAssert.LoadALLDVRIPAndPort()", e.Message.ToString());
        }
        finally
        {
            loDAL.CloseConn();
        }
        return loDataSet;
    }		
//  Load single Entity and return a bool
public bool Load( string psAssertID)
{
	IDataReader dr = null;
	CDAL loDAL = null;
	bool lbLoaded = false;
	
	try
	{
		loDAL = new CDAL();
		loDAL.CmdType = CmdType.AdoStoreProc;
		// The ONE action looks up the quoted key. This is an instance method, so a match
		// overwrites this object's fields.
		dr = loDAL.ExecReader("DictDVRSelDel_sp",
			"'zh-tw'",
			"'ONE'", 
			CUtility.Quote( psAssertID ) 
			);

		// Only the first row is used. When no row is found, the method returns false and the
		// fields keep their previous values.
		if (dr.Read())
		{
			DataFromSource( dr );
			lbLoaded = true;
		}
		else
		{
			lbLoaded = false;
		}
	
	}
	catch (Exception e)
	{
		CExceptionWrite.WriteException( "WebBLL.CDictDVR.Load(string)", e.Message.ToString() );
		throw( new Exception( ClassName +  ".Load:Error occurred.-->" + e.Message ) );
	}
	finally
	{
		// The reader is closed and disposed before the connection is closed.
		if ( dr != null )
		{
			if ( !dr.IsClosed ) dr.Close();
			dr.Dispose();
		}
		loDAL.CloseConn() ;
	}
	return lbLoaded;
	
}
//  end of Load(string)

		
		// LoadBySql( string psSql )
		// return CDictDVRs
		public static CDictDVRs LoadBySql( string psSql )
		{
			CDictDVR loEntity;
			CDictDVRs loEntitys = null;

			IDataReader dr = null;
			CDAL loDAL = null;
			try
			{
				// The collection is created before the query runs, so a query with no rows returns
				// an empty collection rather than null.
				loEntitys = new CDictDVRs();
				loDAL = new CDAL();
				loDAL.CmdType = CmdType.AdoTextSQL;
				dr = loDAL.ExecReader( psSql );
				
				while(dr.Read())
				{
					loEntity= new CDictDVR() ;
					loEntity.DataFromSource( dr );
					// Going through Add numbers the entities 1, 2, 3 and so on, in reader row
					// order.
					loEntitys.Add( loEntity );
					loEntity = null;
				}
			}
			catch ( Exception e )
			{
				CExceptionWrite.WriteException( "WebBLL.CDictDVR.LoadBySql(string)", e.Message.ToString() );
				throw( new Exception( ClassName + ".LoadBySql:" + e.Message ) );
			}
			finally
			{
				if ( dr != null )
				{
					if ( !dr.IsClosed ) dr.Close();
					dr.Dispose();
				}
				loDAL.CloseConn();
			}
			return loEntitys;
		}
		// end of LoadBySql( string psSql )

		public static CDictDVRs LoadDetail( string psAssertID )
		{
			CDictDVR loEntity;
			CDictDVRs loEntitys = null;

			IDataReader dr = null;
			CDAL loDAL = null;

			// The connection is created outside the try, so a failure here reaches the caller
			// without being logged or wrapped.
			loDAL = new CDAL();
			loDAL.CmdType = CmdType.AdoStoreProc;

			try
			{
				loEntitys = new CDictDVRs();
				// The DETAIL action can return several rows for one key, and each row becomes its
				// own entity.
				dr = loDAL.ExecReader( "DictDVRSelDel_sp",
					"'zh-tw'",
					"'DETAIL'", 
					CUtility.Quote( psAssertID ) 
					);

				while(dr.Read())
				{
					loEntity= new CDictDVR() ;
					loEntity.DataFromSource( dr );
					loEntitys.Add( loEntity );
					loEntity = null;
				}
			}
			catch ( Exception e )
			{
				CExceptionWrite.WriteException( "WebBLL.CDictDVR.LoadDetail(string)", e.Message.ToString() );
				throw( new Exception( ClassName + ".LoadDetail:" + e.Message ) );
			}
			finally
			{
				if ( dr != null )
				{
					if ( !dr.IsClosed ) dr.Close();
					dr.Dispose();
				}
				loDAL.CloseConn();
			}
			return loEntitys;
		}
		// end of LoadDetail( string psAssertID )

		//  DeleteDetail()	
		public static bool DeleteDetail( CDAL poDAL, string psAssertID )
		{
			bool lbSuccessful = false;
			CDAL loDAL;
			if ( poDAL == null )
			{
				loDAL = new CDAL() ;
			}
			else
			{
				loDAL = poDAL;
			}
			// The command type is set before the try, so it applies to a connection passed in by
			// the caller as well.
			loDAL.CmdType= CmdType.AdoStoreProc;
			
			try
			{
				// Sends the DELETE_DETAIL action for the key; no row data is read back.
				loDAL.ExecNonQuery( "DictDVRSelDel_sp", 
					"'zh-tw'" ,
					"'DELETE_DETAIL'",
					CUtility.Quote( psAssertID ) 
					);
				lbSuccessful = true;
			}
			catch ( Exception e )
			{
				CExceptionWrite.WriteException( "WebBLL.CDictDVR.DeleteDetail(CDAL,string)", e.Message.ToString() );
				throw( new Exception( ClassName + ".DeleteDetail:" + e.Message ) );
			}
			if ( poDAL == null )
			{
				loDAL.CloseConn() ;
			}
			return lbSuccessful;
		}// end of DeleteDetail()
	
		//  Delete	

		// to delete one record
		// if poDAL == null, a new connection is opened and closed here; otherwise the caller closes it
		public static bool Delete(CDAL poDAL, string psAssertID)
		{
			// The result starts as true and is never cleared, so a failure reaches the caller only
			// as an exception.
			bool lbSuccessful = true;
			CDAL loDAL;
			if ( poDAL == null )
			{
				loDAL = new CDAL() ;
			}
			else
			{
				loDAL = poDAL;
			}

			try
			{
				loDAL.CmdType= CmdType.AdoStoreProc;
				// Issues the same DELETE call that Save makes for an existing entity marked
				// deleted, without needing an entity object.
				loDAL.ExecNonQuery( "DictDVRSelDel_sp", 
					"'zh-tw'" ,
					"'DELETE'",
					CUtility.Quote( psAssertID )
					);
			}
			catch ( Exception e )
			{
				CExceptionWrite.WriteException( "WebBLL.CDictDVR.Delete(CDAL,string)", e.Message.ToString() );
				throw( new Exception( ClassName + ".Delete:Error occurred.-->" + e.Message ) );
			}
			finally
			{
				if ( poDAL == null )
				{
					loDAL.CloseConn() ;
				}
			}
			return lbSuccessful;
			
		}//end of Delete(CDAL poDAL, string psAssertID)
		
	}//end of class
	
	

	
	//	P.O. class CDictDVRs ( ArrayList Of Entities )	
	
	[Serializable]
	public class CDictDVRs : System.Collections.CollectionBase
	{
		/// <summary>
		/// Starts at 1 and rises by one for each number handed out. Remove never lowers it, so a
		/// removed entity's number is not reused by later adds.
		/// </summary>
		private int	 m_NextAddedOrderNo = 1 ;

		// Constructor
		public CDictDVRs()
		{	
		}
		
		/// <summary>
		/// The new collection holds the same entity objects rather than copies, keeps their order
		/// numbers and continues numbering from the source's counter.
		/// </summary>
		public CDictDVRs( CDictDVRs objs )
		{
			for ( int i = 0; i < objs.Count; i++ )
			{
				CDictDVR obj = (CDictDVR) objs.List[i];
				List.Add( obj );
			}
			m_NextAddedOrderNo = objs.m_NextAddedOrderNo;
		}
		
		public CDictDVRs( CDictDVR[] arrObj )
		{
			for ( int i = 0; i < arrObj.Length; i++ )
			{
				CDictDVR obj = arrObj[i];
				obj.AddedOrderNo = m_NextAddedOrderNo ;
				m_NextAddedOrderNo++;
				this.Add( obj );
			}
		}
		
		// Property NextAddedOrder
		public int NextAddedOrder
		{
			get
			{
				return m_NextAddedOrderNo;
			}
		}
		
		/// <summary>
		/// Read-only typed access. Setting items goes through Add or Insert so that numbering
		/// happens.
		/// </summary>
		public CDictDVR this[ int index ]
		{
			get
			{
				return( (CDictDVR) List[index] );
			}
		}

		/// <summary>
		/// The entity classes shown do not override Equals, so Contains, IndexOf and Remove match
		/// by reference, not by AssertID.
		/// </summary>
		public bool Contains( CDictDVR obj )//Determines whether the list contains a specific value. 
		{
			return List.Contains( obj ); 
		}
		
		public int  IndexOf( CDictDVR obj ) //Returns the index in the list of a specific item. 
		{
			return List.IndexOf( obj ); 
		}
		
		/// <summary>
		/// Overwrites any order number the entity already had. On a fresh collection, Add(a) gives
		/// a the number 1, moves the counter to 2 and returns index 0.
		/// </summary>
		public int  Add( CDictDVR obj )  //Adds an item to the list. 
		{
			obj.AddedOrderNo = m_NextAddedOrderNo ;
			m_NextAddedOrderNo++;
			return List.Add( obj ); 
		}

		public void AddRange( CDictDVRs objs )
		{
			for ( int i = 0; i < objs.Count; i++ )
			{
				CDictDVR obj = (CDictDVR) objs.List[i];
				obj.AddedOrderNo = m_NextAddedOrderNo ;
				m_NextAddedOrderNo++;
				this.Add( obj );				
			}
		}
		
		public void AddRange( CDictDVR[] arrObj )
		{
			for ( int i = 0; i < arrObj.Length; i++ )
			{
				CDictDVR obj = arrObj[i];
				obj.AddedOrderNo = m_NextAddedOrderNo ;
				m_NextAddedOrderNo++;
				this.Add( obj );
			}
		}

		/// <summary>
		/// The order number records when the entity was added, not where it sits. After two Adds,
		/// Insert(0, c) puts c at index 0 with number 3.
		/// </summary>
		public void Insert( int index, CDictDVR obj ) //Inserts an item to the list at a specified index. 
		{
			obj.AddedOrderNo = m_NextAddedOrderNo ;
			m_NextAddedOrderNo++;
			List.Insert( index, obj ); 
		}
		
		public void Remove( CDictDVR obj ) // Removes the first occurrence of a specific object from the list. 
		{
			List.Remove( obj ); 
		}

		public void CopyTo( CDictDVR[] arrObj, int index )
		{
			List.CopyTo( arrObj, index );
		}
		
		//	Find(string)   
		public CDictDVR Find( string psAssertID )
		{	// caller should check null value returned
			// A linear scan that returns the first entity whose AssertID is an exact,
			// case-sensitive match with no trimming, or null if none matches.
			CDictDVR loEntity = null; // default null value
			for ( int i = 0; i < this.Count; i ++ )
			{
				if ( ((CDictDVR) this.List[i]).AssertID == psAssertID )
				{
					loEntity = (CDictDVR) this.List[i];
					break;
				}
			}		
			return loEntity;
		}
		
		public CDictDVR FindByOrder( int pnAddedOrderNo )
		{	// caller should check null value returned
			// A linear scan for the first entity carrying the given order number, or null. Numbers
			// come from this collection's own counter.
			CDictDVR loEntity = null; // default null value
			for ( int i = 0; i < this.Count; i ++ )
			{
				if ( ((CDictDVR) this.List[i]).AddedOrderNo == pnAddedOrderNo )
				{
					loEntity = (CDictDVR) this.List[i];
					break;
				}
			}		
			return loEntity;
		}
		
		// Enumerator
		public CDictDVRsEnumerator GetEnumerator()
		{
			// Supplies the typed enumerator, so a foreach over the collection yields CDictDVR
			// items directly.
			return new CDictDVRsEnumerator( this );
		}
	}
	
	// for Collection Pattern based on interface IEnumerator
	public class CDictDVRsEnumerator : System.Collections.IEnumerator 
	{
		private	System.Collections.IEnumerator			_enumerator;
		private	System.Collections.IEnumerable			_temp;
		
		public CDictDVRsEnumerator( CDictDVRs mappings ) 
		{
			// Takes the collection's own non-generic enumerator and forwards every member to it.
			_temp =  ( (System.Collections.IEnumerable) (mappings)); 
			_enumerator = _temp.GetEnumerator();
		}
		
		// Property
		public CDictDVR Current
		{
			// Casts the underlying element to CDictDVR. Any other object stored in the list
			// through the untyped interface would make this cast throw.
			get { return  ( (CDictDVR) ( _enumerator.Current) ); }
		}
		
		object System.Collections.IEnumerator.Current
		{
			get { return _enumerator.Current; }
		}

		// Methods
		public bool MoveNext() 
		{
			return _enumerator.MoveNext();
		}
		
		/// <summary>
		/// The explicit interface members forward to the same underlying enumerator, so the typed
		/// and untyped paths share one position.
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
	}
	
}
