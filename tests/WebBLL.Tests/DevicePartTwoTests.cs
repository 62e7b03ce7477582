/*
 * Tests the data-access entities for device ports, TV wall switching, UPS units, water sensors,
 * devices with their detail lists, page items, status time windows and function descriptions
 * against a database. Each test seeds rows through a small builder helper and then walks one
 * entity through Save, GetCount, Exists, Load by key, an edit, paging, raw SQL loads and its join
 * queries, ending with deletes. Many assertions index LoadAll results by position, so the order in
 * which rows are seeded matters. The last two tests apply the same Save rules to every entity: an
 * edit with no key throws, a loaded record marked deleted is removed, and a new record marked
 * deleted writes nothing.
 */
using System;
using System.Data;
using SecWiboDal;
using Xunit;

namespace WebBLL.Tests
{
	/// <summary>
	/// Each Fact seeds the rows it reads before reading them, and checks both the entity objects
	/// and the DataSets that the join helpers return.
	/// </summary>
	public class DevicePartTwoTests
	{
		/// <summary>
		/// Copies the rows of the first table of a returned DataSet into an array, so tests can
		/// index rows and check Length. A DataSet with no tables, or a null result, fails the test
		/// here.
		/// </summary>
		private static DataRow[] Rows(DataSet ds)
		{
			DataRow[] rows = new DataRow[ds.Tables[0].Rows.Count];
			ds.Tables[0].Rows.CopyTo(rows, 0);
			return rows;
		}

		/// <summary>
		/// Builds an unsaved port that links asset n to asset t on port num. CreateDate is offset
		/// from a fixed base time by num minutes, so port "1" is one minute past the base and port
		/// "2" is two. num must parse as an integer or int.Parse throws.
		/// </summary>
		private static CDevPortInfo Port(string n, string num, string t)
		{
			CDevPortInfo port = new CDevPortInfo();
			port.AssertID = n;
			port.PortNum = num;
			port.PortType = "BNC";
			port.PortConnAssertID = t;
			port.CreateDate = new DateTime(2026, 2, 1, 10, 0, 0).AddMinutes(int.Parse(num));
			return port;
		}

