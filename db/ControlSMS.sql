-- SMS sending: CControlSMS, CControlSMSEntity.
DROP TABLE IF EXISTS ControlSMS;
CREATE TABLE ControlSMS (
	SeqNO int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	SMStxt varchar(500),
	MobilPhone varchar(50),
	ControlLock tinyint(1),
	CreateUser varchar(50),
	CreateDate datetime
);

DROP PROCEDURE IF EXISTS ControlSMSSelDel_sp;
DELIMITER //
-- pArg: the SeqNO ('EXISTS', 'ONE', 'DELETE'), the SMStxt ('SAME', with the MobilPhone in pArg2) or the page
-- index ('PAGE', 1 first, with the page size in pArg2).
-- 'LOCKFALSE': the messages under control (ControlLock 0); 'TOP20': the newest 20.
CREATE PROCEDURE ControlSMSSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(500), IN pArg2 varchar(50))
BEGIN
	DECLARE vSkip int;
	DECLARE vSize int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM ControlSMS;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM ControlSMS WHERE SeqNO = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM ControlSMS WHERE SeqNO = pArg;
	ELSEIF pMode = 'SAME' THEN
		SELECT * FROM ControlSMS WHERE SMStxt = pArg AND MobilPhone = pArg2 ORDER BY SeqNO;
	ELSEIF pMode = 'LOCKFALSE' THEN
		SELECT * FROM ControlSMS WHERE ControlLock = 0 ORDER BY SeqNO;
	ELSEIF pMode = 'TOP20' THEN
		SELECT * FROM ControlSMS ORDER BY CreateDate DESC, SeqNO DESC LIMIT 20;
	ELSEIF pMode = 'PAGE' THEN
		SET vSize = pArg2;
		SET vSkip = (pArg - 1) * vSize;
		SELECT * FROM ControlSMS ORDER BY SeqNO LIMIT vSkip, vSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM ControlSMS ORDER BY SeqNO;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM ControlSMS WHERE SeqNO = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS ControlSMSNewEdt_sp;
DELIMITER //
CREATE PROCEDURE ControlSMSNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pSeqNO int,
	IN pSMStxt varchar(500), IN pMobilPhone varchar(50), IN pControlLock int, IN pCreateUser varchar(50),
	IN pCreateDate datetime, IN pNewCode int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO ControlSMS (SMStxt, MobilPhone, ControlLock, CreateUser, CreateDate)
		VALUES (pSMStxt, pMobilPhone, pControlLock, pCreateUser, pCreateDate);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE ControlSMS SET SMStxt = pSMStxt, MobilPhone = pMobilPhone, ControlLock = pControlLock,
			CreateUser = pCreateUser, CreateDate = pCreateDate
		WHERE SeqNO = pSeqNO;
	END IF;
END //
DELIMITER ;
