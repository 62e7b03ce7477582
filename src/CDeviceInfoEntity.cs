/*
 * Holds one device record plus its per-category child collections, and writes them to the database
 * through CDAL stored-procedure calls. The constructor marks an entity as new, DataFromSource
 * marks it as loaded, and the caller sets IsDeleted. Save turns the IsNewAdded/IsDeleted pair into
 * a NEW, EDIT or DELETE action, runs the device procedure, then saves each non-null child
 * collection on the same CDAL. When no CDAL is passed in, Save opens its own, commits on success,
 * rolls back on error and closes the connection in both cases.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SecWiboDal;

namespace WebBLL
{
	/// <summary>
	/// CDeviceInfoEntity 的摘要描述。
	/// </summary>
	[Serializable]
	public class CDeviceInfoEntity
	{
		/// <summary>
		/// The defaults mark the entity as new and not deleted, so Save inserts a freshly built
		/// entity unless the caller changes the flags.
		/// </summary>
		public CDeviceInfoEntity()
		{
			SetDefaultValue();
		}

		/// <summary>
		/// Prefixes the messages of exceptions thrown by Save.
		/// </summary>
		public static readonly string ClassName="CDeviceInfoEntity";

		/// <summary>
		/// Zero means no key: Save rejects EDIT or DELETE while it is zero, and DataFromSource maps
		/// a null column to zero.
		/// </summary>
		int m_SeqNo;
		public int SeqNo
		{
			get { return m_SeqNo; }
			set { m_SeqNo=value; }
		}

		string m_DeviceID;
		public string DeviceID
		{
			get { return m_DeviceID; }
			set { m_DeviceID=value; }
		}

		string m_DeptCode;
		public string DeptCode
		{
			get { return m_DeptCode; }
			set { m_DeptCode=value; }
		}

		int m_DeviceTypeID;
		public int DeviceTypeID
		{
			get { return m_DeviceTypeID; }
			set { m_DeviceTypeID=value; }
		}
		
		/// <summary>
		/// Save sends this through CUtility.BoolToInt, and DataFromSource reads a null column as
		/// false.
		/// </summary>
		bool m_StatusID;
		public bool StatusID
		{
			get { return m_StatusID; }
			set { m_StatusID=value; }
		}

		string m_CreateUserCode;
		public string CreateUserCode
		{
			get { return m_CreateUserCode; }
			set { m_CreateUserCode=value; }
		}

		DateTime m_CreateData;
		public DateTime CreateData
		{
			get { return m_CreateData; }
			set { m_CreateData=value; }
		}

		/// <summary>
		/// DataFromSource sets this equal to SeqNo, and Save passes it as the last argument of the
		/// insert/update procedure.
		/// </summary>
		int m_NewCode;
		public int NewCode
		{
			get { return m_NewCode; }
			set { m_NewCode=value; }
		}

		// 冷氣
		CDevExactACs m_DevExactACs = null;
		/// <summary>
		/// Every child collection starts null, and Save skips any category whose collection is
		/// still null.
		/// </summary>
		public CDevExactACs DevExactACs
		{ 
			get { return m_DevExactACs; }
			set { m_DevExactACs=value; }
		}

		// 溫濕度計
		CDevHygrothermographs m_DevHygrothermographs = null;
		public CDevHygrothermographs DevHygrothermographs
		{ 
			get { return m_DevHygrothermographs; }
			set { m_DevHygrothermographs=value; }
		}

		// 不斷電
		CDevUPSs m_DevUPSs = null;
		public CDevUPSs DevUPSs
		{ 
			get { return m_DevUPSs; }
			set { m_DevUPSs=value; }
		}
	
		// 電力
		CDevElectricitys m_DevElectricitys = null;
		public CDevElectricitys DevElectricitys
		{ 
			get { return m_DevElectricitys; }
			set { m_DevElectricitys=value; }
		}

		// 紅外線
		CDevInfraredRays m_DevInfraredRays = null;
		public CDevInfraredRays DevInfraredRays
		{ 
			get { return m_DevInfraredRays; }
			set { m_DevInfraredRays=value; }
		}

		// 門禁
		CDevDoors m_DevDoors = null;
		public CDevDoors DevDoors
		{ 
			get { return m_DevDoors; }
			set { m_DevDoors=value; }
		}

		// 監控錄影機
		CDevDVRs m_DevDVRs = null;
		public CDevDVRs DevDVRs
		{ 
			get { return m_DevDVRs; }
			set { m_DevDVRs=value; }
		}

		// PC
		CDevComputers m_DevComputers = null;
		public CDevComputers DevComputers
		{ 
			get { return m_DevComputers; }
			set { m_DevComputers=value; }
		}

		// 紅外線學習器
		CDevIrDAStudys m_DevIrDAStudys = null;
		public CDevIrDAStudys DevIrDAStudys
		{ 
			get { return m_DevIrDAStudys; }
			set { m_DevIrDAStudys=value; }
		}

		// 漏水感知
		CDevWaters m_DevWaters = null;
		public CDevWaters DevWaters
		{ 
			get { return m_DevWaters; }
			set { m_DevWaters=value; }
		}

		/// <summary>
		/// Together with IsDeleted, this picks Save's action: new and deleted does nothing, new
		/// gives NEW, existing and deleted gives DELETE, and existing gives EDIT.
		/// </summary>
		bool m_IsNewAdded;
		public bool IsNewAdded
		{
			get { return m_IsNewAdded;}
			set { m_IsNewAdded=value; }
		}

		bool m_IsDeleted;
		public bool IsDeleted
		{
			get { return m_IsDeleted;}
			set { m_IsDeleted=value; }
		}

		int m_AddedOrderNo;
		public int AddedOrderNo
		{
			get { return m_AddedOrderNo;}
			set { m_AddedOrderNo=value; }
		}

		string m_CallerLanguage;
		public string CallerLanguage
		{
			get { return m_CallerLanguage;}
			set { m_CallerLanguage=value; }
		}

		/// <summary>
		/// Copies the scalar fields and flags and shares the same DevExactACs reference. The other
		/// child collections stay null, and CallerLanguage is not set.
		/// </summary>
		public CDeviceInfoEntity Copy()
		{
			CDeviceInfoEntity loCopyObj = new CDeviceInfoEntity();
			loCopyObj.SeqNo=m_SeqNo;
			loCopyObj.DeviceID=m_DeviceID;
			loCopyObj.DeptCode=m_DeptCode;
			loCopyObj.DeviceTypeID=m_DeviceTypeID;
			loCopyObj.StatusID=m_StatusID;
			loCopyObj.CreateUserCode=m_CreateUserCode;
			loCopyObj.CreateData=m_CreateData;
			loCopyObj.NewCode=m_NewCode;

			// 因為冷氣一個設備只會有一個冷氣
			loCopyObj.DevExactACs=m_DevExactACs;

			loCopyObj.IsNewAdded=m_IsNewAdded;
			loCopyObj.IsDeleted=m_IsDeleted;
			loCopyObj.AddedOrderNo=m_AddedOrderNo;
			return loCopyObj;
		}

		/// <summary>
		/// Returns true on success, or at once for a new-and-deleted entity. Any failure is
		/// rethrown as a new Exception that keeps only the original message, prefixed with
		/// ClassName and Save.
		/// </summary>
		public bool Save(CDAL poDAL)
		{
			string sAction="";

			if (IsNewAdded)
			{
				// A record that was added and then deleted before saving never reached the
				// database, so nothing is written and no connection is opened.
				if (IsDeleted)
					return true;
				else
					sAction="NEW";
			}
			else
			{
				if (IsDeleted)
					sAction="DELETE";
				else
					sAction="EDIT";
			}

			// EDIT and DELETE find the row by SeqNo, so a zero key is rejected before any CDAL is
			// created.
			if (sAction != "NEW")
			{
				if (m_SeqNo==0) 
				{
					throw (new Exception(ClassName + ".Save:SeqNo can not be empty."));
				}
			}

			CDAL loDAL;

			// Without a caller's CDAL, Save owns the transaction. With one, commit, rollback and
			// closing are left to the caller.
			if (poDAL == null)
			{
				loDAL = new CDAL();

				loDAL.BeginTrans();
			}
			else 
				loDAL = poDAL;

			try
			{
				if ( sAction == "DELETE")
				{
					// delete DeviceInfo
					loDAL.CmdType = CmdType.SP; 
					// The device row is deleted by SeqNo, but the child rows below are deleted by
					// DeviceID through each procedure's DELETE_DETAIL action. Text arguments are
					// passed as pre-quoted SQL literals.
					loDAL.ExecNonQuery("DeviceInfoSelDel_sp" , 
						"'zh-tw'" ,
						"'DELETE'" , 
						m_SeqNo);

					// 這個設備相關的項目也都要刪除
					// 1 冷氣
				    loDAL.ExecNonQuery("DevExactACSelDel_sp" , 
						"'zh-tw'" ,
						"'DELETE_DETAIL'" , 
						CUtility.ToSQL(m_DeviceID,"STRING"));					

					// 溫濕度計
					loDAL.ExecNonQuery("DevHygrothermographSelDel_sp" , 
						"'zh-tw'" ,
						"'DELETE_DETAIL'" , 
						CUtility.ToSQL(m_DeviceID,"STRING"));					

					// 紅外線
					loDAL.ExecNonQuery("DevInfraredRaySelDel_sp" , 
						"'zh-tw'" ,
						"'DELETE_DETAIL'" , 
						CUtility.ToSQL(m_DeviceID,"STRING"));					

					// 門禁
					loDAL.ExecNonQuery("DevDoorSelDel_sp" , 
						"'zh-tw'" ,
						"'DELETE_DETAIL'" , 
						CUtility.ToSQL(m_DeviceID,"STRING"));					


					// PC
					loDAL.ExecNonQuery("DevComputerSelDel_sp" , 
						"'zh-tw'" ,
						"'DELETE_DETAIL'" , 
						CUtility.ToSQL(m_DeviceID,"STRING"));					


					// 不斷電
					loDAL.ExecNonQuery("DevUPSSelDel_sp" , 
						"'zh-tw'" ,
						"'DELETE_DETAIL'" , 
						CUtility.ToSQL(m_DeviceID,"STRING"));					

					// 電力
					loDAL.ExecNonQuery("DevElectricitySelDel_sp" , 
						"'zh-tw'" ,
						"'DELETE_DETAIL'" , 
						CUtility.ToSQL(m_DeviceID,"STRING"));					

					// 漏水
					loDAL.ExecNonQuery("DevWaterSelDel_sp" , 
						"'zh-tw'" ,
						"'DELETE_DETAIL'" , 
						CUtility.ToSQL(m_DeviceID,"STRING"));					

					// IrDA study
					loDAL.ExecNonQuery("DevIrDAStudySelDel_sp" , 
						"'zh-tw'" ,
						"'DELETE_DETAIL'" , 
						CUtility.ToSQL(m_DeviceID,"STRING"));					

					// DVR
					loDAL.ExecNonQuery("DevDVRSelDel_sp" , 
						"'zh-tw'" ,
						"'DELETE_DETAIL'" , 
						CUtility.ToSQL(m_DeviceID,"STRING"));					


				}
				else
				{
					loDAL.CmdType = CmdType.SP; 
					// One procedure serves both insert and update, chosen by the NEW or EDIT
					// action. The N prefix turns the quoted text into Unicode literals. For a new
					// entity, SeqNo is still 0 when passed here.
					loDAL.ExecNonQuery("DeviceInfoNewEdt_sp" , 
						"'zh-tw'" ,
						sAction , 
						m_SeqNo,
						CUtility.ToSQL(m_DeviceID,"STRING"),
						"N" + CUtility.ToSQL(m_DeptCode,"STRING"),
						m_DeviceTypeID,
						CUtility.BoolToInt(m_StatusID),
						"N" + CUtility.ToSQL(m_CreateUserCode,"STRING"),
						CUtility.ToSQL(m_CreateData,"DATE"),
						m_NewCode);
				}
				
				// 冷氣
				if (m_DevExactACs != null)
				{
					// Each category below follows this pattern: for EDIT, the category's static
					// Delete is called with DeviceID before the item's Save, and both use loDAL so
					// they join the same transaction. For NEW and DELETE, items are saved with no
					// prior delete.
					foreach(CDevExactAC ACinfo in m_DevExactACs)
					{
						if (sAction=="EDIT")
						{
							CDevExactAC.Delete(loDAL,m_DeviceID);
						}
						ACinfo.Save(loDAL);
					}
				}

				// 溫濕度計
				if (m_DevHygrothermographs != null)
				{
					foreach(CDevHygrothermograph Hygrothermographinfo in m_DevHygrothermographs)
					{
						if (sAction=="EDIT")
						{
							CDevHygrothermograph.Delete(loDAL,m_DeviceID);
						}
						Hygrothermographinfo.Save(loDAL);
					}
				}

				// 不斷電
				if (m_DevUPSs != null)
				{
					foreach(CDevUPS UPSinfo in m_DevUPSs)
					{
						if (sAction=="EDIT")
						{
							CDevUPS.Delete(loDAL,m_DeviceID);
						}
						UPSinfo.Save(loDAL);
					}
				}

				// 電力
				if (m_DevElectricitys != null)
				{
					foreach(CDevElectricity Electricityinfo in m_DevElectricitys)
					{
						if (sAction=="EDIT")
						{
							CDevElectricity.Delete(loDAL,m_DeviceID);
						}
						Electricityinfo.Save(loDAL);
					}
				}

				// 紅外線
				if (m_DevInfraredRays != null)
				{
					foreach(CDevInfraredRay InfraredRayinfo in m_DevInfraredRays)
					{
						if (sAction=="EDIT")
						{
							CDevInfraredRay.Delete(loDAL,m_DeviceID);
						}
						InfraredRayinfo.Save(loDAL);
					}
				}

				// 門禁
				if (m_DevDoors != null)
				{
					foreach(CDevDoor Doorinfo in m_DevDoors)
					{
						if (sAction=="EDIT")
						{
							CDevDoor.Delete(loDAL,m_DeviceID);
						}
						Doorinfo.Save(loDAL);
					}
				}

				// PC
				if (m_DevComputers != null)
				{
					foreach(CDevComputer Computerinfo in m_DevComputers)
					{
						if (sAction=="EDIT")
						{
							CDevComputer.Delete(loDAL,m_DeviceID);
						}
						Computerinfo.Save(loDAL);
					}
				}

				// 紅外線學習器
				if (m_DevIrDAStudys != null)
				{
					foreach(CDevIrDAStudy IrDAStudyinfo in m_DevIrDAStudys)
					{
						if (sAction=="EDIT")
						{
							CDevIrDAStudy.Delete(loDAL,m_DeviceID);
						}
						IrDAStudyinfo.Save(loDAL);
					}
				}

				// 漏水
				if (m_DevWaters != null)
				{
					foreach(CDevWater Waterinfo in m_DevWaters)
					{
						if (sAction=="EDIT")
						{
							CDevWater.Delete(loDAL,m_DeviceID);
						}
						Waterinfo.Save(loDAL);
					}
				}

				// 監控錄影機
				if (m_DevDVRs != null)
				{
					foreach(CDevDVR DVRinfo in m_DevDVRs)
					{
						if (sAction=="EDIT")
						{
							CDevDVR.Delete(loDAL,m_DeviceID);
						}
						DVRinfo.Save(loDAL);
					}
				}

				// Commits only a transaction that Save opened itself. A caller's CDAL is left open
				// and uncommitted.
				if (poDAL == null)
				{
					loDAL.CommitTrans();
					loDAL.CloseConn();
				}
				return true;
			}
			catch (Exception ex)
			{			
				// Rolling back the owned transaction undoes both the device write and any child
				// writes made before the failure.
				if (poDAL == null)
				{
					loDAL.RollbackTrans();
					loDAL.CloseConn();
				}

				throw (new Exception(ClassName + ".Save:" + ex.Message));
			}
		}

		/// <summary>
		/// Leaves SeqNo at 0 and sets text fields to empty strings rather than null, so a new
		/// entity passes non-null strings to CUtility.ToSQL.
		/// </summary>
		private void SetDefaultValue()
		{
			//when user add new one, initial the variable first
			m_IsNewAdded = true;
			m_IsDeleted = false;
			m_DeviceID="";
			m_DeptCode="";
			m_CreateUserCode="";
		}


		/// <summary>
		/// Reads the reader's current row and marks the entity as existing, so a later Save does
		/// EDIT or DELETE. Null columns become 0, an empty string or false, and text is trimmed.
		/// </summary>
		public void DataFromSource(IDataReader pdr)
		{
			m_IsNewAdded=false;
			m_IsDeleted=false;

			m_SeqNo = Convert.ToInt32(pdr["SeqNo"]==System.DBNull.Value?0:pdr["SeqNo"]);
			m_DeviceID=pdr["DeviceID"]==System.DBNull.Value?string.Empty:pdr["DeviceID"].ToString().Trim();
			m_DeptCode=pdr["DeptCode"]==System.DBNull.Value?string.Empty:pdr["DeptCode"].ToString().Trim();
			m_DeviceTypeID = Convert.ToInt32(pdr["DeviceTypeID"]==System.DBNull.Value?0:pdr["DeviceTypeID"]);
			m_StatusID = Convert.ToBoolean(pdr["StatusID"]==System.DBNull.Value?0:pdr["StatusID"]);
			m_CreateUserCode=pdr["CreateUserCode"]==System.DBNull.Value?string.Empty:pdr["CreateUserCode"].ToString().Trim();
			// Convert.ToDateTime(null) returns DateTime.MinValue, so a null CreateData column
			// loads as that value.
			m_CreateData = Convert.ToDateTime(pdr["CreateData"]==System.DBNull.Value?null:pdr["CreateData"]);
			// NewCode mirrors the loaded key, for example SeqNo 42 gives NewCode 42.
			m_NewCode = m_SeqNo;
		}

	}
}
