-- Device status times (a device's daily time ranges): CDeviceStatusDateTime, CDeviceStatusDateTimeEntity.
DROP TABLE IF EXISTS DeviceStatusDateTime;
CREATE TABLE DeviceStatusDateTime (
	SeqNO int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	DeviceID varchar(50),
	DeviceDate varchar(50),
	DevoceTimeStar varchar(20),
	DevoceTimeEnd varchar(20)
);

DROP PROCEDURE IF EXISTS DeviceStatusDateTimeSelDel_sp;
DELIMITER //
-- pArg: the SeqNO ('EXISTS', 'ONE', 'DELETE'), the DeviceID ('LOAD1', 'ONE2', 'DELETE2') or the page index
-- ('PAGE', 1 first); pArg2: the day ('ONE2') or the page size.
CREATE PROCEDURE DeviceStatusDateTimeSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(100), IN pArg2 varchar(100))
BEGIN
	DECLARE vSkip int;
	DECLARE vSize int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM DeviceStatusDateTime;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM DeviceStatusDateTime WHERE SeqNO = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM DeviceStatusDateTime WHERE SeqNO = pArg;
	ELSEIF pMode = 'LOAD1' THEN
		SELECT * FROM DeviceStatusDateTime WHERE DeviceID = pArg ORDER BY SeqNO;
	ELSEIF pMode = 'ONE2' THEN
		SELECT * FROM DeviceStatusDateTime WHERE DeviceID = pArg AND DeviceDate = pArg2 ORDER BY SeqNO;
	ELSEIF pMode = 'PAGE' THEN
		SET vSize = pArg2;
		SET vSkip = (pArg - 1) * vSize;
		SELECT * FROM DeviceStatusDateTime ORDER BY SeqNO LIMIT vSkip, vSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM DeviceStatusDateTime ORDER BY SeqNO;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM DeviceStatusDateTime WHERE SeqNO = pArg;
	ELSEIF pMode = 'DELETE2' THEN
		DELETE FROM DeviceStatusDateTime WHERE DeviceID = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS DeviceStatusDateTimeNewEdt_sp;
DELIMITER //
CREATE PROCEDURE DeviceStatusDateTimeNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pSeqNO int,
	IN pDeviceID varchar(50), IN pDeviceDate varchar(50), IN pDevoceTimeStar varchar(20), IN pDevoceTimeEnd varchar(20),
	IN pNewCode int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO DeviceStatusDateTime (DeviceID, DeviceDate, DevoceTimeStar, DevoceTimeEnd)
		VALUES (pDeviceID, pDeviceDate, pDevoceTimeStar, pDevoceTimeEnd);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE DeviceStatusDateTime SET DeviceID = pDeviceID, DeviceDate = pDeviceDate, DevoceTimeStar = pDevoceTimeStar,
			DevoceTimeEnd = pDevoceTimeEnd
		WHERE SeqNO = pSeqNO;
	END IF;
END //
DELIMITER ;
