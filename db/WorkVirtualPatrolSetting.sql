-- Virtual patrol settings: CWorkVirtualPatrolSetting.
DROP TABLE IF EXISTS WorkVirtualPatrolSetting;
CREATE TABLE WorkVirtualPatrolSetting (
	SeqNO int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	ManageArea varchar(100),
	PatrolType varchar(100),
	PatrolSTime varchar(20),
	PatrolCamID varchar(100),
	WaittingTime int,
	Visible tinyint(1)
);

DROP PROCEDURE IF EXISTS WorkVirtualPatrolSettingSelDel_sp;
DELIMITER //
-- pArg: the SeqNO ('EXISTS', 'ONE', 'DELETE') or the page index ('PAGE', 1 first), the area ('AREA',
-- 'AREAANDTIME') or a WHERE fragment ('TIMELIST'); pArg2: the page size ('PAGE')
-- or the patrol time ('AREAANDTIME').
CREATE PROCEDURE WorkVirtualPatrolSettingSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(4000), IN pArg2 varchar(20))
BEGIN
	DECLARE vSkip int;
	DECLARE vSize int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM WorkVirtualPatrolSetting;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM WorkVirtualPatrolSetting WHERE SeqNO = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM WorkVirtualPatrolSetting WHERE SeqNO = pArg;
	ELSEIF pMode = 'PAGE' THEN
		SET vSize = pArg2;
		SET vSkip = (pArg - 1) * vSize;
		SELECT * FROM WorkVirtualPatrolSetting ORDER BY SeqNO LIMIT vSkip, vSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM WorkVirtualPatrolSetting ORDER BY SeqNO;
	ELSEIF pMode = 'AREA' THEN
		SELECT * FROM WorkVirtualPatrolSetting WHERE ManageArea = pArg ORDER BY PatrolSTime, SeqNO;
	ELSEIF pMode = 'AREAANDTIME' THEN
		SELECT * FROM WorkVirtualPatrolSetting WHERE ManageArea = pArg AND PatrolSTime = pArg2 ORDER BY SeqNO;
	ELSEIF pMode = 'TIMELIST' THEN
		SET @patrolSql = CONCAT('SELECT DISTINCT PatrolSTime FROM WorkVirtualPatrolSetting WHERE ', pArg, ' ORDER BY PatrolSTime');
		PREPARE patrolStmt FROM @patrolSql;
		EXECUTE patrolStmt;
		DEALLOCATE PREPARE patrolStmt;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM WorkVirtualPatrolSetting WHERE SeqNO = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS WorkVirtualPatrolSettingNewEdt_sp;
DELIMITER //
CREATE PROCEDURE WorkVirtualPatrolSettingNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pSeqNO int,
	IN pManageArea varchar(100), IN pPatrolType varchar(100), IN pPatrolSTime varchar(20), IN pPatrolCamID varchar(100), IN pWaittingTime int, IN pVisible tinyint(1), IN pNewCode int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO WorkVirtualPatrolSetting (ManageArea, PatrolType, PatrolSTime, PatrolCamID, WaittingTime, Visible)
		VALUES (pManageArea, pPatrolType, pPatrolSTime, pPatrolCamID, pWaittingTime, pVisible);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE WorkVirtualPatrolSetting SET ManageArea = pManageArea, PatrolType = pPatrolType, PatrolSTime = pPatrolSTime, PatrolCamID = pPatrolCamID, WaittingTime = pWaittingTime, Visible = pVisible
		WHERE SeqNO = pSeqNO;
	END IF;
END //
DELIMITER ;
