-- Minimal, for CDevPortInfo's joins only (issue 7): the table, with the columns CDataAssertEntity reads.
-- This kind belongs to the assets issue, whose full file replaces this one.
DROP TABLE IF EXISTS DataAssert;
CREATE TABLE DataAssert (
	AssertID varchar(50) NOT NULL PRIMARY KEY,
	AssertLevel int,
	AssertUpperAssetID varchar(50),
	AssertTypeID int,
	StatusID varchar(50),
	CustomerID varchar(50),
	AssertBrand varchar(100),
	AssertOwner varchar(100),
	AssertClass varchar(50),
	DefendMethod varchar(100),
	AssertName varchar(100),
	AssertValue decimal(18,2),
	ImageLink varchar(255),
	VideoLink varchar(255),
	AudioLink varchar(255),
	Temperature varchar(50),
	Humidity varchar(50),
	Lighteness varchar(50),
	Address varchar(255),
	Reference varchar(255),
	Restriction varchar(255),
	Expression varchar(255),
	CanControl tinyint(1),
	MarkKey datetime,
	DBAddress varchar(255)
);
