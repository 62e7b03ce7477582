/*
 * xUnit tests exercise the asset layer against a live database: assets, asset groups, per-user
 * default groups and seven kinds of device detail record are saved, queried through many lookup
 * methods, edited, renamed through NewCode and deleted. The Assets helper supplies the shared
 * table list and builders whose fixed values are what the lookups are expected to match. DataSet
 * results are reduced to one column with Assets.Column and compared in row order. The rule tests
 * check that keyless edits and deletes throw, that a marked-deleted asset takes its detail rows
 * with it, and that a failed detail save or a rolled-back caller transaction leaves no rows
 * behind.
 */
using System;
using System.Data;
using SecWiboDal;
using Xunit;

namespace WebBLL.Tests
{
	/// <summary>
	/// Shared builders and the list of tables that the whole-asset tests start from.
	/// </summary>
	internal static class Assets
	{
		/// <summary>
		/// Holds the asset table, the group table, the port table and every detail table. After an
		/// asset delete, SavingAnAssetWritesAndReadsBackEveryKindOfDetail counts each of these and
		/// expects zero, so a new detail table belongs here too.
		/// </summary>
		public static readonly string[] Tables = { "DataAssert", "DataAssertGroup", "Dict7188", "DictDVR", "DictEmail",
			"DictInfraredStudy", "DictServer", "DictTVWallServer", "DictWater", "DevPortInfo", "DictDoor",
			"DictElectricity", "DictHygrothermograph" };

		/// <summary>
		/// room becomes AssertUpperAssetID, which the room lookups filter on, and type becomes
		/// AssertTypeID. The fixed class, customer, decimal value, expression and MarkKey are the
		/// values later assertions expect back. The apostrophe in the owner checks quoting on the
		/// round trip.
		/// </summary>
		public static CDataAssert Asset(string id, string name, string room, int type)
		{
			CDataAssert asset = new CDataAssert();
			asset.AssertID = id;
			asset.AssertName = name;
			asset.AssertUpperAssetID = room;
			asset.AssertTypeID = type;
			asset.AssertLevel = 2;
			asset.CustomerID = "CU1";
			asset.AssertClass = "監控";
			asset.AssertValue = 1234.5m;
			asset.Expression = "T>30";
			asset.MarkKey = new DateTime(2026, 3, 4, 5, 6, 7);
			asset.AssertOwner = "O'Neil";
			return asset;
		}

		/// <summary>
		/// level, upper, type and order feed the level, parent, type and sort-order lookups in
		/// DataAssertGroupTests. The phone-like owner is what AssertGroupNameByOwnerMobile searches
		/// on.
		/// </summary>
		public static CDataAssertGroup Group(string id, string name, int level, string upper, string type, int order)
		{
			CDataAssertGroup group = new CDataAssertGroup();
			group.AssertGroupID = id;
			group.AssertGroupName = name;
			group.AssertGroupLevel = level;
			group.GroupUpperAssetID = upper;
			group.AssertGroupType = type;
			group.AssertOrder = order;
			group.AssertOwner = "0912345678";
			return group;
		}

		/// <summary>
		/// Reads one column of the first table as strings so whole result sets can be compared with
		/// Assert.Equal in row order. A DBNull becomes an empty string through ToString, which the
		/// Dev7188InfoGet check depends on.
		/// </summary>
		public static string[] Column(DataSet ds, string column)
		{
			DataRowCollection rows = ds.Tables[0].Rows;
			string[] values = new string[rows.Count];
			for (int i = 0; i < rows.Count; i++)
				values[i] = rows[i][column].ToString();
			return values;
		}
	}

