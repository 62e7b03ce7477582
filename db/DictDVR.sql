-- Minimal, for CDevPortInfo's joins only (issue 7): the table, with the columns CDictDVR reads.
-- This kind belongs to the assets issue, whose full file replaces this one.
DROP TABLE IF EXISTS DictDVR;
CREATE TABLE DictDVR (
	AssertID varchar(50) NOT NULL PRIMARY KEY,
	DvrName varchar(100),
	DvrVideoIn int,
	DvrVideoOut int,
	DvrAlarmIn int,
	DvrAlarmOut int,
	DvrSoundIn int,
	DvrSoundOut int,
	DvrFactory varchar(100),
	DvrIP varchar(50),
	DvrUserName varchar(50),
	DvrPassword varchar(50),
	DvrPort int
);
