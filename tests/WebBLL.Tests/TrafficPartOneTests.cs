/*
 * Integration tests for the traffic data entities: checkpoints, blacklisted vehicles, vehicle
 * positions, fake plates, police cars, temporary records and temporary violation pictures. Each
 * test clears its tables through Db, saves entities, reads them back through load, count, exists,
 * paging and DataSet query methods, then deletes them and checks the counts that remain.
 * Save(null) writes on its own, while Save(dal) joins the caller's transaction. The tests share
 * one database and clear tables before they start, so they depend on that starting state and not
 * on each other.
 */
using System;
using System.Data;
using SecWiboDal;
using Xunit;

namespace WebBLL.Tests
{
	/// <summary>
	/// Covers the checkpoint entity, whose key BayonetId is a string rather than an int.
	/// </summary>
	public class BayonetInfoTests
	{
		/// <summary>
		/// Fills every settable field with a distinct value so that a load after saving can prove
		/// each column round-trips. IllegalId is derived from the car number, so car number A gives
		/// "IL-A". The picture path holds an apostrophe to check that quoting survives the write.
		/// </summary>
		private static CBayonetInfo Bayonet(string carNo, string name, DateTime when)
		{
			CBayonetInfo bayonet = new CBayonetInfo();
			bayonet.CarNo = carNo;
			bayonet.IllegalId = "IL-" + carNo;
			bayonet.BayonetName = name;
			bayonet.BayonetChannel = "2";
			bayonet.PicPath = @"D:\pic\O'Neil.jpg";
			bayonet.CreatedTime = when;
			return bayonet;
		}

		[Fact]
		public void SavesEditsReadsAndDeletesCheckpoints()
		{
			// Clearing first makes the counts of 2 below exact.
			Db.Clear("BayonetInfo");
			Assert.True(Bayonet("粵A123", "東門卡口", new DateTime(2026, 1, 2, 8, 0, 0)).Save(null));
			Assert.True(Bayonet("粵B456", "西門卡口", new DateTime(2026, 1, 3, 9, 0, 0)).Save(null));

			// The test relies on LoadAll returning rows in save order, so index 0 is the first
			// checkpoint saved.
			CBayonetInfos all = CBayonetInfo.LoadAll();
			Assert.Equal(2, all.Count);
			Assert.Equal(2, CBayonetInfo.GetCount());
			string first = all[0].BayonetId;
			Assert.True(CBayonetInfo.Exists(first));

			CBayonetInfo one = new CBayonetInfo();
			Assert.True(one.Load(first));
			Assert.Equal("粵A123", one.CarNo);
			Assert.Equal("IL-粵A123", one.IllegalId);
			Assert.Equal("東門卡口", one.BayonetName);
			Assert.Equal(@"D:\pic\O'Neil.jpg", one.PicPath);
			Assert.Equal(new DateTime(2026, 1, 2, 8, 0, 0), one.CreatedTime);

			// Changes one field on a loaded entity, so the following Save must update the existing
			// row and not insert a new one.
			one.BayonetChannel = "5";
			Assert.True(one.Save(null));
			// The key is joined straight into the SQL text, and the query goes through LoadBySql
			// to confirm the edit reached the database rather than only the object.
			Assert.Equal("5", CBayonetInfo.LoadBySql("SELECT * FROM BayonetInfo WHERE BayonetId = " + first)[0].BayonetChannel);

			// LoadPage takes a page number and a page size. With two rows and size 1, page 2 holds
			// only the second checkpoint saved.
			CBayonetInfos page2 = CBayonetInfo.LoadPage(2, 1);
			Assert.Single(page2);
			Assert.Equal("粵B456", page2[0].CarNo);

			// The filter text becomes the WHERE condition, so it must be valid SQL for the
			// BayonetInfo columns.
			DataSet byFilter = CBayonetInfo.GetBayonetInfoByFilter("BayonetName = '西門卡口'");
			Assert.Equal("粵B456", byFilter.Tables[0].Rows[0]["CarNo"]);
			Assert.Single(byFilter.Tables[0].Rows);
			DataSet byId = CBayonetInfo.GetBayonetInfoByBayonetId(first);
			Assert.Equal("東門卡口", byId.Tables[0].Rows[0]["BayonetName"]);
			DataSet byCar = CBayonetInfo.GetIllegalInfoByCarNo("粵B456");
			Assert.Equal("西門卡口", byCar.Tables[0].Rows[0]["BayonetName"]);

			// After deletion the key no longer exists and one of the two rows is left.
			Assert.True(CBayonetInfo.Delete(null, first));
			Assert.False(CBayonetInfo.Exists(first));
			Assert.Equal(1, CBayonetInfo.GetCount());
		}

