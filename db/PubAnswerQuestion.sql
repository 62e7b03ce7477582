-- Questions and answers: PubAnswerQuestion.
DROP TABLE IF EXISTS PubAnswerQuestion;
CREATE TABLE PubAnswerQuestion (
	SEQ int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	QuestionEmp varchar(100),
	QEmpPhone varchar(100),
	QEmpEmail varchar(100),
	QuestionType varchar(100),
	Question varchar(4000),
	QuestionCreateDate datetime,
	AnswerEmp varchar(100),
	AnswerEmpPhone varchar(100),
	Answer varchar(4000),
	AnswerCreateDate datetime,
	IsAdminQuestion tinyint(1),
	IsShow tinyint(1),
	RowGuid varchar(100)
);

DROP PROCEDURE IF EXISTS usp_PubAnswerQuestionSelDel;
DELIMITER //
-- pArg: the SEQ ('EXISTS', 'ONE', 'DELETE'), the page index ('PAGE', 1 first) or a WHERE fragment ('WHERE',
-- 'FORMATWHERE'); pArg2: the page size ('PAGE'); pCount: how many rows ('TOP...'); pWordCount: how many characters
-- of the question the formatted modes keep before '...' (the 'TOP...' modes give them as ShortQuestion).
-- 'TOPHOT...' take the administrator's questions, the others the users'; both only those shown.
CREATE PROCEDURE usp_PubAnswerQuestionSelDel(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(4000), IN pArg2 varchar(100),
	IN pCount int, IN pWordCount int)
BEGIN
	DECLARE vSkip int;
	DECLARE vSize int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM PubAnswerQuestion;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM PubAnswerQuestion WHERE SEQ = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM PubAnswerQuestion WHERE SEQ = pArg;
	ELSEIF pMode = 'PAGE' THEN
		SET vSize = pArg2;
		SET vSkip = (pArg - 1) * vSize;
		SELECT * FROM PubAnswerQuestion ORDER BY SEQ LIMIT vSkip, vSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM PubAnswerQuestion ORDER BY SEQ;
	ELSEIF pMode = 'WHERE' OR pMode = 'FORMATWHERE' THEN
		SET @questionWords = pWordCount;
		SET @questionSql = CONCAT('SELECT ', IF(pMode = 'WHERE', '*', "SEQ, QuestionEmp, QEmpPhone, QEmpEmail, QuestionType, IF(CHAR_LENGTH(Question) > @questionWords, CONCAT(LEFT(Question, @questionWords), '...'), Question) AS Question, QuestionCreateDate, AnswerEmp, AnswerEmpPhone, Answer, AnswerCreateDate, IsAdminQuestion, IsShow, RowGuid"),
			' FROM PubAnswerQuestion', IF(IFNULL(TRIM(pArg), '') = '', '', CONCAT(' WHERE ', pArg)), ' ORDER BY SEQ');
		PREPARE questionStmt FROM @questionSql;
		EXECUTE questionStmt;
		DEALLOCATE PREPARE questionStmt;
	ELSEIF pMode = 'TOPRECORDER' OR pMode = 'TOPHOTRECORDER' THEN
		SELECT *, LEFT(Question, pWordCount) AS ShortQuestion FROM PubAnswerQuestion
		WHERE IsShow = 1 AND IsAdminQuestion = (pMode = 'TOPHOTRECORDER') ORDER BY QuestionCreateDate DESC, SEQ DESC LIMIT pCount;
	ELSEIF pMode = 'TOPRECORDERLIST' OR pMode = 'TOPHOTRECORDERLIST' THEN
		SELECT SEQ, QuestionEmp, QEmpPhone, QEmpEmail, QuestionType, IF(CHAR_LENGTH(Question) > pWordCount, CONCAT(LEFT(Question, pWordCount), '...'), Question) AS Question, QuestionCreateDate, AnswerEmp, AnswerEmpPhone, Answer, AnswerCreateDate, IsAdminQuestion, IsShow, RowGuid FROM PubAnswerQuestion
		WHERE IsShow = 1 AND IsAdminQuestion = (pMode = 'TOPHOTRECORDERLIST') ORDER BY QuestionCreateDate DESC, SEQ DESC LIMIT pCount;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM PubAnswerQuestion WHERE SEQ = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS usp_PubAnswerQuestionNewEdt;
DELIMITER //
CREATE PROCEDURE usp_PubAnswerQuestionNewEdt(IN pLang varchar(10), IN pAction varchar(10), IN pSEQ int,
	IN pQuestionEmp varchar(100), IN pQEmpPhone varchar(100), IN pQEmpEmail varchar(100), IN pQuestionType varchar(100), IN pQuestion varchar(4000), IN pQuestionCreateDate datetime, IN pAnswerEmp varchar(100), IN pAnswerEmpPhone varchar(100), IN pAnswer varchar(4000), IN pAnswerCreateDate datetime, IN pIsAdminQuestion tinyint(1), IN pIsShow tinyint(1), IN pRowGuid varchar(100), IN pNewCode int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO PubAnswerQuestion (QuestionEmp, QEmpPhone, QEmpEmail, QuestionType, Question, QuestionCreateDate, AnswerEmp, AnswerEmpPhone, Answer, AnswerCreateDate, IsAdminQuestion, IsShow, RowGuid)
		VALUES (pQuestionEmp, pQEmpPhone, pQEmpEmail, pQuestionType, pQuestion, pQuestionCreateDate, pAnswerEmp, pAnswerEmpPhone, pAnswer, pAnswerCreateDate, pIsAdminQuestion, pIsShow, pRowGuid);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE PubAnswerQuestion SET QuestionEmp = pQuestionEmp, QEmpPhone = pQEmpPhone, QEmpEmail = pQEmpEmail, QuestionType = pQuestionType, Question = pQuestion, QuestionCreateDate = pQuestionCreateDate, AnswerEmp = pAnswerEmp, AnswerEmpPhone = pAnswerEmpPhone, Answer = pAnswer, AnswerCreateDate = pAnswerCreateDate, IsAdminQuestion = pIsAdminQuestion, IsShow = pIsShow, RowGuid = pRowGuid
		WHERE SEQ = pSEQ;
	END IF;
END //
DELIMITER ;
