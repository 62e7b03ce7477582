/*
 * Holds one question-and-answer record as private fields behind property wrappers, and writes that
 * record back to the database. The flags IsNewAdded and IsDeleted drive Save. A freshly
 * constructed object starts as new, DataFromSource marks it as loaded, and the pair of flags then
 * selects insert, edit, delete or no write at all. Inserts and edits go to
 * usp_PubAnswerQuestionNewEdt, and deletes go to usp_PubAnswerQuestionSelDel, with the same
 * 'zh-tw' literal the subclass uses for its reads. Save can borrow a caller's CDAL, in which case
 * the caller closes the connection.
 */
using System;
using System.Data;
using SecWiboDal;

namespace WebBLL
{
    #region PubAnswerQuestionEntity

    /// <summary>
    /// PubAnswerQuestionEntity
    ///</summary>
    [Serializable]
    public class PubAnswerQuestionEntity
    {
        public static readonly string ClassName = "PubAnswerQuestionEntity";

        /// <summary>
        /// 建構式
        /// </summary>
        public PubAnswerQuestionEntity()
        {
            // This runs before any property is set, so a new entity reports IsNewAdded true and
            // its string fields hold empty strings rather than null. SEQ, NewCode, AddedOrderNo,
            // the dates, the booleans and CallerLanguage keep their CLR defaults: 0,
            // DateTime.MinValue, false and null.
            SetDefaultValue();
        }
        #region private fields:影射欄位
        /// <summary>
        /// Record key. Save treats 0 as missing when editing or deleting and throws.
        /// </summary>
        private int _sEQ;
        private string _questionEmp;
        private string _qEmpPhone;
        private string _qEmpEmail;
        private string _questionType;
        private string _question;
        private DateTime _questionCreateDate;
        private string _answerEmp;
        private string _answerEmpPhone;
        private string _answer;
        private DateTime _answerCreateDate;
        private bool _isAdminQuestion;
        private bool _isShow;
        private string _rowGuid;
        /// <summary>
        /// Passed as the last argument of every insert or edit. DataFromSource sets it equal to
        /// SEQ.
        /// </summary>
        private int _newCode;
        /// <summary>
        /// Stays true until the object is filled from a reader. Save uses it to choose between an
        /// insert and an edit or delete.
        /// </summary>
        private bool _isNewAdded;
        private bool _isDeleted;
        /// <summary>
        /// Set by PubAnswerQuestions each time the object is added to a collection. Save never
        /// sends it to the database.
        /// </summary>
        private int _addedOrderNo;
        private string _callerLanguage;
        #endregion

