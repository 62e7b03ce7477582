/*
 * Holds one infrared-ray device record and writes it to the database through stored procedures. A
 * new instance starts as an unsaved record, and DataFromSource fills it from a reader row and
 * marks it as already stored. Callers then change fields or set IsDeleted. Save picks insert, edit
 * or delete from the IsNewAdded and IsDeleted flags. It uses either a caller's CDAL or a private
 * one that it closes itself.
 */
using System;
using SecWiboDal;

namespace WebBLL
{
	[Serializable]
	public class CDevInfraredRayEntity
	{
		private string m_DeviceID;
		private string m_DeviceName;
		private string m_AlarmTypeID;
		private int m_DeviceAddr;
		private int m_Top;
		private int m_Left;
		private int m_Width;
		private int m_Height;
		private string m_DeviceMemo;
		private int m_X;
		private int m_Y;
		private string m_ContinuousID;
		private string m_SMS;
		private string m_Voice;
		private string m_AlarmUserId;
		private int m_UpdPort;
		/// <summary>
		/// True until the record has been stored or loaded. SetDefaultValue sets it, DataFromSource
		/// clears it, and together with m_IsDeleted it selects the action in Save.
		/// </summary>
		private bool m_IsNewAdded;
		private bool m_IsDeleted;
		/// <summary>
		/// Neither DataFromSource nor Save reads or writes this value; Copy carries it over.
		/// </summary>
		private int m_AddedOrderNo;
		private string m_CallerLanguage;

		/// <summary>
		/// Starts as a new, not-deleted record with empty rather than null string fields, so Save
		/// on a fresh object inserts and the DeviceID length check has a string to test.
		/// </summary>
		public CDevInfraredRayEntity()
		{
			SetDefaultValue();
		}

		public string DeviceID
		{
			get {return m_DeviceID;}
			set {m_DeviceID=value;}
		}

		public string DeviceName
		{
			get {return m_DeviceName;}
			set {m_DeviceName=value;}
		}

		public string AlarmTypeID
		{
			get {return m_AlarmTypeID;}
			set {m_AlarmTypeID=value;}
		}

		public int DeviceAddr
		{
			get {return m_DeviceAddr;}
			set {m_DeviceAddr=value;}
		}

		public int Top
		{
			get {return m_Top;}
			set {m_Top=value;}
		}

		public int Left
		{
			get {return m_Left;}
			set {m_Left=value;}
		}

		public int Width
		{
			get {return m_Width;}
			set {m_Width=value;}
		}

		public int Height
		{
			get {return m_Height;}
			set {m_Height=value;}
		}

		public string DeviceMemo
		{
			get {return m_DeviceMemo;}
			set {m_DeviceMemo=value;}
		}

		public int X
		{
			get {return m_X;}
			set {m_X=value;}
		}

		public int Y
		{
			get {return m_Y;}
			set {m_Y=value;}
		}

		public string ContinuousID
		{
			get {return m_ContinuousID;}
			set {m_ContinuousID=value;}
		}

		public string SMS
		{
			get {return m_SMS;}
			set {m_SMS=value;}
		}

		public string Voice
		{
			get {return m_Voice;}
			set {m_Voice=value;}
		}

		public string AlarmUserId
		{
			get {return m_AlarmUserId;}
			set {m_AlarmUserId=value;}
		}

		public int UpdPort
		{
			get {return m_UpdPort;}
			set {m_UpdPort=value;}
		}

		public bool IsNewAdded
		{
			get {return m_IsNewAdded;}
			set {m_IsNewAdded=value;}
		}

		public bool IsDeleted
		{
			get {return m_IsDeleted;}
			set {m_IsDeleted=value;}
		}

		public int AddedOrderNo
		{
			get {return m_AddedOrderNo;}
			set {m_AddedOrderNo=value;}
		}

		public string CallerLanguage
		{
			get {return m_CallerLanguage;}
			set {m_CallerLanguage=value;}
		}

