-- E-mail server details of an asset: CDictEmail, CDictEmailEntity.
DROP TABLE IF EXISTS DictEmail;
CREATE TABLE DictEmail (
	AssertID varchar(50) NOT NULL PRIMARY KEY,
	MailFromName varchar(100),
	STMPUserName varchar(100),
	STMPPswd varchar(100),
	MailSTMP varchar(100)
);

DROP PROCEDURE IF EXISTS DictEmailSelDel_sp;
DELIMITER //
-- pArg: the AssertID ('EXISTS', 'ONE', 'DETAIL', 'DELETE', 'DELETE_DETAIL').
CREATE PROCEDURE DictEmailSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(100), IN pArg2 varchar(100))
BEGIN
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM DictEmail;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM DictEmail WHERE AssertID = pArg;
	ELSEIF pMode = 'ONE' OR pMode = 'DETAIL' THEN
		SELECT * FROM DictEmail WHERE AssertID = pArg;
	ELSEIF pMode = 'DELETE' OR pMode = 'DELETE_DETAIL' THEN
		DELETE FROM DictEmail WHERE AssertID = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS DictEmailNewEdt_sp;
DELIMITER //
CREATE PROCEDURE DictEmailNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pAssertID varchar(50), IN pMailFromName varchar(100), IN pSTMPUserName varchar(100), IN pSTMPPswd varchar(100), IN pMailSTMP varchar(100))
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO DictEmail (AssertID, MailFromName, STMPUserName, STMPPswd, MailSTMP) VALUES (pAssertID, pMailFromName, pSTMPUserName, pSTMPPswd, pMailSTMP);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE DictEmail SET MailFromName = pMailFromName, STMPUserName = pSTMPUserName, STMPPswd = pSTMPPswd, MailSTMP = pMailSTMP WHERE AssertID = pAssertID;
	END IF;
END //
DELIMITER ;
