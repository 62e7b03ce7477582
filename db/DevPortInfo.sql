-- Device ports: CDevPortInfo, CDevPortInfoEntity, CDevPortInfos. A port of an N asset (AssertID, e.g. a DVR)
-- connected to a T asset (PortConnAssertID, e.g. a camera) on channel PortNum. CDictDVR joins this table too.
DROP TABLE IF EXISTS DevPortInfo;
CREATE TABLE DevPortInfo (
	SeqNO int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	AssertID varchar(50),
	PortNum varchar(50),
	PortType varchar(50),
	PortConnAssertID varchar(50),
	CreateDate datetime
);

DROP PROCEDURE IF EXISTS DevPortInfoSelDel_sp;
DELIMITER //
-- pArg: the SeqNO ('EXISTS', 'ONE', 'DELETE'), the N asset ('N', 'DELETE2', 'EXISTS2', 'ONE2', 'NIDNUM'), the
-- T asset ('T', 'GETCAMDVR'), the camera's asset group ('CamList'), the camera's name ('CamInfo'), the DVR's IP
-- ('CAMDVR'), an asset type ('TN' the N asset's, optional; 'TTYPEID' the T asset's) or the page index ('PAGE', 1 first);
-- pArg2: the T asset ('EXISTS2', 'ONE2'), the channel ('CAMDVR', 'NIDNUM') or the page size.
CREATE PROCEDURE DevPortInfoSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(100), IN pArg2 varchar(100))
BEGIN
	DECLARE vSkip int;
	DECLARE vSize int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM DevPortInfo;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM DevPortInfo WHERE SeqNO = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM DevPortInfo WHERE SeqNO = pArg;
	ELSEIF pMode = 'EXISTS2' THEN
		SELECT COUNT(*) FROM DevPortInfo WHERE AssertID = pArg AND PortConnAssertID = pArg2;
	ELSEIF pMode = 'ONE2' THEN
		SELECT * FROM DevPortInfo WHERE AssertID = pArg AND PortConnAssertID = pArg2;
	ELSEIF pMode = 'PAGE' THEN
		SET vSize = pArg2;
		SET vSkip = (pArg - 1) * vSize;
		SELECT * FROM DevPortInfo ORDER BY SeqNO LIMIT vSkip, vSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM DevPortInfo ORDER BY SeqNO;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM DevPortInfo WHERE SeqNO = pArg;
	ELSEIF pMode = 'DELETE2' THEN
		DELETE FROM DevPortInfo WHERE AssertID = pArg;
	ELSEIF pMode IN ('CamList', 'CamInfo', 'GETCAMDVR') THEN
		-- the camera (T asset) with its channel on the DVR and the DVR's address and account
		SELECT t.AssertID AS CamAssertID, t.AssertName AS CamAssertName, p.SeqNO, p.AssertID, p.PortNum, p.PortType,
			p.PortConnAssertID, d.DvrName, d.DvrIP, d.DvrPort, d.DvrUserName, d.DvrPassword
		FROM DevPortInfo p JOIN DictDVR d ON d.AssertID = p.AssertID JOIN DataAssert t ON t.AssertID = p.PortConnAssertID
		WHERE (pMode = 'CamList' AND t.AssertUpperAssetID = pArg) OR (pMode = 'CamInfo' AND t.AssertName = pArg)
			OR (pMode = 'GETCAMDVR' AND t.AssertID = pArg)
		ORDER BY d.DvrIP, p.PortNum + 0, p.SeqNO;
	ELSEIF pMode = 'CAMDVR' THEN
		SELECT p.PortConnAssertID, t.AssertName AS CamAssertName, p.SeqNO, p.AssertID, p.PortNum, d.DvrName, d.DvrIP
		FROM DevPortInfo p JOIN DictDVR d ON d.AssertID = p.AssertID LEFT JOIN DataAssert t ON t.AssertID = p.PortConnAssertID
		WHERE d.DvrIP = pArg AND p.PortNum = pArg2;
	ELSEIF pMode IN ('T', 'N', 'TN', 'NIDNUM', 'TTYPEID') THEN
		-- the ports with the names of both assets
		SELECT p.*, n.AssertName AS NAssertName, n.AssertTypeID AS NAssertTypeID, t.AssertName AS TAssertName,
			t.AssertTypeID AS TAssertTypeID
		FROM DevPortInfo p LEFT JOIN DataAssert n ON n.AssertID = p.AssertID LEFT JOIN DataAssert t ON t.AssertID = p.PortConnAssertID
		WHERE (pMode = 'T' AND p.PortConnAssertID = pArg) OR (pMode = 'N' AND p.AssertID = pArg)
			OR (pMode = 'TN' AND (pArg IS NULL OR n.AssertTypeID = pArg))
			OR (pMode = 'NIDNUM' AND p.AssertID = pArg AND p.PortNum = pArg2)
			OR (pMode = 'TTYPEID' AND t.AssertTypeID = pArg)
		ORDER BY p.AssertID, p.PortNum + 0, p.SeqNO;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS DevPortInfoNewEdt_sp;
DELIMITER //
-- Returns the row's SeqNO (Save(CDAL, true) reads it).
CREATE PROCEDURE DevPortInfoNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pSeqNO int,
	IN pAssertID varchar(50), IN pPortNum varchar(50), IN pPortType varchar(50), IN pPortConnAssertID varchar(50),
	IN pCreateDate datetime, IN pNewCode int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO DevPortInfo (AssertID, PortNum, PortType, PortConnAssertID, CreateDate)
		VALUES (pAssertID, pPortNum, pPortType, pPortConnAssertID, pCreateDate);
		SELECT LAST_INSERT_ID();
	ELSEIF pAction = 'EDIT' THEN
		UPDATE DevPortInfo SET AssertID = pAssertID, PortNum = pPortNum, PortType = pPortType,
			PortConnAssertID = pPortConnAssertID, CreateDate = pCreateDate
		WHERE SeqNO = pSeqNO;
		SELECT pSeqNO;
	END IF;
END //
DELIMITER ;
