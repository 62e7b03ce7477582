-- Server details of an asset: CDictServer, CDictServerEntity.
DROP TABLE IF EXISTS DictServer;
CREATE TABLE DictServer (
	AssertID varchar(50) NOT NULL PRIMARY KEY,
	LogoLink varchar(255),
	UpdPort int,
	AssertCode varchar(50),
	ServerLever int,
	ServerGroup int,
	IPAddr varchar(50)
);

DROP PROCEDURE IF EXISTS DictServerSelDel_sp;
DELIMITER //
-- pArg: the AssertID ('EXISTS', 'ONE', 'DETAIL', 'DELETE', 'DELETE_DETAIL') or the asset group ('INFOBYGroup').
CREATE PROCEDURE DictServerSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(100), IN pArg2 varchar(100))
BEGIN
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM DictServer;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM DictServer WHERE AssertID = pArg;
	ELSEIF pMode = 'ONE' OR pMode = 'DETAIL' THEN
		SELECT * FROM DictServer WHERE AssertID = pArg;
	ELSEIF pMode = 'INFO' THEN
		SELECT s.*, a.AssertName, a.AssertUpperAssetID FROM DictServer s LEFT JOIN DataAssert a ON a.AssertID = s.AssertID ORDER BY s.AssertID;
	ELSEIF pMode = 'INFOBYGroup' THEN
		SELECT s.*, a.AssertName, a.AssertUpperAssetID FROM DictServer s JOIN DataAssert a ON a.AssertID = s.AssertID
		WHERE a.AssertUpperAssetID = pArg ORDER BY s.AssertID;
	ELSEIF pMode = 'DELETE' OR pMode = 'DELETE_DETAIL' THEN
		DELETE FROM DictServer WHERE AssertID = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS DictServerNewEdt_sp;
DELIMITER //
CREATE PROCEDURE DictServerNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pAssertID varchar(50), IN pLogoLink varchar(255), IN pUpdPort int, IN pAssertCode varchar(50), IN pServerLever int, IN pServerGroup int, IN pIPAddr varchar(50))
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO DictServer (AssertID, LogoLink, UpdPort, AssertCode, ServerLever, ServerGroup, IPAddr) VALUES (pAssertID, pLogoLink, pUpdPort, pAssertCode, pServerLever, pServerGroup, pIPAddr);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE DictServer SET LogoLink = pLogoLink, UpdPort = pUpdPort, AssertCode = pAssertCode, ServerLever = pServerLever, ServerGroup = pServerGroup, IPAddr = pIPAddr WHERE AssertID = pAssertID;
	END IF;
END //
DELIMITER ;
