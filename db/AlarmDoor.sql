-- Door alarms: CAlarmDoor, CAlarmDoorEntity.
DROP TABLE IF EXISTS AlarmDoor;
CREATE TABLE AlarmDoor (
	SeqNO int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	ControllerName varchar(100),
	CardID varchar(50),
	Satff varchar(50),
	Holder varchar(50),
	InOutTypeName varchar(50),
	IODatetime datetime,
	AlarmStatus varchar(50)
);

DROP PROCEDURE IF EXISTS AlarmDoorSelDel_sp;
DELIMITER //
-- pArg: the SeqNO ('EXISTS', 'ONE', 'DELETE'), the controller ('TOP1BYDID') or the page index ('PAGE', 1 first);
-- pSize: the page size.
CREATE PROCEDURE AlarmDoorSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(100), IN pSize int)
BEGIN
	DECLARE vSkip int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM AlarmDoor;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM AlarmDoor WHERE SeqNO = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM AlarmDoor WHERE SeqNO = pArg;
	ELSEIF pMode = 'TOP1' THEN
		SELECT * FROM AlarmDoor ORDER BY IODatetime DESC, SeqNO DESC LIMIT 1;
	ELSEIF pMode = 'TOP1BYDID' THEN
		SELECT * FROM AlarmDoor WHERE ControllerName = pArg ORDER BY IODatetime DESC, SeqNO DESC LIMIT 1;
	ELSEIF pMode = 'PAGE' THEN
		SET vSkip = (pArg - 1) * pSize;
		SELECT * FROM AlarmDoor ORDER BY SeqNO LIMIT vSkip, pSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM AlarmDoor ORDER BY SeqNO;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM AlarmDoor WHERE SeqNO = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS AlarmDoorNewEdt_sp;
DELIMITER //
CREATE PROCEDURE AlarmDoorNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pSeqNO int,
	IN pControllerName varchar(100), IN pCardID varchar(50), IN pSatff varchar(50), IN pHolder varchar(50),
	IN pInOutTypeName varchar(50), IN pIODatetime datetime, IN pAlarmStatus varchar(50), IN pNewCode int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO AlarmDoor (ControllerName, CardID, Satff, Holder, InOutTypeName, IODatetime, AlarmStatus)
		VALUES (pControllerName, pCardID, pSatff, pHolder, pInOutTypeName, pIODatetime, pAlarmStatus);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE AlarmDoor SET ControllerName = pControllerName, CardID = pCardID, Satff = pSatff, Holder = pHolder,
			InOutTypeName = pInOutTypeName, IODatetime = pIODatetime, AlarmStatus = pAlarmStatus
		WHERE SeqNO = pSeqNO;
	END IF;
END //
DELIMITER ;