		[Fact]
		public void AFailedNamedQueryIsLoggedAndGivesNull()
		{
			Db.Clear("PubExceptionLog");
			// A filter naming an unknown column makes the query fail. The method returns null
			// instead of throwing.
			Assert.Null(CBayonetInfo.GetBayonetInfoByFilter("NoSuchColumn = 1"));
			// The failure is written to PubExceptionLog with the database error text, so the count
			// of exactly 1 depends on clearing that table first.
			Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM PubExceptionLog WHERE Class = 'WebBLL.CIllegalInfo.GetBayonetInfoByFilter(string)' AND Exception LIKE '%NoSuchColumn%'"));
		}
	}

	/// <summary>
	/// Covers blacklisted vehicles, including the boolean IsShwo flag.
	/// </summary>
	public class BlackListTests
	{
		private static CBlackList Black(string carNo, string owner, bool show)
		{
			CBlackList black = new CBlackList();
			black.CarNo = carNo;
			black.CarOwner = owner;
			black.BelongToUnit = "交通大隊";
			black.BlackDesc = "逃逸";
			black.CreatedTime = new DateTime(2026, 2, 1, 10, 0, 0);
			black.EditTime = new DateTime(2026, 2, 2, 11, 0, 0);
			// Setting the flag to true here and to false later checks that both boolean values are
			// stored and read back.
			black.IsShwo = show;
			return black;
		}

		[Fact]
		public void SavesEditsReadsAndDeletesBlacklistedVehicles()
		{
			Db.Clear("BlackList");
			// The owner name holds an apostrophe to check that quoting survives both insert and
			// update.
			Assert.True(Black("粵A001", "O'Neil", true).Save(null));
			Assert.True(Black("粵A002", "陳大文", false).Save(null));

			CBlackLists all = CBlackList.LoadAll();
			Assert.Equal(2, all.Count);
			Assert.Equal(2, CBlackList.GetCount());
			int first = all[0].BlackListID;
			Assert.True(CBlackList.Exists(first));

			CBlackList one = new CBlackList();
			Assert.True(one.Load(first));
			Assert.Equal("粵A001", one.CarNo);
			Assert.Equal("O'Neil", one.CarOwner);
			Assert.Equal("交通大隊", one.BelongToUnit);
			Assert.True(one.IsShwo);
			Assert.Equal(new DateTime(2026, 2, 2, 11, 0, 0), one.EditTime);

			// Two fields change in one edit, and both are then checked on a fresh read.
			one.IsShwo = false;
			one.BlackDesc = "已處理";
			Assert.True(one.Save(null));
			CBlackList edited = CBlackList.LoadBySql("SELECT * FROM BlackList WHERE BlackListID = " + first)[0];
			Assert.False(edited.IsShwo);
			Assert.Equal("已處理", edited.BlackDesc);

			CBlackLists page2 = CBlackList.LoadPage(2, 1);
			Assert.Single(page2);
			Assert.Equal("粵A002", page2[0].CarNo);
			// Looks up by car number and returns the raw rows, so the columns are read by name.
			DataSet byCar = CBlackList.GetBlackListInfoByCarNo("粵A002");
			Assert.Equal("陳大文", byCar.Tables[0].Rows[0]["CarOwner"]);

			Assert.True(CBlackList.Delete(null, first));
			Assert.False(CBlackList.Exists(first));
			Assert.Equal(1, CBlackList.GetCount());
		}
	}

