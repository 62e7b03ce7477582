/*
 * Holds the columns of one temporary TP record, plus two state flags that decide how Save writes
 * it back. A new object starts with empty strings and IsNewAdded set. DataFromSource fills the
 * object from a reader row and clears both flags, so loaded objects count as existing records.
 * Save turns the flag pair into a NEW, EDIT or DELETE call on TemporaryTPNewEdt_sp or
 * TemporaryTPSelDel_sp, using a caller's CDAL when one is passed. The CTemporaryTPs collection
 * assigns AddedOrderNo.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using SecWiboDal;

namespace WebBLL
{
	[Serializable]
	public class CTemporaryTPEntity
	{
		public static readonly string ClassName = "CTemporaryTPEntity";
		private string	 	m_IllegalId;
		private string	 	m_AssertId;
		private string	 	m_CarNo;
		private string	 	m_IllegalAddress;
		private string	 	m_CarType;
		private string	 	m_IllegalType;
		private string	 	m_IllegalContent;
		private string	 	m_CollectionDepart;
		private string	 	m_Status;
		private string	 	m_CarSpeed;
		private string	 	m_IllegalPic;
		private string	 	m_IllegalPic2;
		private System.DateTime 	m_CreatedTime;
		private System.DateTime 	m_EditTime;
		private string	 	m_JDSBH;
		private string    m_PoliceNo;
		private string	 	m_NewCode;
		/// <summary>
		/// Together with m_IsDeleted this picks the Save action: new and not deleted inserts, not
		/// new and deleted deletes, and not new and not deleted updates.
		/// </summary>
		private bool		m_IsNewAdded = true;
		private bool  		m_IsDeleted = false;
		private int  		m_AddedOrderNo;		//由集合类自动管理此项的值

		//以下为成员变量的属性
		public string IllegalId
		{
			get
			{
				return m_IllegalId;
			}
			set
			{
				m_IllegalId = value;
			}
		}

		public string AssertId
		{
			get
			{
				return m_AssertId;
			}
			set
			{
				m_AssertId = value;
			}
		}

		public string CarNo
		{
			get
			{
				return m_CarNo;
			}
			set
			{
				m_CarNo = value;
			}
		}

		public string IllegalAddress
		{
			get
			{
				return m_IllegalAddress;
			}
			set
			{
				m_IllegalAddress = value;
			}
		}

		public string CarType
		{
			get
			{
				return m_CarType;
			}
			set
			{
				m_CarType = value;
			}
		}

		public string IllegalType
		{
			get
			{
				return m_IllegalType;
			}
			set
			{
				m_IllegalType = value;
			}
		}

		public string IllegalContent
		{
			get
			{
				return m_IllegalContent;
			}
			set
			{
				m_IllegalContent = value;
			}
		}

		public string CollectionDepart
		{
			get
			{
				return m_CollectionDepart;
			}
			set
			{
				m_CollectionDepart = value;
			}
		}

		public string Status
		{
			get
			{
				return m_Status;
			}
			set
			{
				m_Status = value;
			}
		}

		public string CarSpeed
		{
			get
			{
				return m_CarSpeed;
			}
			set
			{
				m_CarSpeed = value;
			}
		}

		public string IllegalPic
		{
			get
			{
				return m_IllegalPic;
			}
			set
			{
				m_IllegalPic = value;
			}
		}

		public string IllegalPic2
		{
			get
			{
				return m_IllegalPic2;
			}
			set
			{
				m_IllegalPic2 = value;
			}
		}

		public System.DateTime CreatedTime
		{
			get
			{
                return m_CreatedTime;
			}
			set
			{
				m_CreatedTime = value;
			}
		}

		public System.DateTime EditTime
		{
			get
			{
                return m_EditTime;
			}
			set
			{
				m_EditTime = value;
			}
		}

		public string JDSBH
		{
			get
			{
				return m_JDSBH;
			}
			set
			{
				m_JDSBH = value;
			}
		}

        public string PoliceNo
        {
            get
            {
                return m_PoliceNo;
            }
            set
            {
                m_PoliceNo = value;
            }
        }

		public string NewCode
		{
			get
			{
				return m_NewCode;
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
				return m_IsNewAdded;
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
				return m_IsDeleted;
			}
			set
			{
				m_IsDeleted = value;
			}
		}

		//此项由集合类自动管理
		public int AddedOrderNo
		{
			get
			{
				return m_AddedOrderNo;
			}
			set
			{
				m_AddedOrderNo = value;
			}
		}
        /// <summary>
        /// SetDefaultValue, DataFromSource and Copy never set this, and the stored procedure calls
        /// pass the literal 'zh-tw' instead of it.
        /// </summary>
        private string m_CallerLanguage;
        public string CallerLanguage
        {
            get { return m_CallerLanguage; }
            set { m_CallerLanguage = value; }
        }

		public CTemporaryTPEntity()
		{
			SetDefaultValue();
		}


		/// <summary>
		/// Copies field by field into a new CTemporaryTPEntity, including both state flags and
		/// AddedOrderNo, so Save on the copy takes the same action. CallerLanguage is not carried
		/// over. Setting a property on either object replaces its reference, so later edits to one
		/// do not show in the other.
		/// </summary>
		public CTemporaryTPEntity Copy()
		{
			CTemporaryTPEntity loTemp = new CTemporaryTPEntity();

			loTemp.IllegalId = m_IllegalId;
			loTemp.AssertId = m_AssertId;
			loTemp.CarNo = m_CarNo;
			loTemp.IllegalAddress = m_IllegalAddress;
			loTemp.CarType = m_CarType;
			loTemp.IllegalType = m_IllegalType;
			loTemp.IllegalContent = m_IllegalContent;
			loTemp.CollectionDepart = m_CollectionDepart;
			loTemp.Status = m_Status;
			loTemp.CarSpeed = m_CarSpeed;
			loTemp.IllegalPic = m_IllegalPic;
			loTemp.IllegalPic2 = m_IllegalPic2;
			loTemp.CreatedTime = m_CreatedTime;
			loTemp.EditTime = m_EditTime;
			loTemp.JDSBH = m_JDSBH;
			loTemp.PoliceNo = m_PoliceNo;
			loTemp.NewCode = m_NewCode;
			loTemp.IsNewAdded = m_IsNewAdded ;
			loTemp.IsDeleted = m_IsDeleted ;
			loTemp.AddedOrderNo = m_AddedOrderNo;
	
			return loTemp;
		}


		public bool Save(CDAL poDAL)
		{
			string lsType = "";
			CDAL loDAL;
			
			// Worked case: an object loaded by DataFromSource has IsNewAdded false, so it gets
			// "DELETE" if IsDeleted is then set to true and "EDIT" if it is left alone.
			if (m_IsNewAdded)
			{
				if (m_IsDeleted)
				{
					return true;	//此时为临时对象，界面不会产生这样的结果
				}
				lsType = "NEW";		//此时执行插入操作
			}
			else
			{
				if (m_IsDeleted)
				{
					lsType = "DELETE";	//此时执行删除操作
				}
				else
				{
					lsType = "EDIT";	//此时执行更新操作
				}
			}

			// Update and delete need a key, so an empty IllegalId throws before any connection is
			// opened.
			if (lsType != "NEW")
			{
				if (m_IllegalId.Length == 0)
				{
					throw new Exception(ClassName + ".Save:IllegalId can not be empty.");
				}
			}
		
			// A connection made here is closed on both the success and the failure path below; a
			// caller's CDAL is left open for further calls.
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
				if (lsType == "DELETE")
				{
					loDAL.CmdType = CmdType.StoredPrd;
					// Deletes by key alone, with the same procedure and action that
					// CTemporaryTP.Delete uses.
					loDAL.ExecNonQuery("TemporaryTPSelDel_sp","'zh-tw'","'DELETE'"
										,CUtility.Quote(m_IllegalId)
										);
				}
				else
				{
					loDAL.CmdType = CmdType.StoredPrd;
					// Insert and update share one procedure and are told apart by lsType.
					// Arguments are positional in field order, so adding a column means keeping
					// this list in the order the procedure expects.
					loDAL.ExecNonQuery("TemporaryTPNewEdt_sp","'zh-tw'",lsType
										,CUtility.ToSQL(m_IllegalId,"STRING")
										,CUtility.ToSQL(m_AssertId,"STRING")		
										,CUtility.ToSQL(m_CarNo,"STRING")		
										,CUtility.ToSQL(m_IllegalAddress,"STRING")		
										,CUtility.ToSQL(m_CarType,"STRING")		
										,CUtility.ToSQL(m_IllegalType,"STRING")		
										,CUtility.ToSQL(m_IllegalContent,"STRING")		
										,CUtility.ToSQL(m_CollectionDepart,"STRING")		
										,CUtility.ToSQL(m_Status,"STRING")		
										,CUtility.ToSQL(m_CarSpeed,"STRING")		
										,CUtility.ToSQL(m_IllegalPic,"STRING")		
										,CUtility.ToSQL(m_IllegalPic2,"STRING")		
										,CUtility.ToSQL(m_CreatedTime,"DATE")		
										,CUtility.ToSQL(m_EditTime,"DATE")		
										,CUtility.ToSQL(m_JDSBH,"STRING")		
										,CUtility.ToSQL(m_PoliceNo,"STRING")		
										,CUtility.ToSQL(m_NewCode,"STRING")		
										);
				}

				if (poDAL == null)
				{
					loDAL.CloseConn();
				}
				return true;
			}
			catch(Exception ex)
			{
				if (poDAL == null)
				{
					loDAL.CloseConn();
				}
				// The connection is closed before the error is wrapped, so the caller sees the
				// class name and the original message.
				throw new Exception(ClassName + ".Save:" + ex.Message);
			}
		}

		/// <summary>
		/// The constructor calls this. CreatedTime, EditTime, NewCode and AddedOrderNo are not set
		/// here, so the two dates keep DateTime's default value until assigned.
		/// </summary>
		private void SetDefaultValue()
		{
			m_IsNewAdded = true;
			m_IsDeleted = false;

			m_IllegalId = "";
			m_AssertId = "";
			m_CarNo = "";
			m_IllegalAddress = "";
			m_CarType = "";
			m_IllegalType = "";
			m_IllegalContent = "";
			m_CollectionDepart = "";
			m_Status = "";
			m_CarSpeed = "";
			m_IllegalPic = "";
			m_IllegalPic2 = "";
			
			m_JDSBH = "";
            m_PoliceNo = "";
		}

		/// <summary>
		/// The reader must expose every column named below, or the indexer throws. Text columns
		/// become trimmed strings, and DBNull becomes an empty string.
		/// </summary>
		public void DataFromSource(IDataReader pdr)
		{
			m_IsNewAdded = false;
			m_IsDeleted = false;

			m_IllegalId = pdr["IllegalId"]	== System.DBNull.Value	? string.Empty : pdr["IllegalId"].ToString().Trim();
			m_AssertId = pdr["AssertId"]	== System.DBNull.Value	? string.Empty : pdr["AssertId"].ToString().Trim();
			m_CarNo = pdr["CarNo"]	== System.DBNull.Value	? string.Empty : pdr["CarNo"].ToString().Trim();
			m_IllegalAddress = pdr["IllegalAddress"]	== System.DBNull.Value	? string.Empty : pdr["IllegalAddress"].ToString().Trim();
			m_CarType = pdr["CarType"]	== System.DBNull.Value	? string.Empty : pdr["CarType"].ToString().Trim();
			m_IllegalType = pdr["IllegalType"]	== System.DBNull.Value	? string.Empty : pdr["IllegalType"].ToString().Trim();
			m_IllegalContent = pdr["IllegalContent"]	== System.DBNull.Value	? string.Empty : pdr["IllegalContent"].ToString().Trim();
			m_CollectionDepart = pdr["CollectionDepart"]	== System.DBNull.Value	? string.Empty : pdr["CollectionDepart"].ToString().Trim();
			m_Status = pdr["Status"]	== System.DBNull.Value	? string.Empty : pdr["Status"].ToString().Trim();
			m_CarSpeed = pdr["CarSpeed"]	== System.DBNull.Value	? string.Empty : pdr["CarSpeed"].ToString().Trim();
			m_IllegalPic = pdr["IllegalPic"]	== System.DBNull.Value	? string.Empty : pdr["IllegalPic"].ToString().Trim();
			m_IllegalPic2 = pdr["IllegalPic2"]	== System.DBNull.Value	? string.Empty : pdr["IllegalPic2"].ToString().Trim();
			// For a DBNull date, Convert.ToDateTime receives null and returns DateTime.MinValue,
			// so a null date looks the same as an unset one.
			m_CreatedTime = Convert.ToDateTime(pdr["CreatedTime"]	== System.DBNull.Value	? null : pdr["CreatedTime"]);
			m_EditTime = Convert.ToDateTime(pdr["EditTime"]	== System.DBNull.Value	? null : pdr["EditTime"]);
			m_JDSBH = pdr["JDSBH"]	== System.DBNull.Value	? string.Empty : pdr["JDSBH"].ToString().Trim();
			m_PoliceNo = pdr["PoliceNo"]	== System.DBNull.Value	? string.Empty : pdr["PoliceNo"].ToString().Trim();
			// NewCode is not read from a column; it starts equal to the loaded id.
			m_NewCode = m_IllegalId;
		}
	}
}