		[Fact]
		public void DevicePorts()
		{
			Db.Clear("DevPortInfo", "DataAssert", "DictDVR");
			// N1 is the recorder, with type 2. T1 and T2 are type-4 cameras in group G1. T3 is a
			// type-4 camera in G2 that never gets a port, so it serves as the negative case for
			// pair and type lookups.
			Db.Exec("INSERT INTO DataAssert (AssertID, AssertTypeID, AssertName, AssertUpperAssetID) VALUES " +
				"('N1', 2, 'DVR-1', NULL), ('T1', 4, '東門攝影機', 'G1'), ('T2', 4, '西門攝影機', 'G1'), ('T3', 4, '北門攝影機', 'G2')");
			// This DictDVR row for N1 is where the DVR columns in the camera joins come from, such
			// as DvrName, DvrIP, DvrUserName and DvrPort.
			Db.Exec("INSERT INTO DictDVR (AssertID, DvrName, DvrIP, DvrUserName, DvrPassword, DvrPort) VALUES ('N1', '錄影主機', '10.0.0.5', 'admin', 'pw', 8000)");
			Assert.True(Port("N1", "1", "T1").Save(null));
			Assert.True(Port("N1", "2", "T2").Save(null));

			CDevPortInfos all = CDevPortInfo.LoadAll();
			Assert.Equal(2, all.Count);
			Assert.Equal(2, CDevPortInfo.GetCount());
			// LoadAll is expected to return the port-1 row first, because the following Load
			// expects T1 under this key.
			int first = all[0].SeqNO;
			Assert.True(CDevPortInfo.Exists(first));
			CDevPortInfo one = new CDevPortInfo();
			Assert.True(one.Load(first));
			Assert.Equal("T1", one.PortConnAssertID);
			// Port "1" adds one minute to the base time, and the loaded value shows that the
			// minute survived the round trip.
			Assert.Equal(new DateTime(2026, 2, 1, 10, 1, 0), one.CreateDate);
			// Changing a loaded record and saving it updates the same SeqNO. The pair lookup below
			// then reads the new PortType back.
			one.PortType = "IP";
			Assert.True(one.Save(null));
			Assert.True(CDevPortInfo.Exists("N1", "T1"));
			Assert.False(CDevPortInfo.Exists("N1", "T3"));
			CDevPortInfo byPair = new CDevPortInfo();
			Assert.True(byPair.Load("N1", "T1"));
			Assert.Equal("IP", byPair.PortType);
			// LoadPage(2, 1) reads page 2 with one row per page, which is the second port saved,
			// "2".
			Assert.Equal("2", CDevPortInfo.LoadPage(2, 1)[0].PortNum);

			// Group G1 holds T1 and T2, so both connected cameras come back, each joined to N1's
			// DictDVR row. T3 belongs to G2 and is not included.
			DataRow[] cams = Rows(CDevPortInfo.GetDVRAndCamInfobyAssertGroupID("G1"));
			Assert.Equal(2, cams.Length);
			Assert.Equal("東門攝影機", cams[0]["CamAssertName"]);
			Assert.Equal("10.0.0.5", cams[1]["DvrIP"]);
			Assert.Equal("admin", cams[1]["DvrUserName"]);
			DataRow cam = Rows(CDevPortInfo.GetDVRAndCamInfobyAssertName("西門攝影機"))[0];
			Assert.Equal("2", cam["PortNum"]);
			Assert.Equal(8000, Convert.ToInt32(cam["DvrPort"]));
			// Goes from a camera to its recorder through the port that links them.
			Assert.Equal("錄影主機", Rows(CDevPortInfo.GetDVRInfobyCamID("T1"))[0]["DvrName"]);
			// Finds a camera from the recorder address and port number. An unknown address gives
			// an empty table rather than null.
			Assert.Equal("T2", Rows(CDevPortInfo.GetCamInfoByDVRIPAndPortNum("10.0.0.5", "2"))[0]["PortConnAssertID"]);
			Assert.Empty(Rows(CDevPortInfo.GetCamInfoByDVRIPAndPortNum("10.0.0.6", "2")));
			Assert.Equal("T1", Rows(CDevPortInfo.GetDevPortInfoByNAssertIDAndPortNum("N1", "1"))[0]["PortConnAssertID"]);
			// Joins both ends of the link, naming the recorder NAssertName and the camera
			// TAssertName.
			DataRow t = Rows(CDevPortInfo.GetPortInfobyTID("T2"))[0];
			Assert.Equal("DVR-1", t["NAssertName"]);
			Assert.Equal("西門攝影機", t["TAssertName"]);
			Assert.Equal(2, Rows(CDevPortInfo.GetPortInfobyNID("N1")).Length);
			Assert.Equal(2, Rows(CDevPortInfo.GetPortInfobyALL()).Length);
			// Filtering by "2", N1's type, keeps both rows. Filtering by "4", the cameras' type,
			// keeps none.
			Assert.Equal(2, Rows(CDevPortInfo.GetPortInfobyALL("2")).Length);
			Assert.Empty(Rows(CDevPortInfo.GetPortInfobyALL("4")));
			// Only T1 and T2 are counted. T3 is also type 4 but has no port.
			Assert.Equal(2, Rows(CDevPortInfo.GetAssertInfoByTAssertType("4")).Length);

			// Delete by key removes only the port-1 row. DeleteByAssertID then removes every
			// remaining port of N1, which brings the count to zero.
			Assert.True(CDevPortInfo.Delete(null, first));
			Assert.False(CDevPortInfo.Exists(first));
			Assert.True(CDevPortInfo.DeleteByAssertID(null, "N1"));
			Assert.Equal(0, CDevPortInfo.GetCount());
		}

		[Fact]
		public void DevicePortSaveReturnsTheKey()
		{
			Db.Clear("DevPortInfo");
			CDevPortInfo port = Port("N1", "3", "T3");
			// With true, this overload returns the row's key instead of a bool, so a fresh insert
			// hands back its new SeqNO.
			int seq = port.Save(null, true);
			Assert.Equal(seq, CDevPortInfo.LoadAll()[0].SeqNO);
			CDevPortInfo loaded = new CDevPortInfo();
			loaded.Load(seq);
			loaded.PortNum = "4";
			// Saving an edit through the same overload returns the existing key unchanged.
			Assert.Equal(seq, loaded.Save(null, true));
			Assert.Equal("4", CDevPortInfo.LoadAll()[0].PortNum);
			// A loaded record marked deleted is removed, and this overload reports 0 instead of a
			// key.
			loaded.IsDeleted = true;
			Assert.Equal(0, loaded.Save(null, true));
			Assert.Equal(0, CDevPortInfo.GetCount());
		}

		/// <summary>
		/// Builds an unsaved switching entry that places camera cam at position order on wall wall.
		/// </summary>
		private static CDevTVWallTrun Trun(string wall, int order, string cam)
		{
			CDevTVWallTrun trun = new CDevTVWallTrun();
			trun.TVWallID = wall;
			trun.OrderNum = order;
			trun.CamID = cam;
			return trun;
		}

