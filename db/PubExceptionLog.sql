-- The exception log that CExceptionWrite writes through SystemBase.CPubExceptionLog.
DROP TABLE IF EXISTS PubExceptionLog;
CREATE TABLE PubExceptionLog (
	SeqNO int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	Class varchar(200),
	Exception text,
	Type varchar(50),
	CreateUser varchar(50),
	CreateTime datetime
);

DROP PROCEDURE IF EXISTS PubExceptionLogNewEdt_sp;
DELIMITER //
CREATE PROCEDURE PubExceptionLogNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pSeqNO int,
	IN pClass varchar(200), IN pException text, IN pType varchar(50), IN pCreateUser varchar(50), IN pCreateTime datetime)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO PubExceptionLog (Class, Exception, Type, CreateUser, CreateTime)
		VALUES (pClass, pException, pType, pCreateUser, pCreateTime);
	END IF;
END //
DELIMITER ;
