-- Temporary pictures: CTemporaryTP, CTemporaryTPEntity.
DROP TABLE IF EXISTS TemporaryTP;
CREATE TABLE TemporaryTP (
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
	IllegalPic2 varchar(500),
	CreatedTime datetime,
	EditTime datetime,
	JDSBH varchar(50),
	PoliceNo varchar(50)
);

DROP PROCEDURE IF EXISTS TemporaryTPSelDel_sp;
DELIMITER //
-- pArg: the IllegalId ('EXISTS', 'ONE', 'DELETE'), the car number ('EXISTSBYCARNO'), the caller's
-- condition and ORDER BY ('WHEREANDORDER') or the page index ('PAGE', 1 first); pSize: the page size.
CREATE PROCEDURE TemporaryTPSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(4000), IN pSize int)
BEGIN
	DECLARE vSkip int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM TemporaryTP;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM TemporaryTP WHERE IllegalId = pArg;
	ELSEIF pMode = 'EXISTSBYCARNO' THEN
		SELECT COUNT(*) FROM TemporaryTP WHERE CarNo = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM TemporaryTP WHERE IllegalId = pArg;
	ELSEIF pMode = 'WHEREANDORDER' THEN
		SET @vSql = CONCAT('SELECT * FROM TemporaryTP WHERE ', pArg);
		PREPARE vStmt FROM @vSql;
		EXECUTE vStmt;
		DEALLOCATE PREPARE vStmt;
	ELSEIF pMode = 'PAGE' THEN
		SET vSkip = (pArg - 1) * pSize;
		SELECT * FROM TemporaryTP ORDER BY IllegalId LIMIT vSkip, pSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM TemporaryTP ORDER BY IllegalId;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM TemporaryTP WHERE IllegalId = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS TemporaryTPNewEdt_sp;
DELIMITER //
CREATE PROCEDURE TemporaryTPNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pIllegalId varchar(50),
	IN pAssertId varchar(50), IN pCarNo varchar(50), IN pIllegalAddress varchar(200), IN pCarType varchar(50),
	IN pIllegalType varchar(50), IN pIllegalContent varchar(1000), IN pCollectionDepart varchar(100),
	IN pStatus varchar(50), IN pCarSpeed varchar(50), IN pIllegalPic varchar(500), IN pIllegalPic2 varchar(500),
	IN pCreatedTime datetime, IN pEditTime datetime, IN pJDSBH varchar(50), IN pPoliceNo varchar(50),
	IN pNewCode varchar(50))
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO TemporaryTP (IllegalId, AssertId, CarNo, IllegalAddress, CarType, IllegalType, IllegalContent,
			CollectionDepart, Status, CarSpeed, IllegalPic, IllegalPic2, CreatedTime, EditTime, JDSBH, PoliceNo)
		VALUES (pIllegalId, pAssertId, pCarNo, pIllegalAddress, pCarType, pIllegalType, pIllegalContent,
			pCollectionDepart, pStatus, pCarSpeed, pIllegalPic, pIllegalPic2, pCreatedTime, pEditTime, pJDSBH, pPoliceNo);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE TemporaryTP SET AssertId = pAssertId, CarNo = pCarNo, IllegalAddress = pIllegalAddress, CarType = pCarType,
			IllegalType = pIllegalType, IllegalContent = pIllegalContent, CollectionDepart = pCollectionDepart,
			Status = pStatus, CarSpeed = pCarSpeed, IllegalPic = pIllegalPic, IllegalPic2 = pIllegalPic2,
			CreatedTime = pCreatedTime, EditTime = pEditTime, JDSBH = pJDSBH, PoliceNo = pPoliceNo
		WHERE IllegalId = pIllegalId;
	END IF;
END //
DELIMITER ;