		[Fact]
		public void TVWallSwitching()
		{
			Db.Clear("DevTVWallTrun");
			// W1's entries are saved out of order, position 2 before position 1, so the sort of
			// each query can be told apart from insertion order.
			Assert.True(Trun("W1", 2, "C2").Save(null));
			Assert.True(Trun("W1", 1, "C1").Save(null));
			Assert.True(Trun("W2", 1, "C9").Save(null));

			Assert.Equal(3, CDevTVWallTrun.GetCount());
			CDevTVWallTruns all = CDevTVWallTrun.LoadAll();
			// LoadAll returns C1 first even though it was inserted second, while LoadPage(2, 1)
			// below returns C1 as the second inserted row. So all[1] here is the C2 entry.
			Assert.Equal("C1", all[0].CamID);
			int seq = all[1].SeqNO;
			Assert.True(CDevTVWallTrun.Exists(seq));
			CDevTVWallTrun one = new CDevTVWallTrun();
			Assert.True(one.Load(seq));
			Assert.Equal("C2", one.CamID);
			one.CamID = "C3";
			Assert.True(one.Save(null));
			// Exists and Load also work by wall and position. W1 has position 2, but W2 only has
			// position 1.
			Assert.True(CDevTVWallTrun.Exists("W1", 2));
			Assert.False(CDevTVWallTrun.Exists("W2", 2));
			CDevTVWallTrun byOrder = new CDevTVWallTrun();
			Assert.True(byOrder.Load("W1", 2));
			Assert.Equal("C3", byOrder.CamID);
			DataRow[] wall = Rows(CDevTVWallTrun.GetTVWallTrunByTVID("W1"));
			// One wall's rows come back ordered by position: C1, then the edited C3.
			Assert.Equal(new object[] { "C1", "C3" }, new object[] { wall[0]["CamID"], wall[1]["CamID"] });
			// With no wall given, every entry on both walls is returned.
			Assert.Equal(3, Rows(CDevTVWallTrun.GetTVWallTrunByTVID()).Length);
			Assert.Equal("C1", CDevTVWallTrun.LoadPage(2, 1)[0].CamID);
			Assert.Single(CDevTVWallTrun.LoadBySql("SELECT * FROM DevTVWallTrun WHERE TVWallID = 'W2'"));

			// Delete by wall and camera removes the edited entry, which is the one whose SeqNO was
			// captured earlier.
			Assert.True(CDevTVWallTrun.Delete(null, "W1", "C3"));
			Assert.False(CDevTVWallTrun.Exists(seq));
			// all[0] was loaded before the edits and still holds C1's key, so only W2's entry
			// remains afterwards.
			Assert.True(CDevTVWallTrun.Delete(null, all[0].SeqNO));
			Assert.Equal(1, CDevTVWallTrun.GetCount());
		}

		/// <summary>
		/// Sets every UPS field, using distinct numbers for the numeric ones so a round trip can be
		/// compared position by position. The memo contains a single quote to check that such text
		/// is stored and read back unchanged.
		/// </summary>
		private static CDevUPS Ups(string id, int addr)
		{
			CDevUPS ups = new CDevUPS();
			ups.DeviceID = id;
			ups.DeviceName = "不斷電 " + id;
			ups.AlarmTypeID = "A1";
			ups.DeviceAddr = addr;
			ups.Top = 10; ups.Left = 20; ups.Width = 30; ups.Height = 40; ups.X = 5; ups.Y = 6;
			ups.DeviceMemo = "O'Neil";
			ups.ContinuousID = "K1";
			ups.SMS = "Y";
			ups.Voice = "N";
			ups.AlarmUserId = "王小明";
			ups.UpdPort = 4001;
			return ups;
		}

		/// <summary>
		/// Builds an unsaved device of the given type with StatusID true and a fixed CreateData
		/// time.
		/// </summary>
		private static CDeviceInfo Device(string id, int type)
		{
			CDeviceInfo device = new CDeviceInfo();
			device.DeviceID = id;
			device.DeptCode = "資訊課";
			device.DeviceTypeID = type;
			device.StatusID = true;
			device.CreateUserCode = "陳大文";
			device.CreateData = new DateTime(2026, 3, 4, 5, 6, 7);
			return device;
		}

