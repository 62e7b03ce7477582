-- Operation log: COperateLog, COperateLogEntity.
DROP TABLE IF EXISTS OperateLog;
CREATE TABLE OperateLog (
	SeqNo int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	LogType varchar(50),
	Operator varchar(50),
	CreatedTime datetime,
	OperateDesc varchar(1000),
	Remark varchar(1000)
);

DROP PROCEDURE IF EXISTS OperateLogSelDel_sp;
DELIMITER //
-- pArg: the SeqNo ('EXISTS', 'ONE', 'DELETE') or the page index ('PAGE', 1 first); pSize: the page size.
CREATE PROCEDURE OperateLogSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg int, IN pSize int)
BEGIN
	DECLARE vSkip int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM OperateLog;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM OperateLog WHERE SeqNo = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM OperateLog WHERE SeqNo = pArg;
	ELSEIF pMode = 'PAGE' THEN
		SET vSkip = (pArg - 1) * pSize;
		SELECT * FROM OperateLog ORDER BY SeqNo LIMIT vSkip, pSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM OperateLog ORDER BY SeqNo;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM OperateLog WHERE SeqNo = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS OperateLogNewEdt_sp;
DELIMITER //
CREATE PROCEDURE OperateLogNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pSeqNo int,
	IN pLogType varchar(50), IN pOperator varchar(50), IN pCreatedTime datetime, IN pOperateDesc varchar(1000),
	IN pRemark varchar(1000), IN pNewCode int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO OperateLog (LogType, Operator, CreatedTime, OperateDesc, Remark)
		VALUES (pLogType, pOperator, pCreatedTime, pOperateDesc, pRemark);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE OperateLog SET LogType = pLogType, Operator = pOperator, CreatedTime = pCreatedTime,
			OperateDesc = pOperateDesc, Remark = pRemark
		WHERE SeqNo = pSeqNo;
	END IF;
END //
DELIMITER ;
