-- Police cars: CPoliceCar, CPoliceCarEntity.
DROP TABLE IF EXISTS PoliceCar;
CREATE TABLE PoliceCar (
	PoliceCarID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	CarNo varchar(50),
	Driver varchar(100),
	BelongToUnit varchar(100),
	CreatedTime datetime
);

DROP PROCEDURE IF EXISTS PoliceCarSelDel_sp;
DELIMITER //
-- pArg: the PoliceCarID ('EXISTS', 'ONE', 'DELETE'), the car number ('EXISTSBYCARNO')
-- or the page index ('PAGE', 1 first); pSize: the page size.
CREATE PROCEDURE PoliceCarSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(100), IN pSize int)
BEGIN
	DECLARE vSkip int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM PoliceCar;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM PoliceCar WHERE PoliceCarID = pArg;
	ELSEIF pMode = 'EXISTSBYCARNO' THEN
		SELECT COUNT(*) FROM PoliceCar WHERE CarNo = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM PoliceCar WHERE PoliceCarID = pArg;
	ELSEIF pMode = 'PAGE' THEN
		SET vSkip = (pArg - 1) * pSize;
		SELECT * FROM PoliceCar ORDER BY PoliceCarID LIMIT vSkip, pSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM PoliceCar ORDER BY PoliceCarID;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM PoliceCar WHERE PoliceCarID = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS PoliceCarNewEdt_sp;
DELIMITER //
CREATE PROCEDURE PoliceCarNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pPoliceCarID int,
	IN pCarNo varchar(50), IN pDriver varchar(100), IN pBelongToUnit varchar(100), IN pCreatedTime datetime, IN pNewCode int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO PoliceCar (CarNo, Driver, BelongToUnit, CreatedTime) VALUES (pCarNo, pDriver, pBelongToUnit, pCreatedTime);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE PoliceCar SET CarNo = pCarNo, Driver = pDriver, BelongToUnit = pBelongToUnit, CreatedTime = pCreatedTime
		WHERE PoliceCarID = pPoliceCarID;
	END IF;
END //
DELIMITER ;