		/// <summary>
		/// Builds a separate entity with the same field values, including the IsNewAdded, IsDeleted
		/// and AddedOrderNo flags, so saving the copy takes the same action as saving this object.
		/// </summary>
		public CDevInfraredRayEntity Copy()
		{
			CDevInfraredRayEntity newObj=new CDevInfraredRayEntity();
			newObj.DeviceID=m_DeviceID;
			newObj.DeviceName=m_DeviceName;
			newObj.AlarmTypeID=m_AlarmTypeID;
			newObj.DeviceAddr=m_DeviceAddr;
			newObj.Top=m_Top;
			newObj.Left=m_Left;
			newObj.Width=m_Width;
			newObj.Height=m_Height;
			newObj.DeviceMemo=m_DeviceMemo;
			newObj.X=m_X;
			newObj.Y=m_Y;
			newObj.ContinuousID=m_ContinuousID;
			newObj.SMS=m_SMS;
			newObj.Voice=m_Voice;
			newObj.AlarmUserId=m_AlarmUserId;
			newObj.UpdPort=m_UpdPort;
			newObj.IsNewAdded=m_IsNewAdded;
			newObj.IsDeleted=m_IsDeleted;
			newObj.AddedOrderNo=m_AddedOrderNo;
			return newObj;
		}

		/// <summary>
		/// Returns true when the database call succeeds or is not needed. Any failure is rethrown
		/// as a new Exception whose message is prefixed with ClassName and .Save:.
		/// </summary>
		public bool Save(CDAL poDAL)
		{
			string lsAction="";
			CDAL loDAL;

			if(IsNewAdded)
			{
				// A record that was added and then deleted before ever being stored has no row to
				// remove, so it returns true without touching the database.
				if(IsDeleted)
					return true;
				lsAction="NEW";
			}
			else
			{
				if(IsDeleted)
					lsAction="DELETE";
				else
					lsAction="EDIT";
			}

			// EDIT and DELETE locate the row by DeviceID, so an empty ID is rejected before any
			// connection is used. NEW may pass an empty ID.
			if(lsAction!="NEW")
			{
				if(m_DeviceID.Length==0)
				{
					throw new Exception(ClassName+".Save:DeviceID can not be empty.");
				}
			}

			// With no caller-supplied CDAL, a private one is created here and closed on both the
			// success and failure paths. A supplied one is left open so the caller can keep
			// running commands on it.
			if(poDAL==null)
			{
				loDAL=new CDAL();
			}
			else
			{
				loDAL=poDAL;
			}

			try
			{
				// Deletion goes to the select/delete procedure with only the quoted DeviceID.
				if(lsAction=="DELETE")
				{
					loDAL.CmdType=SecWiboDal.CmdType.StoreProceduce;
					loDAL.ExecNonQuery("DevInfraredRaySelDel_sp",
						"'zh-tw'",
						"'DELETE'",
						CUtility.Quote(m_DeviceID));
				}
				else
				{
					loDAL.CmdType=SecWiboDal.CmdType.StoreProceduce;
					// Insert and edit share one procedure, and the action string chooses between
					// them. The argument order must match the procedure's parameter list.
					// DeviceName and AlarmUserId get an N prefix, SQL Server's marker for a
					// Unicode string literal.
					loDAL.ExecNonQuery("DevInfraredRayNewEdt_sp",
						"'zh-tw'",
						lsAction,
						CUtility.ToSQL(m_DeviceID,"STRING"),
						"N"+CUtility.ToSQL(m_DeviceName,"STRING"),
						CUtility.ToSQL(m_AlarmTypeID,"STRING"),
						m_DeviceAddr,
						m_Top,
						m_Left,
						m_Width,
						m_Height,
						CUtility.ToSQL(m_DeviceMemo,"STRING"),
						m_X,
						m_Y,
						CUtility.ToSQL(m_ContinuousID,"STRING"),
						CUtility.ToSQL(m_SMS,"STRING"),
						CUtility.ToSQL(m_Voice,"STRING"),
						"N"+CUtility.ToSQL(m_AlarmUserId,"STRING"),
						m_UpdPort
						);
				}

				if(poDAL==null)
				{
					loDAL.CloseConn();
				}
				return true;
			}
			catch(Exception exp)
			{
				if(poDAL==null)
				{
					loDAL.CloseConn();
				}
				throw new Exception(ClassName+".Save:"+exp.Message);
			}
		}

