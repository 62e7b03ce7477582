-- Infrared alarms: CAlarmInfraredRay, CAlarmInfraredRayEntity.
DROP TABLE IF EXISTS AlarmInfraredRay;
CREATE TABLE AlarmInfraredRay (
	SeqNo int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	DeviceID varchar(50),
	AlarmID varchar(50),
	AlarmName varchar(100),
	CreateDate datetime,
	AlarmStatus varchar(50)
);

DROP PROCEDURE IF EXISTS AlarmInfraredRaySelDel_sp;
DELIMITER //
-- pArg: the SeqNo ('EXISTS', 'ONE', 'DELETE') or the page index ('PAGE', 1 first); pSize: the page size.
-- 'VW': the alarms for the alarm view, newest first.
CREATE PROCEDURE AlarmInfraredRaySelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(100), IN pSize int)
BEGIN
	DECLARE vSkip int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM AlarmInfraredRay;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM AlarmInfraredRay WHERE SeqNo = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM AlarmInfraredRay WHERE SeqNo = pArg;
	ELSEIF pMode = 'PAGE' THEN
		SET vSkip = (pArg - 1) * pSize;
		SELECT * FROM AlarmInfraredRay ORDER BY SeqNo LIMIT vSkip, pSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM AlarmInfraredRay ORDER BY SeqNo;
	ELSEIF pMode = 'VW' THEN
		SELECT * FROM AlarmInfraredRay ORDER BY CreateDate DESC, SeqNo DESC;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM AlarmInfraredRay WHERE SeqNo = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS AlarmInfraredRayNewEdt_sp;
DELIMITER //
CREATE PROCEDURE AlarmInfraredRayNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pSeqNo int,
	IN pDeviceID varchar(50), IN pAlarmID varchar(50), IN pAlarmName varchar(100),
	IN pCreateDate datetime, IN pAlarmStatus varchar(50), IN pNewCode int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO AlarmInfraredRay (DeviceID, AlarmID, AlarmName, CreateDate, AlarmStatus)
		VALUES (pDeviceID, pAlarmID, pAlarmName, pCreateDate, pAlarmStatus);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE AlarmInfraredRay SET DeviceID = pDeviceID, AlarmID = pAlarmID, AlarmName = pAlarmName,
			CreateDate = pCreateDate, AlarmStatus = pAlarmStatus
		WHERE SeqNo = pSeqNo;
	END IF;
END //
DELIMITER ;
