/*
 * Holds one Vio_jdczp row, keyed by the string XH, and saves it through stored procedures.
 * Instances start as unsaved inserts with empty strings. DataFromSource loads a reader row and
 * marks the object as existing. Save turns the IsNewAdded and IsDeleted flags into NEW, EDIT or
 * DELETE and calls the matching procedure, using either a caller's CDAL or one of its own, which
 * it closes. CVio_jdczp inherits this state and these methods and adds the loading queries.
 */
using System;
using System.Data;
using SecWiboDal;

namespace WebBLL{
/// <summary>
/// CVio_jdczpEntity
/// Date:2019-01-13
/// </summary>
[Serializable]
public class CVio_jdczpEntity
{
	public static readonly string ClassName = "CVio_jdczpEntity"; // 当前类名
//变量声明

	private string	m_XH;

	private string	m_HPZL;

	private string	m_HPHM;

	private string	m_PHOTO1;

	private string	m_PHOTO2;

	private string	m_PHOTO3;

	private string	m_LRSJ;

	/// <summary>
	/// Set to XH on load and sent as the last argument of the new/edit procedure.
	/// </summary>
	private string	m_NewCode;

	/// <summary>
	/// True from construction until DataFromSource runs; with m_IsDeleted it selects the Save
	/// action.
	/// </summary>
	private bool	m_IsNewAdded;	

	private bool 	m_IsDeleted;	

	/// <summary>
	/// Not persisted; CVio_jdczps sets it from the collection's running counter.
	/// </summary>
	private int 	m_AddedOrderNo;


	/// <summary>
	/// Not read by Save, which always passes the literal 'zh-tw'.
	/// </summary>
	private string 	m_CallerLanguage;



	public string XH
	{
		get
		{
			return	m_XH;
		}
		set
		{
			m_XH = value;
		}
	}

	public string HPZL
	{
		get
		{
			return	m_HPZL;
		}
		set
		{
			m_HPZL = value;
		}
	}

	public string HPHM
	{
		get
		{
			return	m_HPHM;
		}
		set
		{
			m_HPHM = value;
		}
	}

	public string PHOTO1
	{
		get
		{
			return	m_PHOTO1;
		}
		set
		{
			m_PHOTO1 = value;
		}
	}

	public string PHOTO2
	{
		get
		{
			return	m_PHOTO2;
		}
		set
		{
			m_PHOTO2 = value;
		}
	}

	public string PHOTO3
	{
		get
		{
			return	m_PHOTO3;
		}
		set
		{
			m_PHOTO3 = value;
		}
	}

	public string LRSJ
	{
		get
		{
			return	m_LRSJ;
		}
		set
		{
			m_LRSJ = value;
		}
	}

	public string NewCode
	{
		get
		{
			return	m_NewCode;
		}
		set
		{
			m_NewCode = value;
		}
	}

	public bool IsNewAdded
	{
		get
		{
			return	m_IsNewAdded;
		}
		set
		{
			m_IsNewAdded = value;
		}
	}

	public bool IsDeleted
	{
		get
		{
			return	m_IsDeleted;
		}
		set
		{
			m_IsDeleted = value;
		}
	}

	public int AddedOrderNo
	{
		get
		{
			return	m_AddedOrderNo;
		}
		set
		{
			m_AddedOrderNo = value;
		}
	}

	public string CallerLanguage
	{
		get
		{
			return m_CallerLanguage;
		}
		set
		{
			m_CallerLanguage = value;
		}
	}				

	//构造函数

	public CVio_jdczpEntity()
	{
		// Puts the object into the new-record state, so an instance that is never loaded saves as
		// NEW.
		SetDefaultValue();
	}

	//拷贝对象

	public CVio_jdczpEntity Copy()
	{
		// The copy keeps the source's flags, so saving it takes the same path as saving the
		// original.
		CVio_jdczpEntity loEntity = new CVio_jdczpEntity();
		loEntity.XH = m_XH;
		loEntity.HPZL = m_HPZL;
		loEntity.HPHM = m_HPHM;
		loEntity.PHOTO1 = m_PHOTO1;
		loEntity.PHOTO2 = m_PHOTO2;
		loEntity.PHOTO3 = m_PHOTO3;
		loEntity.LRSJ = m_LRSJ;
		loEntity.NewCode = m_NewCode;
		loEntity.IsNewAdded = m_IsNewAdded;
		loEntity.IsDeleted = m_IsDeleted;
		loEntity.AddedOrderNo = m_AddedOrderNo;
		return loEntity;
	}

	//保存方法 - 参数：数据访问类

