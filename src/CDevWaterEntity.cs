/*
 * Holds one device record's column values plus in-memory state flags, and writes that state back
 * through stored procedures. The constructor marks an instance as new with empty strings, while
 * DataFromSource fills it from a reader row and marks it as existing. Save turns the IsNewAdded
 * and IsDeleted flags into a NEW, EDIT or DELETE operation and runs it through a CDAL, which the
 * caller may share. Copy duplicates every field except CallerLanguage.
 */
using System;
using System.Data;
using SecWiboDal;

namespace WebBLL
{
	/// <summary>
	///CDevWaterEntity Entity
	///don't change the class name or it will cause problem for other class when inheriting
	/// </summary>
	[Serializable]
	public class CDevWaterEntity
	{
		#region "Properties Members"

		public static readonly string ClassName = "CDevWaterEntity";
		// initialize private field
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


		// the following fields are not in the table
		private bool m_IsNewAdded;
		private bool m_IsDeleted;
		/// <summary>
		/// The CDevWaters collection assigns this number from its own counter on each Add, AddRange
		/// or Insert, starting at 1.
		/// </summary>
		private int m_AddedOrderNo;
		private string m_CallerLanguage;


		#endregion
		#region "Public Property"

		#region "Fields Property"
		public string DeviceID
		{
			get{ return m_DeviceID;}
			set{ m_DeviceID = value;}
		}

		public string DeviceName
		{
			get{ return m_DeviceName;}
			set{ m_DeviceName = value;}
		}

		public string AlarmTypeID
		{
			get{ return m_AlarmTypeID;}
			set{ m_AlarmTypeID = value;}
		}

		public int DeviceAddr
		{
			get{ return m_DeviceAddr;}
			set{ m_DeviceAddr = value;}
		}

		public int Top
		{
			get{ return m_Top;}
			set{ m_Top = value;}
		}

		public int Left
		{
			get{ return m_Left;}
			set{ m_Left = value;}
		}

		public int Width
		{
			get{ return m_Width;}
			set{ m_Width = value;}
		}

		public int Height
		{
			get{ return m_Height;}
			set{ m_Height = value;}
		}

		public string DeviceMemo
		{
			get{ return m_DeviceMemo;}
			set{ m_DeviceMemo = value;}
		}

		public int X
		{
			get{ return m_X;}
			set{ m_X = value;}
		}

		public int Y
		{
			get{ return m_Y;}
			set{ m_Y = value;}
		}

		public string ContinuousID
		{
			get{ return m_ContinuousID;}
			set{ m_ContinuousID = value;}
		}

		public string SMS
		{
			get{ return m_SMS;}
			set{ m_SMS = value;}
		}

		public string Voice
		{
			get{ return m_Voice;}
			set{ m_Voice = value;}
		}

		public string AlarmUserId
		{
			get{ return m_AlarmUserId;}
			set{ m_AlarmUserId = value;}
		}

		public int UpdPort
		{
			get{ return m_UpdPort;}
			set{ m_UpdPort = value;}
		}

		#endregion
		#region "Not A Field"

		/// <summary>
		/// Indicates the instance is a new instance or not.
		/// </summary>
		public bool IsNewAdded
		{
			get{ return m_IsNewAdded; }
			set{ m_IsNewAdded = value; }
		}

		/// <summary>
		/// Indicates the instance is need to be deleted from database or not.
		/// </summary>
		public bool IsDeleted
		{
			get{ return m_IsDeleted; }
			set{ m_IsDeleted = value; }
		}
 
		/// <summary>
		/// Indicates the sequence number of this instance.
		/// </summary>
		public int AddedOrderNo
		{
			get{ return m_AddedOrderNo; }
			set{ m_AddedOrderNo = value; }
		}
		/// <summary>
		/// Indicates the Caller browser language.
		/// </summary>
		public string CallerLanguage
		{
			get{ return m_CallerLanguage; }
			set{ m_CallerLanguage = value; }
		}

		#endregion
		#endregion
		#region "Constructor"

