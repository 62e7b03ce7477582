-- Uploads: CUpLoad, CUpLoadEntity.
DROP TABLE IF EXISTS UpLoad;
CREATE TABLE UpLoad (
	RecordID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	CarNo varchar(50),
	IllegalID varchar(50),
	Opreator varchar(50),
	PoliceNo varchar(50),
	Deomtment varchar(100),
	LoadType int,
	CreatedTime datetime
);

DROP PROCEDURE IF EXISTS UpLoadSelDel_sp;
DELIMITER //
-- pArg: the RecordID ('EXISTS', 'ONE', 'DELETE') or the page index ('PAGE', 1 first); pSize: the page size.
CREATE PROCEDURE UpLoadSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg int, IN pSize int)
BEGIN
	DECLARE vSkip int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM UpLoad;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM UpLoad WHERE RecordID = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM UpLoad WHERE RecordID = pArg;
	ELSEIF pMode = 'PAGE' THEN
		SET vSkip = (pArg - 1) * pSize;
		SELECT * FROM UpLoad ORDER BY RecordID LIMIT vSkip, pSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM UpLoad ORDER BY RecordID;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM UpLoad WHERE RecordID = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS UpLoadNewEdt_sp;
DELIMITER //
CREATE PROCEDURE UpLoadNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pRecordID int,
	IN pCarNo varchar(50), IN pIllegalID varchar(50), IN pOpreator varchar(50), IN pPoliceNo varchar(50),
	IN pDeomtment varchar(100), IN pLoadType int, IN pCreatedTime datetime, IN pNewCode int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO UpLoad (CarNo, IllegalID, Opreator, PoliceNo, Deomtment, LoadType, CreatedTime)
		VALUES (pCarNo, pIllegalID, pOpreator, pPoliceNo, pDeomtment, pLoadType, pCreatedTime);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE UpLoad SET CarNo = pCarNo, IllegalID = pIllegalID, Opreator = pOpreator, PoliceNo = pPoliceNo,
			Deomtment = pDeomtment, LoadType = pLoadType, CreatedTime = pCreatedTime
		WHERE RecordID = pRecordID;
	END IF;
END //
DELIMITER ;
