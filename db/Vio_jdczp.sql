-- Vehicle violation photos: CVio_jdczp, CVio_jdczpEntity. XH is a string key that the caller supplies;
-- LRSJ (entry time) is kept as the text the entity holds.
DROP TABLE IF EXISTS Vio_jdczp;
CREATE TABLE Vio_jdczp (
	XH varchar(50) NOT NULL PRIMARY KEY,
	HPZL varchar(10),
	HPHM varchar(50),
	PHOTO1 longtext,
	PHOTO2 longtext,
	PHOTO3 longtext,
	LRSJ varchar(30)
);

DROP PROCEDURE IF EXISTS Vio_jdczpSelDel_sp;
DELIMITER //
-- pArg: the XH ('EXISTS', 'ONE', 'DELETE') or the page index ('PAGE', 1 first); pSize: the page size.
CREATE PROCEDURE Vio_jdczpSelDel_sp(IN pLang varchar(10), IN pMode varchar(30), IN pArg varchar(50), IN pSize int)
BEGIN
	DECLARE vSkip int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM Vio_jdczp;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM Vio_jdczp WHERE XH = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM Vio_jdczp WHERE XH = pArg;
	ELSEIF pMode = 'PAGE' THEN
		SET vSkip = (pArg - 1) * pSize;
		SELECT * FROM Vio_jdczp ORDER BY XH LIMIT vSkip, pSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM Vio_jdczp ORDER BY XH;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM Vio_jdczp WHERE XH = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS Vio_jdczpNewEdt_sp;
DELIMITER //
-- EDIT finds the row by pXH and gives it the key pNewCode (the same key unless the caller changed NewCode).
CREATE PROCEDURE Vio_jdczpNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pXH varchar(50),
	IN pHPZL varchar(10), IN pHPHM varchar(50), IN pPHOTO1 longtext, IN pPHOTO2 longtext, IN pPHOTO3 longtext,
	IN pLRSJ varchar(30), IN pNewCode varchar(50))
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO Vio_jdczp (XH, HPZL, HPHM, PHOTO1, PHOTO2, PHOTO3, LRSJ)
		VALUES (pXH, pHPZL, pHPHM, pPHOTO1, pPHOTO2, pPHOTO3, pLRSJ);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE Vio_jdczp SET XH = IFNULL(pNewCode, pXH), HPZL = pHPZL, HPHM = pHPHM, PHOTO1 = pPHOTO1,
			PHOTO2 = pPHOTO2, PHOTO3 = pPHOTO3, LRSJ = pLRSJ
		WHERE XH = pXH;
	END IF;
END //
DELIMITER ;
