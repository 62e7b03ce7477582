-- Events: CEvent, CEventEntity.
DROP TABLE IF EXISTS Event;
CREATE TABLE Event (
	EventID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	EventTime datetime,
	ComputerName varchar(100),
	AlarmAreaNo int,
	DetectAreaNo int,
	EventX int,
	EventY int,
	DataFilePath varchar(500),
	HaveDownLoadData tinyint(1),
	EventTypeCode varchar(50),
	HaveProcess tinyint(1),
	UserID int,
	ProcessTime datetime,
	ProcessEventTypeCode varchar(50),
	PredictionSchemeID int,
	ProcessNote varchar(1000),
	PreMethodID varchar(50),
	PreDegree varchar(50),
	DetectorID int,
	CameraID int,
	FluxID int,
	EventTypeID int,
	FluxStatus int,
	ConfirmStatusID int
);

DROP PROCEDURE IF EXISTS EventSelDel_sp;
DELIMITER //
-- pArg: the EventID ('EXISTS', 'ONE', 'DELETE'), the page index ('PAGE', 1 first) or the caller's
-- WHERE condition ('FILTER'); pSize: the page size.
CREATE PROCEDURE EventSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(4000), IN pSize int)
BEGIN
	DECLARE vSkip int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM Event;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM Event WHERE EventID = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM Event WHERE EventID = pArg;
	ELSEIF pMode = 'PAGE' THEN
		SET vSkip = (pArg - 1) * pSize;
		SELECT * FROM Event ORDER BY EventID LIMIT vSkip, pSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM Event ORDER BY EventID;
	ELSEIF pMode = 'FILTER' THEN
		SET @vSql = CONCAT('SELECT * FROM Event WHERE ', pArg, ' ORDER BY EventID');
		PREPARE vStmt FROM @vSql;
		EXECUTE vStmt;
		DEALLOCATE PREPARE vStmt;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM Event WHERE EventID = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS EventNewEdt_sp;
DELIMITER //
CREATE PROCEDURE EventNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pEventID int,
	IN pEventTime datetime, IN pComputerName varchar(100), IN pAlarmAreaNo int, IN pDetectAreaNo int,
	IN pEventX int, IN pEventY int, IN pDataFilePath varchar(500), IN pHaveDownLoadData tinyint,
	IN pEventTypeCode varchar(50), IN pHaveProcess tinyint, IN pUserID int, IN pProcessTime datetime,
	IN pProcessEventTypeCode varchar(50), IN pPredictionSchemeID int, IN pProcessNote varchar(1000),
	IN pPreMethodID varchar(50), IN pPreDegree varchar(50), IN pDetectorID int, IN pCameraID int,
	IN pFluxID int, IN pEventTypeID int, IN pFluxStatus int, IN pConfirmStatusID int, IN pNewCode int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO Event (EventTime, ComputerName, AlarmAreaNo, DetectAreaNo, EventX, EventY, DataFilePath,
			HaveDownLoadData, EventTypeCode, HaveProcess, UserID, ProcessTime, ProcessEventTypeCode,
			PredictionSchemeID, ProcessNote, PreMethodID, PreDegree, DetectorID, CameraID, FluxID, EventTypeID,
			FluxStatus, ConfirmStatusID)
		VALUES (pEventTime, pComputerName, pAlarmAreaNo, pDetectAreaNo, pEventX, pEventY, pDataFilePath,
			pHaveDownLoadData, pEventTypeCode, pHaveProcess, pUserID, pProcessTime, pProcessEventTypeCode,
			pPredictionSchemeID, pProcessNote, pPreMethodID, pPreDegree, pDetectorID, pCameraID, pFluxID, pEventTypeID,
			pFluxStatus, pConfirmStatusID);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE Event SET EventTime = pEventTime, ComputerName = pComputerName, AlarmAreaNo = pAlarmAreaNo,
			DetectAreaNo = pDetectAreaNo, EventX = pEventX, EventY = pEventY, DataFilePath = pDataFilePath,
			HaveDownLoadData = pHaveDownLoadData, EventTypeCode = pEventTypeCode, HaveProcess = pHaveProcess,
			UserID = pUserID, ProcessTime = pProcessTime, ProcessEventTypeCode = pProcessEventTypeCode,
			PredictionSchemeID = pPredictionSchemeID, ProcessNote = pProcessNote, PreMethodID = pPreMethodID,
			PreDegree = pPreDegree, DetectorID = pDetectorID, CameraID = pCameraID, FluxID = pFluxID,
			EventTypeID = pEventTypeID, FluxStatus = pFluxStatus, ConfirmStatusID = pConfirmStatusID
		WHERE EventID = pEventID;
	END IF;
END //
DELIMITER ;
