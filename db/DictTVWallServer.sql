-- TV-wall server details of an asset: CDictTVWallServer, CDictTVWallServerEntity.
DROP TABLE IF EXISTS DictTVWallServer;
CREATE TABLE DictTVWallServer (
	AssertID varchar(50) NOT NULL PRIMARY KEY,
	IP varchar(50),
	IPPort int,
	LoginUser varchar(50),
	LoginPswd varchar(50),
	VideoOutNum int,
	SoundOutNum int
);

DROP PROCEDURE IF EXISTS DictTVWallServerSelDel_sp;
DELIMITER //
-- pArg: the AssertID ('EXISTS', 'ONE', 'DETAIL', 'DELETE', 'DELETE_DETAIL') or the TV wall ('TRUN'); pArg2: the camera's AssertID ('TRUN').
CREATE PROCEDURE DictTVWallServerSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(100), IN pArg2 varchar(100))
BEGIN
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM DictTVWallServer;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM DictTVWallServer WHERE AssertID = pArg;
	ELSEIF pMode = 'ONE' OR pMode = 'DETAIL' THEN
		SELECT * FROM DictTVWallServer WHERE AssertID = pArg;
	ELSEIF pMode = 'TRUN' THEN
		-- what turning a camera (pArg2) onto a TV wall (pArg) needs: the wall server's address and login, the camera's name
		SELECT s.*, c.AssertID AS CamID, c.AssertName AS CamName FROM DictTVWallServer s JOIN DataAssert c ON c.AssertID = pArg2
		WHERE s.AssertID = pArg;
	ELSEIF pMode = 'DELETE' OR pMode = 'DELETE_DETAIL' THEN
		DELETE FROM DictTVWallServer WHERE AssertID = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS DictTVWallServerNewEdt_sp;
DELIMITER //
CREATE PROCEDURE DictTVWallServerNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pAssertID varchar(50), IN pIP varchar(50), IN pIPPort int, IN pLoginUser varchar(50), IN pLoginPswd varchar(50), IN pVideoOutNum int, IN pSoundOutNum int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO DictTVWallServer (AssertID, IP, IPPort, LoginUser, LoginPswd, VideoOutNum, SoundOutNum) VALUES (pAssertID, pIP, pIPPort, pLoginUser, pLoginPswd, pVideoOutNum, pSoundOutNum);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE DictTVWallServer SET IP = pIP, IPPort = pIPPort, LoginUser = pLoginUser, LoginPswd = pLoginPswd, VideoOutNum = pVideoOutNum, SoundOutNum = pSoundOutNum WHERE AssertID = pAssertID;
	END IF;
END //
DELIMITER ;