		private void SetDefaultValue()
		{
			m_IsNewAdded=true;
			m_IsDeleted=false;
			m_DeviceID="";
			m_DeviceName="";
			m_AlarmTypeID="";
			m_DeviceMemo="";
			m_ContinuousID="";
			m_SMS="";
			m_Voice="";
			m_AlarmUserId="";
		}			

		/// <summary>
		/// Expects pdr to be positioned on a row that has every column named below. DBNull becomes
		/// an empty string or 0, and strings are trimmed, so a DeviceName of "Gate 1  " is kept as
		/// "Gate 1". It marks the record as existing and not deleted, so a later Save edits it.
		/// </summary>
		public void DataFromSource(System.Data.IDataReader pdr)
		{
			m_IsNewAdded=false;
			m_IsDeleted=false;
			m_DeviceID=pdr["DeviceID"]==System.DBNull.Value?string.Empty:pdr["DeviceID"].ToString().Trim();
			m_DeviceName=pdr["DeviceName"]==System.DBNull.Value?string.Empty:pdr["DeviceName"].ToString().Trim();
			m_AlarmTypeID=pdr["AlarmTypeID"]==System.DBNull.Value?string.Empty:pdr["AlarmTypeID"].ToString().Trim();
			// The DBNull test comes first because Convert.ToInt32 cannot convert DBNull. A null
			// DeviceAddr yields 0.
			m_DeviceAddr=System.Convert.ToInt32(pdr["DeviceAddr"]==System.DBNull.Value?0:pdr["DeviceAddr"]);
			m_Top=System.Convert.ToInt32(pdr["Top"]==System.DBNull.Value?0:pdr["Top"]);
			m_Left=System.Convert.ToInt32(pdr["Left"]==System.DBNull.Value?0:pdr["Left"]);
			m_Width=System.Convert.ToInt32(pdr["Width"]==System.DBNull.Value?0:pdr["Width"]);
			m_Height=System.Convert.ToInt32(pdr["Height"]==System.DBNull.Value?0:pdr["Height"]);
			m_DeviceMemo=pdr["DeviceMemo"]==System.DBNull.Value?string.Empty:pdr["DeviceMemo"].ToString().Trim();
			m_X=System.Convert.ToInt32(pdr["X"]==System.DBNull.Value?0:pdr["X"]);
			m_Y=System.Convert.ToInt32(pdr["Y"]==System.DBNull.Value?0:pdr["Y"]);
			m_ContinuousID=pdr["ContinuousID"]==System.DBNull.Value?string.Empty:pdr["ContinuousID"].ToString().Trim();
			m_SMS=pdr["SMS"]==System.DBNull.Value?string.Empty:pdr["SMS"].ToString().Trim();
			m_Voice=pdr["Voice"]==System.DBNull.Value?string.Empty:pdr["Voice"].ToString().Trim();
			m_AlarmUserId=pdr["AlarmUserId"]==System.DBNull.Value?string.Empty:pdr["AlarmUserId"].ToString().Trim();
			m_UpdPort=System.Convert.ToInt32(pdr["UpdPort"]==System.DBNull.Value?0:pdr["UpdPort"]);
		}

		/// <summary>
		/// Prefix for the exception messages raised by Save.
		/// </summary>
		public static readonly string ClassName="CDevInfraredRayEntity";
		
	}//CDevInfraredRay
}//WebBLL
