/*
 * Holds one alarm record's fields together with change-tracking flags, and writes the record back
 * through stored procedures. A new object starts flagged as new; DataFromSource fills it from a
 * reader row and marks it as existing; Save then chooses insert, edit or delete from IsNewAdded
 * and IsDeleted. Save opens and closes its own CDAL unless the caller passes one in, which it
 * leaves open.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SecWiboDal;

namespace WebBLL
{
    [Serializable]
    public class CAlarmInfraredRayEntity
    {		
		public int SeqNo
		{
			get{ return m_SeqNo;}
			set{ m_SeqNo = value;}
		}
		public string DeviceID
		{
			get{ return m_DeviceID;}
			set{ m_DeviceID = value;}
		}
		public string AlarmID
		{
			get{ return m_AlarmID;}
			set{ m_AlarmID = value;}
		}
		public string AlarmName
		{
			get{ return m_AlarmName;}
			set{ m_AlarmName = value;}
		}
		public DateTime CreateDate
		{
			get{ return m_CreateDate;}
			set{ m_CreateDate = value;}
		}
		public string AlarmStatus
		{
			get{ return m_AlarmStatus;}
			set{ m_AlarmStatus = value;}
		}
		public int NewCode
		{
			get{return m_NewCode;}
			set{m_NewCode = value;}
		}
		public bool IsNewAdded
		{
			get{ return m_IsNewAdded;}
			set{ m_IsNewAdded = value;}
		}
		public bool IsDeleted
		{
			get{ return m_IsDeleted;}
			set{ m_IsDeleted = value;}
		}
		public int AddedOrderNo
		{
			get{ return m_AddedOrderNo;}
			set{ m_AddedOrderNo = value;}
		}	
		public string CallerLanguage
		{
			get{ return m_CallerLanguage;}
			set{ m_CallerLanguage = value;}
		}

		public CAlarmInfraredRayEntity()
		{
			SetDefaultValue();
		}
		/// <summary>
		/// Returns a plain base entity rather than a CAlarmInfraredRay, with the flags and
		/// AddedOrderNo copied so that Save on the copy takes the same path as on the original.
		/// </summary>
		public CAlarmInfraredRayEntity Copy()
		{
			CAlarmInfraredRayEntity loEntity = new CAlarmInfraredRayEntity();
			loEntity.SeqNo = m_SeqNo;
			loEntity.DeviceID = m_DeviceID;
			loEntity.AlarmID = m_AlarmID;
			loEntity.AlarmName = m_AlarmName;
			loEntity.CreateDate = m_CreateDate;
			loEntity.AlarmStatus = m_AlarmStatus;
			loEntity.NewCode = m_NewCode;
			loEntity.IsNewAdded = m_IsNewAdded;
			loEntity.IsDeleted = m_IsDeleted;
			loEntity.AddedOrderNo = m_AddedOrderNo;
			return loEntity;
		}
		public bool Save(CDAL poDAL)
		{
			string lcMethod = "NEW";
			if(IsNewAdded)
			{
				// An object that was created and then deleted before ever being saved never
				// reached the database, so nothing is sent and the call counts as a success.
				if(IsDeleted) 
					return true; // New Add and delete immediately. so ignore it.
				lcMethod = "NEW";
			}
			else
			{
				if(IsDeleted) 
					lcMethod="DELETE";
				else
					lcMethod="EDIT";				
			}
			
			if(lcMethod != "NEW")
			{
				// Edits and deletes need a SeqNo; 0, the default for an object that has not been
				// loaded, fails here before any connection is opened.
				if(m_SeqNo == 0)
				{
					throw new Exception(ClassName + ".Save:SeqNo can not be empty.");
				}
			}

			CDAL loDAL;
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
				if(lcMethod == "DELETE")
				{
					loDAL.CmdType = CmdType.StoreProcedure;
					
					// A delete uses the same procedure and action as the static Delete method.
					loDAL.ExecNonQuery("AlarmInfraredRaySelDel_sp", "'zh-tw'",
						"'DELETE'",m_SeqNo);
				}
				else
				{
					loDAL.CmdType = CmdType.StoreProcedure;
					
					// lcMethod is either NEW or EDIT at this point. N is prefixed only to DeviceID
					// and AlarmName; the other text values go without it.
					loDAL.ExecNonQuery("AlarmInfraredRayNewEdt_sp", "'zh-tw'",
						lcMethod,m_SeqNo,"N"+CUtility.ToSQL(m_DeviceID,"STRING"),CUtility.ToSQL(m_AlarmID,"STRING"),"N"+CUtility.ToSQL(m_AlarmName,"STRING"),
						CUtility.ToSQL(m_CreateDate,"DATE"),CUtility.ToSQL(m_AlarmStatus,"STRING"),m_NewCode);
				}
				// The connection is closed only when this method created it; a CDAL supplied by
				// the caller stays open for further calls.
				if(poDAL == null)
				{
					loDAL.CloseConn();
				}

				return true;
			}
			catch(Exception loEx)
			{
				if(poDAL == null)
				{
					loDAL.CloseConn();
				}
				// The same ownership rule applies on failure before the error is rethrown with
				// only its message.
				throw new Exception(ClassName + ".Save:" + loEx.Message);
			}
		}
		private void SetDefaultValue()
		{
			// A fresh object counts as new, so Save inserts it. SeqNo stays 0, which only the
			// insert path allows.
			m_IsNewAdded = true;
			m_IsDeleted = false;

			m_DeviceID = "";
			m_AlarmID = "";
			m_AlarmName = "";
			m_AlarmStatus = "";
			
		}
		public void DataFromSource(IDataReader pdr)
		{
			// A row that has been read counts as an existing record, so Save would edit it, or
			// delete it once IsDeleted is set.
			m_IsNewAdded = false;
			m_IsDeleted = false;
			
			// NULL columns become 0 or an empty string; text values are trimmed.
			m_SeqNo = Convert.ToInt32(pdr["SeqNo"]==System.DBNull.Value?0:pdr["SeqNo"]);
			m_DeviceID = pdr["DeviceID"]==System.DBNull.Value?string.Empty:pdr["DeviceID"].ToString().Trim();
			m_AlarmID = pdr["AlarmID"]==System.DBNull.Value?string.Empty:pdr["AlarmID"].ToString().Trim();
			m_AlarmName = pdr["AlarmName"]==System.DBNull.Value?string.Empty:pdr["AlarmName"].ToString().Trim();
			// A NULL CreateDate passes null to Convert.ToDateTime, which yields DateTime.MinValue.
			m_CreateDate = Convert.ToDateTime(pdr["CreateDate"]==System.DBNull.Value?null:pdr["CreateDate"]);
			m_AlarmStatus = pdr["AlarmStatus"]==System.DBNull.Value?string.Empty:pdr["AlarmStatus"].ToString().Trim();
		
			// NewCode mirrors the loaded SeqNo, and Save passes it as the last argument to the
			// insert and edit procedure.
			m_NewCode = m_SeqNo;
		}
		
		public static readonly string ClassName = "CAlarmInfraredRayEntity";	
		
		
		private int m_SeqNo;
		private string m_DeviceID;
		private string m_AlarmID;
		private string m_AlarmName;
		private DateTime m_CreateDate;
		private string m_AlarmStatus;
		private int m_NewCode;
		private bool m_IsNewAdded;
		private bool m_IsDeleted;
		private int m_AddedOrderNo;
		private string m_CallerLanguage;
    }
}
