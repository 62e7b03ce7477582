-- Event alarms: CEventAlarm, CEventAlarmEntity.
-- The asset queries ('ALARMASSERT', 'ALARMVWBYID', 'ALARMVWBYTYPEID', 'ALARMHOW') join the assets'
-- table DataAssert (db/DataAssert.sql).

DROP TABLE IF EXISTS EventAlarm;
CREATE TABLE EventAlarm (
	AlarmID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	AssertID varchar(50),
	AlarmCode varchar(50),
	AlarmValue varchar(100),
	AlarmStatus varchar(50),
	CreatedTime datetime,
	EditTime datetime,
	IsTST tinyint(1),
	AlarmNote varchar(1000)
);

DROP PROCEDURE IF EXISTS EventAlarmSelDel_sp;
DELIMITER //
-- pArg: the AlarmID ('EXISTS', 'ONE', 'DELETE'), the AssertID ('ALARMTOP1', 'ALARMVWBYID'), the asset
-- type ('ALARMVWBYTYPEID'), how many ('ALARMHOW'), the first day ('WEEK'), the caller's WHERE condition
-- ('ALLWHERE') or the page index ('PAGE', 1 first);
-- pArg2: the page size ('PAGE'), the room, that is the upper asset ('ALARMVWBYTYPEID'), the asset type
-- ('ALARMHOW') or the last day ('WEEK').
CREATE PROCEDURE EventAlarmSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(4000), IN pArg2 varchar(50))
BEGIN
	DECLARE vSkip int;
	DECLARE vSize int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM EventAlarm;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM EventAlarm WHERE AlarmID = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM EventAlarm WHERE AlarmID = pArg;
	ELSEIF pMode = 'PAGE' THEN
		SET vSize = pArg2;
		SET vSkip = (pArg - 1) * vSize;
		SELECT * FROM EventAlarm ORDER BY AlarmID LIMIT vSkip, vSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM EventAlarm ORDER BY AlarmID;
	ELSEIF pMode = 'ALARMTOP1' THEN
		-- the latest alarm of the asset
		SELECT * FROM EventAlarm WHERE AssertID = pArg ORDER BY CreatedTime DESC, AlarmID DESC LIMIT 1;
	ELSEIF pMode = 'ALARM' THEN
		-- the assets that have alarms
		SELECT DISTINCT AssertID FROM EventAlarm ORDER BY AssertID;
	ELSEIF pMode = 'ALARMASSERT' THEN
		-- the assets that have alarms, with their asset information
		SELECT * FROM DataAssert WHERE AssertID IN (SELECT AssertID FROM EventAlarm) ORDER BY AssertID;
	ELSEIF pMode = 'WEEK' THEN
		-- the alarms from the first day to the last day, both whole days
		SELECT * FROM EventAlarm
		WHERE CreatedTime >= CAST(pArg AS date) AND CreatedTime < CAST(pArg2 AS date) + INTERVAL 1 DAY
		ORDER BY CreatedTime DESC, AlarmID DESC;
	ELSEIF pMode = 'ALARMVWBYID' THEN
		-- the latest 10 alarms of the asset, with the asset's name
		SELECT a.*, d.AssertName FROM EventAlarm a LEFT JOIN DataAssert d ON d.AssertID = a.AssertID
		WHERE a.AssertID = pArg ORDER BY a.CreatedTime DESC, a.AlarmID DESC LIMIT 10;
	ELSEIF pMode = 'ALARMVWBYTYPEID' THEN
		-- the latest 10 alarms of the assets of this type in this room
		SELECT a.*, d.AssertName FROM EventAlarm a JOIN DataAssert d ON d.AssertID = a.AssertID
		WHERE d.AssertTypeID = pArg AND d.AssertUpperAssetID = pArg2 ORDER BY a.CreatedTime DESC, a.AlarmID DESC LIMIT 10;
	ELSEIF pMode = 'ALARMHOW' THEN
		-- the latest pArg alarms of the assets of this type
		SET vSize = pArg;
		SELECT a.*, d.AssertName FROM EventAlarm a JOIN DataAssert d ON d.AssertID = a.AssertID
		WHERE d.AssertTypeID = pArg2 ORDER BY a.CreatedTime DESC, a.AlarmID DESC LIMIT vSize;
	ELSEIF pMode = 'ALLWHERE' THEN
		SET @vSql = CONCAT('SELECT * FROM EventAlarm WHERE ', pArg, ' ORDER BY AlarmID');
		PREPARE vStmt FROM @vSql;
		EXECUTE vStmt;
		DEALLOCATE PREPARE vStmt;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM EventAlarm WHERE AlarmID = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS EventAlarmNewEdt_sp;
DELIMITER //
-- Returns the AlarmID of the row saved.
CREATE PROCEDURE EventAlarmNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pAlarmID int,
	IN pAssertID varchar(50), IN pAlarmCode varchar(50), IN pAlarmValue varchar(100), IN pAlarmStatus varchar(50),
	IN pCreatedTime datetime, IN pEditTime datetime, IN pIsTST tinyint, IN pNewCode int, IN pAlarmNote varchar(1000))
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO EventAlarm (AssertID, AlarmCode, AlarmValue, AlarmStatus, CreatedTime, EditTime, IsTST, AlarmNote)
		VALUES (pAssertID, pAlarmCode, pAlarmValue, pAlarmStatus, pCreatedTime, pEditTime, pIsTST, pAlarmNote);
		SELECT LAST_INSERT_ID();
	ELSEIF pAction = 'EDIT' THEN
		UPDATE EventAlarm SET AssertID = pAssertID, AlarmCode = pAlarmCode, AlarmValue = pAlarmValue,
			AlarmStatus = pAlarmStatus, CreatedTime = pCreatedTime, EditTime = pEditTime, IsTST = pIsTST,
			AlarmNote = pAlarmNote
		WHERE AlarmID = pAlarmID;
		SELECT pAlarmID;
	END IF;
END //
DELIMITER ;
