-- Vehicle positions: CCoordinate, CCoordinateEntity (CCoordinateEntity.cs).
DROP TABLE IF EXISTS Coordinate;
CREATE TABLE Coordinate (
	CoordinateID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	CarNo varchar(50),
	CarOwner varchar(100),
	CoordinateType int,
	CreateTime datetime
);

DROP PROCEDURE IF EXISTS CoordinateSelDel_sp;
DELIMITER //
-- pArg: the CoordinateID ('EXISTS', 'ONE', 'DELETE'), the car number ('CoordinateInfoByCarNo')
-- or the page index ('PAGE', 1 first); pSize: the page size.
CREATE PROCEDURE CoordinateSelDel_sp(IN pLang varchar(10), IN pMode varchar(30), IN pArg varchar(100), IN pSize int)
BEGIN
	DECLARE vSkip int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM Coordinate;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM Coordinate WHERE CoordinateID = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM Coordinate WHERE CoordinateID = pArg;
	ELSEIF pMode = 'CoordinateInfoByCarNo' THEN
		SELECT * FROM Coordinate WHERE CarNo = pArg ORDER BY CoordinateID;
	ELSEIF pMode = 'PAGE' THEN
		SET vSkip = (pArg - 1) * pSize;
		SELECT * FROM Coordinate ORDER BY CoordinateID LIMIT vSkip, pSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM Coordinate ORDER BY CoordinateID;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM Coordinate WHERE CoordinateID = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS CoordinateNewEdt_sp;
DELIMITER //
CREATE PROCEDURE CoordinateNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pCoordinateID int,
	IN pCarNo varchar(50), IN pCarOwner varchar(100), IN pCoordinateType int, IN pCreateTime datetime, IN pNewCode int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO Coordinate (CarNo, CarOwner, CoordinateType, CreateTime)
		VALUES (pCarNo, pCarOwner, pCoordinateType, pCreateTime);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE Coordinate SET CarNo = pCarNo, CarOwner = pCarOwner, CoordinateType = pCoordinateType, CreateTime = pCreateTime
		WHERE CoordinateID = pCoordinateID;
	END IF;
END //
DELIMITER ;
