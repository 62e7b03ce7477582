-- UPS readings: CDataUPS, CDataUPSEntity. DeviceID is an AssertID; a room is the asset group that
-- holds it (DataAssert.AssertUpperAssetID).
DROP TABLE IF EXISTS DataUPS;
CREATE TABLE DataUPS (
	UPSID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	DeviceID varchar(50),
	OnOffStatus tinyint,
	PowerStatus varchar(50),
	BatteryTime decimal(18,4),
	BatteryStatus varchar(50),
	ChargeStatus varchar(50),
	BatteryTm decimal(18,4),
	EnvironmentTm decimal(18,4),
	BatteryVoltage decimal(18,4),
	OutputFrequency decimal(18,4),
	UPSDT datetime,
	InputVoltageA decimal(18,4), InputVoltageB decimal(18,4), InputVoltageC decimal(18,4),
	OutputVoltageA decimal(18,4), OutputVoltageB decimal(18,4), OutputVoltageC decimal(18,4),
	OutputCurrentA decimal(18,4), OutputCurrentB decimal(18,4), OutputCurrentC decimal(18,4),
	IntputVoltage decimal(18,4),
	OutputVoltage decimal(18,4),
	FaultInputVoltage decimal(18,4),
	LoadFactor varchar(50),
	IntputFrequency decimal(18,4),
	UPSStatus varchar(50)
);

DROP PROCEDURE IF EXISTS DataUPSSelDel_sp;
DELIMITER //
-- pArg: the UPSID ('EXISTS', 'ONE', 'DELETE'), the device ('TOP1', 'TOP10'), the room ('TOP20',
-- 'NEWTOP10'), a WHERE fragment such as "AND DeviceID = 'U1'" ('VW') or the page index ('PAGE',
-- 1 first); pSize: the page size.
CREATE PROCEDURE DataUPSSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(4000), IN pSize int)
BEGIN
	DECLARE vSkip int;
	DECLARE vTop int DEFAULT IF(pMode = 'TOP20', 20, 10);
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM DataUPS;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM DataUPS WHERE UPSID = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM DataUPS WHERE UPSID = pArg;
	ELSEIF pMode = 'TOP1' THEN
		SELECT * FROM DataUPS WHERE DeviceID = pArg ORDER BY UPSDT DESC, UPSID DESC LIMIT 1;
	ELSEIF pMode = 'TOP10' THEN
		SELECT * FROM DataUPS WHERE DeviceID = pArg ORDER BY UPSDT DESC, UPSID DESC LIMIT 10;
	ELSEIF pMode = 'TOP20' OR pMode = 'NEWTOP10' THEN
		SELECT d.* FROM DataUPS d JOIN DataAssert a ON a.AssertID = d.DeviceID
		WHERE a.AssertUpperAssetID = pArg
		ORDER BY d.UPSDT DESC, d.UPSID DESC LIMIT vTop;
	ELSEIF pMode = 'VW' THEN
		SET @sql = CONCAT('SELECT * FROM DataUPS WHERE 1=1 ', IFNULL(pArg, ''), ' ORDER BY UPSDT DESC, UPSID DESC');
		PREPARE stmt FROM @sql;
		EXECUTE stmt;
		DEALLOCATE PREPARE stmt;
	ELSEIF pMode = 'PAGE' THEN
		SET vSkip = (pArg - 1) * pSize;
		SELECT * FROM DataUPS ORDER BY UPSID LIMIT vSkip, pSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM DataUPS ORDER BY UPSID;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM DataUPS WHERE UPSID = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS DataUPSNewEdt_sp;
DELIMITER //
CREATE PROCEDURE DataUPSNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pUPSID int, IN pDeviceID varchar(50),
	IN pOnOffStatus tinyint, IN pPowerStatus varchar(50), IN pBatteryTime decimal(18,4), IN pBatteryStatus varchar(50),
	IN pChargeStatus varchar(50), IN pBatteryTm decimal(18,4), IN pEnvironmentTm decimal(18,4), IN pBatteryVoltage decimal(18,4),
	IN pOutputFrequency decimal(18,4), IN pUPSDT datetime,
	IN pInputVoltageA decimal(18,4), IN pInputVoltageB decimal(18,4), IN pInputVoltageC decimal(18,4),
	IN pOutputVoltageA decimal(18,4), IN pOutputVoltageB decimal(18,4), IN pOutputVoltageC decimal(18,4),
	IN pOutputCurrentA decimal(18,4), IN pOutputCurrentB decimal(18,4), IN pOutputCurrentC decimal(18,4),
	IN pIntputVoltage decimal(18,4), IN pOutputVoltage decimal(18,4), IN pFaultInputVoltage decimal(18,4),
	IN pLoadFactor varchar(50), IN pIntputFrequency decimal(18,4), IN pUPSStatus varchar(50), IN pNewCode int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO DataUPS (DeviceID, OnOffStatus, PowerStatus, BatteryTime, BatteryStatus, ChargeStatus, BatteryTm,
			EnvironmentTm, BatteryVoltage, OutputFrequency, UPSDT, InputVoltageA, InputVoltageB, InputVoltageC,
			OutputVoltageA, OutputVoltageB, OutputVoltageC, OutputCurrentA, OutputCurrentB, OutputCurrentC,
			IntputVoltage, OutputVoltage, FaultInputVoltage, LoadFactor, IntputFrequency, UPSStatus)
		VALUES (pDeviceID, pOnOffStatus, pPowerStatus, pBatteryTime, pBatteryStatus, pChargeStatus, pBatteryTm,
			pEnvironmentTm, pBatteryVoltage, pOutputFrequency, pUPSDT, pInputVoltageA, pInputVoltageB, pInputVoltageC,
			pOutputVoltageA, pOutputVoltageB, pOutputVoltageC, pOutputCurrentA, pOutputCurrentB, pOutputCurrentC,
			pIntputVoltage, pOutputVoltage, pFaultInputVoltage, pLoadFactor, pIntputFrequency, pUPSStatus);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE DataUPS SET DeviceID = pDeviceID, OnOffStatus = pOnOffStatus, PowerStatus = pPowerStatus,
			BatteryTime = pBatteryTime, BatteryStatus = pBatteryStatus, ChargeStatus = pChargeStatus, BatteryTm = pBatteryTm,
			EnvironmentTm = pEnvironmentTm, BatteryVoltage = pBatteryVoltage, OutputFrequency = pOutputFrequency, UPSDT = pUPSDT,
			InputVoltageA = pInputVoltageA, InputVoltageB = pInputVoltageB, InputVoltageC = pInputVoltageC,
			OutputVoltageA = pOutputVoltageA, OutputVoltageB = pOutputVoltageB, OutputVoltageC = pOutputVoltageC,
			OutputCurrentA = pOutputCurrentA, OutputCurrentB = pOutputCurrentB, OutputCurrentC = pOutputCurrentC,
			IntputVoltage = pIntputVoltage, OutputVoltage = pOutputVoltage, FaultInputVoltage = pFaultInputVoltage,
			LoadFactor = pLoadFactor, IntputFrequency = pIntputFrequency, UPSStatus = pUPSStatus
		WHERE UPSID = pUPSID;
	END IF;
END //
DELIMITER ;
