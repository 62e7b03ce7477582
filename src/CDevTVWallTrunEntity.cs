using System;
using System.Data;
using SecWiboDal;

namespace WebBLL
{
	/// <summary>
	/// Entity class of the TV wall camera rotation.
	/// </summary>
	[Serializable]
	public class CDevTVWallTrunEntity
	{
		#region declarations
		/// <summary>
		/// Class name.
		/// </summary>
		public static readonly string ClassName = "CDevTVWallTrunEntity";

		#region properties declarations
		private int m_SeqNO;
		private string m_TVWallID;
		private int m_OrderNum;
		private string m_CamID;
        private int m_NewCode;
		#endregion declarations

		#region inner embeded declarations
		private bool m_IsNewAdded;
		private bool m_IsDeleted;
		private int m_AddedOrderNo;
		private string m_CallerLanguage;
		#endregion inner embeded declarations

		#endregion declarations

		#region constructor
		/// <summary>
		/// Constructor.
		/// </summary>
		public CDevTVWallTrunEntity()
		{
			SetDefaultValue();
		}
		#endregion constructor

		#region properties

#region general
		/// <summary>
		/// 流水號.
		/// </summary>
		public int SeqNO
		{
			get { return m_SeqNO; }
			set { m_SeqNO = value; }
		}

		/// <summary>
		/// 電視牆ID.
		/// </summary>
		public string TVWallID
		{
			get { return m_TVWallID;}
			set { m_TVWallID=value; }
		}
		/// <summary>
		/// 迴圈順序.
		/// </summary>
		public int OrderNum
		{
			get { return m_OrderNum;}
			set { m_OrderNum=value; }
		}
		/// <summary>
		/// 攝影機ID.
		/// </summary>
		public string CamID
		{
			get { return m_CamID;}
			set { m_CamID=value; }
		}
        public int NewCode
        {
            get { return m_NewCode; }
            set { m_NewCode = value; }
        }
#endregion general

#region inner embeder
		/// <summary>
		/// A value shows the entity is a newly added one.
		/// </summary>
		public bool IsNewAdded
		{
			get {return m_IsNewAdded;}
			set {m_IsNewAdded=value;}
		}
		/// <summary>
		/// A value shows the entity is a deleted one.
		/// </summary>
		public bool IsDeleted
		{
			get {return m_IsDeleted;}
			set {m_IsDeleted=value;}
		}
		/// <summary>
		/// The ordered number of the entity. This only used for NEW insertion
		/// and has no meanning under DataBase, but it is HELPFUL.
		/// </summary>
		public int AddedOrderNo
		{
			get {return m_AddedOrderNo;}
			set {m_AddedOrderNo=value;}
		}
		/// <summary>
		/// Indicates the caller return message language
		/// </summary>
		public string CallerLanguage
		{
			get {return m_CallerLanguage;}
			set {m_CallerLanguage=value;}
		}

		#endregion inner embeder
		#endregion properties

		#region methods
		/// <summary>
		/// Copy.
		/// </summary>
		public CDevTVWallTrunEntity Copy()
		{
			CDevTVWallTrunEntity oNew = new CDevTVWallTrunEntity();
			oNew.SeqNO = m_SeqNO;
			oNew.TVWallID = m_TVWallID;
			oNew.OrderNum = m_OrderNum;
			oNew.CamID = m_CamID;
			oNew.NewCode = m_NewCode;
			oNew.IsNewAdded = m_IsNewAdded;
			oNew.IsDeleted = m_IsDeleted;
			oNew.AddedOrderNo = m_AddedOrderNo;
			return oNew;
		}

		/// <summary>
		/// Save: New, Edit or Delete.
		/// </summary>
		public bool Save(CDAL poDAL)
		{

			// Same state rules as the device entity: added-then-deleted is skipped, added is NEW,
			// loaded is EDIT or DELETE.
			string sType="";

			if (this.IsNewAdded)
			{
				if (this.IsDeleted) return true;
				else 
					sType="NEW";
			}
			else
			{
				if (this.IsDeleted) sType="DELETE";
				else 
					sType="EDIT";
			}

			if (sType!="NEW")
			{
				//Check the keys for non-NEW writing
				if (m_SeqNO==0)
				{
					throw new Exception(ClassName+".Save:SeqNO can not be empty.");
				}
			}

			CDAL oDAL;
			if (poDAL == null)
			{
				oDAL = new CDAL();
			}
			else
			{
				oDAL = poDAL;
			}


			try
			{
				if (sType=="DELETE")
				{
					oDAL.CmdType=CmdType.StoreProcedure;
					oDAL.ExecNonQuery("DevTVWallTrunSelDel_sp","'zh-tw'","'DELETE'",m_SeqNO);
				}
				else
				{
					oDAL.CmdType=CmdType.StoreProcedure;
					// SeqNO and NewCode are sent for NEW as well, so for a fresh entity both go as
					// the default 0.
					oDAL.ExecNonQuery("DevTVWallTrunNewEdt_sp","'zh-tw'",sType,m_SeqNO,
CUtility.ToSQL(m_TVWallID,"STRING"),m_OrderNum,
CUtility.ToSQL(m_CamID,"STRING"),m_NewCode);
				}

				if (poDAL == null)
				{
					oDAL.CloseConn();
				}

				return true;
			}
			catch(Exception error)
			{
				if (poDAL == null)
				{
					oDAL.CloseConn();
				}

				throw new Exception(ClassName+".Save:"+error.Message);
			}
		}

		#endregion methods

		#region utilities
		/// <summary>
		/// Integer fields keep their default 0, which Save treats as having no SeqNO.
		/// </summary>
		private void SetDefaultValue()
		{
			m_IsNewAdded = true;
			m_IsDeleted =false;
			m_TVWallID= "";
			m_CamID= "";
		}
		#endregion utilities

		#region data
		/// <summary>
		/// Load data from a IDataReader source.
		/// </summary>
		public void DataFromSource(IDataReader pdr)
		{

			m_IsNewAdded = false;
			m_IsDeleted = false;

			// A NULL SeqNO or OrderNum becomes 0; a NULL SeqNO then makes a later EDIT or DELETE
			// fail the key check.
			m_SeqNO=Convert.ToInt32(pdr["SeqNO"]==System.DBNull.Value?0:pdr["SeqNO"]);
			m_TVWallID=pdr["TVWallID"]==System.DBNull.Value?string.Empty:pdr["TVWallID"].ToString().Trim();
			m_OrderNum=Convert.ToInt32(pdr["OrderNum"]==System.DBNull.Value?0:pdr["OrderNum"]);
			m_CamID=pdr["CamID"]==System.DBNull.Value?string.Empty:pdr["CamID"].ToString().Trim();
            // NewCode is not read from the row; after loading it always equals SeqNO, for example
            // 42 and 42.
            m_NewCode = m_SeqNO;

			
		}
		#endregion data
	}
}