	public class DataAssertTests
	{
		[Fact]
		public void SavesEditsReadsAndDeletesAssets()
		{
			// Group R1 is saved first so the lookups by room name further down have a group with
			// that name to match.
			Db.Clear(Assets.Tables);
			Assert.True(Assets.Group("R1", "機房一", 1, "", "ROOM", 1).Save(null));
			CDataAssert first = Assets.Asset("A1", "門禁一", "R1", 3);
			// Only A1 gets CanControl, which later singles it out in AssertInfoByCanControlGet.
			first.CanControl = true;
			Assert.True(first.Save(null));
			CDataAssert second = Assets.Asset("A2", "溫濕度", "R1", 5);
			second.CustomerID = "CU2";
			// The second asset carries a Dict7188 detail, so saving the asset also writes that
			// detail row, which LoadDict7188 reads back later.
			second.Dict7188s = new CDict7188s();
			CDict7188 detail = new CDict7188();
			detail.AssertID = "A2";
			detail.IP = "10.0.0.8";
			second.Dict7188s.Add(detail);
			Assert.True(second.Save(null));

			Assert.Equal(2, CDataAssert.GetCount());
			Assert.True(CDataAssert.Exists("A1"));
			Assert.False(CDataAssert.Exists("A9"));
			Assert.True(CDataAssert.ExistsName("溫濕度"));
			CDataAssert one = new CDataAssert();
			Assert.True(one.Load("A1"));
			Assert.Equal("門禁一", one.AssertName);
			Assert.Equal("O'Neil", one.AssertOwner);
			Assert.Equal(1234.5m, one.AssertValue);
			Assert.True(one.CanControl);
			Assert.Equal(new DateTime(2026, 3, 4, 5, 6, 7), one.MarkKey);
			// Load2 finds by name and LoadTop1 by type ID; both are expected to land on A2.
			Assert.True(one.Load2("溫濕度"));
			Assert.Equal("A2", one.AssertID);
			Assert.True(one.LoadTop1(5));
			Assert.Equal("A2", one.AssertID);
			Assert.Equal(new[] { "A1", "A2" }, new[] { CDataAssert.LoadAll()[0].AssertID, CDataAssert.LoadAll()[1].AssertID });
			// Page 2 with one row per page returns the second asset, A2.
			Assert.Equal("A2", CDataAssert.LoadPage(2, 1)[0].AssertID);
			Assert.Equal("A2", CDataAssert.LoadBySql("SELECT * FROM dbo.DataAssert WHERE AssertTypeID = 5")[0].AssertID);
			// LoadBySQL1 returns a DataSet rather than a typed list, so its rows are counted on
			// the first table.
			Assert.Single(CDataAssert.LoadBySQL1("SELECT * FROM DataAssert WHERE AssertID = 'A1'").Tables[0].Rows);

			Assert.Equal("A1", CDataAssert.GetDoorAssertID("門禁一"));
			Assert.Equal("T>30", CDataAssert.GetExpressionbyAssertID("A1"));
			// MarkKey comes back as text and is parsed before it is compared with the saved value.
			Assert.Equal(new DateTime(2026, 3, 4, 5, 6, 7), DateTime.Parse(CDataAssert.GetDataAssertMarkKey("A1")));
			Assert.Equal(new[] { "A1" }, Assets.Column(CDataAssert.AssertInfoByAssertIDGet("A1"), "AssertID"));
			Assert.Equal(new[] { "A2" }, Assets.Column(CDataAssert.AssertInfoByCustomerIDGet("CU2"), "AssertID"));
			Assert.Equal(new[] { "A2" }, Assets.Column(CDataAssert.GetAssertInfoByAssertTypeID("5"), "AssertID"));
			Assert.Equal(new[] { "A2" }, Assets.Column(CDataAssert.AssertInfoByAssertNameGet("溫濕度"), "AssertID"));
			// Both assets sit under R1, so room-wide lookups list A1 then A2. Adding a name, a
			// type or a room name narrows the result to one asset.
			Assert.Equal(new[] { "A1", "A2" }, Assets.Column(CDataAssert.GetAllAssertbyRoomID("R1"), "AssertID"));
			Assert.Equal(new[] { "A1", "A2" }, Assets.Column(CDataAssert.AssertInfoByListGet("R1"), "AssertID"));
			Assert.Equal(new[] { "A2" }, Assets.Column(CDataAssert.GetAllAssertbyRoomIDAndAssertName("R1", "溫濕度"), "AssertID"));
			Assert.Equal(new[] { "A1" }, Assets.Column(CDataAssert.AssertInfoByRoomNameAndAssertName("機房一", "門禁一"), "AssertID"));
			// This lookup returns the upper group's row, so the column read is AssertGroupID, not
			// AssertID.
			Assert.Equal(new[] { "R1" }, Assets.Column(CDataAssert.GetAssertAndUpperGroupInfoByName("門禁一", "機房一"), "AssertGroupID"));
			Assert.Equal(new[] { "A1", "A2" }, Assets.Column(CDataAssert.AssertInfoByUpperAndClassGet("R1", "監控"), "AssertID"));
			Assert.Equal(new[] { "A1" }, Assets.Column(CDataAssert.AssertInfoByCanControlGet("R1"), "AssertID"));
			// Type IDs are passed as strings: "5" selects A2 and "3" selects A1.
			Assert.Equal(new[] { "A2" }, Assets.Column(CDataAssert.AssertInfoByGroupIDAndTypeID("R1", "5"), "AssertID"));
			Assert.Equal(new[] { "A1" }, Assets.Column(CDataAssert.AssertInfoByGroupIDAndTypeIDGet("R1", "3"), "AssertID"));
			Assert.Equal(new[] { "A1" }, Assets.Column(CDataAssert.AssertInfoByUpperAssetIDAndAssertTypeIDGet("R1", "3"), "AssertID"));
			Assert.Equal(new[] { "A2" }, Assets.Column(CDataAssert.GetAssertInfoOnlyOneTypeByRoomID("R1", "5"), "AssertID"));

			CDataAssert loaded = new CDataAssert();
			loaded.Load("A2");
			// The detail list is read with its own call after Load, and only then can the IP be
			// changed.
			loaded.LoadDict7188("A2");
			Assert.Equal("10.0.0.8", loaded.Dict7188s[0].IP);
			loaded.Dict7188s[0].IP = "10.0.0.9";
			loaded.AssertName = "溫濕度二";
			// NewCode renames the asset on save. A2 is then gone and A3 holds the new name, while
			// the edited detail is still read under A2.
			loaded.NewCode = "A3";
			Assert.True(loaded.Save(null));
			Assert.False(CDataAssert.Exists("A2"));
			Assert.True(one.Load("A3"));
			Assert.Equal("溫濕度二", one.AssertName);
			Assert.Equal("10.0.0.9", CDict7188.LoadDetail("A2")[0].IP);

			Assert.True(CDataAssert.Delete(null, "A1"));
			Assert.False(CDataAssert.Exists("A1"));
			Assert.Equal(1, CDataAssert.GetCount());
		}

