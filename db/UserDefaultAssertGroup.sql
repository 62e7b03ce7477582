-- A user's default asset groups: CUserDefaultAssertGroup, CUserDefaultAssertGroupEntity.
DROP TABLE IF EXISTS UserDefaultAssertGroup;
CREATE TABLE UserDefaultAssertGroup (
	SeqNO int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	AssertGroupID varchar(50),
	UserCode varchar(50),
	CreateDate datetime
);

DROP PROCEDURE IF EXISTS UserDefaultAssertGroupSelDel_sp;
DELIMITER //
-- pArg: the SeqNO ('EXISTS', 'ONE', 'DELETE'), the AssertGroupID ('DELETE2'), the UserCode ('AGLBD')
-- or the page index ('PAGE', 1 first); pArg2: the UserCode ('DELETE2') or the page size ('PAGE').
CREATE PROCEDURE UserDefaultAssertGroupSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(50), IN pArg2 varchar(50))
BEGIN
	DECLARE vSkip int;
	DECLARE vSize int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM UserDefaultAssertGroup;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM UserDefaultAssertGroup WHERE SeqNO = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM UserDefaultAssertGroup WHERE SeqNO = pArg;
	ELSEIF pMode = 'PAGE' THEN
		SET vSize = pArg2;
		SET vSkip = (pArg - 1) * vSize;
		SELECT * FROM UserDefaultAssertGroup ORDER BY SeqNO LIMIT vSkip, vSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM UserDefaultAssertGroup ORDER BY SeqNO;
	ELSEIF pMode = 'AGLBD' THEN
		-- the user's default groups, with their names
		SELECT u.SeqNO, g.AssertGroupID, g.AssertGroupName, g.AssertGroupLevel, g.GroupUpperAssetID, u.UserCode, u.CreateDate
		FROM UserDefaultAssertGroup u JOIN DataAssertGroup g ON g.AssertGroupID = u.AssertGroupID
		WHERE u.UserCode = pArg ORDER BY g.AssertGroupLevel, g.AssertOrder, g.AssertGroupID;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM UserDefaultAssertGroup WHERE SeqNO = pArg;
	ELSEIF pMode = 'DELETE2' THEN
		DELETE FROM UserDefaultAssertGroup WHERE AssertGroupID = pArg AND UserCode = pArg2;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS UserDefaultAssertGroupNewEdt_sp;
DELIMITER //
CREATE PROCEDURE UserDefaultAssertGroupNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pSeqNO int,
	IN pAssertGroupID varchar(50), IN pUserCode varchar(50), IN pCreateDate datetime, IN pNewCode int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO UserDefaultAssertGroup (AssertGroupID, UserCode, CreateDate) VALUES (pAssertGroupID, pUserCode, pCreateDate);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE UserDefaultAssertGroup SET AssertGroupID = pAssertGroupID, UserCode = pUserCode, CreateDate = pCreateDate
		WHERE SeqNO = pSeqNO;
	END IF;
END //
DELIMITER ;
