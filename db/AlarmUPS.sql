-- UPS alarms: CAlarmUPS, CAlarmUPSEntity.
DROP TABLE IF EXISTS AlarmUPS;
CREATE TABLE AlarmUPS (
	SeqNo int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	DeviceID varchar(50),
	AlarmID varchar(50),
	AlarmName varchar(100),
	AlarmValue varchar(50),
	CreateDate datetime,
	AlarmStatus varchar(50)
);

DROP PROCEDURE IF EXISTS AlarmUPSSelDel_sp;
DELIMITER //
-- pArg: the SeqNo ('EXISTS', 'ONE', 'DELETE') or the page index ('PAGE', 1 first); pSize: the page size.
-- 'VW': the alarms for the alarm view, newest first.
CREATE PROCEDURE AlarmUPSSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(100), IN pSize int)
BEGIN
	DECLARE vSkip int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM AlarmUPS;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM AlarmUPS WHERE SeqNo = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM AlarmUPS WHERE SeqNo = pArg;
	ELSEIF pMode = 'PAGE' THEN
		SET vSkip = (pArg - 1) * pSize;
		SELECT * FROM AlarmUPS ORDER BY SeqNo LIMIT vSkip, pSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM AlarmUPS ORDER BY SeqNo;
	ELSEIF pMode = 'VW' THEN
		SELECT * FROM AlarmUPS ORDER BY CreateDate DESC, SeqNo DESC;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM AlarmUPS WHERE SeqNo = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS AlarmUPSNewEdt_sp;
DELIMITER //
CREATE PROCEDURE AlarmUPSNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pSeqNo int,
	IN pDeviceID varchar(50), IN pAlarmID varchar(50), IN pAlarmName varchar(100), IN pAlarmValue varchar(50),
	IN pCreateDate datetime, IN pAlarmStatus varchar(50), IN pNewCode int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO AlarmUPS (DeviceID, AlarmID, AlarmName, AlarmValue, CreateDate, AlarmStatus)
		VALUES (pDeviceID, pAlarmID, pAlarmName, pAlarmValue, pCreateDate, pAlarmStatus);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE AlarmUPS SET DeviceID = pDeviceID, AlarmID = pAlarmID, AlarmName = pAlarmName, AlarmValue = pAlarmValue,
			CreateDate = pCreateDate, AlarmStatus = pAlarmStatus
		WHERE SeqNo = pSeqNo;
	END IF;
END //
DELIMITER ;
