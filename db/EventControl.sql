-- Event controls (the control list): CEventControl, CEventControlEntity.
DROP TABLE IF EXISTS EventControl;
CREATE TABLE EventControl (
	SeqNO int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	AssertID varchar(50),
	Action varchar(100),
	Status varchar(50),
	CreatedTime datetime
);

DROP PROCEDURE IF EXISTS EventControlSelDel_sp;
DELIMITER //
-- pArg: the SeqNO ('EXISTS', 'ONE', 'DELETE'), the AssertID ('SAME', 'EXISTS2'), the Action ('TOP20')
-- or the page index ('PAGE', 1 first); pSize: the page size.
CREATE PROCEDURE EventControlSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(100), IN pSize int)
BEGIN
	DECLARE vSkip int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM EventControl;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM EventControl WHERE SeqNO = pArg;
	ELSEIF pMode = 'EXISTS2' THEN
		SELECT COUNT(*) FROM EventControl WHERE AssertID = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM EventControl WHERE SeqNO = pArg;
	ELSEIF pMode = 'SAME' THEN
		-- the latest control of this AssertID
		SELECT * FROM EventControl WHERE AssertID = pArg ORDER BY CreatedTime DESC, SeqNO DESC LIMIT 1;
	ELSEIF pMode = 'TOP20' THEN
		-- the latest 20 controls of this type (Action)
		SELECT * FROM EventControl WHERE Action = pArg ORDER BY CreatedTime DESC, SeqNO DESC LIMIT 20;
	ELSEIF pMode = 'CL' THEN
		-- each type (Action) with its number of controls
		SELECT Action, COUNT(*) AS Total FROM EventControl GROUP BY Action ORDER BY Action;
	ELSEIF pMode = 'PAGE' THEN
		SET vSkip = (pArg - 1) * pSize;
		SELECT * FROM EventControl ORDER BY SeqNO LIMIT vSkip, pSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM EventControl ORDER BY SeqNO;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM EventControl WHERE SeqNO = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS EventControlNewEdt_sp;
DELIMITER //
CREATE PROCEDURE EventControlNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pSeqNO int,
	IN pAssertID varchar(50), IN pControlAction varchar(100), IN pStatus varchar(50), IN pCreatedTime datetime,
	IN pNewCode int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO EventControl (AssertID, Action, Status, CreatedTime)
		VALUES (pAssertID, pControlAction, pStatus, pCreatedTime);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE EventControl SET AssertID = pAssertID, Action = pControlAction, Status = pStatus, CreatedTime = pCreatedTime
		WHERE SeqNO = pSeqNO;
	END IF;
END //
DELIMITER ;