		[Fact]
		public void UPSUnits()
		{
			Db.Clear("DevUPS", "DeviceInfo");
			// Only D1 gets a DeviceInfo row. The UPS view therefore has department data for D1 and
			// none for D2.
			Assert.True(Device("D1", 3).Save(null));
			Assert.True(Ups("D1", 1).Save(null));
			Assert.True(Ups("D2", 2).Save(null));

			Assert.Equal(2, CDevUPS.GetCount());
			Assert.True(CDevUPS.Exists("D2"));
			CDevUPS one = new CDevUPS();
			Assert.True(one.Load("D1"));
			Assert.Equal("不斷電 D1", one.DeviceName);
			Assert.Equal("王小明", one.AlarmUserId);
			Assert.Equal("O'Neil", one.DeviceMemo);
			// The eight numeric fields are compared in the order that Ups set them.
			Assert.Equal(new[] { 1, 10, 20, 30, 40, 5, 6, 4001 }, new[] { one.DeviceAddr, one.Top, one.Left, one.Width, one.Height, one.X, one.Y, one.UpdPort });
			one.DeviceMemo = "機房";
			Assert.True(one.Save(null));
			// LoadDetail by device id reads back the edited memo, which shows the save updated the
			// existing row.
			Assert.Equal("機房", CDevUPS.LoadDetail("D1")[0].DeviceMemo);
			Assert.Single(CDevUPS.LoadBySql("SELECT * FROM DevUPS WHERE DeviceAddr = 2"));

			DataRow[] view = Rows(CDevUPS.LoadUPSvw());
			Assert.Equal(2, view.Length);
			Assert.Equal("資訊課", view[0]["DeptCode"]);
			// D2 has no DeviceInfo row, yet the view still returns it, with DeptCode set to
			// DBNull.
			Assert.Equal(DBNull.Value, view[1]["DeptCode"]);
			// LoadUPSvwByAddr matches DeviceAddr, which is passed as a string.
			Assert.Equal("D2", Rows(one.LoadUPSvwByAddr("2"))[0]["DeviceID"]);
			// The per-device view carries DeviceTypeID from DeviceInfo, which is 3 as saved for
			// D1.
			Assert.Equal(3, Convert.ToInt32(Rows(one.LoadUPSvw("D1"))[0]["DeviceTypeID"]));

			// DeleteDetail and Delete both take a device id here, and each removes one UPS.
			Assert.True(CDevUPS.DeleteDetail(null, "D1"));
			Assert.False(CDevUPS.Exists("D1"));
			Assert.True(CDevUPS.Delete(null, "D2"));
			Assert.Equal(0, CDevUPS.GetCount());
		}

		/// <summary>
		/// Same shape as Ups, with different numbers, so the two kinds of detail cannot be confused
		/// in the device test.
		/// </summary>
		private static CDevWater Water(string id, int addr)
		{
			CDevWater water = new CDevWater();
			water.DeviceID = id;
			water.DeviceName = "漏水 " + id;
			water.AlarmTypeID = "W";
			water.DeviceAddr = addr;
			water.Top = 1; water.Left = 2; water.Width = 3; water.Height = 4; water.X = 7; water.Y = 8;
			water.DeviceMemo = "地下室";
			water.AlarmUserId = "李四";
			water.UpdPort = 5001;
			return water;
		}

		[Fact]
		public void WaterSensors()
		{
			Db.Clear("DevWater", "DeviceInfo");
			// This time only D2 has a DeviceInfo row, the reverse of the UPS test. The view
			// therefore lists D1 first with no department and D2 with one.
			Assert.True(Device("D2", 8).Save(null));
			Assert.True(Water("D1", 1).Save(null));
			Assert.True(Water("D2", 2).Save(null));

			Assert.Equal(2, CDevWater.GetCount());
			Assert.True(CDevWater.Exists("D1"));
			CDevWater one = new CDevWater();
			Assert.True(one.Load("D2"));
			Assert.Equal("漏水 D2", one.DeviceName);
			Assert.Equal("李四", one.AlarmUserId);
			Assert.Equal(new[] { 2, 1, 2, 3, 4, 7, 8, 5001 }, new[] { one.DeviceAddr, one.Top, one.Left, one.Width, one.Height, one.X, one.Y, one.UpdPort });
			// Moving D2 to address 9 is then checked through LoadDetail, LoadBySql and the address
			// view.
			one.DeviceAddr = 9;
			Assert.True(one.Save(null));
			Assert.Equal(9, CDevWater.LoadDetail("D2")[0].DeviceAddr);
			Assert.Single(CDevWater.LoadBySql("SELECT * FROM DevWater WHERE DeviceAddr = 9"));

			DataRow[] view = Rows(CDevWater.LoadWatervw());
			Assert.Equal("D1", view[0]["DeviceID"]);
			Assert.Equal("資訊課", view[1]["DeptCode"]);
			Assert.Equal("D2", Rows(one.LoadWatervwByAddr("9"))[0]["DeviceID"]);
			Assert.Equal(8, Convert.ToInt32(Rows(one.LoadWatervw("D2"))[0]["DeviceTypeID"]));

			Assert.True(CDevWater.DeleteDetail(null, "D1"));
			Assert.True(CDevWater.Delete(null, "D2"));
			Assert.Equal(0, CDevWater.GetCount());
		}

