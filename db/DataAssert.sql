-- Assets (issue 5's kind), only as far as the device readings need them: a reading's DeviceID is
-- an AssertID, and AssertUpperAssetID is the group (room) the asset belongs to.
DROP TABLE IF EXISTS DataAssert;
CREATE TABLE DataAssert (
	AssertID varchar(50) NOT NULL PRIMARY KEY,
	AssertUpperAssetID varchar(50)
);
