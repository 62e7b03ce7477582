-- Infrared learning devices: CDevIrDAStudy (DevIrDAStudy.cs), CDevIrDAStudyEntity; also cleared by CDeviceInfo through 'DELETE_DETAIL'.
-- One row per device, keyed by the DeviceID of its DeviceInfo record.
DROP TABLE IF EXISTS DevIrDAStudy;
CREATE TABLE DevIrDAStudy (
	DeviceID varchar(50) NOT NULL PRIMARY KEY,
	DeviceName varchar(100),
	DeviceAddr int,
	ComName varchar(20),
	BaudRate int,
	ByteSize int,
	Parity varchar(10),
	StopBits int,
	ReadTimeout int,
	Brand varchar(50),
	Key1 varchar(1000),
	Key2 varchar(1000),
	Key3 varchar(1000),
	Key4 varchar(1000),
	Key5 varchar(1000),
	Key6 varchar(1000),
	Key7 varchar(1000),
	Key8 varchar(1000),
	Key9 varchar(1000),
	Key10 varchar(1000),
	Key11 varchar(1000),
	Key12 varchar(1000)
);

DROP PROCEDURE IF EXISTS DevIrDAStudySelDel_sp;
DELIMITER //
-- pArg: the DeviceID.
CREATE PROCEDURE DevIrDAStudySelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(4000))
BEGIN
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM DevIrDAStudy;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM DevIrDAStudy WHERE DeviceID = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM DevIrDAStudy WHERE DeviceID = pArg;
	ELSEIF pMode = 'DETAIL' THEN
		SELECT * FROM DevIrDAStudy WHERE DeviceID = pArg ORDER BY DeviceID;
	ELSEIF pMode = 'EACVW' THEN
		SELECT * FROM DevIrDAStudy ORDER BY DeviceID;
	ELSEIF pMode = 'ONE3' THEN
		SELECT * FROM DevIrDAStudy WHERE DeviceID = pArg ORDER BY DeviceID;
	ELSEIF pMode = 'DELETE' OR pMode = 'DELETE_DETAIL' THEN
		DELETE FROM DevIrDAStudy WHERE DeviceID = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS DevIrDAStudyNewEdt_sp;
DELIMITER //
CREATE PROCEDURE DevIrDAStudyNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10),
	IN pDeviceID varchar(50),
	IN pDeviceName varchar(100),
	IN pDeviceAddr int,
	IN pComName varchar(20),
	IN pBaudRate int,
	IN pByteSize int,
	IN pParity varchar(10),
	IN pStopBits int,
	IN pReadTimeout int,
	IN pBrand varchar(50),
	IN pKey1 varchar(1000),
	IN pKey2 varchar(1000),
	IN pKey3 varchar(1000),
	IN pKey4 varchar(1000),
	IN pKey5 varchar(1000),
	IN pKey6 varchar(1000),
	IN pKey7 varchar(1000),
	IN pKey8 varchar(1000),
	IN pKey9 varchar(1000),
	IN pKey10 varchar(1000),
	IN pKey11 varchar(1000),
	IN pKey12 varchar(1000))
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO DevIrDAStudy (DeviceID, DeviceName, DeviceAddr, ComName, BaudRate, ByteSize, Parity, StopBits, ReadTimeout, Brand, Key1, Key2, Key3, Key4, Key5, Key6, Key7, Key8, Key9, Key10, Key11, Key12)
		VALUES (pDeviceID, pDeviceName, pDeviceAddr, pComName, pBaudRate, pByteSize, pParity, pStopBits, pReadTimeout, pBrand, pKey1, pKey2, pKey3, pKey4, pKey5, pKey6, pKey7, pKey8, pKey9, pKey10, pKey11, pKey12);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE DevIrDAStudy SET DeviceName = pDeviceName, DeviceAddr = pDeviceAddr, ComName = pComName, BaudRate = pBaudRate, ByteSize = pByteSize, Parity = pParity, StopBits = pStopBits, ReadTimeout = pReadTimeout, Brand = pBrand, Key1 = pKey1, Key2 = pKey2, Key3 = pKey3, Key4 = pKey4, Key5 = pKey5, Key6 = pKey6, Key7 = pKey7, Key8 = pKey8, Key9 = pKey9, Key10 = pKey10, Key11 = pKey11, Key12 = pKey12
		WHERE DeviceID = pDeviceID;
	END IF;
END //
DELIMITER ;