		/// <summary>
		/// Because of SetDefaultValue, a fresh instance counts as a new record and its string
		/// fields are empty rather than null, so Save can read DeviceID.Length without a null
		/// check.
		/// </summary>
		public CDevWaterEntity()
		{
			SetDefaultValue();
		}

		#endregion																
		#region "Make a copy"
 
		/// <summary>
		///Makes a copy of the current class instance;
		/// </summary>
		public CDevWaterEntity Copy()
		{
			// Built through the constructor and then overwritten field by field, so CallerLanguage
			// keeps the constructor's value (null) rather than this instance's.
			CDevWaterEntity retVal = new CDevWaterEntity();

			retVal.DeviceID = this.m_DeviceID;
			retVal.DeviceName = this.m_DeviceName;
			retVal.AlarmTypeID = this.m_AlarmTypeID;
			retVal.DeviceAddr = this.m_DeviceAddr;
			retVal.Top = this.m_Top;
			retVal.Left = this.m_Left;
			retVal.Width = this.m_Width;
			retVal.Height = this.m_Height;
			retVal.DeviceMemo = this.m_DeviceMemo;
			retVal.X = this.m_X;
			retVal.Y = this.m_Y;
			retVal.ContinuousID = this.m_ContinuousID;
			retVal.SMS = this.m_SMS;
			retVal.Voice = this.m_Voice;
			retVal.AlarmUserId = this.m_AlarmUserId;
			retVal.UpdPort = this.m_UpdPort;
			retVal.IsNewAdded = this.m_IsNewAdded;
			retVal.IsDeleted = this.m_IsDeleted;
			retVal.AddedOrderNo = this.m_AddedOrderNo;

			return retVal;
		}

		#endregion
		#region "Save Instance State"

		/// <summary>
		/// Saves the state of the object and any/all aggregate objects to the database.
		/// </summary>
		public bool Save(CDAL poDAL)
		{
			string lsOper = "";
			CDAL loDAL;

			// Decision table: new and deleted returns true without touching the database, since
			// the row was never stored; new alone gives NEW; existing and deleted gives DELETE;
			// existing alone gives EDIT.
			if(this.IsNewAdded)
			{
				if( this.IsDeleted ) return true;
				lsOper = "NEW";
			}
			else
			{
				if( this.IsDeleted ) 
					lsOper = "DELETE";
				else
					lsOper = "EDIT";
			}

			// EDIT and DELETE find the row by DeviceID, so it must be non-empty for them; NEW may
			// pass an empty ID. This check runs before any connection is created.
			if(lsOper != "NEW")
			{
				if (this.m_DeviceID.Length == 0)
				{
					throw (new Exception(ClassName + ".Save:DeviceID can not be empty."));
				}
			}

			// A CDAL passed in is used and left open, so one connection can serve several saves;
			// only a CDAL created here is closed by this method.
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
				if(lsOper == "DELETE")
				{
					loDAL.CmdType = CmdType.StoreProcedure;
					// Uses the same procedure and 'DELETE' mode as CDevWater.Delete, keyed on the
					// trimmed DeviceID.
					loDAL.ExecNonQuery("DevWaterSelDel_sp", "'zh-tw'", "'DELETE'", 
						CUtility.Quote(this.DeviceID));
				}
				else
				{
					loDAL.CmdType = CmdType.StoreProcedure;
					// Arguments are positional and must stay in the procedure's parameter order.
					// The N in front of the converted name and alarm user value makes those two
					// SQL Server Unicode literals; the other strings get no prefix.
					loDAL.ExecNonQuery("DevWaterNewEdt_sp", "'zh-tw'", lsOper, CUtility.ToSQL(this.m_DeviceID, "STRING"),
						"N" + CUtility.ToSQL( m_DeviceName, "STRING"), CUtility.ToSQL(m_AlarmTypeID, "STRING"),
						m_DeviceAddr, m_Top, m_Left, m_Width, m_Height, CUtility.ToSQL(m_DeviceMemo, "STRING"),
						m_X, m_Y, CUtility.ToSQL(m_ContinuousID, "STRING"), CUtility.ToSQL(m_SMS, "STRING"), CUtility.ToSQL(m_Voice, "STRING"),
						"N" + CUtility.ToSQL( m_AlarmUserId, "STRING"), m_UpdPort);
				}

				// The close happens inside the try on success and again in the catch, so a
				// self-created connection is closed on both paths.
				if (poDAL == null)
				{
					loDAL.CloseConn();
				}
				return true;
			}
			catch(Exception e)
			{
				if (poDAL == null)
				{
					loDAL.CloseConn();
				}
				// The original exception is replaced by a plain Exception whose message is
				// prefixed with the class name and method.
				throw (new Exception(ClassName + ".Save:" + e.Message));
			}

		}

