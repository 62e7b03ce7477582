-- Infrared learning control: CControlIrDAStudy, CControlIrDAStudyEntity.
DROP TABLE IF EXISTS ControlIrDAStudy;
CREATE TABLE ControlIrDAStudy (
	SeqNO int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	DeviceID varchar(50),
	Txt varchar(500),
	ControlLock tinyint(1),
	CreateUser varchar(50),
	CreateDate datetime
);

DROP PROCEDURE IF EXISTS ControlIrDAStudySelDel_sp;
DELIMITER //
-- pArg: the SeqNO ('EXISTS', 'ONE', 'DELETE'), the DeviceID ('EXISTS2', 'ONE2', 'DEVIDVW') or the page
-- index ('PAGE', 1 first); pSize: the page size.
-- 'ONE3': the learning requests not yet locked (ControlLock 0), oldest first; 'DEVIDVW': the device's requests.
CREATE PROCEDURE ControlIrDAStudySelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(100), IN pSize int)
BEGIN
	DECLARE vSkip int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM ControlIrDAStudy;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM ControlIrDAStudy WHERE SeqNO = pArg;
	ELSEIF pMode = 'EXISTS2' THEN
		SELECT COUNT(*) FROM ControlIrDAStudy WHERE DeviceID = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM ControlIrDAStudy WHERE SeqNO = pArg;
	ELSEIF pMode = 'ONE2' THEN
		SELECT * FROM ControlIrDAStudy WHERE DeviceID = pArg ORDER BY SeqNO DESC LIMIT 1;
	ELSEIF pMode = 'ONE3' THEN
		SELECT * FROM ControlIrDAStudy WHERE ControlLock = 0 ORDER BY SeqNO;
	ELSEIF pMode = 'DEVIDVW' THEN
		SELECT * FROM ControlIrDAStudy WHERE DeviceID = pArg ORDER BY SeqNO;
	ELSEIF pMode = 'PAGE' THEN
		SET vSkip = (pArg - 1) * pSize;
		SELECT * FROM ControlIrDAStudy ORDER BY SeqNO LIMIT vSkip, pSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM ControlIrDAStudy ORDER BY SeqNO;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM ControlIrDAStudy WHERE SeqNO = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS ControlIrDAStudyNewEdt_sp;
DELIMITER //
CREATE PROCEDURE ControlIrDAStudyNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pSeqNO int,
	IN pDeviceID varchar(50), IN pTxt varchar(500), IN pControlLock int, IN pCreateUser varchar(50),
	IN pCreateDate datetime, IN pNewCode int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO ControlIrDAStudy (DeviceID, Txt, ControlLock, CreateUser, CreateDate)
		VALUES (pDeviceID, pTxt, pControlLock, pCreateUser, pCreateDate);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE ControlIrDAStudy SET DeviceID = pDeviceID, Txt = pTxt, ControlLock = pControlLock,
			CreateUser = pCreateUser, CreateDate = pCreateDate
		WHERE SeqNO = pSeqNO;
	END IF;
END //
DELIMITER ;
