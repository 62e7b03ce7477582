-- Computers: CDevComputer, CDevComputerEntity; also cleared by CDeviceInfo through 'DELETE_DETAIL'.
-- One row per device, keyed by the DeviceID of its DeviceInfo record.
DROP TABLE IF EXISTS DevComputer;
CREATE TABLE DevComputer (
	DeviceID varchar(50) NOT NULL PRIMARY KEY,
	DeviceName varchar(100),
	IPAddr varchar(50),
	ServerLever int,
	ServerGroup int,
	CreateData datetime,
	CreateUser varchar(50),
	SMS varchar(255),
	Voice varchar(255),
	AlarmUserId varchar(500),
	ContinuousID varchar(50)
);

DROP PROCEDURE IF EXISTS DevComputerSelDel_sp;
DELIMITER //
-- pArg: the DeviceID, the IPAddr ('VWWHERE2'), the ServerGroup ('BYGROUP') or the ServerLever ('BYLEVER').
CREATE PROCEDURE DevComputerSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(4000))
BEGIN
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM DevComputer;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM DevComputer WHERE DeviceID = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM DevComputer WHERE DeviceID = pArg;
	ELSEIF pMode = 'DETAIL' THEN
		SELECT * FROM DevComputer WHERE DeviceID = pArg ORDER BY DeviceID;
	ELSEIF pMode = 'EACVW' THEN
		SELECT * FROM DevComputer ORDER BY DeviceID;
	ELSEIF pMode = 'DEVID' THEN
		SELECT * FROM DevComputer WHERE DeviceID = pArg ORDER BY DeviceID;
	ELSEIF pMode = 'VWWHERE' THEN
		SELECT * FROM DevComputer WHERE DeviceID = pArg ORDER BY DeviceID;
	ELSEIF pMode = 'VWWHERE2' THEN
		SELECT * FROM DevComputer WHERE IPAddr = pArg ORDER BY DeviceID;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM DevComputer ORDER BY DeviceID;
	ELSEIF pMode = 'BYGROUP' THEN
		SELECT * FROM DevComputer WHERE ServerGroup = pArg ORDER BY DeviceID;
	ELSEIF pMode = 'BYLEVER' THEN
		SELECT * FROM DevComputer WHERE ServerLever = pArg ORDER BY DeviceID;
	ELSEIF pMode = 'DELETE' OR pMode = 'DELETE_DETAIL' THEN
		DELETE FROM DevComputer WHERE DeviceID = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS DevComputerNewEdt_sp;
DELIMITER //
CREATE PROCEDURE DevComputerNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10),
	IN pDeviceID varchar(50),
	IN pDeviceName varchar(100),
	IN pIPAddr varchar(50),
	IN pServerLever int,
	IN pServerGroup int,
	IN pCreateData datetime,
	IN pCreateUser varchar(50),
	IN pSMS varchar(255),
	IN pVoice varchar(255),
	IN pAlarmUserId varchar(500),
	IN pContinuousID varchar(50))
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO DevComputer (DeviceID, DeviceName, IPAddr, ServerLever, ServerGroup, CreateData, CreateUser, SMS, Voice, AlarmUserId, ContinuousID)
		VALUES (pDeviceID, pDeviceName, pIPAddr, pServerLever, pServerGroup, pCreateData, pCreateUser, pSMS, pVoice, pAlarmUserId, pContinuousID);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE DevComputer SET DeviceName = pDeviceName, IPAddr = pIPAddr, ServerLever = pServerLever, ServerGroup = pServerGroup, CreateData = pCreateData, CreateUser = pCreateUser, SMS = pSMS, Voice = pVoice, AlarmUserId = pAlarmUserId, ContinuousID = pContinuousID
		WHERE DeviceID = pDeviceID;
	END IF;
END //
DELIMITER ;
