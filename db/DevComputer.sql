-- Minimal, for CDeviceInfo's delete only (issue 7): the table's key column and the 'DELETE_DETAIL' mode.
-- This kind belongs to the first device issue, whose full file replaces this one.
DROP TABLE IF EXISTS DevComputer;
CREATE TABLE DevComputer (
	DeviceID varchar(50)
);

DROP PROCEDURE IF EXISTS DevComputerSelDel_sp;
DELIMITER //
CREATE PROCEDURE DevComputerSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(100))
BEGIN
	IF pMode = 'DELETE_DETAIL' THEN
		DELETE FROM DevComputer WHERE DeviceID = pArg;
	END IF;
END //
DELIMITER ;
