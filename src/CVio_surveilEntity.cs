/*
 * Holds one Vio_surveil record as a serializable in-memory object with two change-tracking flags,
 * and moves it between a data reader and two stored procedures. A record starts either from the
 * constructor, where SetDefaultValue blanks every string and marks it as newly added, or from
 * DataFromSource, which fills the fields from a reader row and marks it as existing. Callers
 * change values through the properties, may set IsDeleted, and then call Save. Save picks NEW,
 * EDIT or DELETE from the two flags and sends the values through a CDAL to Vio_surveilNewEdt_sp or
 * Vio_surveilSelDel_sp. Copy builds a separate entity with the same values and flags. Adding a
 * column means touching the field, its property, Copy, SetDefaultValue, DataFromSource and the
 * positional argument list in Save.
 */
using System;
using System.Data;
using SecWiboDal;
namespace WebBLL
{
    /// <summary>
    /// Marked serializable, so binary serialization carries every private field, including the
    /// IsNewAdded, IsDeleted and AddedOrderNo tracking state, not just the data columns.
    /// </summary>
    [Serializable]
    public class CVio_surveilEntity
    {
        
        /// <summary>
        /// Prefix for every exception message Save raises, so a caller can tell which entity
        /// failed, for example "CVio_surveilEntity.Save:XH can not be empty.".
        /// </summary>
        public static readonly string ClassName = "CVio_surveilEntity";
        #region Private Datamembers
        
        /// <summary>
        /// Record key: Save refuses to insert while it is empty and sends it alone to the delete
        /// procedure. The constructor and DataFromSource both leave it non-null.
        /// </summary>
        private string m_XH;
        
        private string m_CJJG;
        
        private string m_CJJGMC;
        
        private string m_CLFL;
        
        private string m_HPZL;
        
        private string m_HPHM;
        
        private string m_JDCSYR;
        
        private string m_SYXZ;
        
        private string m_FDJH;
        
        private string m_CLSBDH;
        
        private string m_CSYS;
        
        private string m_CLPP;
        
        private string m_JTFS;
        
        private string m_FZJG;
        
        private string m_ZSXZQH;
        
        private string m_ZSXXDZ;
        
        private string m_DH;
        
        private string m_LXFS;
        
        private string m_TZSH;
        
        private string m_TZBJ;
        
        /// <summary>
        /// DateTime fields are never set by SetDefaultValue, so on a new entity they hold
        /// default(DateTime), which is DateTime.MinValue. DataFromSource also maps a database NULL
        /// to that value, so MinValue means "no date" in both paths.
        /// </summary>
        private DateTime m_TZRQ;
        
        private string m_CJFS;
        
        private DateTime m_WFSJ;
        
        private string m_WFDD;
        
        private string m_WFDZ;
        
        private string m_WFXW;
        
        /// <summary>
        /// Decimal fields start at 0, and DataFromSource turns a NULL column into 0 as well. Save
        /// passes these three to the procedure as raw decimals, unlike the other fields.
        /// </summary>
        private decimal m_FKJE;
        
        private decimal m_SCZ;
        
        private decimal m_BZZ;
        
        private string m_ZQMJ;
        
        private string m_CLJG;
        
        private string m_CLJGMC;
        
        private DateTime m_CLSJ;
        
        private string m_CLBJ;
        
        private string m_JKFS;
        
        private string m_JKBJ;
        
        private DateTime m_JKRQ;
        
        private string m_PZBH;
        
        private string m_QZCLBJ;
        
        private string m_WFBH;
        
        private string m_JDSBH;
        
        private string m_WSJYW;
        
        private string m_JDSLB;
        
        private string m_DSR;
        
        private string m_JBR;
        
        private string m_LRR;
        
        private DateTime m_LRSJ;
        
        private string m_JLLX;
        
        private string m_CLDXBJ;
        
        private string m_ZDJLBJ;
        
        private string m_YDCLBJ;
        
        private string m_XRMS;
        
        private string m_ZDBJ;
        
        private string m_DKBJ;
        
        private string m_JSJG;
        
        private string m_FSJG;
        
        private DateTime m_GXSJ;
        
        private string m_BZ;
        
        private string m_YWJYW;
        
        private string m_YLZZ1;
        
        private string m_YLZZ2;
        
        private string m_YLZZ3;
        
        private string m_YLZZ4;
        
        private string m_YLZZ5;
        
        private string m_YLZZ6;
        
        private string m_YLZZ7;
        
        private string m_YLZZ8;
        
        /// <summary>
        /// Sent to the save procedure as the last argument, after every data column. The
        /// constructor leaves it null; DataFromSource sets it equal to XH, and nothing here reads a
        /// NewCode column.
        /// </summary>
        private string m_NewCode;
        
        /// <summary>
        /// True for an object built by the constructor and false after DataFromSource. Together
        /// with m_IsDeleted it picks the action in Save.
        /// </summary>
        private bool m_IsNewAdded;
        
        /// <summary>
        /// Only marks the record; nothing is removed until Save runs the delete procedure, and a
        /// record that is both new and deleted is simply skipped.
        /// </summary>
        private bool m_IsDeleted;
        
        /// <summary>
        /// Carried by the property and by Copy only; no method here reads or sets it.
        /// </summary>
        private int m_AddedOrderNo;
        
        /// <summary>
        /// Not used by Save, which always passes the literal 'zh-tw' to both procedures, and not
        /// carried over by Copy.
        /// </summary>
        private string m_CallerLanguage;
        #endregion
        
