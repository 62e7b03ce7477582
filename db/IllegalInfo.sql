-- Violations: CIllegalInfo, CIllegalInfoEntity. IllegalId is a string key that the caller supplies.
DROP TABLE IF EXISTS IllegalInfo;
CREATE TABLE IllegalInfo (
	IllegalId varchar(50) NOT NULL PRIMARY KEY,
	AssertId varchar(50),
	CarNo varchar(50),
	IllegalAddress varchar(200),
	CarType varchar(50),
	IllegalType varchar(100),
	IllegalContent varchar(1000),
	CollectionDepart varchar(100),
	Status varchar(50),
	CarSpeed varchar(50),
	IllegalPic varchar(500),
	CreatedTime datetime,
	EditTime datetime,
	IsOtherCity tinyint(1)
);

DROP PROCEDURE IF EXISTS IllegalInfoSelDel_sp;
DELIMITER //
-- pArg: the IllegalId ('EXISTS', 'ONE', 'DELETE'), the car number ('IllegalInfoByCarNo'),
-- a WHERE condition ('WHERE', none for all rows) or the page index ('PAGE', 1 first); pSize: the page size.
CREATE PROCEDURE IllegalInfoSelDel_sp(IN pLang varchar(10), IN pMode varchar(30), IN pArg varchar(4000), IN pSize int)
BEGIN
	DECLARE vSkip int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM IllegalInfo;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM IllegalInfo WHERE IllegalId = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM IllegalInfo WHERE IllegalId = pArg;
	ELSEIF pMode = 'IllegalInfoByCarNo' THEN
		SELECT * FROM IllegalInfo WHERE CarNo = pArg ORDER BY CreatedTime DESC, IllegalId;
	ELSEIF pMode = 'IllegalCar' THEN
		SELECT DISTINCT CarNo FROM IllegalInfo ORDER BY CarNo;
	ELSEIF pMode = 'WHERE' THEN
		SET @vSql = CONCAT('SELECT * FROM IllegalInfo', IF(IFNULL(pArg, '') = '', '', CONCAT(' WHERE ', pArg)));
		PREPARE vStmt FROM @vSql;
		EXECUTE vStmt;
		DEALLOCATE PREPARE vStmt;
	ELSEIF pMode = 'PAGE' THEN
		SET vSkip = (pArg - 1) * pSize;
		SELECT * FROM IllegalInfo ORDER BY IllegalId LIMIT vSkip, pSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM IllegalInfo ORDER BY IllegalId;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM IllegalInfo WHERE IllegalId = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS IllegalInfoNewEdt_sp;
DELIMITER //
-- EDIT finds the row by pIllegalId and gives it the key pNewCode (the same key unless the caller changed NewCode).
CREATE PROCEDURE IllegalInfoNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pIllegalId varchar(50),
	IN pAssertId varchar(50), IN pCarNo varchar(50), IN pIllegalAddress varchar(200), IN pCarType varchar(50),
	IN pIllegalType varchar(100), IN pIllegalContent varchar(1000), IN pCollectionDepart varchar(100),
	IN pStatus varchar(50), IN pCarSpeed varchar(50), IN pIllegalPic varchar(500), IN pCreatedTime datetime,
	IN pEditTime datetime, IN pIsOtherCity tinyint, IN pNewCode varchar(50))
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO IllegalInfo (IllegalId, AssertId, CarNo, IllegalAddress, CarType, IllegalType, IllegalContent,
			CollectionDepart, Status, CarSpeed, IllegalPic, CreatedTime, EditTime, IsOtherCity)
		VALUES (pIllegalId, pAssertId, pCarNo, pIllegalAddress, pCarType, pIllegalType, pIllegalContent,
			pCollectionDepart, pStatus, pCarSpeed, pIllegalPic, pCreatedTime, pEditTime, pIsOtherCity);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE IllegalInfo SET IllegalId = IFNULL(pNewCode, pIllegalId), AssertId = pAssertId, CarNo = pCarNo,
			IllegalAddress = pIllegalAddress, CarType = pCarType, IllegalType = pIllegalType,
			IllegalContent = pIllegalContent, CollectionDepart = pCollectionDepart, Status = pStatus,
			CarSpeed = pCarSpeed, IllegalPic = pIllegalPic, CreatedTime = pCreatedTime, EditTime = pEditTime,
			IsOtherCity = pIsOtherCity
		WHERE IllegalId = pIllegalId;
	END IF;
END //
DELIMITER ;