	/// <summary>
	/// Covers vehicle positions, whose CoordinateType is an int.
	/// </summary>
	public class CoordinateTests
	{
		private static CCoordinate Position(string carNo, int type)
		{
			CCoordinate position = new CCoordinate();
			position.CarNo = carNo;
			position.CarOwner = "王小明";
			position.CoordinateType = type;
			position.CreateTime = new DateTime(2026, 3, 1, 7, 30, 0);
			return position;
		}

		[Fact]
		public void SavesEditsReadsAndDeletesVehiclePositions()
		{
			Db.Clear("Coordinate");
			Assert.True(Position("粵C100", 1).Save(null));
			Assert.True(Position("粵C200", 2).Save(null));

			CCoordinates all = CCoordinate.LoadAll();
			Assert.Equal(2, all.Count);
			Assert.Equal(2, CCoordinate.GetCount());
			int first = all[0].CoordinateID;
			Assert.True(CCoordinate.Exists(first));

			CCoordinate one = new CCoordinate();
			Assert.True(one.Load(first));
			Assert.Equal("粵C100", one.CarNo);
			Assert.Equal("王小明", one.CarOwner);
			Assert.Equal(1, one.CoordinateType);
			Assert.Equal(new DateTime(2026, 3, 1, 7, 30, 0), one.CreateTime);

			one.CoordinateType = 3;
			Assert.True(one.Save(null));
			Assert.Equal(3, CCoordinate.LoadBySql("SELECT * FROM Coordinate WHERE CoordinateID = " + first)[0].CoordinateType);

			// Two rows with page size 1 leave one row on page 2, the second vehicle.
			CCoordinates page2 = CCoordinate.LoadPage(2, 1);
			Assert.Single(page2);
			Assert.Equal("粵C200", page2[0].CarNo);
			DataSet byCar = CCoordinate.GetCoordinateInfoByCarNo("粵C200");
			// The column comes back as an object, so it is converted before comparing with an int.
			Assert.Equal(2, Convert.ToInt32(byCar.Tables[0].Rows[0]["CoordinateType"]));
			// Passes arbitrary SQL through and returns every row of the table, two at this point.
			Assert.Equal(2, CCoordinate.GetDataSetBySql("SELECT * FROM Coordinate").Tables[0].Rows.Count);

			Assert.True(CCoordinate.Delete(null, first));
			Assert.False(CCoordinate.Exists(first));
			Assert.Equal(1, CCoordinate.GetCount());
		}
	}

	/// <summary>
	/// Covers fake plates, where one car number may appear on several rows.
	/// </summary>
	public class GGTaoPaiTests
	{
		private static CGGTaoPai TaoPai(string carNo, string owner)
		{
			CGGTaoPai taoPai = new CGGTaoPai();
			taoPai.CarNo = carNo;
			taoPai.CarOwner = owner;
			taoPai.CreatedTime = new DateTime(2026, 4, 1, 12, 0, 0);
			return taoPai;
		}

		[Fact]
		public void SavesEditsReadsAndDeletesFakePlates()
		{
			Db.Clear("GGTaoPai");
			Assert.True(TaoPai("粵D111", "李四").Save(null));
			Assert.True(TaoPai("粵D222", "張三").Save(null));
			// Saves a second row for the same car number so that lookup and delete by car number
			// must match more than one row.
			Assert.True(TaoPai("粵D222", "趙六").Save(null));

			CGGTaoPais all = CGGTaoPai.LoadAll();
			Assert.Equal(3, all.Count);
			Assert.Equal(3, CGGTaoPai.GetCount());
			int first = all[0].TaoPaiID;
			Assert.True(CGGTaoPai.Exists(first));

			CGGTaoPai one = new CGGTaoPai();
			Assert.True(one.Load(first));
			Assert.Equal("粵D111", one.CarNo);
			Assert.Equal("李四", one.CarOwner);
			Assert.Equal(new DateTime(2026, 4, 1, 12, 0, 0), one.CreatedTime);

			one.CarOwner = "O'Neil";
			Assert.True(one.Save(null));
			Assert.Equal("O'Neil", CGGTaoPai.LoadBySql("SELECT * FROM GGTaoPai WHERE TaoPaiID = " + first)[0].CarOwner);

			// Three rows with page size 2 put rows 1 and 2 on page 1 and only the third row, the
			// second duplicate, on page 2.
			CGGTaoPais page2 = CGGTaoPai.LoadPage(2, 2);
			Assert.Single(page2);
			Assert.Equal("趙六", page2[0].CarOwner);
			// Both rows sharing the car number come back.
			Assert.Equal(2, CGGTaoPai.GetTaoPaiInfoByCarNo("粵D222").Tables[0].Rows.Count);
			Assert.Equal(3, CGGTaoPai.GetDataSetBySql("SELECT * FROM GGTaoPai").Tables[0].Rows.Count);

			// Delete by car number removes both matching rows, taking the count from 3 to 1.
			Assert.True(CGGTaoPai.Delete("粵D222"));
			Assert.Equal(1, CGGTaoPai.GetCount());
			// The keyed overload then removes the last row, leaving 0.
			Assert.True(CGGTaoPai.Delete(null, first));
			Assert.False(CGGTaoPai.Exists(first));
			Assert.Equal(0, CGGTaoPai.GetCount());
		}
	}