		[Fact]
		public void CamerasAndConnectionsComeFromTheDevicePorts()
		{
			Db.Clear(Assets.Tables);
			Assets.Asset("CAM1", "攝影機一", "R1", 7).Save(null);
			Assets.Asset("CAM2", "攝影機二", "R1", 7).Save(null);
			CDictDVR dvr = new CDictDVR();
			dvr.AssertID = "DVR1";
			dvr.DvrName = "錄影機";
			dvr.DvrIP = "10.0.0.5";
			dvr.DvrPort = 8000;
			dvr.Save(null);
			// Port 2 of DVR1 is wired to CAM1. CAM2 gets no port row, which splits the cameras
			// into configured and not configured.
			Db.Exec("INSERT INTO DevPortInfo (AssertID, PortNum, PortType, PortConnAssertID, CreateDate) VALUES ('DVR1', '2', 'VIDEO', 'CAM1', '2026-01-01')");

			// The camera list joins the port row to the DVR record, so DvrIP comes from DVR1.
			DataSet cams = CDataAssert.AssertCamListByRoomID("R1");
			Assert.Equal(new[] { "CAM1" }, Assets.Column(cams, "AssertID"));
			Assert.Equal("10.0.0.5", cams.Tables[0].Rows[0]["DvrIP"]);
			Assert.Equal(new[] { "CAM1" }, Assets.Column(CDataAssert.GetAssertCamByRoomID("R1"), "AssertID"));
			Assert.Equal(new[] { "CAM2" }, Assets.Column(CDataAssert.GetAllNotConfigAssertbyRoomID("R1"), "AssertID"));
			// The chain is port type, DVR address, port number and asset type to the asset on that
			// port. Port 3 has no row, and the result is an empty string rather than null.
			Assert.Equal("CAM1", CDataAssert.GetAssertIDbyConnID("VIDEO", "10.0.0.5", "2", "7"));
			Assert.Equal("", CDataAssert.GetAssertIDbyConnID("VIDEO", "10.0.0.5", "3", "7"));
		}

