-- Whitelisted vehicles' violations: CWhiteCarIllegaInfo, CWhiteCarIllegaInfoEntity.
DROP TABLE IF EXISTS WhiteCarIllegaInfo;
CREATE TABLE WhiteCarIllegaInfo (
	SeqNo int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	CarNo varchar(50),
	AssertId varchar(50),
	IllegalAddress varchar(200),
	CarType varchar(50),
	IllegalType varchar(100),
	IllegalContent varchar(1000),
	CollectionDepart varchar(100),
	IllegalPic varchar(500),
	IllegalPic2 varchar(500),
	Speed varchar(50),
	CreatedTime datetime,
	EditTime datetime,
	IsShow tinyint(1)
);

DROP PROCEDURE IF EXISTS WhiteCarIllegaInfoSelDel_sp;
DELIMITER //
-- pArg: the SeqNo ('EXISTS', 'ONE', 'DELETE') or the page index ('PAGE', 0 first, as LoadPage says); pSize: the page size.
CREATE PROCEDURE WhiteCarIllegaInfoSelDel_sp(IN pLang varchar(10), IN pMode varchar(30), IN pArg varchar(50), IN pSize int)
BEGIN
	DECLARE vSkip int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM WhiteCarIllegaInfo;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM WhiteCarIllegaInfo WHERE SeqNo = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM WhiteCarIllegaInfo WHERE SeqNo = pArg;
	ELSEIF pMode = 'PAGE' THEN
		SET vSkip = pArg * pSize;
		SELECT * FROM WhiteCarIllegaInfo ORDER BY SeqNo LIMIT vSkip, pSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM WhiteCarIllegaInfo ORDER BY SeqNo;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM WhiteCarIllegaInfo WHERE SeqNo = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS WhiteCarIllegaInfoNewEdt_sp;
DELIMITER //
CREATE PROCEDURE WhiteCarIllegaInfoNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pSeqNo int,
	IN pCarNo varchar(50), IN pAssertId varchar(50), IN pIllegalAddress varchar(200), IN pCarType varchar(50),
	IN pIllegalType varchar(100), IN pIllegalContent varchar(1000), IN pCollectionDepart varchar(100),
	IN pIllegalPic varchar(500), IN pIllegalPic2 varchar(500), IN pSpeed varchar(50), IN pCreatedTime datetime,
	IN pEditTime datetime, IN pIsShow tinyint, IN pNewCode int)
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO WhiteCarIllegaInfo (CarNo, AssertId, IllegalAddress, CarType, IllegalType, IllegalContent,
			CollectionDepart, IllegalPic, IllegalPic2, Speed, CreatedTime, EditTime, IsShow)
		VALUES (pCarNo, pAssertId, pIllegalAddress, pCarType, pIllegalType, pIllegalContent,
			pCollectionDepart, pIllegalPic, pIllegalPic2, pSpeed, pCreatedTime, pEditTime, pIsShow);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE WhiteCarIllegaInfo SET CarNo = pCarNo, AssertId = pAssertId, IllegalAddress = pIllegalAddress,
			CarType = pCarType, IllegalType = pIllegalType, IllegalContent = pIllegalContent,
			CollectionDepart = pCollectionDepart, IllegalPic = pIllegalPic, IllegalPic2 = pIllegalPic2,
			Speed = pSpeed, CreatedTime = pCreatedTime, EditTime = pEditTime, IsShow = pIsShow
		WHERE SeqNo = pSeqNo;
	END IF;
END //
DELIMITER ;