		[Fact]
		public void Devices()
		{
			Db.Clear("DeviceInfo", "DevUPS", "DevWater");
			CDeviceInfo d1 = Device("D1", 3);
			d1.DevUPSs = new CDevUPSs();
			d1.DevUPSs.Add(Ups("D1", 1));
			d1.DevWaters = new CDevWaters();
			d1.DevWaters.Add(Water("D1", 1));
			// The device is saved with UPS and water lists in memory, and LoadDevUPS and
			// LoadDevWater later expect those details in their tables.
			Assert.True(d1.Save(null));
			Assert.True(Device("D2", 5).Save(null));

			Assert.Equal(2, CDeviceInfo.GetCount());
			CDeviceInfos all = CDeviceInfo.LoadAll();
			// all[0] is D1, the first device saved. Its SeqNo is used for the key-based Exists and
			// Load.
			int seq = all[0].SeqNo;
			Assert.True(CDeviceInfo.Exists(seq));
			Assert.True(CDeviceInfo.Exists("D2"));
			Assert.False(CDeviceInfo.Exists("D9"));
			// GetDeviceTypeID returns the type as a string: "5" for D2.
			Assert.Equal("5", CDeviceInfo.GetDeviceTypeID("D2"));
			CDeviceInfo one = new CDeviceInfo();
			Assert.True(one.Load(seq));
			Assert.Equal("資訊課", one.DeptCode);
			Assert.Equal("陳大文", one.CreateUserCode);
			Assert.True(one.StatusID);
			Assert.Equal(new DateTime(2026, 3, 4, 5, 6, 7), one.CreateData);
			Assert.True(one.LoadDevUPS("D1"));
			Assert.Equal("不斷電 D1", one.DevUPSs[0].DeviceName);
			Assert.True(one.LoadDevWater("D1"));
			Assert.Single(one.DevWaters);

			// an edit saves the device and replaces its details with the ones it holds
			CDeviceInfo byId = new CDeviceInfo();
			Assert.True(byId.Load("D1"));
			byId.StatusID = false;
			byId.DevUPSs = new CDevUPSs();
			byId.DevUPSs.Add(Ups("D1", 7));
			Assert.True(byId.Save(null));
			Assert.False(CDeviceInfo.LoadAll()[0].StatusID);
			// After the edit, D1's UPS detail reads address 7, the value in the list held at save
			// time.
			Assert.Equal(7, CDevUPS.LoadDetail("D1")[0].DeviceAddr);

			// Page 2 of size 1 is D2, the second device saved.
			Assert.Equal("D2", CDeviceInfo.LoadPage(2, 1)[0].DeviceID);
			Assert.Single(CDeviceInfo.LoadBySql("SELECT * FROM DeviceInfo WHERE DeviceTypeID = 5"));
			// One row comes back per device type: D1's 3 first, then D2's 5.
			DataRow[] types = Rows(CDeviceInfo.LoadAllDeviceType());
			Assert.Equal(3, Convert.ToInt32(types[0]["DeviceTypeID"]));
			Assert.Equal(5, Convert.ToInt32(types[1]["DeviceTypeID"]));

			// Deleting D1 by id also removes its UPS and water details, so both detail counts drop
			// to zero.
			Assert.True(CDeviceInfo.Delete(null, "D1"));
			Assert.False(CDeviceInfo.Exists("D1"));
			Assert.Equal(0, CDevUPS.GetCount());
			Assert.Equal(0, CDevWater.GetCount());
			// all[1] still holds D2's key from before the edits.
			Assert.True(CDeviceInfo.Delete(null, all[1].SeqNo));
			Assert.Equal(0, CDeviceInfo.GetCount());
		}

