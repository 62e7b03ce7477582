-- Assets: CDataAssert, CDataAssertEntity (their detail records live in the Dict* tables).
DROP TABLE IF EXISTS DataAssert;
CREATE TABLE DataAssert (
	AssertID varchar(50) NOT NULL PRIMARY KEY,
	AssertLevel int,
	AssertUpperAssetID varchar(50),
	AssertTypeID int,
	StatusID varchar(50),
	CustomerID varchar(50),
	AssertBrand varchar(100),
	AssertOwner varchar(100),
	AssertClass varchar(50),
	DefendMethod varchar(100),
	AssertName varchar(100),
	AssertValue decimal(18,2),
	ImageLink varchar(255),
	VideoLink varchar(255),
	AudioLink varchar(255),
	Temperature varchar(50),
	Humidity varchar(50),
	Lighteness varchar(50),
	Address varchar(255),
	Reference varchar(255),
	Restriction varchar(255),
	Expression varchar(1000),
	CanControl tinyint(1),
	MarkKey datetime,
	DBAddress varchar(255)
);

DROP PROCEDURE IF EXISTS DataAssertSelDel_sp;
DELIMITER //
-- pArg: the AssertID ('EXISTS', 'ONE', 'DELETE', 'MKEY', 'E'), the name ('EXISTSNAME', 'LOADNAME',
-- 'BYASSERTNAME', 'DOORID', 'GETASSERTID'), the upper asset or room ('BYGROUPID', 'BYGROUPIDAndName',
-- 'LIST', 'UANDC', 'CANCONTROL', 'JIEDIAN', 'ZHONGDUAN', 'IDANDTYPE', 'OOT', 'NOTCONFIG', 'CAM',
-- 'CAMBYROOMID'), the room name ('GROUPANDASSERTNAME'), the customer ('CONE'), the type ('TOPTYPEID1',
-- 'BYTYPEID'), the connection IP ('GETID') or the page index ('PAGE', 1 first).
-- pArg2: the asset name, upper group name, class, type, connection port or page size.
-- pArg3, pArg4: the port type and the asset type ('GETID').
CREATE PROCEDURE DataAssertSelDel_sp(IN pLang varchar(10), IN pMode varchar(30), IN pArg varchar(200),
	IN pArg2 varchar(200), IN pArg3 varchar(200), IN pArg4 varchar(200))
BEGIN
	DECLARE vSkip int;
	DECLARE vSize int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM DataAssert;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM DataAssert WHERE AssertID = pArg;
	ELSEIF pMode = 'EXISTSNAME' THEN
		SELECT COUNT(*) FROM DataAssert WHERE AssertName = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM DataAssert WHERE AssertID = pArg;
	ELSEIF pMode = 'LOADNAME' OR pMode = 'BYASSERTNAME' THEN
		SELECT * FROM DataAssert WHERE AssertName = pArg ORDER BY AssertID;
	ELSEIF pMode = 'TOPTYPEID1' THEN
		SELECT * FROM DataAssert WHERE AssertTypeID = pArg ORDER BY AssertID LIMIT 1;
	ELSEIF pMode = 'PAGE' THEN
		SET vSize = pArg2;
		SET vSkip = (pArg - 1) * vSize;
		SELECT * FROM DataAssert ORDER BY AssertID LIMIT vSkip, vSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM DataAssert ORDER BY AssertID;
	ELSEIF pMode = 'DOORID' THEN
		SELECT AssertID FROM DataAssert WHERE AssertName = pArg ORDER BY AssertID LIMIT 1;
	ELSEIF pMode = 'MKEY' THEN
		SELECT MarkKey FROM DataAssert WHERE AssertID = pArg;
	ELSEIF pMode = 'E' THEN
		SELECT Expression FROM DataAssert WHERE AssertID = pArg;
	ELSEIF pMode = 'CONE' THEN
		SELECT * FROM DataAssert WHERE CustomerID = pArg ORDER BY AssertID;
	ELSEIF pMode = 'BYTYPEID' THEN
		SELECT * FROM DataAssert WHERE AssertTypeID = pArg ORDER BY AssertID;
	ELSEIF pMode = 'BYGROUPID' OR pMode = 'LIST' THEN
		SELECT * FROM DataAssert WHERE AssertUpperAssetID = pArg ORDER BY AssertID;
	ELSEIF pMode = 'BYGROUPIDAndName' THEN
		SELECT * FROM DataAssert WHERE AssertUpperAssetID = pArg AND AssertName = pArg2 ORDER BY AssertID;
	ELSEIF pMode = 'GROUPANDASSERTNAME' THEN
		SELECT a.*, g.AssertGroupName FROM DataAssert a JOIN DataAssertGroup g ON g.AssertGroupID = a.AssertUpperAssetID
		WHERE g.AssertGroupName = pArg AND a.AssertName = pArg2 ORDER BY a.AssertID;
	ELSEIF pMode = 'GETASSERTID' THEN
		SELECT a.AssertID, a.AssertName, g.AssertGroupID, g.AssertGroupName, g.GroupUpperAssetID
		FROM DataAssert a JOIN DataAssertGroup g ON g.AssertGroupID = a.AssertUpperAssetID
		WHERE a.AssertName = pArg AND g.AssertGroupName = pArg2 ORDER BY a.AssertID;
	ELSEIF pMode = 'UANDC' THEN
		SELECT * FROM DataAssert WHERE AssertUpperAssetID = pArg AND AssertClass = pArg2 ORDER BY AssertID;
	ELSEIF pMode = 'CANCONTROL' THEN
		SELECT * FROM DataAssert WHERE AssertUpperAssetID = pArg AND CanControl = 1 ORDER BY AssertID;
	ELSEIF pMode IN ('JIEDIAN', 'ZHONGDUAN', 'IDANDTYPE', 'OOT') THEN
		SELECT * FROM DataAssert WHERE AssertUpperAssetID = pArg AND AssertTypeID = pArg2 ORDER BY AssertID;
	ELSEIF pMode = 'NOTCONFIG' THEN
		-- the room's assets that no device port is connected to yet
		SELECT * FROM DataAssert a WHERE a.AssertUpperAssetID = pArg
			AND NOT EXISTS (SELECT 1 FROM DevPortInfo p WHERE p.PortConnAssertID = a.AssertID) ORDER BY a.AssertID;
	ELSEIF pMode = 'CAM' OR pMode = 'CAMBYROOMID' THEN
		-- the room's cameras: assets connected to a port of a DVR, with that DVR's address and login
		SELECT a.AssertID, a.AssertName, p.PortNum, p.PortType, d.AssertID AS DvrAssertID, d.DvrName, d.DvrIP,
			d.DvrPort, d.DvrUserName, d.DvrPassword, d.DvrFactory
		FROM DataAssert a JOIN DevPortInfo p ON p.PortConnAssertID = a.AssertID JOIN DictDVR d ON d.AssertID = p.AssertID
		WHERE a.AssertUpperAssetID = pArg ORDER BY a.AssertID;
	ELSEIF pMode = 'GETID' THEN
		-- the asset of the given type connected to the given port of the device at the given IP
		SELECT a.AssertID FROM DataAssert a JOIN DevPortInfo p ON p.PortConnAssertID = a.AssertID
		WHERE p.PortNum = pArg2 AND p.PortType = pArg3 AND a.AssertTypeID = pArg4
			AND p.AssertID IN (SELECT AssertID FROM Dict7188 WHERE IP = pArg UNION SELECT AssertID FROM DictDVR WHERE DvrIP = pArg)
		ORDER BY a.AssertID LIMIT 1;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM DataAssert WHERE AssertID = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS DataAssertNewEdt_sp;
