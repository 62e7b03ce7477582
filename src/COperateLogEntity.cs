/*
 * Holds one operation-log row in memory and writes it back through stored procedures. A new
 * instance starts as an unsaved insert with empty strings. DataFromSource fills it from a reader
 * row and marks it as an existing record. Save turns the IsNewAdded and IsDeleted flags into NEW,
 * EDIT or DELETE and calls the matching procedure. It uses either a caller's CDAL or one of its
 * own, and closes only its own.
 */
using System;
using System.Data;
using SecWiboDal;
namespace WebBLL{
/// <summary>
/// COperateLogEntity
/// Date:2019-01-13
/// </summary>
[Serializable]
public class COperateLogEntity
{
	/// <summary>
	/// Prefixes every exception message Save throws, e.g. "COperateLogEntity.Save:" followed by the
	/// inner message.
	/// </summary>
	public static readonly string ClassName = "COperateLogEntity"; // 当前类名
//变量声明

	private int		m_SeqNo;

	private string	m_LogType;

	private string	m_Operator;

	private DateTime	m_CreatedTime;

	private string	m_OperateDesc;

	private string	m_Remark;

	/// <summary>
	/// Set equal to SeqNo whenever a row is loaded, and sent as the last argument of the new/edit
	/// procedure.
	/// </summary>
	private int		m_NewCode;

	/// <summary>
	/// True from the constructor until DataFromSource runs; together with m_IsDeleted it decides
	/// what Save sends.
	/// </summary>
	private bool	m_IsNewAdded;	

	private bool 	m_IsDeleted;	

	/// <summary>
	/// Neither Save nor DataFromSource reads or writes this value.
	/// </summary>
	private int 	m_AddedOrderNo;


	/// <summary>
	/// Not read by Save, which always passes the literal 'zh-tw'.
	/// </summary>
	private string 	m_CallerLanguage;



	public int SeqNo
	{
		get
		{
			return	m_SeqNo;
		}
		set
		{
			m_SeqNo = value;
		}
	}

	public string LogType
	{
		get
		{
			return	m_LogType;
		}
		set
		{
			m_LogType = value;
		}
	}

	public string Operator
	{
		get
		{
			return	m_Operator;
		}
		set
		{
			m_Operator = value;
		}
	}

	public DateTime CreatedTime
	{
		get
		{
			return	m_CreatedTime;
		}
		set
		{
			m_CreatedTime = value;
		}
	}

	public string OperateDesc
	{
		get
		{
			return	m_OperateDesc;
		}
		set
		{
			m_OperateDesc = value;
		}
	}

	public string Remark
	{
		get
		{
			return	m_Remark;
		}
		set
		{
			m_Remark = value;
		}
	}

	public int NewCode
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

	public COperateLogEntity()
	{
		// Puts the object into the new-record state, so a freshly built instance saves as NEW.
		SetDefaultValue();
	}

	//拷贝对象

	public COperateLogEntity Copy()
	{
		// The copy keeps the source's IsNewAdded and IsDeleted, so saving it takes the same NEW,
		// EDIT or DELETE path as the original.
		COperateLogEntity loEntity = new COperateLogEntity();
		loEntity.SeqNo = m_SeqNo;
		loEntity.LogType = m_LogType;
		loEntity.Operator = m_Operator;
		loEntity.CreatedTime = m_CreatedTime;
		loEntity.OperateDesc = m_OperateDesc;
		loEntity.Remark = m_Remark;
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

		// New and deleted means the row never reached the database, so nothing is sent and the
		// call reports success.
		if(IsNewAdded == true)
		{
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

		// EDIT and DELETE address an existing row by SeqNo, so 0, the default of an unloaded int,
		// is rejected before any connection is opened.
		if(lcStatus != "NEW")
		{
			if(m_SeqNo == 0)
			{  
				throw new Exception(ClassName + ".Save:SeqNo can not be empty.");
			}
		}

		CDAL loDAL;
		
		// A caller-supplied CDAL lets several saves share one connection, and the caller then owns
		// closing it.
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

				// The delete passes the language and action as pre-quoted literals and the
				// sequence number as the key.
				loDAL.ExecNonQuery("OperateLogSelDel_sp",
							"'zh-tw'",
							"'DELETE'",
							m_SeqNo      
							);

			}

			else
			{

				//New or Edit process

				loDAL.CmdType = CmdType.StorePocedure; //don't use Text to avoid SQL Injection

				// Sends the chosen status, the key and every data column, with string and date
				// values formatted by CUtility.ToSQL using a type tag.
				loDAL.ExecNonQuery("OperateLogNewEdt_sp",
					"'zh-tw'",
					lcStatus,
					m_SeqNo ,
																																			CUtility.ToSQL(m_LogType, "STRING"),
											CUtility.ToSQL(m_Operator, "STRING"),
											CUtility.ToSQL(m_CreatedTime, "DATE"),
											CUtility.ToSQL(m_OperateDesc, "STRING"),
											CUtility.ToSQL(m_Remark, "STRING"),
											m_NewCode
											); 

			}

			// Only a connection this method opened is closed here; a shared one stays open for the
			// caller.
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
		// String fields begin empty rather than null.
		m_IsNewAdded = true;
		m_IsDeleted = false;
		m_LogType = "";
		m_Operator = "";
		m_OperateDesc = "";
		m_Remark = "";

	}


	//接受某一IDataReader到对象中

	public void DataFromSource(IDataReader	pdr)
	{
		// A row read from the source is an existing record, so a later Save becomes EDIT or
		// DELETE.
		m_IsNewAdded = false;
		m_IsDeleted = false;

		m_SeqNo = Convert.ToInt32(pdr["SeqNo"] == DBNull.Value ? 0 : pdr["SeqNo"]);

		m_LogType = pdr["LogType"] == DBNull.Value ? string.Empty : pdr["LogType"].ToString().Trim();

		m_Operator = pdr["Operator"] == DBNull.Value ? string.Empty : pdr["Operator"].ToString().Trim();

		// A null column becomes DateTime.MinValue, since Convert.ToDateTime returns that for null.
		m_CreatedTime = Convert.ToDateTime(pdr["CreatedTime"] == DBNull.Value ? null : pdr["CreatedTime"]);

		m_OperateDesc = pdr["OperateDesc"] == DBNull.Value ? string.Empty : pdr["OperateDesc"].ToString().Trim();

		m_Remark = pdr["Remark"] == DBNull.Value ? string.Empty : pdr["Remark"].ToString().Trim();

		// Keeps the loaded key in NewCode as well, so both hold the same value right after
		// loading.
		m_NewCode = m_SeqNo;
	}
}
}
