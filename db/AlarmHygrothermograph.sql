-- Temperature and humidity alarms: CAlarmHygrothermograph.
DROP TABLE IF EXISTS AlarmHygrothermograph;
CREATE TABLE AlarmHygrothermograph (
	SeqNo int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	DeviceID varchar(50),
	AlarmID varchar(50),
	AlarmName varchar(100),
	AlarmValue varchar(50),
	CreateDate datetime,
	AlarmStatus varchar(50)
);

DROP PROCEDURE IF EXISTS AlarmHygrothermographSelDel_sp;
DELIMITER //
-- pArg: the SeqNo ('EXISTS', 'ONE', 'DELETE') or the page index ('PAGE', 1 first); pSize: the page size.
-- 'VW': the alarms for the alarm view, newest first.
CREATE PROCEDURE AlarmHygrothermographSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(100), IN pSize int)
BEGIN
	DECLARE vSkip int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM AlarmHygrothermograph;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM AlarmHygrothermograph WHERE SeqNo = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM AlarmHygrothermograph WHERE SeqNo = pArg;
	ELSEIF pMode = 'PAGE' THEN
		SET vSkip = (pArg - 1) * pSize;
		SELECT * FROM AlarmHygrothermograph ORDER BY SeqNo LIMIT vSkip, pSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM AlarmHygrothermograph ORDER BY SeqNo;
	ELSEIF pMode = 'VW' THEN
		SELECT * FROM AlarmHygrothermograph ORDER BY CreateDate DESC, SeqNo DESC;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM AlarmHygrothermograph WHERE SeqNo = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS AlarmHygrothermographNewEdt_sp;
DELIMITER //
CREATE PROCEDURE AlarmHygrothermographNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pSeqNo int,
	IN pDeviceID varchar(50), IN pAlarmID varchar(50), IN pAlarmName varchar(100), IN pAlarmValue varchar(50),
	IN pCreateDate datetime, IN pAlarmStatus varchar(50), IN pNewCode int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO AlarmHygrothermograph (DeviceID, AlarmID, AlarmName, AlarmValue, CreateDate, AlarmStatus)
		VALUES (pDeviceID, pAlarmID, pAlarmName, pAlarmValue, pCreateDate, pAlarmStatus);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE AlarmHygrothermograph SET DeviceID = pDeviceID, AlarmID = pAlarmID, AlarmName = pAlarmName, AlarmValue = pAlarmValue,
			CreateDate = pCreateDate, AlarmStatus = pAlarmStatus
		WHERE SeqNo = pSeqNo;
	END IF;
END //
DELIMITER ;