		[Fact]
		public void SavingAnAssetWritesAndReadsBackEveryKindOfDetail()
		{
			Db.Clear(Assets.Tables);
			CDataAssert asset = Assets.Asset("A1", "主機", "R1", 1);
			asset.Save(null);
			// A fresh object carrying only the ID, a new name and one row of each detail kind is
			// handed to AssertWrite. A1 already exists, so this is an update, and the call is
			// expected to return the asset ID.
			CDataAssert page = new CDataAssert();
			page.AssertID = "A1";
			page.AssertName = "主機二";
			page.Dict7188s = new CDict7188s(); page.Dict7188s.Add(new CDict7188());
			page.Dict7188s[0].IP = "1.1.1.1";
			page.DictInfraredStudys = new CDictInfraredStudys(); page.DictInfraredStudys.Add(new CDictInfraredStudy());
			page.DictInfraredStudys[0].ComName = "COM1";
			page.DictServers = new CDictServers(); page.DictServers.Add(new CDictServer());
			page.DictServers[0].IPAddr = "1.1.1.2";
			page.DictTVWallServers = new CDictTVWallServers(); page.DictTVWallServers.Add(new CDictTVWallServer());
			page.DictTVWallServers[0].IPPort = 9000;
			page.DictWaters = new CDictWaters(); page.DictWaters.Add(new CDictWater());
			page.DictWaters[0].AssertCode = "W1";
			page.DictDVRs = new CDictDVRs(); page.DictDVRs.Add(new CDictDVR());
			page.DictDVRs[0].DvrIP = "1.1.1.3";
			page.DictEmails = new CDictEmails(); page.DictEmails.Add(new CDictEmail());
			page.DictEmails[0].MailSTMP = "smtp.example.org";
			Assert.Equal("A1", CDataAssert.AssertWrite(page));

			CDataAssert loaded = new CDataAssert();
			Assert.True(loaded.Load("A1"));
			Assert.Equal("主機二", loaded.AssertName);
			// Each detail kind has its own loader, and each is called before its list is read.
			loaded.LoadDict7188("A1"); loaded.LoadDictInfraredStudy("A1"); loaded.LoadDictServer("A1");
			loaded.LoadDictTVWallServer("A1"); loaded.LoadDictWater("A1"); loaded.LoadDictDVR("A1"); loaded.LoadDictEmail("A1");
			Assert.Equal("1.1.1.1", loaded.Dict7188s[0].IP);
			Assert.Equal("COM1", loaded.DictInfraredStudys[0].ComName);
			Assert.Equal("1.1.1.2", loaded.DictServers[0].IPAddr);
			Assert.Equal(9000, loaded.DictTVWallServers[0].IPPort);
			Assert.Equal("W1", loaded.DictWaters[0].AssertCode);
			Assert.Equal("1.1.1.3", loaded.DictDVRs[0].DvrIP);
			Assert.Equal("smtp.example.org", loaded.DictEmails[0].MailSTMP);

			// The delete must also clear every detail table, so each table in the shared list is
			// counted and must be empty.
			Assert.True(CDataAssert.Delete(null, "A1"));
			foreach (string table in Assets.Tables)
				Assert.Equal(0, Db.Count("SELECT COUNT(*) FROM " + table));
		}
	}
	public class DataAssertGroupTests
	{
		[Fact]
		public void SavesEditsReadsAndDeletesAssetGroups()
		{
			// Asset rows are cleared as well, because the alarm lookup below depends on which
			// groups hold an asset.
			Db.Clear("DataAssertGroup", "DataAssert");
			Assert.True(Assets.Group("G1", "總部", 1, "", "SITE", 1).Save(null));
			Assert.True(Assets.Group("R1", "機房一", 2, "G1", "ROOM", 2).Save(null));
			CDataAssertGroup wall = Assets.Group("R2", "電視牆室", 2, "G1", "ROOM", 1);
			wall.AssertOwner = "0987654321";
			Assert.True(wall.Save(null));
			// A1 under R1 is the only asset saved, and AssertGroupListByAlarm is expected to
			// return just R1.
			Assets.Asset("A1", "門禁", "R1", 3).Save(null);

			Assert.Equal(3, CDataAssertGroup.GetCount());
			Assert.True(CDataAssertGroup.Exists("R1"));
			CDataAssertGroup one = new CDataAssertGroup();
			Assert.True(one.Load("R1"));
			Assert.Equal("機房一", one.AssertGroupName);
			Assert.Equal("G1", one.GroupUpperAssetID);
			Assert.Equal(2, one.AssertGroupLevel);
			CDataAssertGroups all = CDataAssertGroup.LoadAll();
			// The expected order G1, R2, R1 matches sorting by level and then AssertOrder: R2 has
			// order 1 and R1 has order 2.
			Assert.Equal(new[] { "G1", "R2", "R1" }, new[] { all[0].AssertGroupID, all[1].AssertGroupID, all[2].AssertGroupID });
			// Page 2 of size 2 holds only the third group, R1.
			Assert.Equal("R1", CDataAssertGroup.LoadPage(2, 2)[0].AssertGroupID);
			Assert.Equal("R2", CDataAssertGroup.LoadBySql("SELECT * FROM dbo.DataAssertGroup WHERE AssertOrder = 1 AND AssertGroupLevel = 2")[0].AssertGroupID);
			Assert.Equal(3, new CDataAssertGroup().LoadDataSetAll().Tables[0].Rows.Count);
			Assert.Equal(3, CDataAssertGroup.AssertGroupListGet().Tables[0].Rows.Count);
			Assert.Equal(new[] { "R2", "R1" }, Assets.Column(CDataAssertGroup.LoadDataSetByGroupLevel(2), "AssertGroupID"));
			Assert.Equal(new[] { "R2", "R1" }, Assets.Column(CDataAssertGroup.LoadDataSetByUpperAssetID("G1"), "AssertGroupID"));
			Assert.Equal(new[] { "R1" }, Assets.Column(CDataAssertGroup.AssertGroupListByAlarm(), "AssertGroupID"));
			Assert.Equal(new[] { "電視牆室" }, Assets.Column(CDataAssertGroup.AssertGroupNameByOwnerMobile("0987654321"), "AssertGroupName"));
			Assert.Equal(new[] { "R1" }, Assets.Column(CDataAssertGroup.AssertGroupInfoByAssertGroupName("機房一"), "AssertGroupID"));
			Assert.Equal(new[] { "R1" }, Assets.Column(CDataAssertGroup.AssertGroupListByAssetIDGet("R1"), "AssertGroupID"));
			// The deepest level saved is 2, and the lowest-level list returns the two level-2
			// rooms.
			Assert.Equal(2, CDataAssertGroup.AssertGroupLevelMaxIDGet());
			Assert.Equal(new[] { "R2", "R1" }, Assets.Column(CDataAssertGroup.AssertGroupLevelLowIDGet(), "AssertGroupID"));
			// This method takes a whole SQL statement, not a group ID.
			Assert.Equal(new[] { "G1" }, Assets.Column(CDataAssertGroup.AssertGroupGetByAssertGroupID("SELECT * FROM dbo.DataAssertGroup (nolock) WHERE AssertGroupID = 'G1'"), "AssertGroupID"));
			Assert.Equal(new[] { "R2", "R1" }, Assets.Column(CDataAssertGroup.AssertGroupListByTypeIDGet("ROOM"), "AssertGroupID"));
			// With true the result also includes G1, whose type is SITE. The one-argument form
			// matches the false form.
			Assert.Equal(new[] { "R2", "R1" }, Assets.Column(CDataAssertGroup.AssertGroupListByTypeIDGet("ROOM", false), "AssertGroupID"));
			Assert.Equal(new[] { "G1", "R2", "R1" }, Assets.Column(CDataAssertGroup.AssertGroupListByTypeIDGet("ROOM", true), "AssertGroupID"));
			// The argument is a fragment of a group name, and only R1's name contains it.
			Assert.Equal(new[] { "R1" }, Assets.Column(CDataAssertGroup.AssertGroupListGetByParam("房一"), "AssertGroupID"));

			one.AssertGroupName = "機房甲";
			// NewCode moves the key from R1 to R9 on save, as the Exists and Load checks after it
			// show.
			one.NewCode = "R9";
			Assert.True(one.Save(null));
			Assert.False(CDataAssertGroup.Exists("R1"));
			Assert.True(one.Load("R9"));
			Assert.Equal("機房甲", one.AssertGroupName);

			Assert.True(CDataAssertGroup.Delete(null, "R9"));
			Assert.False(CDataAssertGroup.Exists("R9"));
			Assert.Equal(2, CDataAssertGroup.GetCount());
		}
	}

	public class UserDefaultAssertGroupTests
	{
		/// <summary>
		/// CreateDate is fixed so it can be compared exactly after a load.
		/// </summary>
		private static CUserDefaultAssertGroup Default(string group, string user)
		{
			CUserDefaultAssertGroup row = new CUserDefaultAssertGroup();
			row.AssertGroupID = group;
			row.UserCode = user;
			row.CreateDate = new DateTime(2026, 2, 1, 10, 0, 0);
			return row;
		}

