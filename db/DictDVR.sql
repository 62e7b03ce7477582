-- DVR details of an asset: CDictDVR, CDictDVREntity.
DROP TABLE IF EXISTS DictDVR;
CREATE TABLE DictDVR (
	AssertID varchar(50) NOT NULL PRIMARY KEY,
	DvrName varchar(100),
	DvrVideoIn int,
	DvrVideoOut int,
	DvrAlarmIn int,
	DvrAlarmOut int,
	DvrSoundIn int,
	DvrSoundOut int,
	DvrFactory varchar(50),
	DvrIP varchar(50),
	DvrUserName varchar(50),
	DvrPassword varchar(50),
	DvrPort int
);

DROP PROCEDURE IF EXISTS DictDVRSelDel_sp;
DELIMITER //
-- pArg: the AssertID ('EXISTS', 'ONE', 'DETAIL', 'DELETE', 'DELETE_DETAIL').
CREATE PROCEDURE DictDVRSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(100), IN pArg2 varchar(100))
BEGIN
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM DictDVR;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM DictDVR WHERE AssertID = pArg;
	ELSEIF pMode = 'ONE' OR pMode = 'DETAIL' THEN
		SELECT * FROM DictDVR WHERE AssertID = pArg;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM DictDVR ORDER BY AssertID;
	ELSEIF pMode = 'DELETE' OR pMode = 'DELETE_DETAIL' THEN
		DELETE FROM DictDVR WHERE AssertID = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS DictDVRNewEdt_sp;
DELIMITER //
CREATE PROCEDURE DictDVRNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pAssertID varchar(50), IN pDvrName varchar(100), IN pDvrVideoIn int, IN pDvrVideoOut int, IN pDvrAlarmIn int, IN pDvrAlarmOut int, IN pDvrSoundIn int, IN pDvrSoundOut int, IN pDvrFactory varchar(50), IN pDvrIP varchar(50), IN pDvrUserName varchar(50), IN pDvrPassword varchar(50), IN pDvrPort int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO DictDVR (AssertID, DvrName, DvrVideoIn, DvrVideoOut, DvrAlarmIn, DvrAlarmOut, DvrSoundIn, DvrSoundOut, DvrFactory, DvrIP, DvrUserName, DvrPassword, DvrPort) VALUES (pAssertID, pDvrName, pDvrVideoIn, pDvrVideoOut, pDvrAlarmIn, pDvrAlarmOut, pDvrSoundIn, pDvrSoundOut, pDvrFactory, pDvrIP, pDvrUserName, pDvrPassword, pDvrPort);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE DictDVR SET DvrName = pDvrName, DvrVideoIn = pDvrVideoIn, DvrVideoOut = pDvrVideoOut, DvrAlarmIn = pDvrAlarmIn, DvrAlarmOut = pDvrAlarmOut, DvrSoundIn = pDvrSoundIn, DvrSoundOut = pDvrSoundOut, DvrFactory = pDvrFactory, DvrIP = pDvrIP, DvrUserName = pDvrUserName, DvrPassword = pDvrPassword, DvrPort = pDvrPort WHERE AssertID = pAssertID;
	END IF;
END //
DELIMITER ;
