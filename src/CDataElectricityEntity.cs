/*
 * Holds one row of readings for the DataElectricity table, keyed by ElectricityID and DeviceID.
 * DataFromSource loads it from a data reader, callers change it through the properties, and Save
 * writes it back through a CDAL by calling one of two stored procedures. Two flags, IsNewAdded and
 * IsDeleted, choose the action. The constructor marks a fresh object as new, and DataFromSource
 * marks a loaded one as existing. Copy duplicates the data and the flags, so a copy saves the same
 * way the source would.
 */
using System;
using SecWiboDal;

namespace WebBLL
{
	/// <summary>
	/// Provide data function for Web User Interface layer.
	/// </summary>
	[Serializable]
	public class CDataElectricityEntity
	{
		/// <summary>
		/// Used as the prefix of every exception message that Save throws, so the caller can tell
		/// which entity failed.
		/// </summary>
		public static readonly string ClassName = "CDataElectricityEntity";

		#region Private Members

		/// <summary>
		/// Key of the row. A value of 0 means no key has been assigned yet. Save refuses 0 for EDIT
		/// and DELETE but accepts it for NEW.
		/// </summary>
		private int m_ElectricityID;
		/// <summary>
		/// The only string column. SetDefaultValue starts it as "" and DataFromSource trims it.
		/// Save converts it with CUtility.ToSQL as "STRING" before sending it.
		/// </summary>
		private string m_DeviceID;
		/// <summary>
		/// This and the other decimal readings keep the field default of 0 until they are set.
		/// DataFromSource turns a DBNull column into 0, and Save passes them to the procedure as
		/// they are, without CUtility.ToSQL.
		/// </summary>
		private decimal m_Av;
		private decimal m_Bv;
		private decimal m_Cv;
		private decimal m_ABv;
		private decimal m_BCv;
		private decimal m_CAv;
		private decimal m_Aa;
		private decimal m_Ba;
		private decimal m_Ca;
		private decimal m_AYw;
		private decimal m_BYw;
		private decimal m_CYw;
		private decimal m_ZYw;
		private decimal m_ANw;
		private decimal m_BNw;
		private decimal m_CNw;
		private decimal m_ZNw;
		private decimal m_ASw;
		private decimal m_BSw;
		private decimal m_CSw;
		private decimal m_ZSw;
		private decimal m_AWZ;
		private decimal m_BWZ;
		private decimal m_CWZ;
		private decimal m_ZWz;
		private decimal m_PL;
		private decimal m_YWEe;
		private decimal m_NWEe;
		private decimal m_YWE;
		private decimal m_NWE;
		/// <summary>
		/// When the column is DBNull, DataFromSource passes null to Convert.ToDateTime, which
		/// yields DateTime.MinValue. Save converts this value with CUtility.ToSQL as "DATE".
		/// </summary>
		private DateTime m_CreatDatetime;
		private decimal m_VAdd1;
		private decimal m_VAdd2;
		private decimal m_VAdd3;
		private decimal m_VAdd4;
		private decimal m_VAdd5;
		private decimal m_VAdd6;
		/// <summary>
		/// DataFromSource sets this equal to ElectricityID, and Save sends it as the last procedure
		/// argument for both NEW and EDIT.
		/// </summary>
		private int m_NewCode;
		/// <summary>
		/// Together with m_IsDeleted this picks the save action: (true,false) gives NEW,
		/// (false,false) gives EDIT, (false,true) gives DELETE, and (true,true) saves nothing.
		/// </summary>
		private bool m_IsNewAdded;
		private bool m_IsDeleted;
		/// <summary>
		/// Copied by Copy, but Save does not send it to the database.
		/// </summary>
		private int m_AddedOrderNo;
		private string m_CallerLanguage;

		#endregion

		#region Properties

