-- Precision air-conditioners: CDevExactAC, CDevExactACEntity; also cleared by CDeviceInfo through 'DELETE_DETAIL'.
-- One row per device, keyed by the DeviceID of its DeviceInfo record.
DROP TABLE IF EXISTS DevExactAC;
CREATE TABLE DevExactAC (
	DeviceID varchar(50) NOT NULL PRIMARY KEY,
	DeviceName varchar(100),
	AlarmTypeID varchar(50),
	DeviceAddr int,
	`Top` int,
	`Left` int,
	Width int,
	Height int,
	DeviceMemo varchar(500),
	X int,
	Y int,
	ContinuousID varchar(50),
	SMS varchar(255),
	Voice varchar(255),
	AlarmUserId varchar(500),
	UpdPort int
);

DROP PROCEDURE IF EXISTS DevExactACSelDel_sp;
DELIMITER //
-- pArg: the DeviceID, or the DeviceAddr ('VWWHERE2'), the DeviceName ('VWWHERENAME') or a caller's WHERE condition ('VW', with or without the WHERE word).
CREATE PROCEDURE DevExactACSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(4000))
BEGIN
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM DevExactAC;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM DevExactAC WHERE DeviceID = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM DevExactAC WHERE DeviceID = pArg;
	ELSEIF pMode = 'DETAIL' THEN
		SELECT * FROM DevExactAC WHERE DeviceID = pArg ORDER BY DeviceID;
	ELSEIF pMode = 'EACVW' THEN
		SELECT * FROM DevExactAC ORDER BY DeviceID;
	ELSEIF pMode = 'VWWHERE' THEN
		SELECT * FROM DevExactAC WHERE DeviceID = pArg ORDER BY DeviceID;
	ELSEIF pMode = 'VWWHERE2' THEN
		SELECT * FROM DevExactAC WHERE DeviceAddr = pArg ORDER BY DeviceID;
	ELSEIF pMode = 'VWWHERENAME' THEN
		SELECT * FROM DevExactAC WHERE DeviceName = pArg ORDER BY DeviceID;
	ELSEIF pMode = 'VW' THEN
		SET @sql = CONCAT('SELECT * FROM DevExactAC', CASE WHEN TRIM(IFNULL(pArg, '')) = '' THEN ''
			WHEN TRIM(pArg) LIKE 'WHERE %' THEN CONCAT(' ', pArg) ELSE CONCAT(' WHERE ', pArg) END);
		PREPARE stmt FROM @sql;
		EXECUTE stmt;
		DEALLOCATE PREPARE stmt;
	ELSEIF pMode = 'DELETE' OR pMode = 'DELETE_DETAIL' THEN
		DELETE FROM DevExactAC WHERE DeviceID = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS DevExactACNewEdt_sp;
DELIMITER //
CREATE PROCEDURE DevExactACNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10),
	IN pDeviceID varchar(50),
	IN pDeviceName varchar(100),
	IN pAlarmTypeID varchar(50),
	IN pDeviceAddr int,
	IN pTop int,
	IN pLeft int,
	IN pWidth int,
	IN pHeight int,
	IN pDeviceMemo varchar(500),
	IN pX int,
	IN pY int,
	IN pContinuousID varchar(50),
	IN pSMS varchar(255),
	IN pVoice varchar(255),
	IN pAlarmUserId varchar(500),
	IN pUpdPort int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO DevExactAC (DeviceID, DeviceName, AlarmTypeID, DeviceAddr, `Top`, `Left`, Width, Height, DeviceMemo, X, Y, ContinuousID, SMS, Voice, AlarmUserId, UpdPort)
		VALUES (pDeviceID, pDeviceName, pAlarmTypeID, pDeviceAddr, pTop, pLeft, pWidth, pHeight, pDeviceMemo, pX, pY, pContinuousID, pSMS, pVoice, pAlarmUserId, pUpdPort);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE DevExactAC SET DeviceName = pDeviceName, AlarmTypeID = pAlarmTypeID, DeviceAddr = pDeviceAddr, `Top` = pTop, `Left` = pLeft, Width = pWidth, Height = pHeight, DeviceMemo = pDeviceMemo, X = pX, Y = pY, ContinuousID = pContinuousID, SMS = pSMS, Voice = pVoice, AlarmUserId = pAlarmUserId, UpdPort = pUpdPort
		WHERE DeviceID = pDeviceID;
	END IF;
END //
DELIMITER ;
