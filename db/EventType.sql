-- Event types: CEventType, CEventTypeEntity.
DROP TABLE IF EXISTS EventType;
CREATE TABLE EventType (
	EventTypeID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	EventTypeCode varchar(50),
	EventTypeName varchar(100),
	SaveToLocal tinyint(1),
	LocalSavePath varchar(500),
	EnableAlarm tinyint(1),
	AlermPriorityID int
);

DROP PROCEDURE IF EXISTS EventTypeSelDel_sp;
DELIMITER //
-- pArg: the EventTypeID ('EXISTS', 'ONE', 'DELETE') or the page index ('PAGE', 1 first); pSize: the page size.
CREATE PROCEDURE EventTypeSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg int, IN pSize int)
BEGIN
	DECLARE vSkip int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM EventType;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM EventType WHERE EventTypeID = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM EventType WHERE EventTypeID = pArg;
	ELSEIF pMode = 'PAGE' THEN
		SET vSkip = (pArg - 1) * pSize;
		SELECT * FROM EventType ORDER BY EventTypeID LIMIT vSkip, pSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM EventType ORDER BY EventTypeID;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM EventType WHERE EventTypeID = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS EventTypeNewEdt_sp;
DELIMITER //
CREATE PROCEDURE EventTypeNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pEventTypeID int,
	IN pEventTypeCode varchar(50), IN pEventTypeName varchar(100), IN pSaveToLocal tinyint,
	IN pLocalSavePath varchar(500), IN pEnableAlarm tinyint, IN pAlermPriorityID int, IN pNewCode int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO EventType (EventTypeCode, EventTypeName, SaveToLocal, LocalSavePath, EnableAlarm, AlermPriorityID)
		VALUES (pEventTypeCode, pEventTypeName, pSaveToLocal, pLocalSavePath, pEnableAlarm, pAlermPriorityID);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE EventType SET EventTypeCode = pEventTypeCode, EventTypeName = pEventTypeName, SaveToLocal = pSaveToLocal,
			LocalSavePath = pLocalSavePath, EnableAlarm = pEnableAlarm, AlermPriorityID = pAlermPriorityID
		WHERE EventTypeID = pEventTypeID;
	END IF;
END //
DELIMITER ;
