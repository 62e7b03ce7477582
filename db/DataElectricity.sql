-- Electricity readings: CDataElectricity, CDataElectricityEntity. DeviceID is an AssertID; a room is
-- the asset group that holds it (DataAssert.AssertUpperAssetID).
DROP TABLE IF EXISTS DataElectricity;
CREATE TABLE DataElectricity (
	ElectricityID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	DeviceID varchar(50),
	Av decimal(18,4), Bv decimal(18,4), Cv decimal(18,4),
	ABv decimal(18,4), BCv decimal(18,4), CAv decimal(18,4),
	Aa decimal(18,4), Ba decimal(18,4), Ca decimal(18,4),
	AYw decimal(18,4), BYw decimal(18,4), CYw decimal(18,4), ZYw decimal(18,4),
	ANw decimal(18,4), BNw decimal(18,4), CNw decimal(18,4), ZNw decimal(18,4),
	ASw decimal(18,4), BSw decimal(18,4), CSw decimal(18,4), ZSw decimal(18,4),
	AWZ decimal(18,4), BWZ decimal(18,4), CWZ decimal(18,4), ZWz decimal(18,4),
	PL decimal(18,4),
	YWEe decimal(18,4), NWEe decimal(18,4), YWE decimal(18,4), NWE decimal(18,4),
	CreatDatetime datetime,
	VAdd1 decimal(18,4), VAdd2 decimal(18,4), VAdd3 decimal(18,4),
	VAdd4 decimal(18,4), VAdd5 decimal(18,4), VAdd6 decimal(18,4)
);

DROP PROCEDURE IF EXISTS DataElectricitySelDel_sp;
DELIMITER //
-- pArg: the ElectricityID ('EXISTS', 'ONE', 'DELETE'), the device ('TOP1', 'TOP10'), the room
-- ('TOP20', 'NEWTOP10'), a WHERE fragment such as "AND DeviceID = 'E1'" ('VW') or the page index
-- ('PAGE', 1 first); pSize: the page size.
CREATE PROCEDURE DataElectricitySelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(4000), IN pSize int)
BEGIN
	DECLARE vSkip int;
	DECLARE vTop int DEFAULT IF(pMode = 'TOP20', 20, 10);
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM DataElectricity;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM DataElectricity WHERE ElectricityID = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM DataElectricity WHERE ElectricityID = pArg;
	ELSEIF pMode = 'TOP1' THEN
		SELECT * FROM DataElectricity WHERE DeviceID = pArg ORDER BY CreatDatetime DESC, ElectricityID DESC LIMIT 1;
	ELSEIF pMode = 'TOP10' THEN
		SELECT * FROM DataElectricity WHERE DeviceID = pArg ORDER BY CreatDatetime DESC, ElectricityID DESC LIMIT 10;
	ELSEIF pMode = 'TOP20' OR pMode = 'NEWTOP10' THEN
		SELECT d.* FROM DataElectricity d JOIN DataAssert a ON a.AssertID = d.DeviceID
		WHERE a.AssertUpperAssetID = pArg
		ORDER BY d.CreatDatetime DESC, d.ElectricityID DESC LIMIT vTop;
	ELSEIF pMode = 'VW' THEN
		SET @sql = CONCAT('SELECT * FROM DataElectricity WHERE 1=1 ', IFNULL(pArg, ''), ' ORDER BY CreatDatetime DESC,
			ElectricityID DESC');
		PREPARE stmt FROM @sql;
		EXECUTE stmt;
		DEALLOCATE PREPARE stmt;
	ELSEIF pMode = 'PAGE' THEN
		SET vSkip = (pArg - 1) * pSize;
		SELECT * FROM DataElectricity ORDER BY ElectricityID LIMIT vSkip, pSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM DataElectricity ORDER BY ElectricityID;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM DataElectricity WHERE ElectricityID = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS DataElectricityNewEdt_sp;
DELIMITER //
CREATE PROCEDURE DataElectricityNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pElectricityID int,
	IN pDeviceID varchar(50),
	IN pAv decimal(18,4), IN pBv decimal(18,4), IN pCv decimal(18,4), IN pABv decimal(18,4), IN pBCv decimal(18,4), IN pCAv decimal(18,4),
	IN pAa decimal(18,4), IN pBa decimal(18,4), IN pCa decimal(18,4), IN pAYw decimal(18,4), IN pBYw decimal(18,4), IN pCYw decimal(18,4), IN pZYw decimal(18,4),
	IN pANw decimal(18,4), IN pBNw decimal(18,4), IN pCNw decimal(18,4), IN pZNw decimal(18,4), IN pASw decimal(18,4), IN pBSw decimal(18,4), IN pCSw decimal(18,4), IN pZSw decimal(18,4),
	IN pAWZ decimal(18,4), IN pBWZ decimal(18,4), IN pCWZ decimal(18,4), IN pZWz decimal(18,4), IN pPL decimal(18,4),
	IN pYWEe decimal(18,4), IN pNWEe decimal(18,4), IN pYWE decimal(18,4), IN pNWE decimal(18,4),
	IN pCreatDatetime datetime,
	IN pVAdd1 decimal(18,4), IN pVAdd2 decimal(18,4), IN pVAdd3 decimal(18,4),
	IN pVAdd4 decimal(18,4), IN pVAdd5 decimal(18,4), IN pVAdd6 decimal(18,4), IN pNewCode int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO DataElectricity (DeviceID, Av, Bv, Cv, ABv, BCv, CAv, Aa, Ba, Ca, AYw, BYw, CYw, ZYw, ANw, BNw,
			CNw, ZNw, ASw, BSw, CSw, ZSw, AWZ, BWZ, CWZ, ZWz, PL, YWEe, NWEe, YWE, NWE, CreatDatetime, VAdd1, VAdd2,
			VAdd3, VAdd4, VAdd5, VAdd6)
		VALUES (pDeviceID, pAv, pBv, pCv, pABv, pBCv, pCAv, pAa, pBa, pCa, pAYw, pBYw, pCYw, pZYw, pANw, pBNw, pCNw,
			pZNw, pASw, pBSw, pCSw, pZSw, pAWZ, pBWZ, pCWZ, pZWz, pPL, pYWEe, pNWEe, pYWE, pNWE, pCreatDatetime, pVAdd1,
			pVAdd2, pVAdd3, pVAdd4, pVAdd5, pVAdd6);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE DataElectricity SET DeviceID = pDeviceID, Av = pAv, Bv = pBv, Cv = pCv, ABv = pABv, BCv = pBCv, CAv =
			pCAv, Aa = pAa, Ba = pBa, Ca = pCa, AYw = pAYw, BYw = pBYw, CYw = pCYw, ZYw = pZYw, ANw = pANw, BNw = pBNw,
			CNw = pCNw, ZNw = pZNw, ASw = pASw, BSw = pBSw, CSw = pCSw, ZSw = pZSw, AWZ = pAWZ, BWZ = pBWZ, CWZ = pCWZ,
			ZWz = pZWz, PL = pPL, YWEe = pYWEe, NWEe = pNWEe, YWE = pYWE, NWE = pNWE, CreatDatetime = pCreatDatetime,
			VAdd1 = pVAdd1, VAdd2 = pVAdd2, VAdd3 = pVAdd3, VAdd4 = pVAdd4, VAdd5 = pVAdd5, VAdd6 = pVAdd6
		WHERE ElectricityID = pElectricityID;
	END IF;
END //
DELIMITER ;
