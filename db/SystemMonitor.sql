-- System monitor: CSystemMonitor, CSystemMonitorEntity.
DROP TABLE IF EXISTS SystemMonitor;
CREATE TABLE SystemMonitor (
	ID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	IP varchar(50),
	ConnectState varchar(50),
	PingValue varchar(50),
	CPUUse varchar(50),
	MemoryUse varchar(50),
	HardDisk varchar(200),
	MonitorDate datetime
);

DROP PROCEDURE IF EXISTS SystemMonitorSelDel_sp;
DELIMITER //
-- pArg: the ID ('EXISTS', 'ONE', 'DELETE'), the IP ('LOADBYIP') or the page index ('PAGE', 1 first);
-- pSize: the page size.
CREATE PROCEDURE SystemMonitorSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(50), IN pSize int)
BEGIN
	DECLARE vSkip int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM SystemMonitor;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM SystemMonitor WHERE ID = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM SystemMonitor WHERE ID = pArg;
	ELSEIF pMode = 'PAGE' THEN
		SET vSkip = (pArg - 1) * pSize;
		SELECT * FROM SystemMonitor ORDER BY ID LIMIT vSkip, pSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM SystemMonitor ORDER BY ID;
	ELSEIF pMode = 'LOADBYIP' THEN
		SELECT * FROM SystemMonitor WHERE IP = pArg ORDER BY MonitorDate DESC, ID DESC;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM SystemMonitor WHERE ID = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS SystemMonitorNewEdt_sp;
DELIMITER //
CREATE PROCEDURE SystemMonitorNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pID int,
	IN pIP varchar(50), IN pConnectState varchar(50), IN pPingValue varchar(50), IN pCPUUse varchar(50),
	IN pMemoryUse varchar(50), IN pHardDisk varchar(200), IN pMonitorDate datetime, IN pNewCode int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO SystemMonitor (IP, ConnectState, PingValue, CPUUse, MemoryUse, HardDisk, MonitorDate)
		VALUES (pIP, pConnectState, pPingValue, pCPUUse, pMemoryUse, pHardDisk, pMonitorDate);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE SystemMonitor SET IP = pIP, ConnectState = pConnectState, PingValue = pPingValue, CPUUse = pCPUUse,
			MemoryUse = pMemoryUse, HardDisk = pHardDisk, MonitorDate = pMonitorDate
		WHERE ID = pID;
	END IF;
END //
DELIMITER ;
