-- Temporary records: CTemporary, CTemporaryEntity.
DROP TABLE IF EXISTS Temporary;
CREATE TABLE Temporary (
	TemporaryID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	CarNo varchar(50),
	CarOwner varchar(100),
	TemporaryDesc varchar(1000),
	CreatedTime datetime
);

DROP PROCEDURE IF EXISTS TemporarySelDel_sp;
DELIMITER //
-- pArg: the TemporaryID ('EXISTS', 'ONE', 'DELETE'), the car number ('TemporaryInfoByCarNo')
-- or the page index ('PAGE', 0 first, as CTemporary.LoadPage says); pSize: the page size.
CREATE PROCEDURE TemporarySelDel_sp(IN pLang varchar(10), IN pMode varchar(30), IN pArg varchar(100), IN pSize int)
BEGIN
	DECLARE vSkip int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM Temporary;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM Temporary WHERE TemporaryID = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM Temporary WHERE TemporaryID = pArg;
	ELSEIF pMode = 'TemporaryInfoByCarNo' THEN
		SELECT * FROM Temporary WHERE CarNo = pArg ORDER BY TemporaryID;
	ELSEIF pMode = 'PAGE' THEN
		SET vSkip = pArg * pSize;
		SELECT * FROM Temporary ORDER BY TemporaryID LIMIT vSkip, pSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM Temporary ORDER BY TemporaryID;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM Temporary WHERE TemporaryID = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS TemporaryNewEdt_sp;
DELIMITER //
CREATE PROCEDURE TemporaryNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pTemporaryID int,
	IN pCarNo varchar(50), IN pCarOwner varchar(100), IN pTemporaryDesc varchar(1000), IN pCreatedTime datetime, IN pNewCode int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO Temporary (CarNo, CarOwner, TemporaryDesc, CreatedTime) VALUES (pCarNo, pCarOwner, pTemporaryDesc, pCreatedTime);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE Temporary SET CarNo = pCarNo, CarOwner = pCarOwner, TemporaryDesc = pTemporaryDesc, CreatedTime = pCreatedTime
		WHERE TemporaryID = pTemporaryID;
	END IF;
END //
DELIMITER ;
