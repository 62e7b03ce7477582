-- Precision air-conditioner control: CControlExactAC, CControlExactACEntity.
DROP TABLE IF EXISTS ControlExactAC;
CREATE TABLE ControlExactAC (
	AirConfigID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	DeviceID varchar(50),
	SetTm decimal(10,2),
	SetHm decimal(10,2),
	OnOff int,
	UpdPort int,
	DeviceAddr int,
	SetConfig int,
	ControlLock tinyint(1)
);

DROP PROCEDURE IF EXISTS ControlExactACSelDel_sp;
DELIMITER //
-- pArg: the AirConfigID ('EXISTS', 'ONE', 'DELETE') or the DeviceID ('ONE2', 'DETAIL', 'DELETE_DETAIL').
-- 'ONE2': the device's latest setting; 'DETAIL': all its settings; 'DELETE_DETAIL': deletes them.
-- 'ONE3': the control list, the settings not yet locked (ControlLock 0).
CREATE PROCEDURE ControlExactACSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(100))
BEGIN
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM ControlExactAC;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM ControlExactAC WHERE AirConfigID = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM ControlExactAC WHERE AirConfigID = pArg;
	ELSEIF pMode = 'ONE2' THEN
		SELECT * FROM ControlExactAC WHERE DeviceID = pArg ORDER BY AirConfigID DESC LIMIT 1;
	ELSEIF pMode = 'ONE3' THEN
		SELECT * FROM ControlExactAC WHERE ControlLock = 0 ORDER BY AirConfigID;
	ELSEIF pMode = 'DETAIL' THEN
		SELECT * FROM ControlExactAC WHERE DeviceID = pArg ORDER BY AirConfigID;
	ELSEIF pMode = 'DELETE_DETAIL' THEN
		DELETE FROM ControlExactAC WHERE DeviceID = pArg;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM ControlExactAC WHERE AirConfigID = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS ControlExactACNewEdt_sp;
DELIMITER //
CREATE PROCEDURE ControlExactACNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pAirConfigID int,
	IN pDeviceID varchar(50), IN pSetTm decimal(10,2), IN pSetHm decimal(10,2), IN pOnOff int, IN pUpdPort int,
	IN pDeviceAddr int, IN pSetConfig int, IN pControlLock int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO ControlExactAC (DeviceID, SetTm, SetHm, OnOff, UpdPort, DeviceAddr, SetConfig, ControlLock)
		VALUES (pDeviceID, pSetTm, pSetHm, pOnOff, pUpdPort, pDeviceAddr, pSetConfig, pControlLock);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE ControlExactAC SET DeviceID = pDeviceID, SetTm = pSetTm, SetHm = pSetHm, OnOff = pOnOff,
			UpdPort = pUpdPort, DeviceAddr = pDeviceAddr, SetConfig = pSetConfig, ControlLock = pControlLock
		WHERE AirConfigID = pAirConfigID;
	END IF;
END //
DELIMITER ;
