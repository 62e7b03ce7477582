-- Dropped-connection records: CDropInfo, CDropInfoEntity.
DROP TABLE IF EXISTS DropInfo;
CREATE TABLE DropInfo (
	IllegalId varchar(50) NOT NULL PRIMARY KEY,
	AssertId varchar(50),
	CarNo varchar(50),
	IllegalAddress varchar(200),
	CarType varchar(50),
	IllegalType varchar(50),
	IllegalContent varchar(1000),
	CollectionDepart varchar(100),
	Status varchar(50),
	CarSpeed varchar(50),
	IllegalPic varchar(500),
	CreatedTime datetime,
	EditTime datetime
);

DROP PROCEDURE IF EXISTS DropInfoSelDel_sp;
DELIMITER //
-- pArg: the IllegalId ('EXISTS', 'ONE', 'DELETE'), the page index ('PAGE', 1 first) or the caller's
-- WHERE condition with its ORDER BY ('WHEREANDORDER'); pSize: the page size.
CREATE PROCEDURE DropInfoSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(4000), IN pSize int)
BEGIN
	DECLARE vSkip int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM DropInfo;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM DropInfo WHERE IllegalId = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM DropInfo WHERE IllegalId = pArg;
	ELSEIF pMode = 'PAGE' THEN
		SET vSkip = (pArg - 1) * pSize;
		SELECT * FROM DropInfo ORDER BY IllegalId LIMIT vSkip, pSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM DropInfo ORDER BY IllegalId;
	ELSEIF pMode = 'WHEREANDORDER' THEN
		SET @vSql = CONCAT('SELECT * FROM DropInfo WHERE ', pArg);
		PREPARE vStmt FROM @vSql;
		EXECUTE vStmt;
		DEALLOCATE PREPARE vStmt;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM DropInfo WHERE IllegalId = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS DropInfoNewEdt_sp;
DELIMITER //
CREATE PROCEDURE DropInfoNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pIllegalId varchar(50),
	IN pAssertId varchar(50), IN pCarNo varchar(50), IN pIllegalAddress varchar(200), IN pCarType varchar(50),
	IN pIllegalType varchar(50), IN pIllegalContent varchar(1000), IN pCollectionDepart varchar(100),
	IN pStatus varchar(50), IN pCarSpeed varchar(50), IN pIllegalPic varchar(500), IN pCreatedTime datetime,
	IN pEditTime datetime, IN pNewCode varchar(50))
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO DropInfo (IllegalId, AssertId, CarNo, IllegalAddress, CarType, IllegalType, IllegalContent,
			CollectionDepart, Status, CarSpeed, IllegalPic, CreatedTime, EditTime)
		VALUES (pIllegalId, pAssertId, pCarNo, pIllegalAddress, pCarType, pIllegalType, pIllegalContent,
			pCollectionDepart, pStatus, pCarSpeed, pIllegalPic, pCreatedTime, pEditTime);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE DropInfo SET AssertId = pAssertId, CarNo = pCarNo, IllegalAddress = pIllegalAddress, CarType = pCarType,
			IllegalType = pIllegalType, IllegalContent = pIllegalContent, CollectionDepart = pCollectionDepart,
			Status = pStatus, CarSpeed = pCarSpeed, IllegalPic = pIllegalPic, CreatedTime = pCreatedTime,
			EditTime = pEditTime
		WHERE IllegalId = pIllegalId;
	END IF;
END //
DELIMITER ;