	/// <summary>
	/// Covers police cars, which also have an Exists overload keyed by car number.
	/// </summary>
	public class PoliceCarTests
	{
		private static CPoliceCar Car(string carNo, string driver)
		{
			CPoliceCar car = new CPoliceCar();
			car.CarNo = carNo;
			car.Driver = driver;
			car.BelongToUnit = "巡邏一隊";
			car.CreatedTime = new DateTime(2026, 5, 1, 6, 0, 0);
			return car;
		}

		[Fact]
		public void SavesEditsReadsAndDeletesPoliceCars()
		{
			Db.Clear("PoliceCar");
			Assert.True(Car("警A001", "林警官").Save(null));
			Assert.True(Car("警A002", "O'Neil").Save(null));

			CPoliceCars all = CPoliceCar.LoadAll();
			Assert.Equal(2, all.Count);
			Assert.Equal(2, CPoliceCar.GetCount());
			int first = all[0].PoliceCarID;
			Assert.True(CPoliceCar.Exists(first));
			// The string overload matches on car number and returns false when no car has it.
			Assert.True(CPoliceCar.Exists("警A002"));
			Assert.False(CPoliceCar.Exists("警A999"));

			CPoliceCar one = new CPoliceCar();
			Assert.True(one.Load(first));
			Assert.Equal("警A001", one.CarNo);
			Assert.Equal("林警官", one.Driver);
			Assert.Equal("巡邏一隊", one.BelongToUnit);
			Assert.Equal(new DateTime(2026, 5, 1, 6, 0, 0), one.CreatedTime);

			one.Driver = "黃警官";
			Assert.True(one.Save(null));
			Assert.Equal("黃警官", CPoliceCar.LoadBySql("SELECT * FROM PoliceCar WHERE PoliceCarID = " + first)[0].Driver);

			CPoliceCars page2 = CPoliceCar.LoadPage(2, 1);
			Assert.Single(page2);
			Assert.Equal("O'Neil", page2[0].Driver);
			// The apostrophe is doubled inside the SQL literal, the standard way to quote it, so
			// the stored value must match that query.
			Assert.Equal("警A002", CPoliceCar.GetDataSetBySql("SELECT * FROM PoliceCar WHERE Driver = 'O''Neil'").Tables[0].Rows[0]["CarNo"]);

			Assert.True(CPoliceCar.Delete(null, first));
			Assert.False(CPoliceCar.Exists(first));
			Assert.Equal(1, CPoliceCar.GetCount());
		}
	}

	/// <summary>
	/// Covers temporary records with a free-text description.
	/// </summary>
	public class TemporaryTests
	{
		private static CTemporary Record(string carNo, string desc)
		{
			CTemporary record = new CTemporary();
			record.CarNo = carNo;
			record.CarOwner = "陳小華";
			record.TemporaryDesc = desc;
			record.CreatedTime = new DateTime(2026, 6, 1, 18, 45, 0);
			return record;
		}