		[Fact]
		public void DeviceSaveIsOneTransaction()
		{
			Db.Clear("DeviceInfo", "DevUPS", "DevWater", "DevDVR", "DevIrDAStudy");
			// a failing detail rolls back the device and the details saved before it
			CDeviceInfo device = Device("D1", 3);
			device.DevUPSs = new CDevUPSs();
			device.DevUPSs.Add(Ups("D1", 1));
			device.DevWaters = new CDevWaters();
			// This water is flagged as not new and has no DeviceID, and that is what makes the
			// detail save throw.
			device.DevWaters.Add(new CDevWater { IsNewAdded = false });
			Exception error = Assert.Throws<Exception>(() => device.Save(null));
			Assert.Contains("DeviceID can not be empty", error.Message);
			Assert.Equal(0, CDeviceInfo.GetCount());
			Assert.Equal(0, CDevUPS.GetCount());

			// a caller's transaction decides: rolled back, nothing stays; committed, all of it does
			CDAL dal = new CDAL();
			try
			{
				// Passing dal makes each Save run inside the caller's transaction. BeginTrans must
				// come first for the saves to be covered by it.
				dal.BeginTrans();
				// Dropping the water list removes the failing detail, so this Save succeeds inside
				// the transaction.
				device.DevWaters = null;
				Assert.True(device.Save(dal));
				// After the rollback the count is zero, so Save did not commit on its own when
				// given a transaction.
				dal.RollbackTrans();
				Assert.Equal(0, CDeviceInfo.GetCount());
				dal.BeginTrans();
				Assert.True(device.Save(dal));
				// Both devices persist only when CommitTrans runs.
				Assert.True(Device("D2", 4).Save(dal));
				dal.CommitTrans();
			}
			finally { dal.CloseConn(); }
			Assert.Equal(2, CDeviceInfo.GetCount());
			Assert.True(CDevUPS.Exists("D1"));

			// a device marked deleted goes with its details
			Db.Exec("INSERT INTO DevDVR (DeviceID) VALUES ('D1')");
			Db.Exec("INSERT INTO DevIrDAStudy (DeviceID) VALUES ('D1')");
			CDeviceInfo loaded = new CDeviceInfo();
			loaded.Load("D1");
			loaded.IsDeleted = true;
			Assert.True(loaded.Save(null));
			Assert.False(CDeviceInfo.Exists("D1"));
			Assert.False(CDevUPS.Exists("D1"));
			// Reloading both lists after the delete shows them empty, so the deleted device took
			// these rows with it.
			loaded.LoadDevDVR("D1"); loaded.LoadDevIrDAStudy("D1");
			Assert.Empty(loaded.DevDVRs);
			Assert.Empty(loaded.DevIrDAStudys);
		}

		/// <summary>
		/// Builds an unsaved page item for one device and item code. Status is the only flag that
		/// varies.
		/// </summary>
		private static CDeviceItemPageShow Item(string device, string code, bool status)
		{
			CDeviceItemPageShow item = new CDeviceItemPageShow();
			item.DeviceID = device;
			item.ItemCode = code;
			item.ItemName = "溫度 " + code;
			item.UcControlName = "ucTemp";
			item.Status = status;
			return item;
		}

		[Fact]
		public void DevicePageItems()
		{
			Db.Clear("DeviceItemPageShow");
			Assert.True(Item("D1", "T", true).Save(null));
			Assert.True(Item("D1", "H", false).Save(null));
			Assert.True(Item("D2", "T", true).Save(null));

			Assert.Equal(3, CDeviceItemPageShow.GetCount());
			CDeviceItemPageShows all = CDeviceItemPageShow.LoadAll();
			// all[1] is the second item saved, D1's "H" entry, whose Status is false.
			int seq = all[1].SeqNO;
			Assert.True(CDeviceItemPageShow.Exists(seq));
			CDeviceItemPageShow one = new CDeviceItemPageShow();
			Assert.True(one.Load(seq));
			Assert.Equal("溫度 H", one.ItemName);
			Assert.False(one.Status);
			one.Status = true;
			Assert.True(one.Save(null));
			// LoadAll with a device id keeps only that device's items. d1[1] is the edited "H"
			// entry.
			CDeviceItemPageShows d1 = CDeviceItemPageShow.LoadAll("D1");
			Assert.Equal(2, d1.Count);
			Assert.True(d1[1].Status);
			// Page 2 of size 2 starts at the third item, which is D2's.
			Assert.Equal("D2", CDeviceItemPageShow.LoadPage(2, 2)[0].DeviceID);
			Assert.Single(CDeviceItemPageShow.LoadBySql("SELECT * FROM DeviceItemPageShow WHERE ItemCode = 'H'"));

			Assert.True(CDeviceItemPageShow.Delete(null, seq));
			Assert.False(CDeviceItemPageShow.Exists(seq));
			Assert.Equal(2, CDeviceItemPageShow.GetCount());
		}

