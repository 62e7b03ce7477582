-- All violations (violation and ticket data together): CIllegalInfoAll, CIllegalInfoAllEntity.
-- IllegalId is a string key that the caller supplies.
DROP TABLE IF EXISTS IllegalInfoAll;
CREATE TABLE IllegalInfoAll (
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
	IllegalPic2 varchar(500),
	CreatedTime datetime,
	EditTime datetime,
	JDSBH varchar(50),
	PoliceNo varchar(50)
);

DROP PROCEDURE IF EXISTS IllegalInfoAllSelDel_sp;
DELIMITER //
-- pArg: the IllegalId ('EXISTS', 'ONE', 'DELETE'), the collecting department ('DEPART'),
-- a WHERE condition ('WHERE'; 'WHEREANDORDER' may end in ORDER BY; none for all rows)
-- or the page index ('PAGE', 1 first); pSize: the page size.
CREATE PROCEDURE IllegalInfoAllSelDel_sp(IN pLang varchar(10), IN pMode varchar(30), IN pArg varchar(4000), IN pSize int)
BEGIN
	DECLARE vSkip int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM IllegalInfoAll;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM IllegalInfoAll WHERE IllegalId = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM IllegalInfoAll WHERE IllegalId = pArg;
	ELSEIF pMode = 'DEPART' THEN
		SELECT * FROM IllegalInfoAll WHERE CollectionDepart = pArg ORDER BY IllegalId;
	ELSEIF pMode IN ('WHERE', 'WHEREANDORDER') THEN
		SET @vSql = CONCAT('SELECT * FROM IllegalInfoAll', IF(IFNULL(pArg, '') = '', '', CONCAT(' WHERE ', pArg)));
		PREPARE vStmt FROM @vSql;
		EXECUTE vStmt;
		DEALLOCATE PREPARE vStmt;
	ELSEIF pMode = 'PAGE' THEN
		SET vSkip = (pArg - 1) * pSize;
		SELECT * FROM IllegalInfoAll ORDER BY IllegalId LIMIT vSkip, pSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM IllegalInfoAll ORDER BY IllegalId;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM IllegalInfoAll WHERE IllegalId = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS IllegalInfoAllNewEdt_sp;
DELIMITER //
-- EDIT finds the row by pIllegalId and gives it the key pNewCode (the same key unless the caller changed NewCode).
CREATE PROCEDURE IllegalInfoAllNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pIllegalId varchar(50),
	IN pAssertId varchar(50), IN pCarNo varchar(50), IN pIllegalAddress varchar(200), IN pCarType varchar(50),
	IN pIllegalType varchar(100), IN pIllegalContent varchar(1000), IN pCollectionDepart varchar(100),
	IN pStatus varchar(50), IN pCarSpeed varchar(50), IN pIllegalPic varchar(500), IN pIllegalPic2 varchar(500),
	IN pCreatedTime datetime, IN pEditTime datetime, IN pJDSBH varchar(50), IN pPoliceNo varchar(50),
	IN pNewCode varchar(50))
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO IllegalInfoAll (IllegalId, AssertId, CarNo, IllegalAddress, CarType, IllegalType, IllegalContent,
			CollectionDepart, Status, CarSpeed, IllegalPic, IllegalPic2, CreatedTime, EditTime, JDSBH, PoliceNo)
		VALUES (pIllegalId, pAssertId, pCarNo, pIllegalAddress, pCarType, pIllegalType, pIllegalContent,
			pCollectionDepart, pStatus, pCarSpeed, pIllegalPic, pIllegalPic2, pCreatedTime, pEditTime, pJDSBH, pPoliceNo);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE IllegalInfoAll SET IllegalId = IFNULL(pNewCode, pIllegalId), AssertId = pAssertId, CarNo = pCarNo,
			IllegalAddress = pIllegalAddress, CarType = pCarType, IllegalType = pIllegalType,
			IllegalContent = pIllegalContent, CollectionDepart = pCollectionDepart, Status = pStatus,
			CarSpeed = pCarSpeed, IllegalPic = pIllegalPic, IllegalPic2 = pIllegalPic2, CreatedTime = pCreatedTime,
			EditTime = pEditTime, JDSBH = pJDSBH, PoliceNo = pPoliceNo
		WHERE IllegalId = pIllegalId;
	END IF;
END //
DELIMITER ;
