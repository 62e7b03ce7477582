-- Water sensor details of an asset: CDictWater, CDictWaterEntity.
DROP TABLE IF EXISTS DictWater;
CREATE TABLE DictWater (
	AssertID varchar(50) NOT NULL PRIMARY KEY,
	LogoLink varchar(255),
	UpdPort int,
	AssertCode varchar(50)
);

DROP PROCEDURE IF EXISTS DictWaterSelDel_sp;
DELIMITER //
-- pArg: the AssertID ('EXISTS', 'ONE', 'DETAIL', 'DELETE', 'DELETE_DETAIL').
CREATE PROCEDURE DictWaterSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(100), IN pArg2 varchar(100))
BEGIN
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM DictWater;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM DictWater WHERE AssertID = pArg;
	ELSEIF pMode = 'ONE' OR pMode = 'DETAIL' THEN
		SELECT * FROM DictWater WHERE AssertID = pArg;
	ELSEIF pMode = 'DELETE' OR pMode = 'DELETE_DETAIL' THEN
		DELETE FROM DictWater WHERE AssertID = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS DictWaterNewEdt_sp;
DELIMITER //
CREATE PROCEDURE DictWaterNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pAssertID varchar(50), IN pLogoLink varchar(255), IN pUpdPort int, IN pAssertCode varchar(50))
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO DictWater (AssertID, LogoLink, UpdPort, AssertCode) VALUES (pAssertID, pLogoLink, pUpdPort, pAssertCode);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE DictWater SET LogoLink = pLogoLink, UpdPort = pUpdPort, AssertCode = pAssertCode WHERE AssertID = pAssertID;
	END IF;
END //
DELIMITER ;