		/// <summary>
		/// Builds a time window for one device and day label, ending at 18:00 unless edited. The
		/// field names are used as they stand.
		/// </summary>
		private static CDeviceStatusDateTime Time(string device, string day, string start)
		{
			CDeviceStatusDateTime time = new CDeviceStatusDateTime();
			time.DeviceID = device;
			time.DeviceDate = day;
			time.DevoceTimeStar = start;
			time.DevoceTimeEnd = "18:00";
			return time;
		}

		[Fact]
		public void DeviceStatusTimes()
		{
			Db.Clear("DeviceStatusDateTime");
			Assert.True(Time("D1", "星期一", "08:00").Save(null));
			Assert.True(Time("D1", "星期二", "09:00").Save(null));
			Assert.True(Time("D2", "星期一", "07:00").Save(null));

			Assert.Equal(3, CDeviceStatusDateTime.GetCount());
			CDeviceStatusDateTimes all = CDeviceStatusDateTime.LoadAll();
			int seq = all[0].SeqNO;
			Assert.True(CDeviceStatusDateTime.Exists(seq));
			CDeviceStatusDateTime one = new CDeviceStatusDateTime();
			Assert.True(one.Load(seq));
			Assert.Equal("星期一", one.DeviceDate);
			one.DevoceTimeEnd = "17:30";
			Assert.True(one.Save(null));
			CDeviceStatusDateTime byDay = new CDeviceStatusDateTime();
			// Load by device and day label finds the edited row. It returns false for a day that
			// has no row.
			Assert.True(byDay.Load("D1", "星期一"));
			Assert.Equal("17:30", byDay.DevoceTimeEnd);
			Assert.False(byDay.Load("D1", "星期三"));
			// With only a device id, LoadDevAlarmDate returns all of that device's days. With a
			// day label it narrows to that one row.
			Assert.Equal(2, Rows(CDeviceStatusDateTime.LoadDevAlarmDate("D1")).Length);
			Assert.Equal("09:00", Rows(CDeviceStatusDateTime.LoadDevAlarmDate("D1", "星期二"))[0]["DevoceTimeStar"]);
			Assert.Equal("D2", CDeviceStatusDateTime.LoadPage(2, 2)[0].DeviceID);
			Assert.Single(CDeviceStatusDateTime.LoadBySql("SELECT * FROM DeviceStatusDateTime WHERE DeviceID = 'D2'"));

			Assert.True(CDeviceStatusDateTime.Delete(null, seq));
			Assert.False(CDeviceStatusDateTime.Exists(seq));
			// Delete by device id removes D1's remaining day, leaving only D2's row.
			Assert.True(CDeviceStatusDateTime.Delete(null, "D1"));
			Assert.Equal(1, CDeviceStatusDateTime.GetCount());
		}

		/// <summary>
		/// Only Param1 and Param5 are set, so the round trip shows that the last parameter slot is
		/// stored on its own.
		/// </summary>
		private static CDeveloperFunDesc Fun(string name)
		{
			CDeveloperFunDesc fun = new CDeveloperFunDesc();
			fun.AppType = "Web";
			fun.FunType = "BLL";
			fun.FunName = name;
			fun.FunDesc = "載入 O'Neil 的資料";
			fun.Param1 = "int id";
			fun.Param5 = "string p5";
			fun.ReturnValue = "bool";
			fun.CreateName = "王小明";
			fun.CreateDate = new DateTime(2026, 1, 1, 12, 0, 0);
			return fun;
		}

		[Fact]
		public void DeveloperFunctionDescriptions()
		{
			Db.Clear("DeveloperFunDesc");
			Assert.True(Fun("Load").Save(null));
			Assert.True(Fun("Save").Save(null));

			Assert.Equal(2, CDeveloperFunDesc.GetCount());
			CDeveloperFunDescs all = CDeveloperFunDesc.LoadAll();
			int seq = all[0].SeqNO;
			Assert.True(CDeveloperFunDesc.Exists(seq));
			CDeveloperFunDesc one = new CDeveloperFunDesc();
			Assert.True(one.Load(seq));
			Assert.Equal("載入 O'Neil 的資料", one.FunDesc);
			Assert.Equal("string p5", one.Param5);
			Assert.Equal(new DateTime(2026, 1, 1, 12, 0, 0), one.CreateDate);
			one.ReturnValue = "void";
			Assert.True(one.Save(null));
			// LoadBySql returns entities, so the edited ReturnValue is read from the first match.
			Assert.Equal("void", CDeveloperFunDesc.LoadBySql("SELECT * FROM DeveloperFunDesc WHERE FunName = 'Load'")[0].ReturnValue);
			Assert.Equal("Save", CDeveloperFunDesc.LoadPage(2, 1)[0].FunName);

			Assert.True(CDeveloperFunDesc.Delete(null, seq));
			Assert.False(CDeveloperFunDesc.Exists(seq));
			Assert.Equal(1, CDeveloperFunDesc.GetCount());
		}

