-- Infrared learning details of an asset: CDictInfraredStudy, CDictInfraredStudyEntity.
DROP TABLE IF EXISTS DictInfraredStudy;
CREATE TABLE DictInfraredStudy (
	AssertID varchar(50) NOT NULL PRIMARY KEY,
	LogoLink varchar(255),
	UpdPort int,
	AssertCode varchar(50),
	ComName varchar(20),
	BaudRate int,
	ByteSize int,
	Parity varchar(10),
	StopBits int,
	ReadTimeout int,
	_Key varchar(100)
);

DROP PROCEDURE IF EXISTS DictInfraredStudySelDel_sp;
DELIMITER //
-- pArg: the AssertID ('EXISTS', 'ONE', 'DETAIL', 'DELETE', 'DELETE_DETAIL').
CREATE PROCEDURE DictInfraredStudySelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(100), IN pArg2 varchar(100))
BEGIN
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM DictInfraredStudy;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM DictInfraredStudy WHERE AssertID = pArg;
	ELSEIF pMode = 'ONE' OR pMode = 'DETAIL' THEN
		SELECT * FROM DictInfraredStudy WHERE AssertID = pArg;
	ELSEIF pMode = 'DELETE' OR pMode = 'DELETE_DETAIL' THEN
		DELETE FROM DictInfraredStudy WHERE AssertID = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS DictInfraredStudyNewEdt_sp;
DELIMITER //
CREATE PROCEDURE DictInfraredStudyNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pAssertID varchar(50), IN pLogoLink varchar(255), IN pUpdPort int, IN pAssertCode varchar(50), IN pComName varchar(20), IN pBaudRate int, IN pByteSize int, IN pParity varchar(10), IN pStopBits int, IN pReadTimeout int, IN p_Key varchar(100))
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO DictInfraredStudy (AssertID, LogoLink, UpdPort, AssertCode, ComName, BaudRate, ByteSize, Parity, StopBits, ReadTimeout, _Key) VALUES (pAssertID, pLogoLink, pUpdPort, pAssertCode, pComName, pBaudRate, pByteSize, pParity, pStopBits, pReadTimeout, p_Key);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE DictInfraredStudy SET LogoLink = pLogoLink, UpdPort = pUpdPort, AssertCode = pAssertCode, ComName = pComName, BaudRate = pBaudRate, ByteSize = pByteSize, Parity = pParity, StopBits = pStopBits, ReadTimeout = pReadTimeout, _Key = p_Key WHERE AssertID = pAssertID;
	END IF;
END //
DELIMITER ;
