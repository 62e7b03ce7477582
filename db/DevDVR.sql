-- DVRs: CDevDVR, CDevDVREntity; also cleared by CDeviceInfo through 'DELETE_DETAIL'.
-- One row per device, keyed by the DeviceID of its DeviceInfo record.
DROP TABLE IF EXISTS DevDVR;
CREATE TABLE DevDVR (
	DeviceID varchar(50) NOT NULL PRIMARY KEY,
	DeviceName varchar(100),
	IPAddr varchar(50),
	CreateData datetime,
	CreateUser varchar(50),
	SMS varchar(255),
	Voice varchar(255),
	AlarmUserId varchar(500),
	ContinuousID varchar(50),
	LoginHCUser varchar(50),
	LoginHCPswd varchar(50)
);

DROP PROCEDURE IF EXISTS DevDVRSelDel_sp;
DELIMITER //
-- pArg: the DeviceID, or the IPAddr ('IPADDR').
CREATE PROCEDURE DevDVRSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(4000))
BEGIN
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM DevDVR;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM DevDVR WHERE DeviceID = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM DevDVR WHERE DeviceID = pArg;
	ELSEIF pMode = 'DETAIL' THEN
		SELECT * FROM DevDVR WHERE DeviceID = pArg ORDER BY DeviceID;
	ELSEIF pMode = 'EACVW' THEN
		SELECT * FROM DevDVR ORDER BY DeviceID;
	ELSEIF pMode = 'DEVID' THEN
		SELECT * FROM DevDVR WHERE DeviceID = pArg ORDER BY DeviceID;
	ELSEIF pMode = 'IPADDR' THEN
		SELECT * FROM DevDVR WHERE IPAddr = pArg ORDER BY DeviceID;
	ELSEIF pMode = 'DELETE' OR pMode = 'DELETE_DETAIL' THEN
		DELETE FROM DevDVR WHERE DeviceID = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS DevDVRNewEdt_sp;
DELIMITER //
CREATE PROCEDURE DevDVRNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10),
	IN pDeviceID varchar(50),
	IN pDeviceName varchar(100),
	IN pIPAddr varchar(50),
	IN pCreateData datetime,
	IN pCreateUser varchar(50),
	IN pSMS varchar(255),
	IN pVoice varchar(255),
	IN pAlarmUserId varchar(500),
	IN pContinuousID varchar(50),
	IN pLoginHCUser varchar(50),
	IN pLoginHCPswd varchar(50))
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO DevDVR (DeviceID, DeviceName, IPAddr, CreateData, CreateUser, SMS, Voice, AlarmUserId, ContinuousID, LoginHCUser, LoginHCPswd)
		VALUES (pDeviceID, pDeviceName, pIPAddr, pCreateData, pCreateUser, pSMS, pVoice, pAlarmUserId, pContinuousID, pLoginHCUser, pLoginHCPswd);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE DevDVR SET DeviceName = pDeviceName, IPAddr = pIPAddr, CreateData = pCreateData, CreateUser = pCreateUser, SMS = pSMS, Voice = pVoice, AlarmUserId = pAlarmUserId, ContinuousID = pContinuousID, LoginHCUser = pLoginHCUser, LoginHCPswd = pLoginHCPswd
		WHERE DeviceID = pDeviceID;
	END IF;
END //
DELIMITER ;
