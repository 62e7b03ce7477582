-- TV-wall camera rotation: CDevTVWallTrun, CDevTVWallTrunEntity.
DROP TABLE IF EXISTS DevTVWallTrun;
CREATE TABLE DevTVWallTrun (
	SeqNO int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	TVWallID varchar(50),
	OrderNum int,
	CamID varchar(50)
);

DROP PROCEDURE IF EXISTS DevTVWallTrunSelDel_sp;
DELIMITER //
-- pArg: the SeqNO ('EXISTS', 'ONE', 'DELETE'), the TV wall ('EXISTS2', 'ONE2', 'TVID', 'DELETE2') or the
-- page index ('PAGE', 1 first); pArg2: the loop order ('EXISTS2', 'ONE2'), the camera ('DELETE2') or the page size.
CREATE PROCEDURE DevTVWallTrunSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(100), IN pArg2 varchar(100))
BEGIN
	DECLARE vSkip int;
	DECLARE vSize int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM DevTVWallTrun;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM DevTVWallTrun WHERE SeqNO = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM DevTVWallTrun WHERE SeqNO = pArg;
	ELSEIF pMode = 'EXISTS2' THEN
		SELECT COUNT(*) FROM DevTVWallTrun WHERE TVWallID = pArg AND OrderNum = pArg2;
	ELSEIF pMode = 'ONE2' THEN
		SELECT * FROM DevTVWallTrun WHERE TVWallID = pArg AND OrderNum = pArg2;
	ELSEIF pMode = 'TVID' THEN
		SELECT * FROM DevTVWallTrun WHERE TVWallID = pArg ORDER BY OrderNum, SeqNO;
	ELSEIF pMode = 'PAGE' THEN
		SET vSize = pArg2;
		SET vSkip = (pArg - 1) * vSize;
		SELECT * FROM DevTVWallTrun ORDER BY SeqNO LIMIT vSkip, vSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM DevTVWallTrun ORDER BY TVWallID, OrderNum, SeqNO;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM DevTVWallTrun WHERE SeqNO = pArg;
	ELSEIF pMode = 'DELETE2' THEN
		DELETE FROM DevTVWallTrun WHERE TVWallID = pArg AND CamID = pArg2;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS DevTVWallTrunNewEdt_sp;
DELIMITER //
CREATE PROCEDURE DevTVWallTrunNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pSeqNO int,
	IN pTVWallID varchar(50), IN pOrderNum int, IN pCamID varchar(50), IN pNewCode int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO DevTVWallTrun (TVWallID, OrderNum, CamID) VALUES (pTVWallID, pOrderNum, pCamID);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE DevTVWallTrun SET TVWallID = pTVWallID, OrderNum = pOrderNum, CamID = pCamID WHERE SeqNO = pSeqNO;
	END IF;
END //
DELIMITER ;