		[Fact]
		public void SavesEditsReadsAndDeletesTemporaryRecords()
		{
			Db.Clear("Temporary");
			Assert.True(Record("粵E001", "臨時停車").Save(null));
			// The description holds an apostrophe to exercise quoting on insert.
			Assert.True(Record("粵E002", "O'Neil's car").Save(null));

			CTemporarys all = CTemporary.LoadAll();
			Assert.Equal(2, all.Count);
			Assert.Equal(2, CTemporary.GetCount());
			int first = all[0].TemporaryID;
			Assert.True(CTemporary.Exists(first));

			CTemporary one = new CTemporary();
			Assert.True(one.Load(first));
			Assert.Equal("粵E001", one.CarNo);
			Assert.Equal("陳小華", one.CarOwner);
			Assert.Equal("臨時停車", one.TemporaryDesc);
			Assert.Equal(new DateTime(2026, 6, 1, 18, 45, 0), one.CreatedTime);

			one.TemporaryDesc = "已離開";
			Assert.True(one.Save(null));
			Assert.Equal("已離開", CTemporary.LoadBySql("SELECT * FROM Temporary WHERE TemporaryID = " + first)[0].TemporaryDesc);

			// With page arguments (1, 1) the test expects the row saved second, the one whose
			// description holds the apostrophe.
			CTemporarys page2 = CTemporary.LoadPage(1, 1);
			Assert.Single(page2);
			Assert.Equal("O'Neil's car", page2[0].TemporaryDesc);
			Assert.Equal("O'Neil's car", CTemporary.GetTemporaryInfoByCarNo("粵E002").Tables[0].Rows[0]["TemporaryDesc"]);

			Assert.True(CTemporary.Delete(null, first));
			Assert.False(CTemporary.Exists(first));
			Assert.Equal(1, CTemporary.GetCount());
		}
	}

	/// <summary>
	/// Covers temporary violation pictures. Their key IllegalId is set by the caller, so Load,
	/// Exists and Delete all take that string.
	/// </summary>
	public class TemporaryTPTests
	{
		/// <summary>
		/// Derives several fields from the IllegalId so that each row is distinct. For "T001" the
		/// AssertId becomes "AS-T001" and JDSBH becomes "JDT001".
		/// </summary>
		private static CTemporaryTP Picture(string illegalId, string carNo, DateTime when)
		{
			CTemporaryTP picture = new CTemporaryTP();
			picture.IllegalId = illegalId;
			picture.AssertId = "AS-" + illegalId;
			picture.CarNo = carNo;
			picture.IllegalAddress = "中山路口";
			picture.CarType = "小型車";
			picture.IllegalType = "超速";
			picture.IllegalContent = "時速超過限速";
			picture.CollectionDepart = "交警支隊";
			picture.Status = "0";
			picture.CarSpeed = "85";
			picture.IllegalPic = @"D:\tp\" + illegalId + "-1.jpg";
			picture.IllegalPic2 = @"D:\tp\" + illegalId + "-2.jpg";
			picture.CreatedTime = when;
			// EditTime is one hour after CreatedTime, so a 9:00 creation reads back as 10:00.
			picture.EditTime = when.AddHours(1);
			picture.JDSBH = "JD" + illegalId;
			picture.PoliceNo = "P001";
			return picture;
		}