		/// <summary>
		/// 电量设备ID
		/// </summary>
		public int ElectricityID
		{
			get{ return m_ElectricityID; }
			set{ m_ElectricityID = value; }
		}
		/// <summary>
		/// 设备名称
		/// </summary>
		public string DeviceID
		{
			get{ return m_DeviceID; }
			set{ m_DeviceID = value; }
		}
		/// <summary>
		/// A相电压
		/// </summary>
		public decimal Av
		{
			get{ return m_Av; }
			set{ m_Av = value; }
		}
		/// <summary>
		/// B相电压
		/// </summary>
		public decimal Bv
		{
			get{ return m_Bv; }
			set{ m_Bv = value; }
		}
		/// <summary>
		/// C相凤压
		/// </summary>
		public decimal Cv
		{
			get{ return m_Cv; }
			set{ m_Cv = value; }
		}
		/// <summary>
		/// AB线间电压
		/// </summary>
		public decimal ABv
		{
			get{ return m_ABv; }
			set{ m_ABv = value; }
		}
		/// <summary>
		/// BC线间电压
		/// </summary>
		public decimal BCv
		{
			get{ return m_BCv; }
			set{ m_BCv = value; }
		}
		/// <summary>
		/// CA线间电压
		/// </summary>
		public decimal CAv
		{
			get{ return m_CAv; }
			set{ m_CAv = value; }
		}
		/// <summary>
		/// A相电流
		/// </summary>
		public decimal Aa
		{
			get{ return m_Aa; }
			set{ m_Aa = value; }
		}
		/// <summary>
		/// B相电流
		/// </summary>
		public decimal Ba
		{
			get{ return m_Ba; }
			set{ m_Ba = value; }
		}
		/// <summary>
		/// C相电流
		/// </summary>
		public decimal Ca
		{
			get{ return m_Ca; }
			set{ m_Ca = value; }
		}
		/// <summary>
		/// A相有功功率
		/// </summary>
		public decimal AYw
		{
			get{ return m_AYw; }
			set{ m_AYw = value; }
		}
		/// <summary>
		/// B相有功功率
		/// </summary>
		public decimal BYw
		{
			get{ return m_BYw; }
			set{ m_BYw = value; }
		}
		/// <summary>
		/// C相有功功率
		/// </summary>
		public decimal CYw
		{
			get{ return m_CYw; }
			set{ m_CYw = value; }
		}
		/// <summary>
		/// 总有功功率Z
		/// </summary>
		public decimal ZYw
		{
			get{ return m_ZYw; }
			set{ m_ZYw = value; }
		}
		/// <summary>
		/// A相无功功率
		/// </summary>
		public decimal ANw
		{
			get{ return m_ANw; }
			set{ m_ANw = value; }
		}
		/// <summary>
		/// B相无功功率
		/// </summary>
		public decimal BNw
		{
			get{ return m_BNw; }
			set{ m_BNw = value; }
		}
		/// <summary>
		/// C相无功功率
		/// </summary>
		public decimal CNw
		{
			get{ return m_CNw; }
			set{ m_CNw = value; }
		}
		/// <summary>
		/// 总无功功率
		/// </summary>
		public decimal ZNw
		{
			get{ return m_ZNw; }
			set{ m_ZNw = value; }
		}
		/// <summary>
		/// A相视在功率
		/// </summary>
		public decimal ASw
		{
			get{ return m_ASw; }
			set{ m_ASw = value; }
		}
		/// <summary>
		/// B相视在功率
		/// </summary>
		public decimal BSw
		{
			get{ return m_BSw; }
			set{ m_BSw = value; }
		}
		/// <summary>
		/// C相视在功率
		/// </summary>
		public decimal CSw
		{
			get{ return m_CSw; }
			set{ m_CSw = value; }
		}
		/// <summary>
		/// 总视在功率
		/// </summary>
		public decimal ZSw
		{
			get{ return m_ZSw; }
			set{ m_ZSw = value; }
		}
		/// <summary>
		/// A相功率因数
		/// </summary>
		public decimal AWZ
		{
			get{ return m_AWZ; }
			set{ m_AWZ = value; }
		}
		/// <summary>
		/// B相功率因数
		/// </summary>
		public decimal BWZ
		{
			get{ return m_BWZ; }
			set{ m_BWZ = value; }
		}
		/// <summary>
		/// C相功率因数
		/// </summary>
		public decimal CWZ
		{
			get{ return m_CWZ; }
			set{ m_CWZ = value; }
		}
		/// <summary>
		/// 总功率因数
		/// </summary>
		public decimal ZWz
		{
			get{ return m_ZWz; }
			set{ m_ZWz = value; }
		}
		/// <summary>
		/// 频率
		/// </summary>
		public decimal PL
		{
			get{ return m_PL; }
			set{ m_PL = value; }
		}
		/// <summary>
		/// 用户正向有功电能
		/// </summary>
		public decimal YWEe
		{
			get{ return m_YWEe; }
			set{ m_YWEe = value; }
		}
		/// <summary>
		/// 网侧反向有功电能
		/// </summary>
		public decimal NWEe
		{
			get{ return m_NWEe; }
			set{ m_NWEe = value; }
		}
		/// <summary>
		/// 正向有功电度
		/// </summary>
		public decimal YWE
		{
			get{ return m_YWE; }
			set{ m_YWE = value; }
		}
		/// <summary>
		/// 反向有功电度
		/// </summary>
		public decimal NWE
		{
			get{ return m_NWE; }
			set{ m_NWE = value; }
		}
		/// <summary>
		/// 创建时间
		/// </summary>
		public DateTime CreatDatetime
		{
			get{ return m_CreatDatetime; }
			set{ m_CreatDatetime = value; }
		}
		/// <summary>
		/// A相电压相角
		/// </summary>
		public decimal VAdd1
		{
			get{ return m_VAdd1; }
			set{ m_VAdd1 = value; }
		}
		/// <summary>
		/// B相电压相角
		/// </summary>
		public decimal VAdd2
		{
			get{ return m_VAdd2; }
			set{ m_VAdd2 = value; }
		}
		/// <summary>
		/// C相电压相角
		/// </summary>
		public decimal VAdd3
		{
			get{ return m_VAdd3; }
			set{ m_VAdd3 = value; }
		}
		/// <summary>
		/// A相电流相角
		/// </summary>
		public decimal VAdd4
		{
			get{ return m_VAdd4; }
			set{ m_VAdd4 = value; }
		}
		/// <summary>
		/// B相电流相角
		/// </summary>
		public decimal VAdd5
		{
			get{ return m_VAdd5; }
			set{ m_VAdd5 = value; }
		}
		/// <summary>
		/// C相电流相角
		/// </summary>
		public decimal VAdd6
		{
			get{ return m_VAdd6; }
			set{ m_VAdd6 = value; }
		}
		/// <summary>
		/// Temp variable used for add new date record.
		/// </summary>
		public int NewCode
		{
			get { return this.m_NewCode;  }
			set { this.m_NewCode = value; }
		}