        public int SEQ
        {
            get { return _sEQ; }
            set { _sEQ = value; }
        }
        /// <summary>
        /// QuestionEmp
        /// </summary>
        public string QuestionEmp
        {
            get { return _questionEmp; }
            set { _questionEmp = value; }
        }
        /// <summary>
        /// QEmpPhone
        /// </summary>
        public string QEmpPhone
        {
            get { return _qEmpPhone; }
            set { _qEmpPhone = value; }
        }
        /// <summary>
        /// QEmpEmail
        /// </summary>
        public string QEmpEmail
        {
            get { return _qEmpEmail; }
            set { _qEmpEmail = value; }
        }
        /// <summary>
        /// QuestionType
        /// </summary>
        public string QuestionType
        {
            get { return _questionType; }
            set { _questionType = value; }
        }
        /// <summary>
        /// Question
        /// </summary>
        public string Question
        {
            get { return _question; }
            set { _question = value; }
        }
        /// <summary>
        /// QuestionCreateDate
        /// </summary>
        public DateTime QuestionCreateDate
        {
            get { return _questionCreateDate; }
            set { _questionCreateDate = value; }
        }
        /// <summary>
        /// AnswerEmp
        /// </summary>
        public string AnswerEmp
        {
            get { return _answerEmp; }
            set { _answerEmp = value; }
        }
        /// <summary>
        /// AnswerEmpPhone
        /// </summary>
        public string AnswerEmpPhone
        {
            get { return _answerEmpPhone; }
            set { _answerEmpPhone = value; }
        }
        /// <summary>
        /// Answer
        /// </summary>
        public string Answer
        {
            get { return _answer; }
            set { _answer = value; }
        }
        /// <summary>
        /// AnswerCreateDate
        /// </summary>
        public DateTime AnswerCreateDate
        {
            get { return _answerCreateDate; }
            set { _answerCreateDate = value; }
        }
        /// <summary>
        /// IsAdminQuestion
        /// </summary>
        public bool IsAdminQuestion
        {
            get { return _isAdminQuestion; }
            set { _isAdminQuestion = value; }
        }
        /// <summary>
        /// IsShow
        /// </summary>
        public bool IsShow
        {
            get { return _isShow; }
            set { _isShow = value; }
        }
        /// <summary>
        /// RowGuid
        /// </summary>
        public string RowGuid
        {
            get { return _rowGuid; }
            set { _rowGuid = value; }
        }
        /// <summary>
        /// Codes
        /// </summary>
        public int NewCode
        {
            get { return _newCode; }
            set { _newCode = value; }
        }
        /// <summary>
        /// 是否為新資料(非來源資料庫)
        /// </summary>
        public bool IsNewAdded
        {
            get { return _isNewAdded; }
            set { _isNewAdded = value; }
        }
        /// <summary>
        /// 是否為刪除
        /// </summary>
        public bool IsDeleted
        {
            get { return _isDeleted; }
            set { _isDeleted = value; }
        }
        /// <summary>
        /// 加入集合時的排序號
        /// </summary>
        public int AddedOrderNo
        {
            get { return _addedOrderNo; }
            set { _addedOrderNo = value; }
        }
        public string CallerLanguage
        {
            get { return _callerLanguage; }
            set { _callerLanguage = value; }
        }
        /// <summary>
        /// Returns a separate entity with the same values. Its constructor first runs
        /// SetDefaultValue, and then the assignments below overwrite the fields, including both
        /// flags and AddedOrderNo, so a copy of a loaded record also saves as an edit. The result
        /// is a PubAnswerQuestionEntity even when Copy is called on a PubAnswerQuestion.
        /// </summary>
        public PubAnswerQuestionEntity Copy()
        {
            PubAnswerQuestionEntity theObjectEntity = new PubAnswerQuestionEntity();
            theObjectEntity.SEQ = _sEQ;
            theObjectEntity.QuestionEmp = _questionEmp;
            theObjectEntity.QEmpPhone = _qEmpPhone;
            theObjectEntity.QEmpEmail = _qEmpEmail;
            theObjectEntity.QuestionType = _questionType;
            theObjectEntity.Question = _question;
            theObjectEntity.QuestionCreateDate = _questionCreateDate;
            theObjectEntity.AnswerEmp = _answerEmp;
            theObjectEntity.AnswerEmpPhone = _answerEmpPhone;
            theObjectEntity.Answer = _answer;
            theObjectEntity.AnswerCreateDate = _answerCreateDate;
            theObjectEntity.IsAdminQuestion = _isAdminQuestion;
            theObjectEntity.IsShow = _isShow;
            theObjectEntity.RowGuid = _rowGuid;
            theObjectEntity.NewCode = _newCode;
            theObjectEntity.IsNewAdded = _isNewAdded;
            theObjectEntity.IsDeleted = _isDeleted;
            theObjectEntity.AddedOrderNo = _addedOrderNo;

            return (theObjectEntity);
        }

        public bool Save(SecWiboDal.CDAL paramDal) //base
        {
            CDAL MySql;
            string saveMethod = "";
            // The flags map to an action as follows. New and deleted means there is nothing to
            // write, and Save returns true without opening a connection. New alone gives NEW.
            // Loaded and deleted gives DELETE. Loaded alone gives EDIT.
            if (IsNewAdded)
            {
                if (IsDeleted)
                    return (true);//新加入的資料，若狀態為已刪除，則不必作新增動作
                saveMethod = "NEW";//新增
            }
            else
            {
                if (IsDeleted)
                    saveMethod = "DELETE";//刪除
                else
                    saveMethod = "EDIT";//修改
            }
            // The key is checked before any connection is created, so an edit or delete with SEQ 0
            // throws without touching the database. Inserts may carry SEQ 0.
            if (saveMethod != "NEW")//編修或刪除則  要設變數
            {
                if (_sEQ == 0)
                {
                    throw (new Exception(ClassName + ".Save:SEQ can not be empty."));
                }
            }
            // A null paramDal makes Save create and own its own CDAL. A non-null one is borrowed,
            // and the caller stays responsible for it.
            if (paramDal == null)
            {
                MySql = new CDAL();
            }
            else
            {
                MySql = paramDal;
            }
            try
            {
                if (saveMethod == "DELETE")//刪除
                {
                    MySql.CmdType = CmdType.StoredProcedure;
                    // A delete goes through the read/delete procedure with only the key, the same
                    // call PubAnswerQuestion.Delete makes.
                    MySql.ExecNonQuery("usp_PubAnswerQuestionSelDel", "'zh-tw'", "'DELETE'", _sEQ);
                }
                else
                {
                    MySql.CmdType = CmdType.StoredProcedure;
                    // Argument order must match the procedure's parameters. Strings and dates are
                    // converted by CUtility.ToSQL, booleans by CUtility.BoolToInt, and SEQ and
                    // NewCode are passed as they are. Only Question and Answer are preceded by N,
                    // the prefix T-SQL uses for Unicode string literals.
                    MySql.ExecNonQuery("usp_PubAnswerQuestionNewEdt", "'zh-tw'", saveMethod, _sEQ
                        , CUtility.ToSQL(_questionEmp, new string[] { "STRING" })
                        , CUtility.ToSQL(_qEmpPhone, new string[] { "STRING" })
                        , CUtility.ToSQL(_qEmpEmail, new string[] { "STRING" })
                        , CUtility.ToSQL(_questionType, new string[] { "STRING" })
                        , "N" + CUtility.ToSQL(_question, new string[] { "STRING" })
                        , CUtility.ToSQL(_questionCreateDate, new string[] { "DATE" })
                        , CUtility.ToSQL(_answerEmp, new string[] { "STRING" })
                        , CUtility.ToSQL(_answerEmpPhone, new string[] { "STRING" })
                        , "N" + CUtility.ToSQL(_answer, new string[] { "STRING" })
                        , CUtility.ToSQL(_answerCreateDate, new string[] { "DATE" })
                        , CUtility.BoolToInt(_isAdminQuestion)
                        , CUtility.BoolToInt(_isShow)
                        , CUtility.ToSQL(_rowGuid, new string[] { "STRING" })
                        , _newCode);
                }
                // An owned connection is closed on both the success path and the error path. A
                // borrowed one stays open for the caller.
                if (paramDal == null)
                {
                    MySql.CloseConn();
                }
                return (true);
            }
            catch (Exception ex)
            {
                if (paramDal == null)
                {
                    MySql.CloseConn();
                }
                throw (new Exception(ClassName + ".Save:" + ex.Message));
            }
        }