DELIMITER //
-- EDIT finds the row by pAssertID and gives it the key pNewCode (the loaded key unless changed).
CREATE PROCEDURE DataAssertNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pAssertID varchar(50),
	IN pAssertLevel int, IN pAssertUpperAssetID varchar(50), IN pAssertTypeID int, IN pStatusID varchar(50),
	IN pCustomerID varchar(50), IN pAssertBrand varchar(100), IN pAssertOwner varchar(100), IN pAssertClass varchar(50),
	IN pDefendMethod varchar(100), IN pAssertName varchar(100), IN pAssertValue decimal(18,2), IN pImageLink varchar(255),
	IN pVideoLink varchar(255), IN pAudioLink varchar(255), IN pTemperature varchar(50), IN pHumidity varchar(50),
	IN pLighteness varchar(50), IN pAddress varchar(255), IN pReference varchar(255), IN pRestriction varchar(255),
	IN pExpression varchar(1000), IN pCanControl tinyint, IN pMarkKey datetime, IN pDBAddress varchar(255),
	IN pNewCode varchar(50))
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO DataAssert (AssertID, AssertLevel, AssertUpperAssetID, AssertTypeID, StatusID, CustomerID, AssertBrand,
			AssertOwner, AssertClass, DefendMethod, AssertName, AssertValue, ImageLink, VideoLink, AudioLink, Temperature,
			Humidity, Lighteness, Address, Reference, Restriction, Expression, CanControl, MarkKey, DBAddress)
		VALUES (pAssertID, pAssertLevel, pAssertUpperAssetID, pAssertTypeID, pStatusID, pCustomerID, pAssertBrand,
			pAssertOwner, pAssertClass, pDefendMethod, pAssertName, pAssertValue, pImageLink, pVideoLink, pAudioLink, pTemperature,
			pHumidity, pLighteness, pAddress, pReference, pRestriction, pExpression, pCanControl, pMarkKey, pDBAddress);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE DataAssert SET AssertID = IFNULL(NULLIF(pNewCode, ''), pAssertID), AssertLevel = pAssertLevel,
			AssertUpperAssetID = pAssertUpperAssetID, AssertTypeID = pAssertTypeID, StatusID = pStatusID,
			CustomerID = pCustomerID, AssertBrand = pAssertBrand, AssertOwner = pAssertOwner, AssertClass = pAssertClass,
			DefendMethod = pDefendMethod, AssertName = pAssertName, AssertValue = pAssertValue, ImageLink = pImageLink,
			VideoLink = pVideoLink, AudioLink = pAudioLink, Temperature = pTemperature, Humidity = pHumidity,
			Lighteness = pLighteness, Address = pAddress, Reference = pReference, Restriction = pRestriction,
			Expression = pExpression, CanControl = pCanControl, MarkKey = pMarkKey, DBAddress = pDBAddress
		WHERE AssertID = pAssertID;
	END IF;
END //
DELIMITER ;
