-- Precision air-conditioner readings: CDataExactAC, CDataExactACEntity. DeviceID is an AssertID; a
-- room is the asset group that holds it (DataAssert.AssertUpperAssetID).
DROP TABLE IF EXISTS DataExactAC;
CREATE TABLE DataExactAC (
	AirID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	DeviceID varchar(50),
	AirTm decimal(10,2),
	AirHm decimal(10,2),
	AirStatus varchar(50),
	CurrentlySetTm decimal(10,2),
	CurrentlySetHm decimal(10,2),
	AirCondiDT datetime
);

DROP PROCEDURE IF EXISTS DataExactACSelDel_sp;
DELIMITER //
-- pArg: the AirID ('EXISTS', 'ONE', 'DELETE'), the device ('TOP1', 'TOP10'), the room ('TOP20',
-- 'NEWTOP10'), a WHERE fragment such as "AND DeviceID = 'A1'" ('VW') or the page index ('PAGE',
-- 1 first); pSize: the page size.
CREATE PROCEDURE DataExactACSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(4000), IN pSize int)
BEGIN
	DECLARE vSkip int;
	DECLARE vTop int DEFAULT IF(pMode = 'TOP20', 20, 10);
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM DataExactAC;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM DataExactAC WHERE AirID = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM DataExactAC WHERE AirID = pArg;
	ELSEIF pMode = 'TOP1' THEN
		SELECT * FROM DataExactAC WHERE DeviceID = pArg ORDER BY AirCondiDT DESC, AirID DESC LIMIT 1;
	ELSEIF pMode = 'TOP10' THEN
		SELECT * FROM DataExactAC WHERE DeviceID = pArg ORDER BY AirCondiDT DESC, AirID DESC LIMIT 10;
	ELSEIF pMode = 'TOP20' OR pMode = 'NEWTOP10' THEN
		SELECT d.* FROM DataExactAC d JOIN DataAssert a ON a.AssertID = d.DeviceID
		WHERE a.AssertUpperAssetID = pArg
		ORDER BY d.AirCondiDT DESC, d.AirID DESC LIMIT vTop;
	ELSEIF pMode = 'VW' THEN
		SET @sql = CONCAT('SELECT * FROM DataExactAC WHERE 1=1 ', IFNULL(pArg, ''), ' ORDER BY AirCondiDT DESC, AirID DESC');
		PREPARE stmt FROM @sql;
		EXECUTE stmt;
		DEALLOCATE PREPARE stmt;
	ELSEIF pMode = 'PAGE' THEN
		SET vSkip = (pArg - 1) * pSize;
		SELECT * FROM DataExactAC ORDER BY AirID LIMIT vSkip, pSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM DataExactAC ORDER BY AirID;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM DataExactAC WHERE AirID = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS DataExactACNewEdt_sp;
DELIMITER //
CREATE PROCEDURE DataExactACNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pAirID int,
	IN pDeviceID varchar(50), IN pAirTm decimal(10,2), IN pAirHm decimal(10,2), IN pAirStatus varchar(50),
	IN pCurrentlySetTm decimal(10,2), IN pCurrentlySetHm decimal(10,2), IN pAirCondiDT datetime, IN pNewCode int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO DataExactAC (DeviceID, AirTm, AirHm, AirStatus, CurrentlySetTm, CurrentlySetHm, AirCondiDT)
		VALUES (pDeviceID, pAirTm, pAirHm, pAirStatus, pCurrentlySetTm, pCurrentlySetHm, pAirCondiDT);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE DataExactAC SET DeviceID = pDeviceID, AirTm = pAirTm, AirHm = pAirHm, AirStatus = pAirStatus,
			CurrentlySetTm = pCurrentlySetTm, CurrentlySetHm = pCurrentlySetHm, AirCondiDT = pAirCondiDT
		WHERE AirID = pAirID;
	END IF;
END //
DELIMITER ;
