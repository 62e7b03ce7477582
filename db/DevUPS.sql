-- UPS units: CDevUPS, CDevUPSEntity, CDevUPSs. A device's detail rows (DeviceInfo.DeviceID); the views add the device's fields.
DROP TABLE IF EXISTS DevUPS;
CREATE TABLE DevUPS (
	DeviceID varchar(50) NOT NULL PRIMARY KEY,
	DeviceName varchar(100),
	AlarmTypeID varchar(50),
	DeviceAddr int,
	`Top` int,
	`Left` int,
	Width int,
	Height int,
	DeviceMemo varchar(255),
	X int,
	Y int,
	ContinuousID varchar(50),
	SMS varchar(50),
	Voice varchar(50),
	AlarmUserId varchar(100),
	UpdPort int
);

DROP PROCEDURE IF EXISTS DevUPSSelDel_sp;
DELIMITER //
-- pArg: the DeviceID, or the device address ('VWWHERE2').
CREATE PROCEDURE DevUPSSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(100))
BEGIN
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM DevUPS;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM DevUPS WHERE DeviceID = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM DevUPS WHERE DeviceID = pArg;
	ELSEIF pMode = 'DETAIL' THEN
		SELECT * FROM DevUPS WHERE DeviceID = pArg ORDER BY DeviceID;
	ELSEIF pMode = 'EACVW' THEN
		SELECT u.*, d.SeqNo, d.DeptCode, d.DeviceTypeID, d.StatusID
		FROM DevUPS u LEFT JOIN DeviceInfo d ON d.DeviceID = u.DeviceID ORDER BY u.DeviceAddr, u.DeviceID;
	ELSEIF pMode = 'VWWHERE' THEN
		SELECT u.*, d.SeqNo, d.DeptCode, d.DeviceTypeID, d.StatusID
		FROM DevUPS u LEFT JOIN DeviceInfo d ON d.DeviceID = u.DeviceID WHERE u.DeviceID = pArg;
	ELSEIF pMode = 'VWWHERE2' THEN
		SELECT u.*, d.SeqNo, d.DeptCode, d.DeviceTypeID, d.StatusID
		FROM DevUPS u LEFT JOIN DeviceInfo d ON d.DeviceID = u.DeviceID WHERE u.DeviceAddr = pArg ORDER BY u.DeviceID;
	ELSEIF pMode = 'DELETE' OR pMode = 'DELETE_DETAIL' THEN
		DELETE FROM DevUPS WHERE DeviceID = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS DevUPSNewEdt_sp;
DELIMITER //
CREATE PROCEDURE DevUPSNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pDeviceID varchar(50),
	IN pDeviceName varchar(100), IN pAlarmTypeID varchar(50), IN pDeviceAddr int, IN pTop int, IN pLeft int,
	IN pWidth int, IN pHeight int, IN pDeviceMemo varchar(255), IN pX int, IN pY int, IN pContinuousID varchar(50),
	IN pSMS varchar(50), IN pVoice varchar(50), IN pAlarmUserId varchar(100), IN pUpdPort int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO DevUPS (DeviceID, DeviceName, AlarmTypeID, DeviceAddr, `Top`, `Left`, Width, Height, DeviceMemo,
			X, Y, ContinuousID, SMS, Voice, AlarmUserId, UpdPort)
		VALUES (pDeviceID, pDeviceName, pAlarmTypeID, pDeviceAddr, pTop, pLeft, pWidth, pHeight, pDeviceMemo,
			pX, pY, pContinuousID, pSMS, pVoice, pAlarmUserId, pUpdPort);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE DevUPS SET DeviceName = pDeviceName, AlarmTypeID = pAlarmTypeID, DeviceAddr = pDeviceAddr, `Top` = pTop,
			`Left` = pLeft, Width = pWidth, Height = pHeight, DeviceMemo = pDeviceMemo, X = pX, Y = pY,
			ContinuousID = pContinuousID, SMS = pSMS, Voice = pVoice, AlarmUserId = pAlarmUserId, UpdPort = pUpdPort
		WHERE DeviceID = pDeviceID;
	END IF;
END //
DELIMITER ;
