-- User accounts: WebDAL.UserService, called by UserMessage.
DROP TABLE IF EXISTS UserInfo;
CREATE TABLE UserInfo (
	UserId int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	UserName varchar(50) NOT NULL,
	UserPass varchar(100)
);

DROP PROCEDURE IF EXISTS UserInfoSelDel_sp;
DELIMITER //
-- pArg: the user id ('ONE', 'DELETE') or name ('EXISTS', 'BYNAME', 'LOGIN'); pPass: the password ('LOGIN').
CREATE PROCEDURE UserInfoSelDel_sp(IN pLang varchar(10), IN pMode varchar(20), IN pArg varchar(50), IN pPass varchar(100))
BEGIN
	IF pMode = 'ALL' THEN
		SELECT UserId, UserName, UserPass FROM UserInfo ORDER BY UserId;
	ELSEIF pMode = 'ONE' THEN
		SELECT UserId, UserName, UserPass FROM UserInfo WHERE UserId = pArg;
	ELSEIF pMode = 'BYNAME' THEN
		SELECT UserId, UserName, UserPass FROM UserInfo WHERE UserName = pArg;
	ELSEIF pMode = 'LOGIN' THEN
		SELECT UserId, UserName, UserPass FROM UserInfo WHERE UserName = pArg AND BINARY UserPass = BINARY pPass;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM UserInfo WHERE UserName = pArg;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM UserInfo WHERE UserId = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS UserInfoNewEdt_sp;
DELIMITER //
CREATE PROCEDURE UserInfoNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pUserId int,
	IN pUserName varchar(50), IN pUserPass varchar(100))
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO UserInfo (UserName, UserPass) VALUES (pUserName, pUserPass);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE UserInfo SET UserName = pUserName, UserPass = pUserPass WHERE UserId = pUserId;
	END IF;
END //
DELIMITER ;
