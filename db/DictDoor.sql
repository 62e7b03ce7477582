-- Details of an asset that CDataAssertEntity.Save clears when it deletes the asset; no class reads them,
-- so the table holds the key only and the procedure has that one mode.
DROP TABLE IF EXISTS DictDoor;
CREATE TABLE DictDoor (
	AssertID varchar(50) NOT NULL
);

DROP PROCEDURE IF EXISTS DictDoorSelDel_sp;
DELIMITER //
-- pArg: the AssertID.
CREATE PROCEDURE DictDoorSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(100))
BEGIN
	IF pMode = 'DELETE_DETAIL' THEN
		DELETE FROM DictDoor WHERE AssertID = pArg;
	END IF;
END //
DELIMITER ;
