-- Checkpoints: CBayonetInfo, CBayonetInfoEntity.
DROP TABLE IF EXISTS BayonetInfo;
CREATE TABLE BayonetInfo (
	BayonetId int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	CarNo varchar(50),
	IllegalId varchar(50),
	BayonetName varchar(100),
	BayonetChannel varchar(50),
	PicPath varchar(500),
	CreatedTime datetime
);

DROP PROCEDURE IF EXISTS BayonetInfoSelDel_sp;
DELIMITER //
-- pArg: the BayonetId ('EXISTS', 'ONE', 'ONEOFLIST', 'DELETE'), the car number ('CAR'),
-- the caller's condition ('WHERE') or the page index ('PAGE', 1 first); pSize: the page size.
CREATE PROCEDURE BayonetInfoSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(4000), IN pSize int)
BEGIN
	DECLARE vSkip int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM BayonetInfo;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM BayonetInfo WHERE BayonetId = pArg;
	ELSEIF pMode IN ('ONE', 'ONEOFLIST') THEN
		SELECT * FROM BayonetInfo WHERE BayonetId = pArg;
	ELSEIF pMode = 'CAR' THEN
		SELECT * FROM BayonetInfo WHERE CarNo = pArg ORDER BY BayonetId;
	ELSEIF pMode = 'WHERE' THEN
		SET @vSql = CONCAT('SELECT * FROM BayonetInfo WHERE ', pArg);
		PREPARE vStmt FROM @vSql;
		EXECUTE vStmt;
		DEALLOCATE PREPARE vStmt;
	ELSEIF pMode = 'PAGE' THEN
		SET vSkip = (pArg - 1) * pSize;
		SELECT * FROM BayonetInfo ORDER BY BayonetId LIMIT vSkip, pSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM BayonetInfo ORDER BY BayonetId;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM BayonetInfo WHERE BayonetId = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS BayonetInfoNewEdt_sp;
DELIMITER //
-- NEW: an empty BayonetId takes the next number.
CREATE PROCEDURE BayonetInfoNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pBayonetId varchar(50),
	IN pCarNo varchar(50), IN pIllegalId varchar(50), IN pBayonetName varchar(100), IN pBayonetChannel varchar(50),
	IN pPicPath varchar(500), IN pCreatedTime datetime, IN pNewCode varchar(50))
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO BayonetInfo (BayonetId, CarNo, IllegalId, BayonetName, BayonetChannel, PicPath, CreatedTime)
		VALUES (NULLIF(pBayonetId, ''), pCarNo, pIllegalId, pBayonetName, pBayonetChannel, pPicPath, pCreatedTime);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE BayonetInfo SET CarNo = pCarNo, IllegalId = pIllegalId, BayonetName = pBayonetName,
			BayonetChannel = pBayonetChannel, PicPath = pPicPath, CreatedTime = pCreatedTime
		WHERE BayonetId = pBayonetId;
	END IF;
END //
DELIMITER ;
