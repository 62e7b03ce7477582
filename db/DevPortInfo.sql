-- Device ports: CDevPortInfo, CDevPortInfoEntity. The table only, which CDictDVR's and CDataAssert's
-- joins read; the procedures belong to the device issue.
DROP TABLE IF EXISTS DevPortInfo;
CREATE TABLE DevPortInfo (
	SeqNO int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	AssertID varchar(50),
	PortNum varchar(20),
	PortType varchar(50),
	PortConnAssertID varchar(50),
	CreateDate datetime
);