		[Fact]
		public void SavesEditsReadsAndDeletesUserDefaultGroups()
		{
			Db.Clear("UserDefaultAssertGroup", "DataAssertGroup");
			Assets.Group("R1", "機房一", 2, "", "ROOM", 1).Save(null);
			Assets.Group("R2", "機房二", 2, "", "ROOM", 2).Save(null);
			Assert.True(Default("R1", "U01").Save(null));
			Assert.True(Default("R2", "U01").Save(null));
			Assert.True(Default("R2", "U02").Save(null));

			Assert.Equal(3, CUserDefaultAssertGroup.GetCount());
			CUserDefaultAssertGroups all = CUserDefaultAssertGroup.LoadAll();
			// The builder sets no SeqNO, so the first row's key is taken from LoadAll.
			int first = all[0].SeqNO;
			Assert.True(CUserDefaultAssertGroup.Exists(first));
			CUserDefaultAssertGroup one = new CUserDefaultAssertGroup();
			Assert.True(one.Load(first));
			Assert.Equal("R1", one.AssertGroupID);
			Assert.Equal(new DateTime(2026, 2, 1, 10, 0, 0), one.CreateDate);
			// Page 2 of size 2 lands on the third row, the one saved for U02.
			Assert.Equal("U02", CUserDefaultAssertGroup.LoadPage(2, 2)[0].UserCode);
			Assert.Equal(2, CUserDefaultAssertGroup.LoadBySql("SELECT * FROM dbo.UserDefaultAssertGroup WHERE UserCode = 'U01'").Count);
			// The user's defaults are joined to the groups to expose their names, R1's first and
			// R2's second.
			DataSet mine = CUserDefaultAssertGroup.AssertGroupListByUserDefault("U01");
			Assert.Equal(new[] { "機房一", "機房二" }, Assets.Column(mine, "AssertGroupName"));

			one.UserCode = "U03";
			Assert.True(one.Save(null));
			one.Load(first);
			Assert.Equal("U03", one.UserCode);

			// Delete has a group-and-user form and a SeqNO form. After one of each, only the U02
			// row is left.
			Assert.True(CUserDefaultAssertGroup.Delete(null, "R2", "U01"));
			Assert.True(CUserDefaultAssertGroup.Delete(null, first));
			Assert.False(CUserDefaultAssertGroup.Exists(first));
			Assert.Equal("U02", CUserDefaultAssertGroup.LoadAll()[0].UserCode);
			Assert.Equal(1, CUserDefaultAssertGroup.GetCount());
		}
	}

	public class AssetDictionaryTests
	{
		[Fact]
		public void SavesEditsReadsAndDeletes7188Details()
		{
			Db.Clear("Dict7188", "DataAssert");
			Assets.Asset("M1", "CAN主機", "R1", 9).Save(null);
			foreach (string id in new[] { "M1", "M2" })
			{
				CDict7188 row = new CDict7188();
				row.AssertID = id; row.IP = "10.1.1." + id.Substring(1); row.LocalPort = "4001"; row.RemotePort = "4002"; row.STX = "02"; row.ETX = "03";
				Assert.True(row.Save(null));
			}
			Assert.Equal(2, CDict7188.GetCount());
			Assert.True(CDict7188.Exists("M2"));
			CDict7188 one = new CDict7188();
			Assert.True(one.Load("M1"));
			Assert.Equal("4002", one.RemotePort);
			Assert.Equal("03", one.ETX);
			Assert.Single(CDict7188.LoadDetail("M2"));
			Assert.Equal("M2", CDict7188.LoadBySql("SELECT * FROM Dict7188 WHERE IP = '10.1.1.2'")[0].AssertID);
			Assert.Equal("M2", CDict7188.Get7188IDbyIP("10.1.1.2"));
			// Dev7188InfoGet joins the details to the assets. M1 has an asset name, and M2 has
			// none, so it reads back empty.
			Assert.Equal(new[] { "CAN主機", "" }, Assets.Column(CDict7188.Dev7188InfoGet(), "AssertName"));
			// Here LoadAll returns a DataSet, not the typed list the other classes return.
			Assert.Equal(new[] { "M1", "M2" }, Assets.Column(CDict7188.LoadAll(), "AssertID"));
			one.IP = "10.1.1.9";
			Assert.True(one.Save(null));
			Assert.Equal("M1", CDict7188.Get7188IDbyIP("10.1.1.9"));
			// DeleteDetail and Delete both remove by AssertID, one row each, which leaves the
			// table empty.
			Assert.True(CDict7188.DeleteDetail(null, "M1"));
			Assert.True(CDict7188.Delete(null, "M2"));
			Assert.Equal(0, CDict7188.GetCount());
		}

		[Fact]
		public void SavesEditsReadsAndDeletesDVRDetails()
		{
			Db.Clear("DictDVR", "DevPortInfo");
			foreach (string id in new[] { "D1", "D2" })
			{
				CDictDVR row = new CDictDVR();
				row.AssertID = id; row.DvrName = "錄影機" + id; row.DvrVideoIn = 16; row.DvrVideoOut = 2; row.DvrAlarmIn = 4;
				row.DvrAlarmOut = 1; row.DvrSoundIn = 8; row.DvrSoundOut = 3; row.DvrFactory = "HK"; row.DvrIP = "10.2.0." + id.Substring(1);
				// The password contains an apostrophe to check that it round-trips.
				row.DvrUserName = "admin"; row.DvrPassword = "p'w"; row.DvrPort = 8000;
				Assert.True(row.Save(null));
			}
			// Only D2 gets a port row, so the IP-and-port list holds D2 alone, with port number
			// "1".
			Db.Exec("INSERT INTO DevPortInfo (AssertID, PortNum, PortType, PortConnAssertID, CreateDate) VALUES ('D2', '1', 'VIDEO', 'C1', '2026-01-02')");
			Assert.Equal(2, CDictDVR.GetCount());
			Assert.True(CDictDVR.Exists("D1"));
			CDictDVR one = new CDictDVR();
			Assert.True(one.Load("D1"));
			Assert.Equal(16, one.DvrVideoIn);
			Assert.Equal(3, one.DvrSoundOut);
			Assert.Equal("p'w", one.DvrPassword);
			Assert.Single(CDictDVR.LoadDetail("D2"));
			Assert.Equal("D2", CDictDVR.LoadBySql("SELECT * FROM dbo.DictDVR WHERE DvrIP = '10.2.0.2'")[0].AssertID);
			Assert.Equal(new[] { "D1", "D2" }, Assets.Column(CDictDVR.LoadALL(), "AssertID"));
			Assert.Single(CDictDVR.LoadBySQL1("SELECT * FROM DictDVR WHERE AssertID = 'D1'").Tables[0].Rows);
			DataSet ports = CDictDVR.LoadALLDVRIPAndPort();
			Assert.Equal(new[] { "D2" }, Assets.Column(ports, "AssertID"));
			Assert.Equal("1", ports.Tables[0].Rows[0]["PortNum"]);
			one.DvrPort = 9000;
			Assert.True(one.Save(null));
			one.Load("D1");
			Assert.Equal(9000, one.DvrPort);
			Assert.True(CDictDVR.DeleteDetail(null, "D1"));
			Assert.True(CDictDVR.Delete(null, "D2"));
			Assert.Equal(0, CDictDVR.GetCount());
		}