	public bool Save(CDAL poDAL)
	{
		//判断保存状态，若为Edit但对象已被标记为新增，则按新增保存; 若为NEW、EDIT，但对象已被标记为删除，不保存

		string lcStatus = ""; //save status: NEW, EDIT, DELETE

		if(IsNewAdded == true)
		{
			// New and deleted means nothing was ever stored, so nothing is sent and the call
			// reports success.
			if(IsDeleted == true)
				return true;
			lcStatus = "NEW";
		}
		else
		{
			if(IsDeleted == true)
				lcStatus = "DELETE";
			else
				lcStatus = "EDIT";
		}

		// Only inserts check the key here. XH is empty after construction, so it must be set
		// before a NEW save. If XH was set to null, reading Length throws a NullReferenceException
		// instead of this message.
		if(lcStatus == "NEW")
		{
			if(m_XH.Length == 0)
			{  
				throw new Exception(ClassName + ".Save:XH can not be empty.");
			}
		}

		CDAL loDAL;
		
		// A caller-supplied CDAL lets several saves share one connection, and the caller closes
		// it.
		if(poDAL == null)
		{
			loDAL = new CDAL();  
		}
		else
		{
			loDAL = poDAL;
		}

		try
		{
			if(lcStatus == "DELETE")

			{
		
				//Delete process						

			 
				loDAL.CmdType = CmdType.StorePocedure; //don't use Text to avoid SQL Injection

				// A delete needs only the quoted key.
				loDAL.ExecNonQuery("Vio_jdczpSelDel_sp",
							"'zh-tw'",
							"'DELETE'",
							CUtility.Quote(m_XH)      
							);

			}

			else
			{

				//New or Edit process

				loDAL.CmdType = CmdType.StorePocedure; //don't use Text to avoid SQL Injection

				// Sends the status, the key and all six data columns plus NewCode, each formatted
				// as a string by CUtility.ToSQL.
				loDAL.ExecNonQuery("Vio_jdczpNewEdt_sp",
					"'zh-tw'",
					lcStatus,
                    CUtility.ToSQL(m_XH, "STRING"),
																																			CUtility.ToSQL(m_HPZL, "STRING"),
											CUtility.ToSQL(m_HPHM, "STRING"),
											CUtility.ToSQL(m_PHOTO1, "STRING"),
											CUtility.ToSQL(m_PHOTO2, "STRING"),
											CUtility.ToSQL(m_PHOTO3, "STRING"),
											CUtility.ToSQL(m_LRSJ, "STRING"),
											CUtility.ToSQL(m_NewCode, "STRING")
											); 

			}

			// Only a connection opened by this method is closed; a shared one stays open.
			if(poDAL == null)
			{
				loDAL.CloseConn();
			}

			return true;
		}
		catch(Exception x)
		{
			if(poDAL == null)
			{
				loDAL.CloseConn();
			}
			// Rethrows with the class and method prefixed, keeping only the original message.
			throw new Exception(ClassName + ".Save:" + x.Message);
		}

	}


	//给缺省状态赋值

	private void SetDefaultValue()
	{
		// String columns start empty rather than null; NewCode stays null until a load or an
		// assignment.
		m_IsNewAdded = true;
		m_IsDeleted = false;
		m_XH = "";
		m_HPZL = "";
		m_HPHM = "";
		m_PHOTO1 = "";
		m_PHOTO2 = "";
		m_PHOTO3 = "";
		m_LRSJ = "";

	}


	//接受某一IDataReader到对象中

	public void DataFromSource(IDataReader	pdr)
	{
		// A loaded row is an existing record, so a later save becomes EDIT or DELETE.
		m_IsNewAdded = false;
		m_IsDeleted = false;

		// Null columns become empty strings and values are trimmed, so padding in the source is
		// not kept.
		m_XH = pdr["XH"] == DBNull.Value ? string.Empty : pdr["XH"].ToString().Trim();

		m_HPZL = pdr["HPZL"] == DBNull.Value ? string.Empty : pdr["HPZL"].ToString().Trim();

		m_HPHM = pdr["HPHM"] == DBNull.Value ? string.Empty : pdr["HPHM"].ToString().Trim();

		m_PHOTO1 = pdr["PHOTO1"] == DBNull.Value ? string.Empty : pdr["PHOTO1"].ToString().Trim();

		m_PHOTO2 = pdr["PHOTO2"] == DBNull.Value ? string.Empty : pdr["PHOTO2"].ToString().Trim();

		m_PHOTO3 = pdr["PHOTO3"] == DBNull.Value ? string.Empty : pdr["PHOTO3"].ToString().Trim();

		m_LRSJ = pdr["LRSJ"] == DBNull.Value ? string.Empty : pdr["LRSJ"].ToString().Trim();

		// Keeps the loaded key in NewCode, so both match right after loading.
		m_NewCode = m_XH;
	}
}
}
