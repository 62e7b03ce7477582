-- Developer function descriptions: CDeveloperFunDesc, CDeveloperFunDescEntity, CDeveloperFunDescs.
DROP TABLE IF EXISTS DeveloperFunDesc;
CREATE TABLE DeveloperFunDesc (
	SeqNO int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	AppType varchar(50),
	FunType varchar(50),
	FunName varchar(100),
	FunDesc varchar(1000),
	Param1 varchar(255),
	Param2 varchar(255),
	Param3 varchar(255),
	Param4 varchar(255),
	Param5 varchar(255),
	ReturnValue varchar(255),
	CreateName varchar(50),
	CreateDate datetime
);

DROP PROCEDURE IF EXISTS DeveloperFunDescSelDel_sp;
DELIMITER //
-- pArg: the SeqNO ('EXISTS', 'ONE', 'DELETE') or the page index ('PAGE', 1 first); pSize: the page size.
CREATE PROCEDURE DeveloperFunDescSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(100), IN pSize int)
BEGIN
	DECLARE vSkip int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM DeveloperFunDesc;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM DeveloperFunDesc WHERE SeqNO = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM DeveloperFunDesc WHERE SeqNO = pArg;
	ELSEIF pMode = 'PAGE' THEN
		SET vSkip = (pArg - 1) * pSize;
		SELECT * FROM DeveloperFunDesc ORDER BY SeqNO LIMIT vSkip, pSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM DeveloperFunDesc ORDER BY SeqNO;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM DeveloperFunDesc WHERE SeqNO = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS DeveloperFunDescNewEdt_sp;
DELIMITER //
CREATE PROCEDURE DeveloperFunDescNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pSeqNO int,
	IN pAppType varchar(50), IN pFunType varchar(50), IN pFunName varchar(100), IN pFunDesc varchar(1000),
	IN pParam1 varchar(255), IN pParam2 varchar(255), IN pParam3 varchar(255), IN pParam4 varchar(255),
	IN pParam5 varchar(255), IN pReturnValue varchar(255), IN pCreateName varchar(50), IN pCreateDate datetime,
	IN pNewCode int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO DeveloperFunDesc (AppType, FunType, FunName, FunDesc, Param1, Param2, Param3, Param4, Param5,
			ReturnValue, CreateName, CreateDate)
		VALUES (pAppType, pFunType, pFunName, pFunDesc, pParam1, pParam2, pParam3, pParam4, pParam5,
			pReturnValue, pCreateName, pCreateDate);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE DeveloperFunDesc SET AppType = pAppType, FunType = pFunType, FunName = pFunName, FunDesc = pFunDesc,
			Param1 = pParam1, Param2 = pParam2, Param3 = pParam3, Param4 = pParam4, Param5 = pParam5,
			ReturnValue = pReturnValue, CreateName = pCreateName, CreateDate = pCreateDate
		WHERE SeqNO = pSeqNO;
	END IF;
END //
DELIMITER ;
