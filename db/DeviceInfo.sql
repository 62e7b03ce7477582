-- Devices: CDeviceInfo, CDeviceInfoEntity, CDeviceInfos. The detail kinds (DevUPS, DevWater, ...) hang on DeviceID.
DROP TABLE IF EXISTS DeviceInfo;
CREATE TABLE DeviceInfo (
	SeqNo int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	DeviceID varchar(50),
	DeptCode varchar(50),
	DeviceTypeID int,
	StatusID tinyint(1),
	CreateUserCode varchar(50),
	CreateData datetime
);

DROP PROCEDURE IF EXISTS DeviceInfoSelDel_sp;
DELIMITER //
-- pArg: the SeqNo ('EXISTS', 'ONE', 'DELETE'), the DeviceID ('EXISTS2', 'LOADID', 'ONE2', 'DELETE2') or the
-- page index ('PAGE', 1 first); pSize: the page size.
CREATE PROCEDURE DeviceInfoSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(100), IN pSize int)
BEGIN
	DECLARE vSkip int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM DeviceInfo;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM DeviceInfo WHERE SeqNo = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM DeviceInfo WHERE SeqNo = pArg;
	ELSEIF pMode = 'EXISTS2' THEN
		SELECT COUNT(*) FROM DeviceInfo WHERE DeviceID = pArg;
	ELSEIF pMode = 'LOADID' THEN
		SELECT DeviceTypeID FROM DeviceInfo WHERE DeviceID = pArg;
	ELSEIF pMode = 'ONE2' THEN
		SELECT * FROM DeviceInfo WHERE DeviceID = pArg;
	ELSEIF pMode = 'PAGE' THEN
		SET vSkip = (pArg - 1) * pSize;
		SELECT * FROM DeviceInfo ORDER BY SeqNo LIMIT vSkip, pSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM DeviceInfo ORDER BY SeqNo;
	ELSEIF pMode = 'ALL2' THEN
		SELECT SeqNo, DeviceID, DeviceTypeID FROM DeviceInfo ORDER BY DeviceID;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM DeviceInfo WHERE SeqNo = pArg;
	ELSEIF pMode = 'DELETE2' THEN
		DELETE FROM DeviceInfo WHERE DeviceID = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS DeviceInfoNewEdt_sp;
DELIMITER //
CREATE PROCEDURE DeviceInfoNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pSeqNo int,
	IN pDeviceID varchar(50), IN pDeptCode varchar(50), IN pDeviceTypeID int, IN pStatusID int,
	IN pCreateUserCode varchar(50), IN pCreateData datetime, IN pNewCode int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO DeviceInfo (DeviceID, DeptCode, DeviceTypeID, StatusID, CreateUserCode, CreateData)
		VALUES (pDeviceID, pDeptCode, pDeviceTypeID, pStatusID, pCreateUserCode, pCreateData);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE DeviceInfo SET DeviceID = pDeviceID, DeptCode = pDeptCode, DeviceTypeID = pDeviceTypeID, StatusID = pStatusID,
			CreateUserCode = pCreateUserCode, CreateData = pCreateData
		WHERE SeqNo = pSeqNo;
	END IF;
END //
DELIMITER ;
