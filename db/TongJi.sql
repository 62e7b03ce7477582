-- Statistics: CTongJi, table TongJiTable.
DROP TABLE IF EXISTS TongJiTable;
CREATE TABLE TongJiTable (
	TongJiID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	PoliceNo varchar(50),
	LoadUpDate datetime,
	CarNo varchar(50),
	IllegalDate datetime,
	CollectionDepart varchar(100),
	IllegalType varchar(100),
	IsWS tinyint(1),
	Status varchar(50)
);

DROP PROCEDURE IF EXISTS TongJiSelDel_sp;
DELIMITER //
-- pArg: the TongJiID ('EXISTS', 'ONE', 'DELETE'), the page index ('PAGE', 1 first) or a WHERE fragment ('WHERE');
-- pSize: the page size.
CREATE PROCEDURE TongJiSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(4000), IN pSize int)
BEGIN
	DECLARE vSkip int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM TongJiTable;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM TongJiTable WHERE TongJiID = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM TongJiTable WHERE TongJiID = pArg;
	ELSEIF pMode = 'PAGE' THEN
		SET vSkip = (pArg - 1) * pSize;
		SELECT * FROM TongJiTable ORDER BY TongJiID LIMIT vSkip, pSize;
	ELSEIF pMode = 'WHERE' THEN
		SET @tongJiSql = CONCAT('SELECT * FROM TongJiTable', IF(IFNULL(TRIM(pArg), '') = '', '', CONCAT(' WHERE ', pArg)), ' ORDER BY TongJiID');
		PREPARE tongJiStmt FROM @tongJiSql;
		EXECUTE tongJiStmt;
		DEALLOCATE PREPARE tongJiStmt;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM TongJiTable ORDER BY TongJiID;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM TongJiTable WHERE TongJiID = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS TongJiNewEdt_sp;
DELIMITER //
CREATE PROCEDURE TongJiNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pTongJiID int,
	IN pPoliceNo varchar(50), IN pLoadUpDate datetime, IN pCarNo varchar(50), IN pIllegalDate datetime,
	IN pCollectionDepart varchar(100), IN pIllegalType varchar(100), IN pIsWS tinyint, IN pStatus varchar(50), IN pNewCode int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO TongJiTable (PoliceNo, LoadUpDate, CarNo, IllegalDate, CollectionDepart, IllegalType, IsWS, Status)
		VALUES (pPoliceNo, pLoadUpDate, pCarNo, pIllegalDate, pCollectionDepart, pIllegalType, pIsWS, pStatus);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE TongJiTable SET PoliceNo = pPoliceNo, LoadUpDate = pLoadUpDate, CarNo = pCarNo, IllegalDate = pIllegalDate,
			CollectionDepart = pCollectionDepart, IllegalType = pIllegalType, IsWS = pIsWS, Status = pStatus
		WHERE TongJiID = pTongJiID;
	END IF;
END //
DELIMITER ;
