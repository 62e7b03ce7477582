-- Prison head counts: CWorkPrisonCheckNum.
DROP TABLE IF EXISTS WorkPrisonCheckNum;
CREATE TABLE WorkPrisonCheckNum (
	SeqNO int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	ManageArea varchar(100),
	BedRoom int,
	Factory int,
	ShutHouse int,
	InClinic int,
	OutClinic int,
	Inpatient int,
	VisitPrison int,
	ClassRoom int,
	Kitchen int,
	Outworker int,
	PrisonBirdNum int,
	TodayNum int,
	PolicmanName varchar(100),
	CreateTime datetime,
	Notes varchar(2000)
);

DROP PROCEDURE IF EXISTS WorkPrisonCheckNumSelDel_sp;
DELIMITER //
-- pArg: the SeqNO ('EXISTS', 'ONE', 'DELETE') or the page index ('PAGE', 1 first); pSize: the page size.
CREATE PROCEDURE WorkPrisonCheckNumSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(4000), IN pSize int)
BEGIN
	DECLARE vSkip int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM WorkPrisonCheckNum;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM WorkPrisonCheckNum WHERE SeqNO = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM WorkPrisonCheckNum WHERE SeqNO = pArg;
	ELSEIF pMode = 'PAGE' THEN
		SET vSkip = (pArg - 1) * pSize;
		SELECT * FROM WorkPrisonCheckNum ORDER BY SeqNO LIMIT vSkip, pSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM WorkPrisonCheckNum ORDER BY SeqNO;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM WorkPrisonCheckNum WHERE SeqNO = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS WorkPrisonCheckNumNewEdt_sp;
DELIMITER //
CREATE PROCEDURE WorkPrisonCheckNumNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pSeqNO int,
	IN pManageArea varchar(100), IN pBedRoom int, IN pFactory int, IN pShutHouse int, IN pInClinic int, IN pOutClinic int, IN pInpatient int, IN pVisitPrison int, IN pClassRoom int, IN pKitchen int, IN pOutworker int, IN pPrisonBirdNum int, IN pTodayNum int, IN pPolicmanName varchar(100), IN pCreateTime datetime, IN pNotes varchar(2000), IN pNewCode int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO WorkPrisonCheckNum (ManageArea, BedRoom, Factory, ShutHouse, InClinic, OutClinic, Inpatient, VisitPrison, ClassRoom, Kitchen, Outworker, PrisonBirdNum, TodayNum, PolicmanName, CreateTime, Notes)
		VALUES (pManageArea, pBedRoom, pFactory, pShutHouse, pInClinic, pOutClinic, pInpatient, pVisitPrison, pClassRoom, pKitchen, pOutworker, pPrisonBirdNum, pTodayNum, pPolicmanName, pCreateTime, pNotes);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE WorkPrisonCheckNum SET ManageArea = pManageArea, BedRoom = pBedRoom, Factory = pFactory, ShutHouse = pShutHouse, InClinic = pInClinic, OutClinic = pOutClinic, Inpatient = pInpatient, VisitPrison = pVisitPrison, ClassRoom = pClassRoom, Kitchen = pKitchen, Outworker = pOutworker, PrisonBirdNum = pPrisonBirdNum, TodayNum = pTodayNum, PolicmanName = pPolicmanName, CreateTime = pCreateTime, Notes = pNotes
		WHERE SeqNO = pSeqNO;
	END IF;
END //
DELIMITER ;
