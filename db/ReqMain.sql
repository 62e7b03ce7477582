-- Requests: CBLLApp.GetPID reads the highest pid of ReqMain; CBLLApp.CreateDevNO takes the
-- next number of the 'REQ_NO' sequence from GetSeqno_sp.
DROP TABLE IF EXISTS ReqMain;
CREATE TABLE ReqMain (
	pid int NOT NULL PRIMARY KEY
);

DROP TABLE IF EXISTS Seqno;
CREATE TABLE Seqno (
	SeqName varchar(50) NOT NULL PRIMARY KEY,
	SeqValue int NOT NULL
);

DROP PROCEDURE IF EXISTS GetSeqno_sp;
DELIMITER //
CREATE PROCEDURE GetSeqno_sp(IN pSeqName varchar(50))
BEGIN
	INSERT INTO Seqno (SeqName, SeqValue) VALUES (pSeqName, LAST_INSERT_ID(1))
		ON DUPLICATE KEY UPDATE SeqValue = LAST_INSERT_ID(SeqValue + 1);
	SELECT LAST_INSERT_ID();
END //
DELIMITER ;