		/// <summary>
		/// Indicate whether this entity is new adedd or not.
		/// </summary>
		public bool IsNewAdded
		{
			get { return this.m_IsNewAdded;  }
			set { this.m_IsNewAdded = value; }
		}

		/// <summary>
		/// Indicate whether this entity is deleted in current page.
		/// </summary>
		public bool IsDeleted
		{
			get { return this.m_IsDeleted;  }
			set { this.m_IsDeleted = value; }
		}

		/// <summary>
		/// the order number of added operation.
		/// </summary>
		public int AddedOrderNo
		{
			get { return this.m_AddedOrderNo;  }
			set { this.m_AddedOrderNo = value; }
		}

		/// <summary>
		/// the language type of the caller.
		/// </summary>
		public string CallerLanguage
		{
			get { return this.m_CallerLanguage;  }
			set { this.m_CallerLanguage = value; }
		}

		#endregion

		#region Construction functions

		/// <summary>
		/// Constructor
		/// </summary>
		public CDataElectricityEntity()
		{
			// Runs SetDefaultValue, so every new instance starts in the NEW state with an empty
			// DeviceID.
			SetDefaultValue();
		}
		#endregion

		#region Copy

		/// <summary>
		/// create a new object which clone all the current copy.
		/// </summary>
		/// <returns></returns>
		public CDataElectricityEntity Copy()
		{
			// Built through the constructor, so the defaults are set first and then every copied
			// field overwrites them.
			CDataElectricityEntity loCurInfo = new CDataElectricityEntity();
			loCurInfo.ElectricityID = this.m_ElectricityID;
			loCurInfo.DeviceID = this.m_DeviceID;
			loCurInfo.Av = this.m_Av;
			loCurInfo.Bv = this.m_Bv;
			loCurInfo.Cv = this.m_Cv;
			loCurInfo.ABv = this.m_ABv;
			loCurInfo.BCv = this.m_BCv;
			loCurInfo.CAv = this.m_CAv;
			loCurInfo.Aa = this.m_Aa;
			loCurInfo.Ba = this.m_Ba;
			loCurInfo.Ca = this.m_Ca;
			loCurInfo.AYw = this.m_AYw;
			loCurInfo.BYw = this.m_BYw;
			loCurInfo.CYw = this.m_CYw;
			loCurInfo.ZYw = this.m_ZYw;
			loCurInfo.ANw = this.m_ANw;
			loCurInfo.BNw = this.m_BNw;
			loCurInfo.CNw = this.m_CNw;
			loCurInfo.ZNw = this.m_ZNw;
			loCurInfo.ASw = this.m_ASw;
			loCurInfo.BSw = this.m_BSw;
			loCurInfo.CSw = this.m_CSw;
			loCurInfo.ZSw = this.m_ZSw;
			loCurInfo.AWZ = this.m_AWZ;
			loCurInfo.BWZ = this.m_BWZ;
			loCurInfo.CWZ = this.m_CWZ;
			loCurInfo.ZWz = this.m_ZWz;
			loCurInfo.PL = this.m_PL;
			loCurInfo.YWEe = this.m_YWEe;
			loCurInfo.NWEe = this.m_NWEe;
			loCurInfo.YWE = this.m_YWE;
			loCurInfo.NWE = this.m_NWE;
			loCurInfo.CreatDatetime = this.m_CreatDatetime;
			loCurInfo.VAdd1 = this.m_VAdd1;
			loCurInfo.VAdd2 = this.m_VAdd2;
			loCurInfo.VAdd3 = this.m_VAdd3;
			loCurInfo.VAdd4 = this.m_VAdd4;
			loCurInfo.VAdd5 = this.m_VAdd5;
			loCurInfo.VAdd6 = this.m_VAdd6;

			// The state flags are copied as well, so calling Save on the copy performs the same
			// action the source would.
			loCurInfo.NewCode = this.m_NewCode;
			loCurInfo.IsNewAdded = this.m_IsNewAdded;
			loCurInfo.IsDeleted = this.m_IsDeleted;
			loCurInfo.AddedOrderNo = this.m_AddedOrderNo;
			return loCurInfo;
		}