		/// <summary>
		/// Sets the initial data into object instance. This method is used
		/// if you need to popurate object data members with initial data.
		/// </summary>
		private void SetDefaultValue()
		{
			// Numeric fields are left at the runtime default of 0.
			m_IsNewAdded = true;
			m_IsDeleted = false;

			m_DeviceID = "";
			m_DeviceName = "";
			m_AlarmTypeID = "";
			m_DeviceMemo = "";
			m_ContinuousID = "";
			m_SMS = "";
			m_Voice = "";
			m_AlarmUserId = "";
		}

		/// <summary>
		/// Used to populate object instance from data row.
		/// </summary>
		/// <param name="pdr">IDataReader</param>
		public void DataFromSource(IDataReader pdr)
		{
			// Clearing IsNewAdded makes a later Save issue EDIT (or DELETE) instead of NEW for a
			// row read from the database.
			m_IsNewAdded = false;
			m_IsDeleted = false;

			// A database NULL becomes an empty string, and other values are trimmed, so trailing
			// padding from fixed-width columns does not reach the properties.
			m_DeviceID = pdr["DeviceID"] == System.DBNull.Value ? string.Empty : pdr["DeviceID"].ToString().Trim();   
			m_DeviceName = pdr["DeviceName"] == System.DBNull.Value ? string.Empty : pdr["DeviceName"].ToString().Trim();   
			m_AlarmTypeID = pdr["AlarmTypeID"] == System.DBNull.Value ? string.Empty : pdr["AlarmTypeID"].ToString().Trim();   
			// A database NULL becomes 0; any other value goes through Convert.ToInt32, which
			// throws if it cannot be converted, for example the text abc.
			m_DeviceAddr = Convert.ToInt32((pdr["DeviceAddr"]==System.DBNull.Value) ? 0 : pdr["DeviceAddr"]);
			m_Top = Convert.ToInt32((pdr["Top"]==System.DBNull.Value) ? 0 : pdr["Top"]);
			m_Left = Convert.ToInt32((pdr["Left"]==System.DBNull.Value) ? 0 : pdr["Left"]);
			m_Width = Convert.ToInt32((pdr["Width"]==System.DBNull.Value) ? 0 : pdr["Width"]);
			m_Height = Convert.ToInt32((pdr["Height"]==System.DBNull.Value) ? 0 : pdr["Height"]);
			m_DeviceMemo = pdr["DeviceMemo"] == System.DBNull.Value ? string.Empty : pdr["DeviceMemo"].ToString().Trim();   
			m_X = Convert.ToInt32((pdr["X"]==System.DBNull.Value) ? 0 : pdr["X"]);
			m_Y = Convert.ToInt32((pdr["Y"]==System.DBNull.Value) ? 0 : pdr["Y"]);
			m_ContinuousID = pdr["ContinuousID"] == System.DBNull.Value ? string.Empty : pdr["ContinuousID"].ToString().Trim();   
			m_SMS = pdr["SMS"] == System.DBNull.Value ? string.Empty : pdr["SMS"].ToString().Trim();   
			m_Voice = pdr["Voice"] == System.DBNull.Value ? string.Empty : pdr["Voice"].ToString().Trim();   
			m_AlarmUserId = pdr["AlarmUserId"] == System.DBNull.Value ? string.Empty : pdr["AlarmUserId"].ToString().Trim();   
			m_UpdPort = Convert.ToInt32((pdr["UpdPort"]==System.DBNull.Value) ? 0 : pdr["UpdPort"]);
		}

		#endregion

	}
}