        #region Public Properties
        /// <summary>
        /// Plain pass-through with no checks. Assigning null here later makes the empty-key test in
        /// Save fail on the Length call rather than with its own message.
        /// </summary>
        public string XH
        {
            get
            {
                return m_XH;
            }
            set
            {
                m_XH = value;
            }
        }
        
        public string CJJG
        {
            get
            {
                return m_CJJG;
            }
            set
            {
                m_CJJG = value;
            }
        }
        
        public string CJJGMC
        {
            get
            {
                return m_CJJGMC;
            }
            set
            {
                m_CJJGMC = value;
            }
        }
        
        public string CLFL
        {
            get
            {
                return m_CLFL;
            }
            set
            {
                m_CLFL = value;
            }
        }
        
        public string HPZL
        {
            get
            {
                return m_HPZL;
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
                return m_HPHM;
            }
            set
            {
                m_HPHM = value;
            }
        }
        
        public string JDCSYR
        {
            get
            {
                return m_JDCSYR;
            }
            set
            {
                m_JDCSYR = value;
            }
        }
        
        public string SYXZ
        {
            get
            {
                return m_SYXZ;
            }
            set
            {
                m_SYXZ = value;
            }
        }
        
        public string FDJH
        {
            get
            {
                return m_FDJH;
            }
            set
            {
                m_FDJH = value;
            }
        }
        
        public string CLSBDH
        {
            get
            {
                return m_CLSBDH;
            }
            set
            {
                m_CLSBDH = value;
            }
        }
        
        public string CSYS
        {
            get
            {
                return m_CSYS;
            }
            set
            {
                m_CSYS = value;
            }
        }
        
        public string CLPP
        {
            get
            {
                return m_CLPP;
            }
            set
            {
                m_CLPP = value;
            }
        }
        
        public string JTFS
        {
            get
            {
                return m_JTFS;
            }
            set
            {
                m_JTFS = value;
            }
        }
        
        public string FZJG
        {
            get
            {
                return m_FZJG;
            }
            set
            {
                m_FZJG = value;
            }
        }
        
        public string ZSXZQH
        {
            get
            {
                return m_ZSXZQH;
            }
            set
            {
                m_ZSXZQH = value;
            }
        }
        
        public string ZSXXDZ
        {
            get
            {
                return m_ZSXXDZ;
            }
            set
            {
                m_ZSXXDZ = value;
            }
        }
        
        public string DH
        {
            get
            {
                return m_DH;
            }
            set
            {
                m_DH = value;
            }
        }
        
        public string LXFS
        {
            get
            {
                return m_LXFS;
            }
            set
            {
                m_LXFS = value;
            }
        }
        
        public string TZSH
        {
            get
            {
                return m_TZSH;
            }
            set
            {
                m_TZSH = value;
            }
        }
        
        public string TZBJ
        {
            get
            {
                return m_TZBJ;
            }
            set
            {
                m_TZBJ = value;
            }
        }
        
        /// <summary>
        /// Reads back DateTime.MinValue when no date was set or the column was NULL.
        /// </summary>
        public DateTime TZRQ
        {
            get
            {
                return m_TZRQ;
            }
            set
            {
                m_TZRQ = value;
            }
        }
        
        public string CJFS
        {
            get
            {
                return m_CJFS;
            }
            set
            {
                m_CJFS = value;
            }
        }
        
        public DateTime WFSJ
        {
            get
            {
                return m_WFSJ;
            }
            set
            {
                m_WFSJ = value;
            }
        }
        
        public string WFDD
        {
            get
            {
                return m_WFDD;
            }
            set
            {
                m_WFDD = value;
            }
        }
        
        public string WFDZ
        {
            get
            {
                return m_WFDZ;
            }
            set
            {
                m_WFDZ = value;
            }
        }
        
        public string WFXW
        {
            get
            {
                return m_WFXW;
            }
            set
            {
                m_WFXW = value;
            }
        }
        
        /// <summary>
        /// Stored and returned unchanged; there is no rounding or range check here, so any scale or
        /// sign goes straight to the procedure.
        /// </summary>
        public decimal FKJE
        {
            get
            {
                return m_FKJE;
            }
            set
            {
                m_FKJE = value;
            }
        }
        
        public decimal SCZ
        {
            get
            {
                return m_SCZ;
            }
            set
            {
                m_SCZ = value;
            }
        }
        
        public decimal BZZ
        {
            get
            {
                return m_BZZ;
            }
            set
            {
                m_BZZ = value;
            }
        }
        
        public string ZQMJ
        {
            get
            {
                return m_ZQMJ;
            }
            set
            {
                m_ZQMJ = value;
            }
        }
        
        public string CLJG
        {
            get
            {
                return m_CLJG;
            }
            set
            {
                m_CLJG = value;
            }
        }
        
        public string CLJGMC
        {
            get
            {
                return m_CLJGMC;
            }
            set
            {
                m_CLJGMC = value;
            }
        }
        
        public DateTime CLSJ
        {
            get
            {
                return m_CLSJ;
            }
            set
            {
                m_CLSJ = value;
            }
        }
        
        public string CLBJ
        {
            get
            {
                return m_CLBJ;
            }
            set
            {
                m_CLBJ = value;
            }
        }
        
        public string JKFS
        {
            get
            {
                return m_JKFS;
            }
            set
            {
                m_JKFS = value;
            }
        }
        
        public string JKBJ
        {
            get
            {
                return m_JKBJ;
            }
            set
            {
                m_JKBJ = value;
            }
        }
        
