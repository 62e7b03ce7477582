-- Water sensors: CDevWater, CDevWaterEntity, CDevWaters. A device's detail rows (DeviceInfo.DeviceID); the views add the device's fields.
DROP TABLE IF EXISTS DevWater;
CREATE TABLE DevWater (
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

DROP PROCEDURE IF EXISTS DevWaterSelDel_sp;
DELIMITER //
-- pArg: the DeviceID, or the device address ('VWWHERE2').
CREATE PROCEDURE DevWaterSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(100))
BEGIN
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM DevWater;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM DevWater WHERE DeviceID = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM DevWater WHERE DeviceID = pArg;
	ELSEIF pMode = 'DETAIL' THEN
		SELECT * FROM DevWater WHERE DeviceID = pArg ORDER BY DeviceID;
	ELSEIF pMode = 'EACVW' THEN
		SELECT u.*, d.SeqNo, d.DeptCode, d.DeviceTypeID, d.StatusID
		FROM DevWater u LEFT JOIN DeviceInfo d ON d.DeviceID = u.DeviceID ORDER BY u.DeviceAddr, u.DeviceID;
	ELSEIF pMode = 'VWWHERE' THEN
		SELECT u.*, d.SeqNo, d.DeptCode, d.DeviceTypeID, d.StatusID
		FROM DevWater u LEFT JOIN DeviceInfo d ON d.DeviceID = u.DeviceID WHERE u.DeviceID = pArg;
	ELSEIF pMode = 'VWWHERE2' THEN
		SELECT u.*, d.SeqNo, d.DeptCode, d.DeviceTypeID, d.StatusID
		FROM DevWater u LEFT JOIN DeviceInfo d ON d.DeviceID = u.DeviceID WHERE u.DeviceAddr = pArg ORDER BY u.DeviceID;
	ELSEIF pMode = 'DELETE' OR pMode = 'DELETE_DETAIL' THEN
		DELETE FROM DevWater WHERE DeviceID = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS DevWaterNewEdt_sp;
DELIMITER //
CREATE PROCEDURE DevWaterNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pDeviceID varchar(50),
	IN pDeviceName varchar(100), IN pAlarmTypeID varchar(50), IN pDeviceAddr int, IN pTop int, IN pLeft int,
	IN pWidth int, IN pHeight int, IN pDeviceMemo varchar(255), IN pX int, IN pY int, IN pContinuousID varchar(50),
	IN pSMS varchar(50), IN pVoice varchar(50), IN pAlarmUserId varchar(100), IN pUpdPort int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO DevWater (DeviceID, DeviceName, AlarmTypeID, DeviceAddr, `Top`, `Left`, Width, Height, DeviceMemo,
			X, Y, ContinuousID, SMS, Voice, AlarmUserId, UpdPort)
		VALUES (pDeviceID, pDeviceName, pAlarmTypeID, pDeviceAddr, pTop, pLeft, pWidth, pHeight, pDeviceMemo,
			pX, pY, pContinuousID, pSMS, pVoice, pAlarmUserId, pUpdPort);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE DevWater SET DeviceName = pDeviceName, AlarmTypeID = pAlarmTypeID, DeviceAddr = pDeviceAddr, `Top` = pTop,
			`Left` = pLeft, Width = pWidth, Height = pHeight, DeviceMemo = pDeviceMemo, X = pX, Y = pY,
			ContinuousID = pContinuousID, SMS = pSMS, Voice = pVoice, AlarmUserId = pAlarmUserId, UpdPort = pUpdPort
		WHERE DeviceID = pDeviceID;
	END IF;
END //
DELIMITER ;