		[Fact]
		public void SavesEditsReadsAndDeletesEmailDetails()
		{
			Db.Clear("DictEmail");
			foreach (string id in new[] { "E1", "E2" })
			{
				CDictEmail row = new CDictEmail();
				row.AssertID = id; row.MailFromName = "監控中心"; row.STMPUserName = "user" + id; row.STMPPswd = "secret"; row.MailSTMP = "smtp.example.org";
				Assert.True(row.Save(null));
			}
			Assert.Equal(2, CDictEmail.GetCount());
			Assert.True(CDictEmail.Exists("E2"));
			CDictEmail one = new CDictEmail();
			Assert.True(one.Load("E1"));
			Assert.Equal("監控中心", one.MailFromName);
			Assert.Equal("userE1", one.STMPUserName);
			Assert.Single(CDictEmail.LoadDetail("E2"));
			Assert.Equal("E2", CDictEmail.LoadBySql("SELECT * FROM DictEmail WHERE STMPUserName = 'userE2'")[0].AssertID);
			// The SMTP lookup by asset returns the MailSTMP of E2.
			Assert.Equal(new[] { "smtp.example.org" }, Assets.Column(CDictEmail.EmailSMTPInfoGet("E2"), "MailSTMP"));
			one.MailSTMP = "mail.example.org";
			Assert.True(one.Save(null));
			one.Load("E1");
			Assert.Equal("mail.example.org", one.MailSTMP);
			Assert.True(CDictEmail.DeleteDetail(null, "E1"));
			Assert.True(CDictEmail.Delete(null, "E2"));
			Assert.Equal(0, CDictEmail.GetCount());
		}

		[Fact]
		public void SavesEditsReadsAndDeletesInfraredStudyDetails()
		{
			Db.Clear("DictInfraredStudy");
			foreach (string id in new[] { "I1", "I2" })
			{
				CDictInfraredStudy row = new CDictInfraredStudy();
				row.AssertID = id; row.LogoLink = "ir.png"; row.UpdPort = 5000; row.AssertCode = "IR" + id; row.ComName = "COM2";
				// The serial settings and _Key are read back after the load.
				row.BaudRate = 9600; row.ByteSize = 8; row.Parity = "N"; row.StopBits = 1; row.ReadTimeout = 300; row._Key = "K1";
				Assert.True(row.Save(null));
			}
			Assert.Equal(2, CDictInfraredStudy.GetCount());
			Assert.True(CDictInfraredStudy.Exists("I2"));
			CDictInfraredStudy one = new CDictInfraredStudy();
			Assert.True(one.Load("I1"));
			Assert.Equal(9600, one.BaudRate);
			Assert.Equal("N", one.Parity);
			Assert.Equal(300, one.ReadTimeout);
			Assert.Equal("K1", one._Key);
			Assert.Single(CDictInfraredStudy.LoadDetail("I2"));
			Assert.Equal("I2", CDictInfraredStudy.LoadBySql("SELECT * FROM DictInfraredStudy WHERE AssertCode = 'IRI2'")[0].AssertID);
			one.BaudRate = 19200;
			Assert.True(one.Save(null));
			one.Load("I1");
			Assert.Equal(19200, one.BaudRate);
			Assert.True(CDictInfraredStudy.DeleteDetail(null, "I1"));
			Assert.True(CDictInfraredStudy.Delete(null, "I2"));
			Assert.Equal(0, CDictInfraredStudy.GetCount());
		}

