using System;
using System.Data;
using SecWiboDal;
using Xunit;

namespace WebBLL.Tests
{
	internal static class Assets
	{
		public static readonly string[] Tables = { "DataAssert", "DataAssertGroup", "Dict7188", "DictDVR", "DictEmail",
			"DictInfraredStudy", "DictServer", "DictTVWallServer", "DictWater", "DevPortInfo", "DictDoor",
			"DictElectricity", "DictHygrothermograph" };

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

		public static void Exec(string sql)
		{
			CDAL dal = new CDAL();
			try { dal.ExecNonQuery(sql); }
			finally { dal.CloseConn(); }
		}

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
			Db.Clear(Assets.Tables);
			Assert.True(Assets.Group("R1", "機房一", 1, "", "ROOM", 1).Save(null));
			CDataAssert first = Assets.Asset("A1", "門禁一", "R1", 3);
			first.CanControl = true;
			Assert.True(first.Save(null));
			CDataAssert second = Assets.Asset("A2", "溫濕度", "R1", 5);
			second.CustomerID = "CU2";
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
			Assert.True(one.Load2("溫濕度"));
			Assert.Equal("A2", one.AssertID);
			Assert.True(one.LoadTop1(5));
			Assert.Equal("A2", one.AssertID);
			Assert.Equal(new[] { "A1", "A2" }, new[] { CDataAssert.LoadAll()[0].AssertID, CDataAssert.LoadAll()[1].AssertID });
			Assert.Equal("A2", CDataAssert.LoadPage(2, 1)[0].AssertID);
			Assert.Equal("A2", CDataAssert.LoadBySql("SELECT * FROM dbo.DataAssert WHERE AssertTypeID = 5")[0].AssertID);
			Assert.Single(CDataAssert.LoadBySQL1("SELECT * FROM DataAssert WHERE AssertID = 'A1'").Tables[0].Rows);

			Assert.Equal("A1", CDataAssert.GetDoorAssertID("門禁一"));
			Assert.Equal("T>30", CDataAssert.GetExpressionbyAssertID("A1"));
			Assert.Equal(new DateTime(2026, 3, 4, 5, 6, 7), DateTime.Parse(CDataAssert.GetDataAssertMarkKey("A1")));
			Assert.Equal(new[] { "A1" }, Assets.Column(CDataAssert.AssertInfoByAssertIDGet("A1"), "AssertID"));
			Assert.Equal(new[] { "A2" }, Assets.Column(CDataAssert.AssertInfoByCustomerIDGet("CU2"), "AssertID"));
			Assert.Equal(new[] { "A2" }, Assets.Column(CDataAssert.GetAssertInfoByAssertTypeID("5"), "AssertID"));
			Assert.Equal(new[] { "A2" }, Assets.Column(CDataAssert.AssertInfoByAssertNameGet("溫濕度"), "AssertID"));
			Assert.Equal(new[] { "A1", "A2" }, Assets.Column(CDataAssert.GetAllAssertbyRoomID("R1"), "AssertID"));
			Assert.Equal(new[] { "A1", "A2" }, Assets.Column(CDataAssert.AssertInfoByListGet("R1"), "AssertID"));
			Assert.Equal(new[] { "A2" }, Assets.Column(CDataAssert.GetAllAssertbyRoomIDAndAssertName("R1", "溫濕度"), "AssertID"));
			Assert.Equal(new[] { "A1" }, Assets.Column(CDataAssert.AssertInfoByRoomNameAndAssertName("機房一", "門禁一"), "AssertID"));
			Assert.Equal(new[] { "R1" }, Assets.Column(CDataAssert.GetAssertAndUpperGroupInfoByName("門禁一", "機房一"), "AssertGroupID"));
			Assert.Equal(new[] { "A1", "A2" }, Assets.Column(CDataAssert.AssertInfoByUpperAndClassGet("R1", "監控"), "AssertID"));
			Assert.Equal(new[] { "A1" }, Assets.Column(CDataAssert.AssertInfoByCanControlGet("R1"), "AssertID"));
			Assert.Equal(new[] { "A2" }, Assets.Column(CDataAssert.AssertInfoByGroupIDAndTypeID("R1", "5"), "AssertID"));
			Assert.Equal(new[] { "A1" }, Assets.Column(CDataAssert.AssertInfoByGroupIDAndTypeIDGet("R1", "3"), "AssertID"));
			Assert.Equal(new[] { "A1" }, Assets.Column(CDataAssert.AssertInfoByUpperAssetIDAndAssertTypeIDGet("R1", "3"), "AssertID"));
			Assert.Equal(new[] { "A2" }, Assets.Column(CDataAssert.GetAssertInfoOnlyOneTypeByRoomID("R1", "5"), "AssertID"));

			CDataAssert loaded = new CDataAssert();
			loaded.Load("A2");
			loaded.LoadDict7188("A2");
			Assert.Equal("10.0.0.8", loaded.Dict7188s[0].IP);
			loaded.Dict7188s[0].IP = "10.0.0.9";
			loaded.AssertName = "溫濕度二";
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
			Assets.Exec("INSERT INTO DevPortInfo (AssertID, PortNum, PortType, PortConnAssertID, CreateDate) VALUES ('DVR1', '2', 'VIDEO', 'CAM1', '2026-01-01')");

			DataSet cams = CDataAssert.AssertCamListByRoomID("R1");
			Assert.Equal(new[] { "CAM1" }, Assets.Column(cams, "AssertID"));
			Assert.Equal("10.0.0.5", cams.Tables[0].Rows[0]["DvrIP"]);
			Assert.Equal(new[] { "CAM1" }, Assets.Column(CDataAssert.GetAssertCamByRoomID("R1"), "AssertID"));
			Assert.Equal(new[] { "CAM2" }, Assets.Column(CDataAssert.GetAllNotConfigAssertbyRoomID("R1"), "AssertID"));
			Assert.Equal("CAM1", CDataAssert.GetAssertIDbyConnID("VIDEO", "10.0.0.5", "2", "7"));
			Assert.Equal("", CDataAssert.GetAssertIDbyConnID("VIDEO", "10.0.0.5", "3", "7"));
		}

		[Fact]
		public void SavingAnAssetWritesAndReadsBackEveryKindOfDetail()
		{
			Db.Clear(Assets.Tables);
			CDataAssert asset = Assets.Asset("A1", "主機", "R1", 1);
			asset.Save(null);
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
			loaded.LoadDict7188("A1"); loaded.LoadDictInfraredStudy("A1"); loaded.LoadDictServer("A1");
			loaded.LoadDictTVWallServer("A1"); loaded.LoadDictWater("A1"); loaded.LoadDictDVR("A1"); loaded.LoadDictEmail("A1");
			Assert.Equal("1.1.1.1", loaded.Dict7188s[0].IP);
			Assert.Equal("COM1", loaded.DictInfraredStudys[0].ComName);
			Assert.Equal("1.1.1.2", loaded.DictServers[0].IPAddr);
			Assert.Equal(9000, loaded.DictTVWallServers[0].IPPort);
			Assert.Equal("W1", loaded.DictWaters[0].AssertCode);
			Assert.Equal("1.1.1.3", loaded.DictDVRs[0].DvrIP);
			Assert.Equal("smtp.example.org", loaded.DictEmails[0].MailSTMP);

			Assert.True(CDataAssert.Delete(null, "A1"));
			foreach (string table in Assets.Tables)
				Assert.Equal(0, Db.Count("SELECT COUNT(*) FROM " + table));
		}
	}
}