        #region private method

        private void SetDefaultValue()
        {
            _isNewAdded = true;
            _isDeleted = false;

            _questionEmp = "";
            _qEmpPhone = "";
            _qEmpEmail = "";
            _questionType = "";
            _question = "";
            _answerEmp = "";
            _answerEmpPhone = "";
            _answer = "";
            _rowGuid = "";
        }

        /// <summary>
        /// 以原始資料庫做此物件資料來源
        /// </summary>
        /// <param name="pdr"></param>
        public void DataFromSource(IDataReader pdr)
        {
            // Marks the object as coming from the database, so Save will edit or delete it rather
            // than insert it.
            _isNewAdded = false;
            _isDeleted = false;

            // Each column falls back when it holds DBNull: SEQ becomes 0, text becomes an empty
            // string, and the two flags become false. Text that is not null is trimmed of
            // surrounding whitespace.
            _sEQ = Convert.ToInt32(pdr["SEQ"] == DBNull.Value ? 0 : pdr["SEQ"]);
            _questionEmp = (pdr["QuestionEmp"] == DBNull.Value) ? string.Empty : pdr["QuestionEmp"].ToString().Trim();
            _qEmpPhone = (pdr["QEmpPhone"] == DBNull.Value) ? string.Empty : pdr["QEmpPhone"].ToString().Trim();
            _qEmpEmail = (pdr["QEmpEmail"] == DBNull.Value) ? string.Empty : pdr["QEmpEmail"].ToString().Trim();
            _questionType = (pdr["QuestionType"] == DBNull.Value) ? string.Empty : pdr["QuestionType"].ToString().Trim();
            _question = (pdr["Question"] == DBNull.Value) ? string.Empty : pdr["Question"].ToString().Trim();
            // A DBNull date becomes a null object, for which Convert.ToDateTime returns
            // DateTime.MinValue. That is the same value a new entity starts with.
            _questionCreateDate = Convert.ToDateTime(pdr["QuestionCreateDate"] == DBNull.Value ? (DateTime?)null : pdr["QuestionCreateDate"]);
            _answerEmp = (pdr["AnswerEmp"] == DBNull.Value) ? string.Empty : pdr["AnswerEmp"].ToString().Trim();
            _answerEmpPhone = (pdr["AnswerEmpPhone"] == DBNull.Value) ? string.Empty : pdr["AnswerEmpPhone"].ToString().Trim();
            _answer = (pdr["Answer"] == DBNull.Value) ? string.Empty : pdr["Answer"].ToString().Trim();
            _answerCreateDate = Convert.ToDateTime(pdr["AnswerCreateDate"] == DBNull.Value ? (DateTime?)null : pdr["AnswerCreateDate"]);
            // Convert.ToBoolean accepts either a boolean or a number. DBNull is replaced by 0 and
            // so gives false, while any nonzero number gives true.
            _isAdminQuestion = Convert.ToBoolean(pdr["IsAdminQuestion"] == DBNull.Value ? 0 : pdr["IsAdminQuestion"]);
            _isShow = Convert.ToBoolean(pdr["IsShow"] == DBNull.Value ? 0 : pdr["IsShow"]);
            _rowGuid = (pdr["RowGuid"] == DBNull.Value) ? string.Empty : pdr["RowGuid"].ToString().Trim();


            // After loading, NewCode mirrors the key; for example, a row with SEQ 42 gives NewCode
            // 42.
            _newCode = _sEQ;
        }

        #endregion
    }
    #endregion
}
