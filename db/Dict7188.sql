-- 7188 controller details of an asset: CDict7188, CDict7188Entity.
DROP TABLE IF EXISTS Dict7188;
CREATE TABLE Dict7188 (
	AssertID varchar(50) NOT NULL PRIMARY KEY,
	IP varchar(50),
	LocalPort varchar(20),
	RemotePort varchar(20),
	STX varchar(20),
	ETX varchar(20)
);

DROP PROCEDURE IF EXISTS Dict7188SelDel_sp;
DELIMITER //
-- pArg: the AssertID ('EXISTS', 'ONE', 'DETAIL', 'DELETE', 'DELETE_DETAIL') or the IP ('BYIP').
CREATE PROCEDURE Dict7188SelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(100), IN pArg2 varchar(100))
BEGIN
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM Dict7188;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM Dict7188 WHERE AssertID = pArg;
	ELSEIF pMode = 'ONE' OR pMode = 'DETAIL' THEN
		SELECT * FROM Dict7188 WHERE AssertID = pArg;
	ELSEIF pMode = 'INFO' THEN
		SELECT d.*, a.AssertName, a.AssertUpperAssetID FROM Dict7188 d LEFT JOIN DataAssert a ON a.AssertID = d.AssertID ORDER BY d.AssertID;
	ELSEIF pMode = 'BYIP' THEN
		SELECT AssertID FROM Dict7188 WHERE IP = pArg ORDER BY AssertID LIMIT 1;
	ELSEIF pMode = 'DELETE' OR pMode = 'DELETE_DETAIL' THEN
		DELETE FROM Dict7188 WHERE AssertID = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS Dict7188NewEdt_sp;
DELIMITER //
CREATE PROCEDURE Dict7188NewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pAssertID varchar(50), IN pIP varchar(50), IN pLocalPort varchar(20), IN pRemotePort varchar(20), IN pSTX varchar(20), IN pETX varchar(20))
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO Dict7188 (AssertID, IP, LocalPort, RemotePort, STX, ETX) VALUES (pAssertID, pIP, pLocalPort, pRemotePort, pSTX, pETX);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE Dict7188 SET IP = pIP, LocalPort = pLocalPort, RemotePort = pRemotePort, STX = pSTX, ETX = pETX WHERE AssertID = pAssertID;
	END IF;
END //
DELIMITER ;
