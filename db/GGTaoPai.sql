-- Fake plates: CGGTaoPai, CGGTaoPaiEntity.
DROP TABLE IF EXISTS GGTaoPai;
CREATE TABLE GGTaoPai (
	TaoPaiID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	CarNo varchar(50),
	CarOwner varchar(100),
	CreatedTime datetime
);

DROP PROCEDURE IF EXISTS GGTaoPaiSelDel_sp;
DELIMITER //
-- pArg: the TaoPaiID ('EXISTS', 'ONE', 'DELETE'), the car number ('TaoPaiInfoByCarNo', 'DELETEBYCAENO')
-- or the page index ('PAGE', 1 first); pSize: the page size.
CREATE PROCEDURE GGTaoPaiSelDel_sp(IN pLang varchar(10), IN pMode varchar(30), IN pArg varchar(100), IN pSize int)
BEGIN
	DECLARE vSkip int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM GGTaoPai;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM GGTaoPai WHERE TaoPaiID = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM GGTaoPai WHERE TaoPaiID = pArg;
	ELSEIF pMode = 'TaoPaiInfoByCarNo' THEN
		SELECT * FROM GGTaoPai WHERE CarNo = pArg ORDER BY TaoPaiID;
	ELSEIF pMode = 'PAGE' THEN
		SET vSkip = (pArg - 1) * pSize;
		SELECT * FROM GGTaoPai ORDER BY TaoPaiID LIMIT vSkip, pSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM GGTaoPai ORDER BY TaoPaiID;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM GGTaoPai WHERE TaoPaiID = pArg;
	ELSEIF pMode = 'DELETEBYCAENO' THEN
		DELETE FROM GGTaoPai WHERE CarNo = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GGTaoPaiNewEdt_sp;
DELIMITER //
CREATE PROCEDURE GGTaoPaiNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pTaoPaiID int,
	IN pCarNo varchar(50), IN pCarOwner varchar(100), IN pCreatedTime datetime, IN pNewCode int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO GGTaoPai (CarNo, CarOwner, CreatedTime) VALUES (pCarNo, pCarOwner, pCreatedTime);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE GGTaoPai SET CarNo = pCarNo, CarOwner = pCarOwner, CreatedTime = pCreatedTime
		WHERE TaoPaiID = pTaoPaiID;
	END IF;
END //
DELIMITER ;