		[Fact]
		public void SavesEditsReadsAndDeletesTemporaryPictures()
		{
			Db.Clear("TemporaryTP");
			Assert.True(Picture("T001", "粵F001", new DateTime(2026, 7, 1, 9, 0, 0)).Save(null));
			Assert.True(Picture("T002", "粵F002", new DateTime(2026, 7, 2, 9, 0, 0)).Save(null));

			CTemporaryTPs all = CTemporaryTP.LoadAll();
			Assert.Equal(2, all.Count);
			Assert.Equal(2, CTemporaryTP.GetCount());
			// Exists goes by IllegalId, while ExistsByCarNo checks the car number column instead.
			Assert.True(CTemporaryTP.Exists("T001"));
			Assert.True(CTemporaryTP.ExistsByCarNo("粵F002"));
			Assert.False(CTemporaryTP.ExistsByCarNo("粵F999"));

			CTemporaryTP one = new CTemporaryTP();
			Assert.True(one.Load("T001"));
			Assert.Equal("AS-T001", one.AssertId);
			Assert.Equal("粵F001", one.CarNo);
			Assert.Equal("中山路口", one.IllegalAddress);
			Assert.Equal("85", one.CarSpeed);
			Assert.Equal(@"D:\tp\T001-2.jpg", one.IllegalPic2);
			Assert.Equal(new DateTime(2026, 7, 1, 10, 0, 0), one.EditTime);
			Assert.Equal("JDT001", one.JDSBH);
			Assert.Equal("P001", one.PoliceNo);

			one.Status = "1";
			Assert.True(one.Save(null));
			Assert.Equal("1", CTemporaryTP.LoadBySql("SELECT * FROM TemporaryTP WHERE IllegalId = 'T001'")[0].Status);

			CTemporaryTPs page2 = CTemporaryTP.LoadPage(2, 1);
			Assert.Single(page2);
			Assert.Equal("T002", page2[0].IllegalId);
			// The argument carries an ORDER BY after the condition, so rows come newest first:
			// T002, created a day later, before T001.
			DataSet ordered = CTemporaryTP.GetTPInfoByFilterAndOrder("IllegalType = '超速' ORDER BY CreatedTime DESC");
			Assert.Equal("T002", ordered.Tables[0].Rows[0]["IllegalId"]);
			Assert.Equal("T001", ordered.Tables[0].Rows[1]["IllegalId"]);

			// Delete by IllegalId leaves only T002.
			Assert.True(CTemporaryTP.Delete(null, "T001"));
			Assert.False(CTemporaryTP.Exists("T001"));
			Assert.Equal(1, CTemporaryTP.GetCount());
		}

		/// <summary>
		/// Saving a new picture under an IllegalId already stored throws an Exception with a
		/// CTemporaryTPEntity.Save prefix and leaves the first row as the only one.
		/// </summary>
		[Fact]
		public void ASecondPictureWithTheSameIllegalIdIsRefused()
		{
			Db.Clear("TemporaryTP");
			Picture("T001", "粵F001", DateTime.Now).Save(null);
			Exception error = Assert.Throws<Exception>(() => Picture("T001", "粵F009", DateTime.Now).Save(null));
			Assert.StartsWith("CTemporaryTPEntity.Save:", error.Message);
			Assert.Equal(1, CTemporaryTP.GetCount());
		}
	}

	/// <summary>
	/// Checks the save rules that all seven entities share: key checks on edit, no write for a new
	/// entity marked deleted, delete on save when marked deleted, and joining a caller's
	/// transaction.
	/// </summary>
	public class TrafficSaveRulesTests
	{
		/// <summary>
		/// Lists the tables behind the seven entities, used both for clearing and for summing rows.
		/// </summary>
		private static readonly string[] Tables = { "BayonetInfo", "BlackList", "Coordinate", "GGTaoPai", "PoliceCar", "Temporary", "TemporaryTP" };

		/// <summary>
		/// Adds the row counts of all listed tables, so 0 means every one is empty.
		/// </summary>
		private static int Rows()
		{
			int rows = 0;
			foreach (string table in Tables)
				rows += Db.Count("SELECT COUNT(*) FROM " + table);
			return rows;
		}

		/// <summary>
		/// An entity that is not new but has no key cannot be saved. Each Save throws, and the
		/// message names the missing key column.
		/// </summary>
		[Fact]
		public void EditWithoutKeyIsRefused()
		{
			Assert.Contains("BayonetId can not be empty", Assert.Throws<Exception>(() => new CBayonetInfo { IsNewAdded = false }.Save(null)).Message);
			Assert.Contains("BlackListID can not be empty", Assert.Throws<Exception>(() => new CBlackList { IsNewAdded = false }.Save(null)).Message);
			Assert.Contains("CoordinateID can not be empty", Assert.Throws<Exception>(() => new CCoordinate { IsNewAdded = false }.Save(null)).Message);
			Assert.Contains("TaoPaiID can not be empty", Assert.Throws<Exception>(() => new CGGTaoPai { IsNewAdded = false }.Save(null)).Message);
			// The police car case also sets IsDeleted, which shows the missing-key refusal still
			// applies when the entity is marked for deletion.
			Assert.Contains("PoliceCarID can not be empty", Assert.Throws<Exception>(() => new CPoliceCar { IsNewAdded = false, IsDeleted = true }.Save(null)).Message);
			Assert.Contains("TemporaryID can not be empty", Assert.Throws<Exception>(() => new CTemporary { IsNewAdded = false }.Save(null)).Message);
			Assert.Contains("IllegalId can not be empty", Assert.Throws<Exception>(() => new CTemporaryTP { IsNewAdded = false }.Save(null)).Message);
		}

