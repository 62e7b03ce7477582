-- Virtual patrol lists: CWorkVirtualPatrolList.
DROP TABLE IF EXISTS WorkVirtualPatrolList;
CREATE TABLE WorkVirtualPatrolList (
	SeqNO int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	CamID varchar(100),
	PatrolSTime datetime,
	PatrolETime datetime,
	Notes varchar(2000),
	CreateName varchar(100)
);

DROP PROCEDURE IF EXISTS WorkVirtualPatrolListSelDel_sp;
DELIMITER //
-- pArg: the SeqNO ('EXISTS', 'ONE', 'DELETE') or the page index ('PAGE', 1 first); pSize: the page size.
CREATE PROCEDURE WorkVirtualPatrolListSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(4000), IN pSize int)
BEGIN
	DECLARE vSkip int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM WorkVirtualPatrolList;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM WorkVirtualPatrolList WHERE SeqNO = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM WorkVirtualPatrolList WHERE SeqNO = pArg;
	ELSEIF pMode = 'PAGE' THEN
		SET vSkip = (pArg - 1) * pSize;
		SELECT * FROM WorkVirtualPatrolList ORDER BY SeqNO LIMIT vSkip, pSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM WorkVirtualPatrolList ORDER BY SeqNO;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM WorkVirtualPatrolList WHERE SeqNO = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS WorkVirtualPatrolListNewEdt_sp;
DELIMITER //
CREATE PROCEDURE WorkVirtualPatrolListNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pSeqNO int,
	IN pCamID varchar(100), IN pPatrolSTime datetime, IN pPatrolETime datetime, IN pNotes varchar(2000), IN pCreateName varchar(100), IN pNewCode int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO WorkVirtualPatrolList (CamID, PatrolSTime, PatrolETime, Notes, CreateName)
		VALUES (pCamID, pPatrolSTime, pPatrolETime, pNotes, pCreateName);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE WorkVirtualPatrolList SET CamID = pCamID, PatrolSTime = pPatrolSTime, PatrolETime = pPatrolETime, Notes = pNotes, CreateName = pCreateName
		WHERE SeqNO = pSeqNO;
	END IF;
END //
DELIMITER ;
