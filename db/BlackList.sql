-- Blacklisted vehicles: CBlackList, CBlackListEntity.
DROP TABLE IF EXISTS BlackList;
CREATE TABLE BlackList (
	BlackListID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	CarNo varchar(50),
	CarOwner varchar(100),
	BelongToUnit varchar(100),
	BlackDesc varchar(1000),
	CreatedTime datetime,
	EditTime datetime,
	IsShwo tinyint
);

DROP PROCEDURE IF EXISTS BlackListSelDel_sp;
DELIMITER //
-- pArg: the BlackListID ('EXISTS', 'ONE', 'DELETE'), the car number ('BlackListByCarNo')
-- or the page index ('PAGE', 1 first); pSize: the page size.
CREATE PROCEDURE BlackListSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(100), IN pSize int)
BEGIN
	DECLARE vSkip int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM BlackList;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM BlackList WHERE BlackListID = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM BlackList WHERE BlackListID = pArg;
	ELSEIF pMode = 'BlackListByCarNo' THEN
		SELECT * FROM BlackList WHERE CarNo = pArg ORDER BY BlackListID;
	ELSEIF pMode = 'PAGE' THEN
		SET vSkip = (pArg - 1) * pSize;
		SELECT * FROM BlackList ORDER BY BlackListID LIMIT vSkip, pSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM BlackList ORDER BY BlackListID;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM BlackList WHERE BlackListID = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS BlackListNewEdt_sp;
DELIMITER //
CREATE PROCEDURE BlackListNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pBlackListID int,
	IN pCarNo varchar(50), IN pCarOwner varchar(100), IN pBelongToUnit varchar(100), IN pBlackDesc varchar(1000),
	IN pCreatedTime datetime, IN pEditTime datetime, IN pIsShwo tinyint, IN pNewCode int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO BlackList (CarNo, CarOwner, BelongToUnit, BlackDesc, CreatedTime, EditTime, IsShwo)
		VALUES (pCarNo, pCarOwner, pBelongToUnit, pBlackDesc, pCreatedTime, pEditTime, pIsShwo);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE BlackList SET CarNo = pCarNo, CarOwner = pCarOwner, BelongToUnit = pBelongToUnit, BlackDesc = pBlackDesc,
			CreatedTime = pCreatedTime, EditTime = pEditTime, IsShwo = pIsShwo
		WHERE BlackListID = pBlackListID;
	END IF;
END //
DELIMITER ;