		/// <summary>
		/// A new entity marked deleted never reached the database, so Save returns true without
		/// inserting anything.
		/// </summary>
		[Fact]
		public void NewAndDeletedSavesNothing()
		{
			Db.Clear(Tables);
			Assert.True(new CBayonetInfo { IsDeleted = true }.Save(null));
			Assert.True(new CBlackList { IsDeleted = true }.Save(null));
			Assert.True(new CCoordinate { IsDeleted = true }.Save(null));
			Assert.True(new CGGTaoPai { IsDeleted = true }.Save(null));
			Assert.True(new CPoliceCar { IsDeleted = true }.Save(null));
			Assert.True(new CTemporary { IsDeleted = true }.Save(null));
			// The picture entity is given an IllegalId because its key comes from the caller
			// rather than being generated.
			Assert.True(new CTemporaryTP { IllegalId = "T1", IsDeleted = true }.Save(null));
			Assert.Equal(0, Rows());
		}

		/// <summary>
		/// An entity saved with only default field values still inserts a row. After one row per
		/// table is loaded and marked deleted, Save removes it.
		/// </summary>
		[Fact]
		public void MarkedDeletedRemovesTheRow()
		{
			Db.Clear(Tables);
			new CBayonetInfo().Save(null);
			new CBlackList().Save(null);
			new CCoordinate().Save(null);
			new CGGTaoPai().Save(null);
			new CPoliceCar().Save(null);
			new CTemporary().Save(null);
			new CTemporaryTP { IllegalId = "T1" }.Save(null);
			Assert.Equal(7, Rows());

			// Each entity is loaded again from the table so that it carries its stored key before
			// being flagged.
			CBayonetInfo bayonet = CBayonetInfo.LoadAll()[0]; bayonet.IsDeleted = true; bayonet.Save(null);
			CBlackList black = CBlackList.LoadAll()[0]; black.IsDeleted = true; black.Save(null);
			CCoordinate position = CCoordinate.LoadAll()[0]; position.IsDeleted = true; position.Save(null);
			CGGTaoPai taoPai = CGGTaoPai.LoadAll()[0]; taoPai.IsDeleted = true; taoPai.Save(null);
			CPoliceCar car = CPoliceCar.LoadAll()[0]; car.IsDeleted = true; car.Save(null);
			CTemporary record = CTemporary.LoadAll()[0]; record.IsDeleted = true; record.Save(null);
			CTemporaryTP picture = CTemporaryTP.LoadAll()[0]; picture.IsDeleted = true; picture.Save(null);
			Assert.Equal(0, Rows());
		}

		/// <summary>
		/// Saves that pass a CDAL run inside that object's transaction, so rolling back removes
		/// them and committing keeps them.
		/// </summary>
		[Fact]
		public void SavesOnTheCallersDalFollowItsTransaction()
		{
			Db.Clear("PoliceCar");
			CDAL dal = new CDAL();
			try
			{
				dal.BeginTrans();
				Assert.True(new CPoliceCar { CarNo = "警B001" }.Save(dal));
				Assert.True(new CPoliceCar { CarNo = "警B002" }.Save(dal));
				// The rollback discards both inserts, so the count seen from a separate read is 0.
				dal.RollbackTrans();
				Assert.Equal(0, CPoliceCar.GetCount());

				dal.BeginTrans();
				// Only the car saved in the committed transaction remains afterwards.
				Assert.True(new CPoliceCar { CarNo = "警B003" }.Save(dal));
				dal.CommitTrans();
			}
			finally
			{
				// The caller owns the connection and closes it even when an assertion fails.
				dal.CloseConn();
			}
			Assert.True(CPoliceCar.Exists("警B003"));
			Assert.Equal(1, CPoliceCar.GetCount());
		}
	}
}