		[Fact]
		public void SavesEditsReadsAndDeletesServerDetails()
		{
			Db.Clear("DictServer", "DictDVR", "DataAssert");
			// S1 and S2 sit under rooms R1 and R2, so the per-room server lookups can tell them
			// apart.
			Assets.Asset("S1", "存储服务器", "R1", 2).Save(null);
			Assets.Asset("S2", "應用服務器", "R2", 2).Save(null);
			foreach (string id in new[] { "S1", "S2" })
			{
				CDictServer row = new CDictServer();
				// LogoLink and AssertCode hold a password and a user name here.
				// GetServerInfoByAssertID returns them as UserPassWord and UserName.
				row.AssertID = id; row.LogoLink = "pw"; row.UpdPort = 554; row.AssertCode = "admin"; row.ServerLever = 1;
				row.ServerGroup = id == "S1" ? 1 : 2; row.IPAddr = "10.3.0." + id.Substring(1);
				Assert.True(row.Save(null));
			}
			CDictDVR dvr = new CDictDVR();
			dvr.AssertID = "D1"; dvr.DvrIP = "10.2.0.1"; dvr.DvrPort = 8000; dvr.DvrFactory = "HK"; dvr.DvrUserName = "admin"; dvr.DvrPassword = "12345";
			dvr.Save(null);

			Assert.Equal(2, CDictServer.GetCount());
			Assert.True(CDictServer.Exists("S1"));
			CDictServer one = new CDictServer();
			Assert.True(one.Load("S2"));
			Assert.Equal(2, one.ServerGroup);
			Assert.Equal("10.3.0.2", one.IPAddr);
			Assert.Single(CDictServer.LoadDetail("S1"));
			Assert.Equal("S2", CDictServer.LoadBySql("SELECT * FROM DictServer WHERE ServerGroup = 2")[0].AssertID);
			Assert.Equal(new[] { "S1", "S2" }, Assets.Column(CDictServer.GetServerInfo(), "AssertID"));
			Assert.Equal(new[] { "S2" }, Assets.Column(CDictServer.GetServerInfo("R2"), "AssertID"));
			Assert.Equal("10.3.0.1", CDictServer.ServerInfoByGroupID("R1"));
			// The expected text fixes the URL format: R1's server IP, then the DVR IP, port and
			// factory, two fields the method derives from port number 3, and the DVR login.
			Assert.Equal("rtsp://10.3.0.1/10.2.0.1:8000:HK:2:0:admin:12345/av_stream", CDictServer.MediaUrlGetByIPAndPortNum("R1", "10.2.0.1", 3));
			DataSet byId = CDictServer.GetServerInfoByAssertID("S1");
			Assert.Equal("admin", byId.Tables[0].Rows[0]["UserName"]);
			Assert.Equal("pw", byId.Tables[0].Rows[0]["UserPassWord"]);
			// Level 5 and group 7 match no server, yet both calls are expected to return true.
			Assert.True(CDictServer.ColseServerByLevel(5));
			Assert.True(CDictServer.ColseServerByGroup(7));
			one.IPAddr = "10.3.0.9";
			Assert.True(one.Save(null));
			one.Load("S2");
			Assert.Equal("10.3.0.9", one.IPAddr);
			Assert.True(CDictServer.DeleteDetail(null, "S1"));
			Assert.True(CDictServer.Delete(null, "S2"));
			Assert.Equal(0, CDictServer.GetCount());
		}

		[Fact]
		public void SavesEditsReadsAndDeletesTVWallServerDetails()
		{
			Db.Clear("DictTVWallServer", "DataAssert");
			Assets.Asset("C1", "攝影機一", "R1", 7).Save(null);
			foreach (string id in new[] { "T1", "T2" })
			{
				CDictTVWallServer row = new CDictTVWallServer();
				row.AssertID = id; row.IP = "10.4.0." + id.Substring(1); row.IPPort = 7000; row.LoginUser = "wall"; row.LoginPswd = "pw";
				row.VideoOutNum = 9; row.SoundOutNum = 2;
				Assert.True(row.Save(null));
			}
			Assert.Equal(2, CDictTVWallServer.GetCount());
			Assert.True(CDictTVWallServer.Exists("T1"));
			CDictTVWallServer one = new CDictTVWallServer();
			Assert.True(one.Load("T1"));
			Assert.Equal(9, one.VideoOutNum);
			Assert.Equal("wall", one.LoginUser);
			Assert.Single(CDictTVWallServer.LoadDetail("T2"));
			Assert.Equal("T2", CDictTVWallServer.LoadBySql("SELECT * FROM DictTVWallServer WHERE IP = '10.4.0.2'")[0].AssertID);
			Assert.Equal(2, CDictTVWallServer.LoadBySql1("SELECT * FROM dbo.DictTVWallServer").Tables[0].Rows.Count);
			// Wall T2 is paired with camera C1, and the result carries the wall's IP and the
			// camera's asset name as CamName.
			DataSet trun = CDictTVWallServer.GetTVWallTrunCamInfo("T2", "C1");
			Assert.Equal("10.4.0.2", trun.Tables[0].Rows[0]["IP"]);
			Assert.Equal("攝影機一", trun.Tables[0].Rows[0]["CamName"]);
			one.IPPort = 7001;
			Assert.True(one.Save(null));
			one.Load("T1");
			Assert.Equal(7001, one.IPPort);
			Assert.True(CDictTVWallServer.DeleteDetail(null, "T1"));
			Assert.True(CDictTVWallServer.Delete(null, "T2"));
			Assert.Equal(0, CDictTVWallServer.GetCount());
		}

