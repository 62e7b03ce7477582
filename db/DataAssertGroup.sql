-- Asset groups (rooms and their upper groups): CDataAssertGroup, CDataAssertGroupEntity.
DROP TABLE IF EXISTS DataAssertGroup;
CREATE TABLE DataAssertGroup (
	AssertGroupID varchar(50) NOT NULL PRIMARY KEY,
	AssertGroupLevel int,
	GroupUpperAssetID varchar(50),
	AssertGroupName varchar(100),
	AssertOrder int,
	AssertGroupType varchar(50),
	AssertOwner varchar(100)
);

DROP PROCEDURE IF EXISTS DataAssertGroupSelDel_sp;
DELIMITER //
-- pArg: the AssertGroupID ('EXISTS', 'ONE', 'DELETE'), the level ('AGL'), the upper group ('GUAID'),
-- the owner ('WALLROOM'), the name ('GETID'), the group type ('TYPEID', 'TYPEIDANDTOP'), a part of the
-- name ('SEARCH') or the page index ('PAGE', 1 first); pSize: the page size.
CREATE PROCEDURE DataAssertGroupSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(200), IN pSize int)
BEGIN
	DECLARE vSkip int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM DataAssertGroup;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM DataAssertGroup WHERE AssertGroupID = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM DataAssertGroup WHERE AssertGroupID = pArg;
	ELSEIF pMode = 'PAGE' THEN
		SET vSkip = (pArg - 1) * pSize;
		SELECT * FROM DataAssertGroup ORDER BY AssertGroupLevel, AssertOrder, AssertGroupID LIMIT vSkip, pSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM DataAssertGroup ORDER BY AssertGroupLevel, AssertOrder, AssertGroupID;
	ELSEIF pMode = 'AGL' THEN
		SELECT * FROM DataAssertGroup WHERE AssertGroupLevel = pArg ORDER BY AssertOrder, AssertGroupID;
	ELSEIF pMode = 'GUAID' THEN
		SELECT * FROM DataAssertGroup WHERE GroupUpperAssetID = pArg ORDER BY AssertOrder, AssertGroupID;
	ELSEIF pMode = 'AGALARM' THEN
		-- the groups that hold assets, the places an alarm can come from
		SELECT * FROM DataAssertGroup g WHERE EXISTS (SELECT 1 FROM DataAssert a WHERE a.AssertUpperAssetID = g.AssertGroupID)
		ORDER BY g.AssertGroupLevel, g.AssertOrder, g.AssertGroupID;
	ELSEIF pMode = 'WALLROOM' THEN
		SELECT AssertGroupID, AssertGroupName FROM DataAssertGroup WHERE AssertOwner = pArg ORDER BY AssertOrder, AssertGroupID;
	ELSEIF pMode = 'GETID' THEN
		SELECT * FROM DataAssertGroup WHERE AssertGroupName = pArg ORDER BY AssertGroupID;
	ELSEIF pMode = 'MAXLEVEL' THEN
		SELECT MAX(AssertGroupLevel) FROM DataAssertGroup;
	ELSEIF pMode = 'LOWLEVEL' THEN
		-- the groups of the lowest level of the tree (the highest level number)
		SELECT * FROM DataAssertGroup WHERE AssertGroupLevel = (SELECT MAX(AssertGroupLevel) FROM DataAssertGroup)
		ORDER BY AssertOrder, AssertGroupID;
	ELSEIF pMode = 'TYPEID' THEN
		SELECT * FROM DataAssertGroup WHERE AssertGroupType = pArg ORDER BY AssertGroupLevel, AssertOrder, AssertGroupID;
	ELSEIF pMode = 'TYPEIDANDTOP' THEN
		-- the groups of the type, with the top groups (those with no upper group) first
		SELECT * FROM DataAssertGroup WHERE AssertGroupType = pArg OR IFNULL(GroupUpperAssetID, '') = ''
		ORDER BY IFNULL(GroupUpperAssetID, '') <> '', AssertGroupLevel, AssertOrder, AssertGroupID;
	ELSEIF pMode = 'SEARCH' THEN
		SELECT * FROM DataAssertGroup WHERE AssertGroupName LIKE CONCAT('%', pArg, '%') ORDER BY AssertGroupLevel, AssertOrder, AssertGroupID;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM DataAssertGroup WHERE AssertGroupID = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS DataAssertGroupNewEdt_sp;
DELIMITER //
-- EDIT finds the row by pAssertGroupID and gives it the key pNewCode (the loaded key unless changed).
CREATE PROCEDURE DataAssertGroupNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pAssertGroupID varchar(50),
	IN pAssertGroupLevel int, IN pGroupUpperAssetID varchar(50), IN pAssertGroupName varchar(100), IN pAssertOrder int,
	IN pAssertGroupType varchar(50), IN pAssertOwner varchar(100), IN pNewCode varchar(50))
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO DataAssertGroup (AssertGroupID, AssertGroupLevel, GroupUpperAssetID, AssertGroupName, AssertOrder,
			AssertGroupType, AssertOwner)
		VALUES (pAssertGroupID, pAssertGroupLevel, pGroupUpperAssetID, pAssertGroupName, pAssertOrder, pAssertGroupType, pAssertOwner);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE DataAssertGroup SET AssertGroupID = IFNULL(NULLIF(pNewCode, ''), pAssertGroupID),
			AssertGroupLevel = pAssertGroupLevel, GroupUpperAssetID = pGroupUpperAssetID, AssertGroupName = pAssertGroupName,
			AssertOrder = pAssertOrder, AssertGroupType = pAssertGroupType, AssertOwner = pAssertOwner
		WHERE AssertGroupID = pAssertGroupID;
	END IF;
END //
DELIMITER ;
