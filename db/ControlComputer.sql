-- Computer control: CControlComputer, CControlComputerEntity.
DROP TABLE IF EXISTS ControlComputer;
CREATE TABLE ControlComputer (
	SeqNO int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	DeviceID varchar(50),
	IPAddr varchar(50),
	OnOff tinyint(1),
	ControlLock tinyint(1),
	CreateUserName varchar(50),
	CreateDate datetime
);

DROP PROCEDURE IF EXISTS ControlComputerSelDel_sp;
DELIMITER //
-- pArg: the SeqNO ('EXISTS', 'ONE', 'DELETE'), the DeviceID ('EXISTS2', 'ONE2', 'SMS') or the page
-- index ('PAGE', 1 first); pSize: the page size.
-- 'ONE3': the control list, the requests not yet locked (ControlLock 0).
-- 'SMS': the device's row, with the IPAddr of its web service.
CREATE PROCEDURE ControlComputerSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(100), IN pSize int)
BEGIN
	DECLARE vSkip int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM ControlComputer;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM ControlComputer WHERE SeqNO = pArg;
	ELSEIF pMode = 'EXISTS2' THEN
		SELECT COUNT(*) FROM ControlComputer WHERE DeviceID = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM ControlComputer WHERE SeqNO = pArg;
	ELSEIF pMode = 'ONE2' THEN
		SELECT * FROM ControlComputer WHERE DeviceID = pArg ORDER BY SeqNO DESC LIMIT 1;
	ELSEIF pMode = 'ONE3' THEN
		SELECT * FROM ControlComputer WHERE ControlLock = 0 ORDER BY SeqNO;
	ELSEIF pMode = 'SMS' THEN
		SELECT * FROM ControlComputer WHERE DeviceID = pArg ORDER BY SeqNO DESC;
	ELSEIF pMode = 'PAGE' THEN
		SET vSkip = (pArg - 1) * pSize;
		SELECT * FROM ControlComputer ORDER BY SeqNO LIMIT vSkip, pSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM ControlComputer ORDER BY SeqNO;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM ControlComputer WHERE SeqNO = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS ControlComputerNewEdt_sp;
DELIMITER //
CREATE PROCEDURE ControlComputerNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pSeqNO int,
	IN pDeviceID varchar(50), IN pIPAddr varchar(50), IN pOnOff int, IN pControlLock int,
	IN pCreateUserName varchar(50), IN pCreateDate datetime, IN pNewCode int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO ControlComputer (DeviceID, IPAddr, OnOff, ControlLock, CreateUserName, CreateDate)
		VALUES (pDeviceID, pIPAddr, pOnOff, pControlLock, pCreateUserName, pCreateDate);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE ControlComputer SET DeviceID = pDeviceID, IPAddr = pIPAddr, OnOff = pOnOff, ControlLock = pControlLock,
			CreateUserName = pCreateUserName, CreateDate = pCreateDate
		WHERE SeqNO = pSeqNO;
	END IF;
END //
DELIMITER ;
