-- Door readings: CDataDoor, CDataDoorEntity. AssertID is the door device.
DROP TABLE IF EXISTS DataDoor;
CREATE TABLE DataDoor (
	SeqNO int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	ControllerName varchar(100),
	CardID varchar(50),
	Satff varchar(50),
	Holder varchar(50),
	IOGateName varchar(100),
	DepartmentName varchar(100),
	InOutTypeName varchar(50),
	IODatetime datetime,
	AssertID varchar(50)
);

DROP PROCEDURE IF EXISTS DataDoorSelDel_sp;
DELIMITER //
-- pArg: the SeqNO ('EXISTS', 'ONE', 'DELETE'), the device ('TOP10', 'TOP1BYDID'), the page index
-- ('PAGE', 1 first) or the first time ('DATADOORSTATUS'); pArg2: the page size or the last time.
CREATE PROCEDURE DataDoorSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(100), IN pArg2 varchar(100))
BEGIN
	DECLARE vSkip int;
	DECLARE vSize int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM DataDoor;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM DataDoor WHERE SeqNO = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM DataDoor WHERE SeqNO = pArg;
	ELSEIF pMode = 'TOP1' THEN
		SELECT * FROM DataDoor ORDER BY IODatetime DESC, SeqNO DESC LIMIT 1;
	ELSEIF pMode = 'TOP1BYDID' THEN
		SELECT * FROM DataDoor WHERE AssertID = pArg ORDER BY IODatetime DESC, SeqNO DESC LIMIT 1;
	ELSEIF pMode = 'TOP10' THEN
		SELECT * FROM DataDoor WHERE AssertID = pArg ORDER BY IODatetime DESC, SeqNO DESC LIMIT 10;
	ELSEIF pMode = 'DATADOORSTATUS' THEN
		SELECT * FROM DataDoor WHERE IODatetime >= pArg AND IODatetime <= pArg2 ORDER BY IODatetime, SeqNO;
	ELSEIF pMode = 'PAGE' THEN
		SET vSize = pArg2;
		SET vSkip = (pArg - 1) * vSize;
		SELECT * FROM DataDoor ORDER BY SeqNO LIMIT vSkip, vSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM DataDoor ORDER BY SeqNO;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM DataDoor WHERE SeqNO = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS DataDoorNewEdt_sp;
DELIMITER //
CREATE PROCEDURE DataDoorNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pSeqNO int,
	IN pControllerName varchar(100), IN pCardID varchar(50), IN pSatff varchar(50), IN pHolder varchar(50),
	IN pIOGateName varchar(100), IN pDepartmentName varchar(100), IN pInOutTypeName varchar(50),
	IN pIODatetime datetime, IN pAssertID varchar(50), IN pNewCode int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO DataDoor (ControllerName, CardID, Satff, Holder, IOGateName, DepartmentName, InOutTypeName, IODatetime, AssertID)
		VALUES (pControllerName, pCardID, pSatff, pHolder, pIOGateName, pDepartmentName, pInOutTypeName, pIODatetime, pAssertID);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE DataDoor SET ControllerName = pControllerName, CardID = pCardID, Satff = pSatff, Holder = pHolder,
			IOGateName = pIOGateName, DepartmentName = pDepartmentName, InOutTypeName = pInOutTypeName,
			IODatetime = pIODatetime, AssertID = pAssertID
		WHERE SeqNO = pSeqNO;
	END IF;
END //
DELIMITER ;
