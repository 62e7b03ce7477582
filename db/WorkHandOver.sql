-- Shift hand-overs: CWorkHandOver (WorkHandOver.cs), CWorkHandOverEntity.
DROP TABLE IF EXISTS WorkHandOver;
CREATE TABLE WorkHandOver (
	SeqNO int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	HandOverCaptain varchar(100),
	HandOverTeam varchar(100),
	WorkTxtComplete varchar(2000),
	WorkTxtUndone varchar(2000),
	NextShiftCaptain varchar(100),
	NextShiftTeam varchar(100),
	STime datetime,
	ETime datetime,
	Notes varchar(2000),
	ManageArea varchar(100)
);

DROP PROCEDURE IF EXISTS WorkHandOverSelDel_sp;
DELIMITER //
-- pArg: the SeqNO ('EXISTS', 'ONE', 'DELETE') or the page index ('PAGE', 1 first); pSize: the page size.
CREATE PROCEDURE WorkHandOverSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(4000), IN pSize int)
BEGIN
	DECLARE vSkip int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM WorkHandOver;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM WorkHandOver WHERE SeqNO = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM WorkHandOver WHERE SeqNO = pArg;
	ELSEIF pMode = 'PAGE' THEN
		SET vSkip = (pArg - 1) * pSize;
		SELECT * FROM WorkHandOver ORDER BY SeqNO LIMIT vSkip, pSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM WorkHandOver ORDER BY SeqNO;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM WorkHandOver WHERE SeqNO = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS WorkHandOverNewEdt_sp;
DELIMITER //
CREATE PROCEDURE WorkHandOverNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pSeqNO int,
	IN pHandOverCaptain varchar(100), IN pHandOverTeam varchar(100), IN pWorkTxtComplete varchar(2000), IN pWorkTxtUndone varchar(2000), IN pNextShiftCaptain varchar(100), IN pNextShiftTeam varchar(100), IN pSTime datetime, IN pETime datetime, IN pNotes varchar(2000), IN pManageArea varchar(100), IN pNewCode int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO WorkHandOver (HandOverCaptain, HandOverTeam, WorkTxtComplete, WorkTxtUndone, NextShiftCaptain, NextShiftTeam, STime, ETime, Notes, ManageArea)
		VALUES (pHandOverCaptain, pHandOverTeam, pWorkTxtComplete, pWorkTxtUndone, pNextShiftCaptain, pNextShiftTeam, pSTime, pETime, pNotes, pManageArea);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE WorkHandOver SET HandOverCaptain = pHandOverCaptain, HandOverTeam = pHandOverTeam, WorkTxtComplete = pWorkTxtComplete, WorkTxtUndone = pWorkTxtUndone, NextShiftCaptain = pNextShiftCaptain, NextShiftTeam = pNextShiftTeam, STime = pSTime, ETime = pETime, Notes = pNotes, ManageArea = pManageArea
		WHERE SeqNO = pSeqNO;
	END IF;
END //
DELIMITER ;
