-- Paging any table: CPubPager.GetDataSet and CPubPager.GetTotalCount. The table list, order,
-- key, columns and filter are SQL fragments by design; an empty filter means every row.
DROP PROCEDURE IF EXISTS GetDataPager;
DELIMITER //
-- pPageIndex: 1 first.
CREATE PROCEDURE GetDataPager(IN pPageSize int, IN pPageIndex int, IN pTables varchar(2000), IN pOrder varchar(500),
	IN pPk varchar(200), IN pColumns varchar(2000), IN pFilter varchar(4000))
BEGIN
	SET @pagerSkip = (pPageIndex - 1) * pPageSize;
	SET @pagerSize = pPageSize;
	SET @pagerSql = CONCAT('SELECT ', pColumns, ' FROM ', pTables,
		IF(IFNULL(TRIM(pFilter), '') = '', '', CONCAT(' WHERE ', pFilter)),
		IF(IFNULL(TRIM(pOrder), '') = '', '', CONCAT(' ORDER BY ', pOrder)), ' LIMIT ?, ?');
	PREPARE pagerStmt FROM @pagerSql;
	EXECUTE pagerStmt USING @pagerSkip, @pagerSize;
	DEALLOCATE PREPARE pagerStmt;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetTableRowsCount;
DELIMITER //
CREATE PROCEDURE GetTableRowsCount(IN pTables varchar(2000), IN pPk varchar(200), IN pFilter varchar(4000))
BEGIN
	SET @pagerSql = CONCAT('SELECT COUNT(', pPk, ') FROM ', pTables,
		IF(IFNULL(TRIM(pFilter), '') = '', '', CONCAT(' WHERE ', pFilter)));
	PREPARE pagerStmt FROM @pagerSql;
	EXECUTE pagerStmt;
	DEALLOCATE PREPARE pagerStmt;
END //
DELIMITER ;