		[Fact]
		public void EditWithoutKeyIsRefused()
		{
			// Each lambda saves a record flagged as existing but with no key set, and each is
			// expected to throw a message containing "can not be empty". The status-time entry is
			// also marked deleted, so the key check is exercised on the delete path as well.
			Action[] saves =
			{
				() => new CDevPortInfo { IsNewAdded = false }.Save(null),
				() => new CDevPortInfo { IsNewAdded = false }.Save(null, true),
				() => new CDevTVWallTrun { IsNewAdded = false }.Save(null),
				() => new CDevUPS { IsNewAdded = false }.Save(null),
				() => new CDevWater { IsNewAdded = false }.Save(null),
				() => new CDeviceInfo { IsNewAdded = false }.Save(null),
				() => new CDeviceItemPageShow { IsNewAdded = false }.Save(null),
				() => new CDeviceStatusDateTime { IsNewAdded = false, IsDeleted = true }.Save(null),
				() => new CDeveloperFunDesc { IsNewAdded = false }.Save(null),
			};
			foreach (Action save in saves)
				Assert.Matches("can not be empty", Assert.Throws<Exception>(save).Message);
		}

		[Fact]
		public void MarkedDeletedRemovesTheRowAndNewDeletedWritesNothing()
		{
			Db.Clear("DevPortInfo", "DevTVWallTrun", "DevUPS", "DevWater", "DeviceInfo", "DeviceItemPageShow", "DeviceStatusDateTime", "DeveloperFunDesc");
			Port("N1", "1", "T1").Save(null);
			Trun("W1", 1, "C1").Save(null);
			Ups("D1", 1).Save(null);
			Water("D1", 1).Save(null);
			Item("D1", "T", true).Save(null);
			Time("D1", "星期一", "08:00").Save(null);
			Fun("Load").Save(null);

			// Each loaded record marked deleted is expected to return true and remove its row.
			CDevPortInfo port = CDevPortInfo.LoadAll()[0]; port.IsDeleted = true; Assert.True(port.Save(null));
			CDevTVWallTrun trun = CDevTVWallTrun.LoadAll()[0]; trun.IsDeleted = true; Assert.True(trun.Save(null));
			CDevUPS ups = new CDevUPS(); ups.Load("D1"); ups.IsDeleted = true; Assert.True(ups.Save(null));
			CDevWater water = new CDevWater(); water.Load("D1"); water.IsDeleted = true; Assert.True(water.Save(null));
			CDeviceItemPageShow item = CDeviceItemPageShow.LoadAll()[0]; item.IsDeleted = true; Assert.True(item.Save(null));
			CDeviceStatusDateTime time = CDeviceStatusDateTime.LoadAll()[0]; time.IsDeleted = true; Assert.True(time.Save(null));
			CDeveloperFunDesc fun = CDeveloperFunDesc.LoadAll()[0]; fun.IsDeleted = true; Assert.True(fun.Save(null));
			// Summing all seven counts checks every table at once: any row left over makes the sum
			// nonzero.
			Assert.Equal(0, CDevPortInfo.GetCount() + CDevTVWallTrun.GetCount() + CDevUPS.GetCount() + CDevWater.GetCount()
				+ CDeviceItemPageShow.GetCount() + CDeviceStatusDateTime.GetCount() + CDeveloperFunDesc.GetCount());

			// added and then deleted before saving: nothing was stored, so nothing is written
			CDevUPS gone = Ups("D9", 9); gone.IsDeleted = true; Assert.True(gone.Save(null));
			// A new device marked deleted also returns true without writing a row.
			CDeviceInfo device = Device("D9", 1); device.IsDeleted = true; Assert.True(device.Save(null));
			// The key-returning overload reports 0 for a new record marked deleted, the same as it
			// does after a removal.
			CDevPortInfo portGone = Port("N9", "9", "T9"); portGone.IsDeleted = true; Assert.Equal(0, portGone.Save(null, true));
			Assert.Equal(0, CDevUPS.GetCount() + CDeviceInfo.GetCount() + CDevPortInfo.GetCount());
		}
	}
}
