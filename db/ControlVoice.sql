-- Voice calls: CControlVoice, CControlVoiceEntity.
DROP TABLE IF EXISTS ControlVoice;
CREATE TABLE ControlVoice (
	SeqNO int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	FileName varchar(200),
	PhoneNum varchar(50),
	ControlLock tinyint(1),
	CreateUser varchar(50),
	CreateDate datetime
);

DROP PROCEDURE IF EXISTS ControlVoiceSelDel_sp;
DELIMITER //
-- pArg: the SeqNO ('EXISTS', 'ONE', 'DELETE'), the FileName ('SAME', with the PhoneNum in pArg2) or the page
-- index ('PAGE', 1 first, with the page size in pArg2).
-- 'LOCKFALSE': the calls under control (ControlLock 0).
CREATE PROCEDURE ControlVoiceSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(200), IN pArg2 varchar(50))
BEGIN
	DECLARE vSkip int;
	DECLARE vSize int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM ControlVoice;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM ControlVoice WHERE SeqNO = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM ControlVoice WHERE SeqNO = pArg;
	ELSEIF pMode = 'SAME' THEN
		SELECT * FROM ControlVoice WHERE FileName = pArg AND PhoneNum = pArg2 ORDER BY SeqNO;
	ELSEIF pMode = 'LOCKFALSE' THEN
		SELECT * FROM ControlVoice WHERE ControlLock = 0 ORDER BY SeqNO;
	ELSEIF pMode = 'PAGE' THEN
		SET vSize = pArg2;
		SET vSkip = (pArg - 1) * vSize;
		SELECT * FROM ControlVoice ORDER BY SeqNO LIMIT vSkip, vSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM ControlVoice ORDER BY SeqNO;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM ControlVoice WHERE SeqNO = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS ControlVoiceNewEdt_sp;
DELIMITER //
CREATE PROCEDURE ControlVoiceNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pSeqNO int,
	IN pFileName varchar(200), IN pPhoneNum varchar(50), IN pControlLock int, IN pCreateUser varchar(50),
	IN pCreateDate datetime, IN pNewCode int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO ControlVoice (FileName, PhoneNum, ControlLock, CreateUser, CreateDate)
		VALUES (pFileName, pPhoneNum, pControlLock, pCreateUser, pCreateDate);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE ControlVoice SET FileName = pFileName, PhoneNum = pPhoneNum, ControlLock = pControlLock,
			CreateUser = pCreateUser, CreateDate = pCreateDate
		WHERE SeqNO = pSeqNO;
	END IF;
END //
DELIMITER ;