		#endregion

		#region Save


		/// <summary>
		/// Save function
		/// </summary>
		/// <param name="poDAL">If you maintain conn status yourself, please specify DAL. Otherwise DAL is null.</param>
		/// <returns>True when save successful; False when save failed.</returns>
		public bool Save(SecWiboDal.CDAL poDAL)
		{
			//types of oper except FROMOTHER
			string lsNewOrDel = "";

			//transform the new and del state.
			if(m_IsNewAdded)
			{
				// A row that was added and then deleted never reached the database. Save returns
				// true at once without checking the key or opening a connection.
				if(m_IsDeleted)
					return true;

				lsNewOrDel = ("NEW"); 				
			}
			else
			{
				// A row that came from the database is either deleted or updated.
				if(m_IsDeleted)
					lsNewOrDel = ("DELETE");
				else
					lsNewOrDel = ("EDIT");
			}			


			//Prepare format for parameters
			//Set data format
			if( lsNewOrDel!= "NEW")
			{
				// The key is checked before any connection is created. The error is logged through
				// CExceptionWrite and then thrown, so a missing key never reaches a stored
				// procedure.
				if(m_ElectricityID == 0)
				{
					CExceptionWrite.WriteException("WebBLL.CDataElectricityEntity.Save()", 
						"电量设备ID不能为空");
					throw new Exception(ClassName +
						".Save:ElectricityID can not be empty.");
				}
			}





			//#############################
			//Process
			//#############################
			
			//Parameter
			SecWiboDal.CDAL loDAL;
			// Decides who owns the connection. With null, Save creates its own CDAL and closes it
			// on both paths. With a caller's CDAL, Save leaves it open, which lets several saves
			// share one DAL.
			if(poDAL==null)
			{
				loDAL = new CDAL();
			}
			else
			{
				loDAL = poDAL;
			}
			
			// Every database call sits inside this block, so an owned connection is closed whether
			// the call succeeds or fails.
			try
			{	
				//Save
				if (lsNewOrDel == "DELETE")
				{
					// The command type is set right before each call, so a shared DAL left in
					// another mode by the caller still runs a procedure here.
					loDAL.CmdType = CmdType.StoredProcedure;
					// The delete procedure gets the language and the action as quoted literals,
					// plus the key only.
					loDAL.ExecNonQuery("DataElectricitySelDel_sp",
						"'zh-tw'", 
						"'DELETE'", 
						m_ElectricityID);
				
				}
				else
				{							
					// Same command-type setup as the delete path, because the DAL may be shared
					// with the caller.
					loDAL.CmdType = CmdType.StoredProcedure;
					// Sends 42 values after the procedure name, and their order must match the
					// procedure's parameters. The order is language, action, key, DeviceID, the 30
					// readings from Av to NWE, CreatDatetime, VAdd1 to VAdd6, and NewCode. The
					// action here is the plain string "NEW" or "EDIT".
					loDAL.ExecNonQuery("DataElectricityNewEdt_sp",
						"'zh-tw'", 
						lsNewOrDel, 
						m_ElectricityID, 
						CUtility.ToSQL(m_DeviceID,"STRING"), 
						m_Av, 
						m_Bv, 
						m_Cv, 
						m_ABv, 
						m_BCv, 
						m_CAv, 
						m_Aa, 
						m_Ba, 
						m_Ca, 
						m_AYw, 
						m_BYw, 
						m_CYw, 
						m_ZYw, 
						m_ANw, 
						m_BNw, 
						m_CNw, 
						m_ZNw, 
						m_ASw, 
						m_BSw, 
						m_CSw, 
						m_ZSw, 
						m_AWZ, 
						m_BWZ, 
						m_CWZ, 
						m_ZWz, 
						m_PL, 
						m_YWEe, 
						m_NWEe, 
						m_YWE, 
						m_NWE, 
						CUtility.ToSQL(m_CreatDatetime,"DATE"), 
						m_VAdd1, 
						m_VAdd2, 
						m_VAdd3, 
						m_VAdd4, 
						m_VAdd5, 
						m_VAdd6, 
						m_NewCode);					
				}								

				//Close conn.
				if(poDAL==null)
				{
					// Only a connection created inside this method is closed. A DAL passed in by
					// the caller stays open.
					loDAL.CloseConn();
				}
				
				// Every successful path returns true. A failure shows up as an exception, never as
				// false.
				return true;
			}
			catch(Exception er)
			{
				//Close conn.
				if(poDAL==null)
				{
					// Closes an owned connection before rethrowing, so a failed procedure call
					// does not leave it open.
					loDAL.CloseConn();
				}
				//Throw out exception
				CExceptionWrite.WriteException("WebBLL.CDataElectricityEntity.Save()", er.Message.ToString());
				// The new exception carries only the class prefix and the original message text.
				// The original exception is not attached as an inner exception.
				throw new Exception (ClassName + ".Save:"+er.Message);
			}
		}

