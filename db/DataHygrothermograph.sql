-- Temperature and humidity readings: CDataHygrothermograph, CDataHygrothermographEntity. DeviceID is
-- an AssertID; a room is the asset group that holds it (DataAssert.AssertUpperAssetID).
DROP TABLE IF EXISTS DataHygrothermograph;
CREATE TABLE DataHygrothermograph (
	RecordID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	DeviceID varchar(50),
	Temperature decimal(10,2),
	Hunidty decimal(10,2),
	TmRecordDT datetime
);

DROP PROCEDURE IF EXISTS DataHygrothermographSelDel_sp;
DELIMITER //
-- pArg: the RecordID ('EXISTS', 'ONE', 'DELETE'), the device ('TOP1', 'TOP10'), the room ('TOP20',
-- 'NEWTOP10'), a WHERE fragment such as "AND DeviceID = 'H1'" ('VW'), the number of devices
-- ('HSHARE'), the first time ('AVGTH', 'ONEAVGTH') or the page index ('PAGE', 1 first);
-- pArg2: the page size or the last time; pArg3: the device ('ONEAVGTH').
CREATE PROCEDURE DataHygrothermographSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(4000),
	IN pArg2 varchar(100), IN pArg3 varchar(100))
BEGIN
	DECLARE vSkip int;
	DECLARE vSize int;
	DECLARE vTop int DEFAULT IF(pMode = 'TOP20', 20, 10);
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM DataHygrothermograph;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM DataHygrothermograph WHERE RecordID = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM DataHygrothermograph WHERE RecordID = pArg;
	ELSEIF pMode = 'TOP1' THEN
		SELECT * FROM DataHygrothermograph WHERE DeviceID = pArg ORDER BY TmRecordDT DESC, RecordID DESC LIMIT 1;
	ELSEIF pMode = 'TOP10' THEN
		SELECT * FROM DataHygrothermograph WHERE DeviceID = pArg ORDER BY TmRecordDT DESC, RecordID DESC LIMIT 10;
	ELSEIF pMode = 'TOP20' OR pMode = 'NEWTOP10' THEN
		SELECT d.* FROM DataHygrothermograph d JOIN DataAssert a ON a.AssertID = d.DeviceID
		WHERE a.AssertUpperAssetID = pArg
		ORDER BY d.TmRecordDT DESC, d.RecordID DESC LIMIT vTop;
	ELSEIF pMode = 'VW' THEN
		SET @sql = CONCAT('SELECT * FROM DataHygrothermograph WHERE 1=1 ', IFNULL(pArg, ''), ' ORDER BY TmRecordDT DESC, RecordID DESC');
		PREPARE stmt FROM @sql;
		EXECUTE stmt;
		DEALLOCATE PREPARE stmt;
	ELSEIF pMode = 'HSHARE' THEN
		-- the newest reading of each device, for as many devices as asked
		SET vSize = pArg;
		SELECT d.* FROM DataHygrothermograph d
		WHERE d.RecordID = (SELECT n.RecordID FROM DataHygrothermograph n WHERE n.DeviceID = d.DeviceID
			ORDER BY n.TmRecordDT DESC, n.RecordID DESC LIMIT 1)
		ORDER BY d.TmRecordDT DESC, d.RecordID DESC LIMIT vSize;
	ELSEIF pMode = 'TTOP1' THEN
		SELECT MAX(Temperature) FROM DataHygrothermograph;
	ELSEIF pMode = 'HTOP1' THEN
		SELECT MAX(Hunidty) FROM DataHygrothermograph;
	ELSEIF pMode = 'TLOWTOP1' THEN
		SELECT MIN(Temperature) FROM DataHygrothermograph;
	ELSEIF pMode = 'HLOWTOP1' THEN
		SELECT MIN(Hunidty) FROM DataHygrothermograph;
	ELSEIF pMode = 'AVGTH' OR pMode = 'ONEAVGTH' THEN
		-- the average temperature and humidity of each device (or of the one device) between the two times
		SELECT DeviceID, AVG(Temperature) AS Temperature, AVG(Hunidty) AS Hunidty FROM DataHygrothermograph
		WHERE TmRecordDT >= pArg AND TmRecordDT <= pArg2 AND (pMode = 'AVGTH' OR DeviceID = pArg3)
		GROUP BY DeviceID ORDER BY DeviceID;
	ELSEIF pMode = 'PAGE' THEN
		SET vSize = pArg2;
		SET vSkip = (pArg - 1) * vSize;
		SELECT * FROM DataHygrothermograph ORDER BY RecordID LIMIT vSkip, vSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM DataHygrothermograph ORDER BY RecordID;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM DataHygrothermograph WHERE RecordID = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS DataHygrothermographNewEdt_sp;
DELIMITER //
CREATE PROCEDURE DataHygrothermographNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pRecordID int,
	IN pDeviceID varchar(50), IN pTemperature decimal(10,2), IN pHunidty decimal(10,2), IN pTmRecordDT datetime, IN pNewCode int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO DataHygrothermograph (DeviceID, Temperature, Hunidty, TmRecordDT)
		VALUES (pDeviceID, pTemperature, pHunidty, pTmRecordDT);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE DataHygrothermograph SET DeviceID = pDeviceID, Temperature = pTemperature, Hunidty = pHunidty,
			TmRecordDT = pTmRecordDT
		WHERE RecordID = pRecordID;
	END IF;
END //
DELIMITER ;
