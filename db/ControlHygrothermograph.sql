-- Temperature and humidity control: CControlHygrothermograph, CControlHygrothermographEntity.
DROP TABLE IF EXISTS ControlHygrothermograph;
CREATE TABLE ControlHygrothermograph (
	ConfigID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	DeviceID varchar(50),
	TmUpValue decimal(10,2),
	TmDownValue decimal(10,2),
	HumidtyUpValue decimal(10,2),
	HumidtyDownVlaue decimal(10,2),
	UdpServerPort int,
	ControlLock tinyint(1)
);

DROP PROCEDURE IF EXISTS ControlHygrothermographSelDel_sp;
DELIMITER //
-- pArg: the ConfigID ('EXISTS', 'ONE', 'DELETE'), the DeviceID ('ONE4') or the page index ('PAGE', 1 first);
-- pSize: the page size.
-- 'ONE3': the control list, the settings not yet locked (ControlLock 0); 'ONE2': the first of them.
-- 'ONE4': the device's setting (its first column, ConfigID, is never 0: Exists(DeviceID) reads it).
CREATE PROCEDURE ControlHygrothermographSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(100), IN pSize int)
BEGIN
	DECLARE vSkip int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM ControlHygrothermograph;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM ControlHygrothermograph WHERE ConfigID = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM ControlHygrothermograph WHERE ConfigID = pArg;
	ELSEIF pMode = 'ONE2' THEN
		SELECT * FROM ControlHygrothermograph WHERE ControlLock = 0 ORDER BY ConfigID LIMIT 1;
	ELSEIF pMode = 'ONE3' THEN
		SELECT * FROM ControlHygrothermograph WHERE ControlLock = 0 ORDER BY ConfigID;
	ELSEIF pMode = 'ONE4' THEN
		SELECT * FROM ControlHygrothermograph WHERE DeviceID = pArg ORDER BY ConfigID DESC;
	ELSEIF pMode = 'PAGE' THEN
		SET vSkip = (pArg - 1) * pSize;
		SELECT * FROM ControlHygrothermograph ORDER BY ConfigID LIMIT vSkip, pSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM ControlHygrothermograph ORDER BY ConfigID;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM ControlHygrothermograph WHERE ConfigID = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS ControlHygrothermographNewEdt_sp;
DELIMITER //
CREATE PROCEDURE ControlHygrothermographNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pConfigID int,
	IN pDeviceID varchar(50), IN pTmUpValue decimal(10,2), IN pTmDownValue decimal(10,2),
	IN pHumidtyUpValue decimal(10,2), IN pHumidtyDownVlaue decimal(10,2), IN pUdpServerPort int,
	IN pControlLock int, IN pNewCode int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO ControlHygrothermograph (DeviceID, TmUpValue, TmDownValue, HumidtyUpValue, HumidtyDownVlaue,
			UdpServerPort, ControlLock)
		VALUES (pDeviceID, pTmUpValue, pTmDownValue, pHumidtyUpValue, pHumidtyDownVlaue, pUdpServerPort, pControlLock);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE ControlHygrothermograph SET DeviceID = pDeviceID, TmUpValue = pTmUpValue, TmDownValue = pTmDownValue,
			HumidtyUpValue = pHumidtyUpValue, HumidtyDownVlaue = pHumidtyDownVlaue, UdpServerPort = pUdpServerPort,
			ControlLock = pControlLock
		WHERE ConfigID = pConfigID;
	END IF;
END //
DELIMITER ;
