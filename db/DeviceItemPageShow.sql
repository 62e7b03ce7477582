-- Device page items: CDeviceItemPageShow, CDeviceItemPageShowEntity, CDeviceItemPageShows.
DROP TABLE IF EXISTS DeviceItemPageShow;
CREATE TABLE DeviceItemPageShow (
	SeqNO int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	DeviceID varchar(50),
	ItemCode varchar(50),
	ItemName varchar(100),
	UcControlName varchar(100),
	Status tinyint(1)
);

DROP PROCEDURE IF EXISTS DeviceItemPageShowSelDel_sp;
DELIMITER //
-- pArg: the SeqNO ('EXISTS', 'ONE', 'DELETE'), the DeviceID ('DEVICEID') or the page index ('PAGE', 1 first);
-- pSize: the page size.
CREATE PROCEDURE DeviceItemPageShowSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(100), IN pSize int)
BEGIN
	DECLARE vSkip int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM DeviceItemPageShow;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM DeviceItemPageShow WHERE SeqNO = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM DeviceItemPageShow WHERE SeqNO = pArg;
	ELSEIF pMode = 'DEVICEID' THEN
		SELECT * FROM DeviceItemPageShow WHERE DeviceID = pArg ORDER BY SeqNO;
	ELSEIF pMode = 'PAGE' THEN
		SET vSkip = (pArg - 1) * pSize;
		SELECT * FROM DeviceItemPageShow ORDER BY SeqNO LIMIT vSkip, pSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM DeviceItemPageShow ORDER BY SeqNO;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM DeviceItemPageShow WHERE SeqNO = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS DeviceItemPageShowNewEdt_sp;
DELIMITER //
CREATE PROCEDURE DeviceItemPageShowNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pSeqNO int,
	IN pDeviceID varchar(50), IN pItemCode varchar(50), IN pItemName varchar(100), IN pUcControlName varchar(100),
	IN pStatus int, IN pNewCode int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO DeviceItemPageShow (DeviceID, ItemCode, ItemName, UcControlName, Status)
		VALUES (pDeviceID, pItemCode, pItemName, pUcControlName, pStatus);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE DeviceItemPageShow SET DeviceID = pDeviceID, ItemCode = pItemCode, ItemName = pItemName,
			UcControlName = pUcControlName, Status = pStatus
		WHERE SeqNO = pSeqNO;
	END IF;
END //
DELIMITER ;