        public DateTime JKRQ
        {
            get
            {
                return m_JKRQ;
            }
            set
            {
                m_JKRQ = value;
            }
        }
        
        public string PZBH
        {
            get
            {
                return m_PZBH;
            }
            set
            {
                m_PZBH = value;
            }
        }
        
        public string QZCLBJ
        {
            get
            {
                return m_QZCLBJ;
            }
            set
            {
                m_QZCLBJ = value;
            }
        }
        
        public string WFBH
        {
            get
            {
                return m_WFBH;
            }
            set
            {
                m_WFBH = value;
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
        
        public string WSJYW
        {
            get
            {
                return m_WSJYW;
            }
            set
            {
                m_WSJYW = value;
            }
        }
        
        public string JDSLB
        {
            get
            {
                return m_JDSLB;
            }
            set
            {
                m_JDSLB = value;
            }
        }
        
        public string DSR
        {
            get
            {
                return m_DSR;
            }
            set
            {
                m_DSR = value;
            }
        }
        
        public string JBR
        {
            get
            {
                return m_JBR;
            }
            set
            {
                m_JBR = value;
            }
        }
        
        public string LRR
        {
            get
            {
                return m_LRR;
            }
            set
            {
                m_LRR = value;
            }
        }
        
        public DateTime LRSJ
        {
            get
            {
                return m_LRSJ;
            }
            set
            {
                m_LRSJ = value;
            }
        }
        
        public string JLLX
        {
            get
            {
                return m_JLLX;
            }
            set
            {
                m_JLLX = value;
            }
        }
        
        public string CLDXBJ
        {
            get
            {
                return m_CLDXBJ;
            }
            set
            {
                m_CLDXBJ = value;
            }
        }
        
        public string ZDJLBJ
        {
            get
            {
                return m_ZDJLBJ;
            }
            set
            {
                m_ZDJLBJ = value;
            }
        }
        
        public string YDCLBJ
        {
            get
            {
                return m_YDCLBJ;
            }
            set
            {
                m_YDCLBJ = value;
            }
        }
        
        public string XRMS
        {
            get
            {
                return m_XRMS;
            }
            set
            {
                m_XRMS = value;
            }
        }
        
        public string ZDBJ
        {
            get
            {
                return m_ZDBJ;
            }
            set
            {
                m_ZDBJ = value;
            }
        }
        
        public string DKBJ
        {
            get
            {
                return m_DKBJ;
            }
            set
            {
                m_DKBJ = value;
            }
        }
        
        public string JSJG
        {
            get
            {
                return m_JSJG;
            }
            set
            {
                m_JSJG = value;
            }
        }
        
        public string FSJG
        {
            get
            {
                return m_FSJG;
            }
            set
            {
                m_FSJG = value;
            }
        }
        
        public DateTime GXSJ
        {
            get
            {
                return m_GXSJ;
            }
            set
            {
                m_GXSJ = value;
            }
        }
        
        public string BZ
        {
            get
            {
                return m_BZ;
            }
            set
            {
                m_BZ = value;
            }
        }
        
        public string YWJYW
        {
            get
            {
                return m_YWJYW;
            }
            set
            {
                m_YWJYW = value;
            }
        }
        
        public string YLZZ1
        {
            get
            {
                return m_YLZZ1;
            }
            set
            {
                m_YLZZ1 = value;
            }
        }
        
        public string YLZZ2
        {
            get
            {
                return m_YLZZ2;
            }
            set
            {
                m_YLZZ2 = value;
            }
        }
        
        public string YLZZ3
        {
            get
            {
                return m_YLZZ3;
            }
            set
            {
                m_YLZZ3 = value;
            }
        }
        
        public string YLZZ4
        {
            get
            {
                return m_YLZZ4;
            }
            set
            {
                m_YLZZ4 = value;
            }
        }
        
        public string YLZZ5
        {
            get
            {
                return m_YLZZ5;
            }
            set
            {
                m_YLZZ5 = value;
            }
        }
        
        public string YLZZ6
        {
            get
            {
                return m_YLZZ6;
            }
            set
            {
                m_YLZZ6 = value;
            }
        }
        
        public string YLZZ7
        {
            get
            {
                return m_YLZZ7;
            }
            set
            {
                m_YLZZ7 = value;
            }
        }
        
        public string YLZZ8
        {
            get
            {
                return m_YLZZ8;
            }
            set
            {
                m_YLZZ8 = value;
            }
        }
        
        /// <summary>
        /// After DataFromSource this equals XH until a caller changes it; Save sends both values.
        /// </summary>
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
        
        /// <summary>
        /// Settable from outside, so a caller can force Save to insert (true) or update (false) no
        /// matter how the object was built.
        /// </summary>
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
        
        /// <summary>
        /// Setting this on a loaded record makes the next Save delete it by XH; on a new record it
        /// makes Save return true without touching the database.
        /// </summary>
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
        
        /// <summary>
        /// Holds whatever number the caller assigns; the entity never changes it.
        /// </summary>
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
        /// Free value for the caller; Save does not read it.
        /// </summary>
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
        #endregion
        
        #region Constructor
        /// <summary>
        /// Every new instance goes through SetDefaultValue, so string fields start as "" rather
        /// than null and the record counts as newly added. NewCode and CallerLanguage stay null.
        /// </summary>
        public CVio_surveilEntity()
        {
            SetDefaultValue();
        }
        #endregion
        
        #region Public Methods
        
        
        /// <summary>
        /// Builds a new entity through the constructor and then overwrites every value through the
        /// properties, so the copy also takes over IsNewAdded, IsDeleted and AddedOrderNo. Saving
        /// either object therefore runs the same action. Strings are immutable and the other fields
        /// are value types, so later edits to one object never show in the other. CallerLanguage is
        /// not assigned and keeps the constructor's null.
        /// </summary>
        public CVio_surveilEntity Copy()
        {
            // The constructor has already set IsNewAdded to true here; the assignments below
            // replace that with the source's flag.
            CVio_surveilEntity oVio_surveil = new CVio_surveilEntity();
            oVio_surveil.XH = this.XH;
            oVio_surveil.CJJG = this.CJJG;
            oVio_surveil.CJJGMC = this.CJJGMC;
            oVio_surveil.CLFL = this.CLFL;
            oVio_surveil.HPZL = this.HPZL;
            oVio_surveil.HPHM = this.HPHM;
            oVio_surveil.JDCSYR = this.JDCSYR;
            oVio_surveil.SYXZ = this.SYXZ;
            oVio_surveil.FDJH = this.FDJH;
            oVio_surveil.CLSBDH = this.CLSBDH;
            oVio_surveil.CSYS = this.CSYS;
            oVio_surveil.CLPP = this.CLPP;
            oVio_surveil.JTFS = this.JTFS;
            oVio_surveil.FZJG = this.FZJG;
            oVio_surveil.ZSXZQH = this.ZSXZQH;
            oVio_surveil.ZSXXDZ = this.ZSXXDZ;
            oVio_surveil.DH = this.DH;
            oVio_surveil.LXFS = this.LXFS;
            oVio_surveil.TZSH = this.TZSH;
            oVio_surveil.TZBJ = this.TZBJ;
            oVio_surveil.TZRQ = this.TZRQ;
            oVio_surveil.CJFS = this.CJFS;
            oVio_surveil.WFSJ = this.WFSJ;
            oVio_surveil.WFDD = this.WFDD;
            oVio_surveil.WFDZ = this.WFDZ;
            oVio_surveil.WFXW = this.WFXW;
            oVio_surveil.FKJE = this.FKJE;
            oVio_surveil.SCZ = this.SCZ;
            oVio_surveil.BZZ = this.BZZ;
            oVio_surveil.ZQMJ = this.ZQMJ;
            oVio_surveil.CLJG = this.CLJG;
            oVio_surveil.CLJGMC = this.CLJGMC;
            oVio_surveil.CLSJ = this.CLSJ;
            oVio_surveil.CLBJ = this.CLBJ;
            oVio_surveil.JKFS = this.JKFS;
            oVio_surveil.JKBJ = this.JKBJ;
            oVio_surveil.JKRQ = this.JKRQ;
            oVio_surveil.PZBH = this.PZBH;
            oVio_surveil.QZCLBJ = this.QZCLBJ;
            oVio_surveil.WFBH = this.WFBH;
            oVio_surveil.JDSBH = this.JDSBH;
            oVio_surveil.WSJYW = this.WSJYW;
            oVio_surveil.JDSLB = this.JDSLB;
            oVio_surveil.DSR = this.DSR;
            oVio_surveil.JBR = this.JBR;
            oVio_surveil.LRR = this.LRR;
            oVio_surveil.LRSJ = this.LRSJ;
            oVio_surveil.JLLX = this.JLLX;
            oVio_surveil.CLDXBJ = this.CLDXBJ;
            oVio_surveil.ZDJLBJ = this.ZDJLBJ;
            oVio_surveil.YDCLBJ = this.YDCLBJ;
            oVio_surveil.XRMS = this.XRMS;
            oVio_surveil.ZDBJ = this.ZDBJ;
            oVio_surveil.DKBJ = this.DKBJ;
            oVio_surveil.JSJG = this.JSJG;
            oVio_surveil.FSJG = this.FSJG;
            oVio_surveil.GXSJ = this.GXSJ;
            oVio_surveil.BZ = this.BZ;
            oVio_surveil.YWJYW = this.YWJYW;
            oVio_surveil.YLZZ1 = this.YLZZ1;
            oVio_surveil.YLZZ2 = this.YLZZ2;
            oVio_surveil.YLZZ3 = this.YLZZ3;
            oVio_surveil.YLZZ4 = this.YLZZ4;
            oVio_surveil.YLZZ5 = this.YLZZ5;
            oVio_surveil.YLZZ6 = this.YLZZ6;
            oVio_surveil.YLZZ7 = this.YLZZ7;
            oVio_surveil.YLZZ8 = this.YLZZ8;
            // NewCode is copied as is, so a copy of a loaded record keeps NewCode equal to XH, and
            // a copy of a fresh one keeps it null.
            oVio_surveil.NewCode = this.NewCode;
            // Copying the flags last has no ordering effect; the properties are plain setters and
            // nothing reacts to them.
            oVio_surveil.IsNewAdded = this.IsNewAdded;
            oVio_surveil.IsDeleted = this.IsDeleted;
            oVio_surveil.AddedOrderNo = this.AddedOrderNo;
            // The copy is a different object, but it holds the same XH, so saving both would hit
            // the same key twice.
            return oVio_surveil;
        }
        
        
        
        /// <summary>
        /// Writes this record through one stored procedure call and returns true on success;
        /// failures surface as exceptions, never as false. When poDAL is null, Save opens its own
        /// CDAL and closes it on both success and failure. A passed CDAL is left open for the
        /// caller, who owns it, but its CmdType is left set to StoreProcedure. The flags are not
        /// cleared afterwards, so calling Save twice repeats the same NEW, EDIT or DELETE action.
        /// </summary>
        public bool Save(CDAL poDAL)
        {
            // Action chosen from the two flags: new and not deleted gives NEW, loaded and deleted
            // gives DELETE, loaded and not deleted gives EDIT.
            string sStatus = "";
            // A constructor-built entity is new, so its first Save inserts; an entity filled by
            // DataFromSource takes the else branch.
            if (this.IsNewAdded)
            {
                // Returns before any CDAL is created, so no connection is opened for a record that
                // never reached the database.
                if (this.IsDeleted) return true;//Added then deleted - nothing to save.
                sStatus = "NEW";
            }
            else
            {
                // Example: after DataFromSource and IsDeleted = true, sStatus becomes "DELETE" and
                // only XH is sent.
                if (this.IsDeleted) sStatus = "DELETE";
                else sStatus = "EDIT";
            }
            // Only inserts need the key check; EDIT and DELETE go ahead even when XH is empty.
            if ( sStatus=="NEW")
            {
                // Empty here means the constructor's "" was never replaced, since DataFromSource
                // is not used for new records.
                if ( this.m_XH.Length == 0 )
                {
                    // Thrown before the try block, so the message is not wrapped again and no
                    // connection has been opened yet.
                    throw new Exception(CVio_surveilEntity.ClassName + ".Save:XH can not be empty.");
                }
            }
            // Either the caller's CDAL or a local one; poDAL, not oDal, is tested later to decide
            // who closes it.
            CDAL oDal;
            // The new CDAL is created outside the try, so an error while constructing it reaches
            // the caller unwrapped and without the ClassName prefix.
            if ( poDAL == null)oDal = new CDAL();
            else oDal = poDAL;
            // Everything from here on is wrapped: any error closes the locally owned connection
            // and is rethrown with the ClassName prefix.
            try
            {
                if (sStatus == "DELETE")
                {
                    // Set on every call, because a caller-supplied CDAL may have been left in
                    // another command mode.
                    oDal.CmdType = CmdType.StoreProcedure;
                    // Delete needs only the key. The language and action go as quoted literals,
                    // and XH goes through CUtility.Quote.
                    oDal.ExecNonQuery("Vio_surveilSelDel_sp", "'zh-tw'", "'DELETE'" , CUtility.Quote(this.m_XH));
                }
                else
                {
                    // Same mode switch as the delete branch, so both procedures run as stored
                    // procedures on a shared CDAL.
                    oDal.CmdType = CmdType.StoreProcedure;
                    // Arguments are positional: the language literal, the action word, then each
                    // field in declaration order, ending with NewCode. Strings and dates go
                    // through CUtility.ToSQL with a "STRING" or "DATE" tag, while FKJE, SCZ and
                    // BZZ are passed as raw decimals. One call serves both insert and update, with
                    // sStatus telling the procedure which one. Adding, removing or moving a field
                    // here changes the position of everything after it.
                    oDal.ExecNonQuery("Vio_surveilNewEdt_sp", "'zh-tw'", sStatus , CUtility.ToSQL(m_XH, "STRING") , CUtility.ToSQL(m_CJJG, "STRING") , CUtility.ToSQL(m_CJJGMC, "STRING") , CUtility.ToSQL(m_CLFL, "STRING") , CUtility.ToSQL(m_HPZL, "STRING") , CUtility.ToSQL(m_HPHM, "STRING") , CUtility.ToSQL(m_JDCSYR, "STRING") , CUtility.ToSQL(m_SYXZ, "STRING") , CUtility.ToSQL(m_FDJH, "STRING") , CUtility.ToSQL(m_CLSBDH, "STRING") , CUtility.ToSQL(m_CSYS, "STRING") , CUtility.ToSQL(m_CLPP, "STRING") , CUtility.ToSQL(m_JTFS, "STRING") , CUtility.ToSQL(m_FZJG, "STRING") , CUtility.ToSQL(m_ZSXZQH, "STRING") , CUtility.ToSQL(m_ZSXXDZ, "STRING") , CUtility.ToSQL(m_DH, "STRING") , CUtility.ToSQL(m_LXFS, "STRING") , CUtility.ToSQL(m_TZSH, "STRING") , CUtility.ToSQL(m_TZBJ, "STRING") , CUtility.ToSQL(m_TZRQ, "DATE") , CUtility.ToSQL(m_CJFS, "STRING") , CUtility.ToSQL(m_WFSJ, "DATE") , CUtility.ToSQL(m_WFDD, "STRING") , CUtility.ToSQL(m_WFDZ, "STRING") , CUtility.ToSQL(m_WFXW, "STRING") , m_FKJE, m_SCZ, m_BZZ, CUtility.ToSQL(m_ZQMJ, "STRING") , CUtility.ToSQL(m_CLJG, "STRING") , CUtility.ToSQL(m_CLJGMC, "STRING") , CUtility.ToSQL(m_CLSJ, "DATE") , CUtility.ToSQL(m_CLBJ, "STRING") , CUtility.ToSQL(m_JKFS, "STRING") , CUtility.ToSQL(m_JKBJ, "STRING") , CUtility.ToSQL(m_JKRQ, "DATE") , CUtility.ToSQL(m_PZBH, "STRING") , CUtility.ToSQL(m_QZCLBJ, "STRING") , CUtility.ToSQL(m_WFBH, "STRING") , CUtility.ToSQL(m_JDSBH, "STRING") , CUtility.ToSQL(m_WSJYW, "STRING") , CUtility.ToSQL(m_JDSLB, "STRING") , CUtility.ToSQL(m_DSR, "STRING") , CUtility.ToSQL(m_JBR, "STRING") , CUtility.ToSQL(m_LRR, "STRING") , CUtility.ToSQL(m_LRSJ, "DATE") , CUtility.ToSQL(m_JLLX, "STRING") , CUtility.ToSQL(m_CLDXBJ, "STRING") , CUtility.ToSQL(m_ZDJLBJ, "STRING") , CUtility.ToSQL(m_YDCLBJ, "STRING") , CUtility.ToSQL(m_XRMS, "STRING") , CUtility.ToSQL(m_ZDBJ, "STRING") , CUtility.ToSQL(m_DKBJ, "STRING") , CUtility.ToSQL(m_JSJG, "STRING") , CUtility.ToSQL(m_FSJG, "STRING") , CUtility.ToSQL(m_GXSJ, "DATE") , CUtility.ToSQL(m_BZ, "STRING") , CUtility.ToSQL(m_YWJYW, "STRING") , CUtility.ToSQL(m_YLZZ1, "STRING") , CUtility.ToSQL(m_YLZZ2, "STRING") , CUtility.ToSQL(m_YLZZ3, "STRING") , CUtility.ToSQL(m_YLZZ4, "STRING") , CUtility.ToSQL(m_YLZZ5, "STRING") , CUtility.ToSQL(m_YLZZ6, "STRING") , CUtility.ToSQL(m_YLZZ7, "STRING") , CUtility.ToSQL(m_YLZZ8, "STRING") , CUtility.ToSQL(m_NewCode, "STRING"));
                }
                // Only a CDAL made inside this method is closed; a caller's CDAL stays open for
                // later work.
                if (poDAL == null)
                {
                    oDal.CloseConn();
                }
                // Reached only when the procedure call returned without throwing; nothing here
                // checks how many rows it touched.
                return true;
            }
            catch (Exception ex)
            {
                // Same ownership rule as the success path, so a failed save does not leave a
                // self-created connection open.
                if ( poDAL==null)
                {
                    oDal.CloseConn();
                }
                // Only the original message is kept, with the ClassName and method name put in
                // front, for example "CVio_surveilEntity.Save:" followed by the database error
                // text.
                throw new Exception(CVio_surveilEntity.ClassName + ".Save:" + ex.Message);
            }
        }
        #endregion
        
        #region Private Methods
        /// <summary>
        /// Gives a fresh entity a consistent starting state: new, not deleted, and every string
        /// column "" so the Length check in Save and the ToSQL calls get a non-null string.
        /// DateTime and decimal fields are not touched and keep DateTime.MinValue and 0. NewCode,
        /// AddedOrderNo and CallerLanguage also keep their type defaults.
        /// </summary>
        private void SetDefaultValue()
        {
            // This flag is what makes the first Save of a constructed entity an insert.
            m_IsNewAdded = true;
            m_IsDeleted = false;
            // Starting XH at "" rather than null lets Save report a missing key with its own
            // message.
            this.m_XH = "";
            this.m_CJJG = "";
            this.m_CJJGMC = "";
            this.m_CLFL = "";
            this.m_HPZL = "";
            this.m_HPHM = "";
            this.m_JDCSYR = "";
            this.m_SYXZ = "";
            this.m_FDJH = "";
            this.m_CLSBDH = "";
            this.m_CSYS = "";
            this.m_CLPP = "";
            this.m_JTFS = "";
            this.m_FZJG = "";
            this.m_ZSXZQH = "";
            this.m_ZSXXDZ = "";
            this.m_DH = "";
            this.m_LXFS = "";
            this.m_TZSH = "";
            this.m_TZBJ = "";
            this.m_CJFS = "";
            this.m_WFDD = "";
            this.m_WFDZ = "";
            this.m_WFXW = "";
            this.m_ZQMJ = "";
            this.m_CLJG = "";
            this.m_CLJGMC = "";
            this.m_CLBJ = "";
            this.m_JKFS = "";
            this.m_JKBJ = "";
            this.m_PZBH = "";
            this.m_QZCLBJ = "";
            this.m_WFBH = "";
            this.m_JDSBH = "";
            this.m_WSJYW = "";
            this.m_JDSLB = "";
            this.m_DSR = "";
            this.m_JBR = "";
            this.m_LRR = "";
            this.m_JLLX = "";
            this.m_CLDXBJ = "";
            this.m_ZDJLBJ = "";
            this.m_YDCLBJ = "";
            this.m_XRMS = "";
            this.m_ZDBJ = "";
            this.m_DKBJ = "";
            this.m_JSJG = "";
            this.m_FSJG = "";
            this.m_BZ = "";
            this.m_YWJYW = "";
            this.m_YLZZ1 = "";
            this.m_YLZZ2 = "";
            this.m_YLZZ3 = "";
            this.m_YLZZ4 = "";
            this.m_YLZZ5 = "";
            this.m_YLZZ6 = "";
            this.m_YLZZ7 = "";
            // The list stops at the last data column; NewCode is left null, so an insert of a new
            // entity sends null unless the caller sets it.
            this.m_YLZZ8 = "";
        }
        #endregion
        
        #region build entity from datareader
        /// <summary>
        /// Loads one row from the reader's current position into this object and marks it as an
        /// existing, undeleted record, so a later Save updates or deletes instead of inserting. The
        /// reader must already be on a row and expose every column named below. Each value is read
        /// by column name, so column order does not matter. Strings become "" for NULL and are
        /// trimmed; dates become DateTime.MinValue and numbers 0 for NULL. It overwrites every data
        /// field, so it can refresh an object already in use.
        /// </summary>
        public void DataFromSource(IDataReader pdr)
        {
            // Both flags are reset before the fields, so a reused object that was marked deleted
            // is treated as a plain loaded record again.
            this.m_IsNewAdded = false;
            this.m_IsDeleted = false;
            // Pattern for every string column: NULL becomes String.Empty, anything else is
            // converted with ToString and trimmed at both ends. A value of "  A1 " is stored as
            // "A1", so a later EDIT writes back the trimmed text.
            this.m_XH = pdr["XH"]== DBNull.Value?String.Empty:pdr["XH"].ToString().Trim();
            this.m_CJJG = pdr["CJJG"]== DBNull.Value?String.Empty:pdr["CJJG"].ToString().Trim();
            this.m_CJJGMC = pdr["CJJGMC"]== DBNull.Value?String.Empty:pdr["CJJGMC"].ToString().Trim();
            this.m_CLFL = pdr["CLFL"]== DBNull.Value?String.Empty:pdr["CLFL"].ToString().Trim();
            this.m_HPZL = pdr["HPZL"]== DBNull.Value?String.Empty:pdr["HPZL"].ToString().Trim();
            this.m_HPHM = pdr["HPHM"]== DBNull.Value?String.Empty:pdr["HPHM"].ToString().Trim();
            this.m_JDCSYR = pdr["JDCSYR"]== DBNull.Value?String.Empty:pdr["JDCSYR"].ToString().Trim();
            this.m_SYXZ = pdr["SYXZ"]== DBNull.Value?String.Empty:pdr["SYXZ"].ToString().Trim();
            this.m_FDJH = pdr["FDJH"]== DBNull.Value?String.Empty:pdr["FDJH"].ToString().Trim();
            this.m_CLSBDH = pdr["CLSBDH"]== DBNull.Value?String.Empty:pdr["CLSBDH"].ToString().Trim();
            this.m_CSYS = pdr["CSYS"]== DBNull.Value?String.Empty:pdr["CSYS"].ToString().Trim();
            this.m_CLPP = pdr["CLPP"]== DBNull.Value?String.Empty:pdr["CLPP"].ToString().Trim();
            this.m_JTFS = pdr["JTFS"]== DBNull.Value?String.Empty:pdr["JTFS"].ToString().Trim();
            this.m_FZJG = pdr["FZJG"]== DBNull.Value?String.Empty:pdr["FZJG"].ToString().Trim();
            this.m_ZSXZQH = pdr["ZSXZQH"]== DBNull.Value?String.Empty:pdr["ZSXZQH"].ToString().Trim();
            this.m_ZSXXDZ = pdr["ZSXXDZ"]== DBNull.Value?String.Empty:pdr["ZSXXDZ"].ToString().Trim();
            this.m_DH = pdr["DH"]== DBNull.Value?String.Empty:pdr["DH"].ToString().Trim();
            this.m_LXFS = pdr["LXFS"]== DBNull.Value?String.Empty:pdr["LXFS"].ToString().Trim();
            this.m_TZSH = pdr["TZSH"]== DBNull.Value?String.Empty:pdr["TZSH"].ToString().Trim();
            this.m_TZBJ = pdr["TZBJ"]== DBNull.Value?String.Empty:pdr["TZBJ"].ToString().Trim();
            // Pattern for every date column: NULL becomes a null object, and
            // Convert.ToDateTime(null) returns DateTime.MinValue. Non-null values go through
            // Convert.ToDateTime, so a non-date column value would throw here.
            this.m_TZRQ = Convert.ToDateTime(pdr["TZRQ"] == DBNull.Value?null:pdr["TZRQ"]);
            this.m_CJFS = pdr["CJFS"]== DBNull.Value?String.Empty:pdr["CJFS"].ToString().Trim();
            this.m_WFSJ = Convert.ToDateTime(pdr["WFSJ"] == DBNull.Value?null:pdr["WFSJ"]);
            this.m_WFDD = pdr["WFDD"]== DBNull.Value?String.Empty:pdr["WFDD"].ToString().Trim();
            this.m_WFDZ = pdr["WFDZ"]== DBNull.Value?String.Empty:pdr["WFDZ"].ToString().Trim();
            this.m_WFXW = pdr["WFXW"]== DBNull.Value?String.Empty:pdr["WFXW"].ToString().Trim();
            // Pattern for the three decimal columns: NULL is replaced by a boxed int 0, which
            // Convert.ToDecimal turns into 0m. Other numeric types are converted, so an integer
            // column of 5 becomes 5m.
            this.m_FKJE = Convert.ToDecimal(pdr["FKJE"] == DBNull.Value?(object)(0):pdr["FKJE"]);
            this.m_SCZ = Convert.ToDecimal(pdr["SCZ"] == DBNull.Value?(object)(0):pdr["SCZ"]);
            this.m_BZZ = Convert.ToDecimal(pdr["BZZ"] == DBNull.Value?(object)(0):pdr["BZZ"]);
            this.m_ZQMJ = pdr["ZQMJ"]== DBNull.Value?String.Empty:pdr["ZQMJ"].ToString().Trim();
            this.m_CLJG = pdr["CLJG"]== DBNull.Value?String.Empty:pdr["CLJG"].ToString().Trim();
            this.m_CLJGMC = pdr["CLJGMC"]== DBNull.Value?String.Empty:pdr["CLJGMC"].ToString().Trim();
            this.m_CLSJ = Convert.ToDateTime(pdr["CLSJ"] == DBNull.Value?null:pdr["CLSJ"]);
            this.m_CLBJ = pdr["CLBJ"]== DBNull.Value?String.Empty:pdr["CLBJ"].ToString().Trim();
            this.m_JKFS = pdr["JKFS"]== DBNull.Value?String.Empty:pdr["JKFS"].ToString().Trim();
            this.m_JKBJ = pdr["JKBJ"]== DBNull.Value?String.Empty:pdr["JKBJ"].ToString().Trim();
            this.m_JKRQ = Convert.ToDateTime(pdr["JKRQ"] == DBNull.Value?null:pdr["JKRQ"]);
            this.m_PZBH = pdr["PZBH"]== DBNull.Value?String.Empty:pdr["PZBH"].ToString().Trim();
            this.m_QZCLBJ = pdr["QZCLBJ"]== DBNull.Value?String.Empty:pdr["QZCLBJ"].ToString().Trim();
            this.m_WFBH = pdr["WFBH"]== DBNull.Value?String.Empty:pdr["WFBH"].ToString().Trim();
            this.m_JDSBH = pdr["JDSBH"]== DBNull.Value?String.Empty:pdr["JDSBH"].ToString().Trim();
            this.m_WSJYW = pdr["WSJYW"]== DBNull.Value?String.Empty:pdr["WSJYW"].ToString().Trim();
            this.m_JDSLB = pdr["JDSLB"]== DBNull.Value?String.Empty:pdr["JDSLB"].ToString().Trim();
            this.m_DSR = pdr["DSR"]== DBNull.Value?String.Empty:pdr["DSR"].ToString().Trim();
            this.m_JBR = pdr["JBR"]== DBNull.Value?String.Empty:pdr["JBR"].ToString().Trim();
            this.m_LRR = pdr["LRR"]== DBNull.Value?String.Empty:pdr["LRR"].ToString().Trim();
            this.m_LRSJ = Convert.ToDateTime(pdr["LRSJ"] == DBNull.Value?null:pdr["LRSJ"]);
            this.m_JLLX = pdr["JLLX"]== DBNull.Value?String.Empty:pdr["JLLX"].ToString().Trim();
            this.m_CLDXBJ = pdr["CLDXBJ"]== DBNull.Value?String.Empty:pdr["CLDXBJ"].ToString().Trim();
            this.m_ZDJLBJ = pdr["ZDJLBJ"]== DBNull.Value?String.Empty:pdr["ZDJLBJ"].ToString().Trim();
            this.m_YDCLBJ = pdr["YDCLBJ"]== DBNull.Value?String.Empty:pdr["YDCLBJ"].ToString().Trim();
            this.m_XRMS = pdr["XRMS"]== DBNull.Value?String.Empty:pdr["XRMS"].ToString().Trim();
            this.m_ZDBJ = pdr["ZDBJ"]== DBNull.Value?String.Empty:pdr["ZDBJ"].ToString().Trim();
            this.m_DKBJ = pdr["DKBJ"]== DBNull.Value?String.Empty:pdr["DKBJ"].ToString().Trim();
            this.m_JSJG = pdr["JSJG"]== DBNull.Value?String.Empty:pdr["JSJG"].ToString().Trim();
            this.m_FSJG = pdr["FSJG"]== DBNull.Value?String.Empty:pdr["FSJG"].ToString().Trim();
            this.m_GXSJ = Convert.ToDateTime(pdr["GXSJ"] == DBNull.Value?null:pdr["GXSJ"]);
            this.m_BZ = pdr["BZ"]== DBNull.Value?String.Empty:pdr["BZ"].ToString().Trim();
            this.m_YWJYW = pdr["YWJYW"]== DBNull.Value?String.Empty:pdr["YWJYW"].ToString().Trim();
            this.m_YLZZ1 = pdr["YLZZ1"]== DBNull.Value?String.Empty:pdr["YLZZ1"].ToString().Trim();
            this.m_YLZZ2 = pdr["YLZZ2"]== DBNull.Value?String.Empty:pdr["YLZZ2"].ToString().Trim();
            this.m_YLZZ3 = pdr["YLZZ3"]== DBNull.Value?String.Empty:pdr["YLZZ3"].ToString().Trim();
            this.m_YLZZ4 = pdr["YLZZ4"]== DBNull.Value?String.Empty:pdr["YLZZ4"].ToString().Trim();
            this.m_YLZZ5 = pdr["YLZZ5"]== DBNull.Value?String.Empty:pdr["YLZZ5"].ToString().Trim();
            this.m_YLZZ6 = pdr["YLZZ6"]== DBNull.Value?String.Empty:pdr["YLZZ6"].ToString().Trim();
            this.m_YLZZ7 = pdr["YLZZ7"]== DBNull.Value?String.Empty:pdr["YLZZ7"].ToString().Trim();
            this.m_YLZZ8 = pdr["YLZZ8"]== DBNull.Value?String.Empty:pdr["YLZZ8"].ToString().Trim();
            // No NewCode column is read; it is set to the just-loaded XH, so an EDIT sends the
            // same value in both the XH and NewCode positions unless a caller changes one of them.
            this.m_NewCode = this.m_XH;
        }
        #endregion
    }
}