		[Fact]
		public void SavesEditsReadsAndDeletesWaterDetails()
		{
			Db.Clear("DictWater");
			foreach (string id in new[] { "W1", "W2" })
			{
				CDictWater row = new CDictWater();
				row.AssertID = id; row.LogoLink = "water.png"; row.UpdPort = 6000; row.AssertCode = "WC" + id;
				Assert.True(row.Save(null));
			}
			Assert.Equal(2, CDictWater.GetCount());
			Assert.True(CDictWater.Exists("W2"));
			CDictWater one = new CDictWater();
			Assert.True(one.Load("W1"));
			Assert.Equal(6000, one.UpdPort);
			Assert.Equal("WCW1", one.AssertCode);
			Assert.Single(CDictWater.LoadDetail("W2"));
			// AssertCode is "WC" plus the ID, so W2 is found by "WCW2".
			Assert.Equal("W2", CDictWater.LoadBySql("SELECT * FROM DictWater WHERE AssertCode = 'WCW2'")[0].AssertID);
			one.UpdPort = 6001;
			Assert.True(one.Save(null));
			one.Load("W1");
			Assert.Equal(6001, one.UpdPort);
			Assert.True(CDictWater.DeleteDetail(null, "W1"));
			Assert.True(CDictWater.Delete(null, "W2"));
			Assert.Equal(0, CDictWater.GetCount());
		}
	}
	public class AssetRuleTests
	{
		[Fact]
		public void EditOrDeleteWithoutKeyIsRefused()
		{
			// Each object is flagged as not new, so Save takes the edit path, or the delete path
			// where IsDeleted is also set, with no key. Every one must throw a message about an
			// empty key.
			Func<bool>[] saves =
			{
				() => { CDataAssert e = new CDataAssert(); e.IsNewAdded = false; return e.Save(null); },
				() => { CDataAssertGroup e = new CDataAssertGroup(); e.IsNewAdded = false; return e.Save(null); },
				() => { CUserDefaultAssertGroup e = new CUserDefaultAssertGroup(); e.IsNewAdded = false; e.IsDeleted = true; return e.Save(null); },
				() => { CDict7188 e = new CDict7188(); e.IsNewAdded = false; return e.Save(null); },
				() => { CDictDVR e = new CDictDVR(); e.IsNewAdded = false; return e.Save(null); },
				() => { CDictEmail e = new CDictEmail(); e.IsNewAdded = false; return e.Save(null); },
				() => { CDictInfraredStudy e = new CDictInfraredStudy(); e.IsNewAdded = false; return e.Save(null); },
				() => { CDictServer e = new CDictServer(); e.IsNewAdded = false; return e.Save(null); },
				() => { CDictTVWallServer e = new CDictTVWallServer(); e.IsNewAdded = false; e.IsDeleted = true; return e.Save(null); },
				() => { CDictWater e = new CDictWater(); e.IsNewAdded = false; return e.Save(null); },
			};
			foreach (Func<bool> save in saves)
				Assert.Contains("can not be empty", Assert.Throws<Exception>(() => save()).Message);
		}

		[Fact]
		public void MarkedDeletedAssetRemovesItAndAllItsDetails()
		{
			Db.Clear(Assets.Tables);
			Assets.Asset("A1", "主機", "R1", 1).Save(null);
			Assets.Asset("A2", "備機", "R1", 1).Save(null);
			// Each detail table gets a row for both assets, so after A1 is deleted only A2 may
			// remain in each.
			string[] details = { "DictDoor", "DictElectricity", "DictHygrothermograph", "DictWater", "DictDVR", "DictEmail" };
			foreach (string table in details)
				Db.Exec("INSERT INTO " + table + " (AssertID) VALUES ('A1'), ('A2')");
			CDataAssert loaded = new CDataAssert();
			loaded.Load("A1");
			loaded.IsDeleted = true;
			Assert.True(loaded.Save(null));
			Assert.False(CDataAssert.Exists("A1"));
			foreach (string table in details)
				Assert.Equal("A2", string.Join(",", Assets.Column(CDataAssert.LoadBySQL1("SELECT AssertID FROM " + table), "AssertID")));

			// Deleting an object that was never saved still returns true and leaves the count at
			// one.
			CDataAssert never = Assets.Asset("A3", "新", "R1", 1);
			never.IsDeleted = true;
			Assert.True(never.Save(null));
			Assert.Equal(1, CDataAssert.GetCount());
		}

		[Fact]
		public void AFailingDetailUndoesTheWholeAssetSave()
		{
			Db.Clear(Assets.Tables);
			// A water row for A1 exists before the asset is saved. The asset's own water detail
			// for A1 is the save that the test expects to fail.
			CDictWater taken = new CDictWater();
			taken.AssertID = "A1";
			taken.Save(null);
			CDataAssert asset = Assets.Asset("A1", "主機", "R1", 1);
			asset.DictWaters = new CDictWaters();
			asset.DictWaters.Add(new CDictWater());
			asset.DictWaters[0].AssertID = "A1";
			Exception error = Assert.Throws<Exception>(() => asset.Save(null));
			// The error is prefixed by the entity's Save, and A1 is absent afterwards, so the
			// asset insert was undone along with the failed detail.
			Assert.StartsWith("CDataAssertEntity.Save:", error.Message);
			Assert.False(CDataAssert.Exists("A1"));

			// Both saves receive the caller's CDAL inside its transaction. After RollbackTrans
			// neither the asset nor the group remains.
			CDAL dal = new CDAL();
			dal.BeginTrans();
			Assets.Asset("A2", "主機", "R1", 1).Save(dal);
			Assets.Group("R1", "機房", 1, "", "ROOM", 1).Save(dal);
			dal.RollbackTrans();
			dal.CloseConn();
			Assert.Equal(0, CDataAssert.GetCount());
			Assert.Equal(0, CDataAssertGroup.GetCount());
		}

		[Fact]
		public void MarkedDeletedGroupsAndDetailsRemoveTheirRows()
		{
			// A group, a user default and an email detail are each saved, reloaded, marked deleted
			// and saved again, and the three counts must sum to zero.
			Db.Clear("DataAssertGroup", "UserDefaultAssertGroup", "DictEmail");
			Assets.Group("R1", "機房", 1, "", "ROOM", 1).Save(null);
			CDataAssertGroup group = CDataAssertGroup.LoadAll()[0];
			group.IsDeleted = true;
			Assert.True(group.Save(null));
			CUserDefaultAssertGroup row = new CUserDefaultAssertGroup();
			row.AssertGroupID = "R1";
			row.Save(null);
			row = CUserDefaultAssertGroup.LoadAll()[0];
			row.IsDeleted = true;
			Assert.True(row.Save(null));
			CDictEmail mail = new CDictEmail();
			mail.AssertID = "E1";
			mail.Save(null);
			mail.Load("E1");
			mail.IsDeleted = true;
			Assert.True(mail.Save(null));
			Assert.Equal(0, CDataAssertGroup.GetCount() + CUserDefaultAssertGroup.GetCount() + CDictEmail.GetCount());
		}
	}
}
