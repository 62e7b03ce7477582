-- Police vehicle violations: CPoliceIllegalInfo, CPoliceIllegalInfoEntity.
DROP TABLE IF EXISTS PoliceIllegalInfo;
CREATE TABLE PoliceIllegalInfo (
	PoliceCarIllegalId int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	CarNo varchar(50),
	IllegalAddress varchar(200),
	CarType varchar(50),
	IllegalType varchar(100),
	IllegalContent varchar(1000),
	CollectionDepart varchar(100),
	IllegalPic varchar(500),
	CreatedTime datetime,
	EditTime datetime,
	IsOtherCity tinyint(1)
);

DROP PROCEDURE IF EXISTS PoliceIllegalInfoSelDel_sp;
DELIMITER //
-- pArg: the PoliceCarIllegalId ('EXISTS', 'ONE', 'DELETE'), a WHERE condition that may end in ORDER BY
-- ('WHEREANDORDER', none for all rows) or the page index ('PAGE', 1 first); pSize: the page size.
CREATE PROCEDURE PoliceIllegalInfoSelDel_sp(IN pLang varchar(10), IN pMode varchar(30), IN pArg varchar(4000), IN pSize int)
BEGIN
	DECLARE vSkip int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM PoliceIllegalInfo;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM PoliceIllegalInfo WHERE PoliceCarIllegalId = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM PoliceIllegalInfo WHERE PoliceCarIllegalId = pArg;
	ELSEIF pMode = 'WHEREANDORDER' THEN
		SET @vSql = CONCAT('SELECT * FROM PoliceIllegalInfo', IF(IFNULL(pArg, '') = '', '', CONCAT(' WHERE ', pArg)));
		PREPARE vStmt FROM @vSql;
		EXECUTE vStmt;
		DEALLOCATE PREPARE vStmt;
	ELSEIF pMode = 'PAGE' THEN
		SET vSkip = (pArg - 1) * pSize;
		SELECT * FROM PoliceIllegalInfo ORDER BY PoliceCarIllegalId LIMIT vSkip, pSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM PoliceIllegalInfo ORDER BY PoliceCarIllegalId;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM PoliceIllegalInfo WHERE PoliceCarIllegalId = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS PoliceIllegalInfoNewEdt_sp;
DELIMITER //
CREATE PROCEDURE PoliceIllegalInfoNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pPoliceCarIllegalId int,
	IN pCarNo varchar(50), IN pIllegalAddress varchar(200), IN pCarType varchar(50), IN pIllegalType varchar(100),
	IN pIllegalContent varchar(1000), IN pCollectionDepart varchar(100), IN pIllegalPic varchar(500),
	IN pCreatedTime datetime, IN pEditTime datetime, IN pIsOtherCity tinyint, IN pNewCode int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO PoliceIllegalInfo (CarNo, IllegalAddress, CarType, IllegalType, IllegalContent, CollectionDepart,
			IllegalPic, CreatedTime, EditTime, IsOtherCity)
		VALUES (pCarNo, pIllegalAddress, pCarType, pIllegalType, pIllegalContent, pCollectionDepart,
			pIllegalPic, pCreatedTime, pEditTime, pIsOtherCity);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE PoliceIllegalInfo SET CarNo = pCarNo, IllegalAddress = pIllegalAddress, CarType = pCarType,
			IllegalType = pIllegalType, IllegalContent = pIllegalContent, CollectionDepart = pCollectionDepart,
			IllegalPic = pIllegalPic, CreatedTime = pCreatedTime, EditTime = pEditTime, IsOtherCity = pIsOtherCity
		WHERE PoliceCarIllegalId = pPoliceCarIllegalId;
	END IF;
END //
DELIMITER ;
