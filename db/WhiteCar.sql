-- Whitelisted vehicles: CWhiteCar, CWhiteCarEntity.
DROP TABLE IF EXISTS WhiteCar;
CREATE TABLE WhiteCar (
	WhiteCarID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	CarNo varchar(50),
	Driver varchar(50),
	BelongToUnit varchar(100),
	CreatedTime datetime,
	IsShow tinyint(1)
);

DROP PROCEDURE IF EXISTS WhiteCarSelDel_sp;
DELIMITER //
-- pArg: the WhiteCarID ('EXISTS', 'ONE', 'DELETE'), the car number ('EXISTSBYCARNO', 'GetWhiteCarByCarNo')
-- or the page index ('PAGE', 0 first, as LoadPage says); pSize: the page size.
CREATE PROCEDURE WhiteCarSelDel_sp(IN pLang varchar(10), IN pMode varchar(30), IN pArg varchar(50), IN pSize int)
BEGIN
	DECLARE vSkip int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM WhiteCar;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM WhiteCar WHERE WhiteCarID = pArg;
	ELSEIF pMode = 'EXISTSBYCARNO' THEN
		SELECT COUNT(*) FROM WhiteCar WHERE CarNo = pArg;
	ELSEIF pMode = 'GetWhiteCarByCarNo' THEN
		SELECT * FROM WhiteCar WHERE CarNo = pArg ORDER BY WhiteCarID;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM WhiteCar WHERE WhiteCarID = pArg;
	ELSEIF pMode = 'PAGE' THEN
		SET vSkip = pArg * pSize;
		SELECT * FROM WhiteCar ORDER BY WhiteCarID LIMIT vSkip, pSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM WhiteCar ORDER BY WhiteCarID;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM WhiteCar WHERE WhiteCarID = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS WhiteCarNewEdt_sp;
DELIMITER //
CREATE PROCEDURE WhiteCarNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pWhiteCarID int,
	IN pCarNo varchar(50), IN pDriver varchar(50), IN pBelongToUnit varchar(100), IN pCreatedTime datetime,
	IN pIsShow tinyint, IN pNewCode int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO WhiteCar (CarNo, Driver, BelongToUnit, CreatedTime, IsShow)
		VALUES (pCarNo, pDriver, pBelongToUnit, pCreatedTime, pIsShow);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE WhiteCar SET CarNo = pCarNo, Driver = pDriver, BelongToUnit = pBelongToUnit,
			CreatedTime = pCreatedTime, IsShow = pIsShow
		WHERE WhiteCarID = pWhiteCarID;
	END IF;
END //
DELIMITER ;