		#endregion

		#region Construction functions

		/// <summary>
		/// Set default value for all fields.
		/// </summary>
		private void SetDefaultValue()
		{
			//IsNewAdded
			this.m_IsNewAdded = true;
			// Marks a new entity as not deleted, which together with IsNewAdded makes Save use
			// NEW.
			this.m_IsDeleted = false;
			// The decimal and date fields are not set here, so they keep 0 and DateTime.MinValue.
			m_DeviceID = "";
		}

		/// <summary>
		/// read data from source.
		/// </summary>
		/// <param name="pdr">source reader</param>
		public void DataFromSource(System.Data.IDataReader pdr)
		{
			//For backend
			m_IsNewAdded = false;
			// Marks the row as loaded from the database, so a later Save performs EDIT, or DELETE
			// once IsDeleted is set to true.
			m_IsDeleted = false;

			// A DBNull key becomes 0. If this entity is then saved as EDIT or DELETE, Save throws.
			m_ElectricityID = Convert.ToInt32(pdr["ElectricityID"] ==System.DBNull.Value ? 0 : pdr["ElectricityID"]);
			// The value is trimmed, so a padded value such as "D1   " is stored as "D1".
			m_DeviceID = pdr["DeviceID"] == System.DBNull.Value? string.Empty : pdr["DeviceID"].ToString().Trim();
			// Each reading uses the same pattern: a DBNull column becomes 0, and any other value
			// goes through Convert.ToDecimal. For example, a stored 220.5 becomes 220.5m.
			m_Av = Convert.ToDecimal(pdr["Av"] ==System.DBNull.Value ? 0 : pdr["Av"]);
			m_Bv = Convert.ToDecimal(pdr["Bv"] ==System.DBNull.Value ? 0 : pdr["Bv"]);
			m_Cv = Convert.ToDecimal(pdr["Cv"] ==System.DBNull.Value ? 0 : pdr["Cv"]);
			m_ABv = Convert.ToDecimal(pdr["ABv"] ==System.DBNull.Value ? 0 : pdr["ABv"]);
			m_BCv = Convert.ToDecimal(pdr["BCv"] ==System.DBNull.Value ? 0 : pdr["BCv"]);
			m_CAv = Convert.ToDecimal(pdr["CAv"] ==System.DBNull.Value ? 0 : pdr["CAv"]);
			m_Aa = Convert.ToDecimal(pdr["Aa"] ==System.DBNull.Value ? 0 : pdr["Aa"]);
			m_Ba = Convert.ToDecimal(pdr["Ba"] ==System.DBNull.Value ? 0 : pdr["Ba"]);
			m_Ca = Convert.ToDecimal(pdr["Ca"] ==System.DBNull.Value ? 0 : pdr["Ca"]);
			m_AYw = Convert.ToDecimal(pdr["AYw"] ==System.DBNull.Value ? 0 : pdr["AYw"]);
			m_BYw = Convert.ToDecimal(pdr["BYw"] ==System.DBNull.Value ? 0 : pdr["BYw"]);
			m_CYw = Convert.ToDecimal(pdr["CYw"] ==System.DBNull.Value ? 0 : pdr["CYw"]);
			m_ZYw = Convert.ToDecimal(pdr["ZYw"] ==System.DBNull.Value ? 0 : pdr["ZYw"]);
			m_ANw = Convert.ToDecimal(pdr["ANw"] ==System.DBNull.Value ? 0 : pdr["ANw"]);
			m_BNw = Convert.ToDecimal(pdr["BNw"] ==System.DBNull.Value ? 0 : pdr["BNw"]);
			m_CNw = Convert.ToDecimal(pdr["CNw"] ==System.DBNull.Value ? 0 : pdr["CNw"]);
			m_ZNw = Convert.ToDecimal(pdr["ZNw"] ==System.DBNull.Value ? 0 : pdr["ZNw"]);
			m_ASw = Convert.ToDecimal(pdr["ASw"] ==System.DBNull.Value ? 0 : pdr["ASw"]);
			m_BSw = Convert.ToDecimal(pdr["BSw"] ==System.DBNull.Value ? 0 : pdr["BSw"]);
			m_CSw = Convert.ToDecimal(pdr["CSw"] ==System.DBNull.Value ? 0 : pdr["CSw"]);
			m_ZSw = Convert.ToDecimal(pdr["ZSw"] ==System.DBNull.Value ? 0 : pdr["ZSw"]);
			m_AWZ = Convert.ToDecimal(pdr["AWZ"] ==System.DBNull.Value ? 0 : pdr["AWZ"]);
			m_BWZ = Convert.ToDecimal(pdr["BWZ"] ==System.DBNull.Value ? 0 : pdr["BWZ"]);
			m_CWZ = Convert.ToDecimal(pdr["CWZ"] ==System.DBNull.Value ? 0 : pdr["CWZ"]);
			m_ZWz = Convert.ToDecimal(pdr["ZWz"] ==System.DBNull.Value ? 0 : pdr["ZWz"]);
			m_PL = Convert.ToDecimal(pdr["PL"] ==System.DBNull.Value ? 0 : pdr["PL"]);
			m_YWEe = Convert.ToDecimal(pdr["YWEe"] ==System.DBNull.Value ? 0 : pdr["YWEe"]);
			m_NWEe = Convert.ToDecimal(pdr["NWEe"] ==System.DBNull.Value ? 0 : pdr["NWEe"]);
			m_YWE = Convert.ToDecimal(pdr["YWE"] ==System.DBNull.Value ? 0 : pdr["YWE"]);
			m_NWE = Convert.ToDecimal(pdr["NWE"] ==System.DBNull.Value ? 0 : pdr["NWE"]);
			// A DBNull column gives DateTime.MinValue here, not a null, because the field is not
			// nullable.
			m_CreatDatetime = Convert.ToDateTime(pdr["CreatDatetime"] ==System.DBNull.Value ?null : pdr["CreatDatetime"]);
			m_VAdd1 = Convert.ToDecimal(pdr["VAdd1"] ==System.DBNull.Value ? 0 : pdr["VAdd1"]);
			m_VAdd2 = Convert.ToDecimal(pdr["VAdd2"] ==System.DBNull.Value ? 0 : pdr["VAdd2"]);
			m_VAdd3 = Convert.ToDecimal(pdr["VAdd3"] ==System.DBNull.Value ? 0 : pdr["VAdd3"]);
			m_VAdd4 = Convert.ToDecimal(pdr["VAdd4"] ==System.DBNull.Value ? 0 : pdr["VAdd4"]);
			m_VAdd5 = Convert.ToDecimal(pdr["VAdd5"] ==System.DBNull.Value ? 0 : pdr["VAdd5"]);
			m_VAdd6 = Convert.ToDecimal(pdr["VAdd6"] ==System.DBNull.Value ? 0 : pdr["VAdd6"]);
			

			// Must run after m_ElectricityID is read, so that NewCode mirrors the loaded key. A
			// later EDIT then sends the same value twice unless a caller changes NewCode.
			this.m_NewCode = this.m_ElectricityID;
		}

		#endregion
		
	}
}
