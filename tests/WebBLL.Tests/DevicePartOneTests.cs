/*
 * Exercises eight device entities of the data layer against the shared database: five sensor-like
 * ones with identical fields, plus computers, DVRs and infrared learning devices. The sensor-like
 * entities are filled and checked through reflection by property name, so one helper pair serves
 * them all, each value derived from a small address number. Each per-device test clears its table,
 * saves two devices, reloads and edits one, reads it back through LoadDetail or LoadBySql, runs
 * the view queries and removes the rows with DeleteDetail and Delete. The last three tests check
 * Save's flag rules and its handling of a repeated DeviceID.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using Xunit;

namespace WebBLL.Tests
{
	/// <summary>
	/// Devices, part one: computers, DVRs, doors, electricity meters, precision air-conditioners,
	/// temperature and humidity meters, infrared sensors and infrared learning devices.
	/// </summary>
	public class DevicePartOneTests
	{
		// The door, meter, air-conditioner and sensor entities share their fields.
		private static T Sensor<T>(string id, string name, int addr) where T : new()
		{
			// Values are derived from addr so AssertSensor can rebuild them, e.g. addr 2 gives
			// AlarmTypeID "T2", Top 12, Left 22 and UpdPort 4002; a type lacking any of these
			// properties fails at the first missing one, since GetProperty then returns null.
			T d = new T();
			Set(d, "DeviceID", id);
			Set(d, "DeviceName", name);
			Set(d, "AlarmTypeID", "T" + addr);
			Set(d, "DeviceAddr", addr);
			Set(d, "Top", 10 + addr);
			Set(d, "Left", 20 + addr);
			Set(d, "Width", 30);
			Set(d, "Height", 40);
			Set(d, "DeviceMemo", "O'Neil 機房");
			Set(d, "X", 5);
			Set(d, "Y", 6);
			Set(d, "ContinuousID", "C" + id);
			Set(d, "SMS", "0912345678");
			Set(d, "Voice", "Y");
			Set(d, "AlarmUserId", "王小明");
			Set(d, "UpdPort", 4000 + addr);
			return d;
		}

		/// <summary>
		/// Checks the fields Sensor sets with the same formulas, and that a loaded entity is no
		/// longer marked new, so a later Save updates instead of inserting.
		/// </summary>
		private static void AssertSensor(object d, string id, string name, int addr)
		{
			Assert.Equal(id, Get(d, "DeviceID"));
			Assert.Equal(name, Get(d, "DeviceName"));
			Assert.Equal("T" + addr, Get(d, "AlarmTypeID"));
			Assert.Equal(addr, Get(d, "DeviceAddr"));
			Assert.Equal(10 + addr, Get(d, "Top"));
			Assert.Equal(20 + addr, Get(d, "Left"));
			Assert.Equal(30, Get(d, "Width"));
			Assert.Equal(40, Get(d, "Height"));
			Assert.Equal("O'Neil 機房", Get(d, "DeviceMemo"));
			Assert.Equal(5, Get(d, "X"));
			Assert.Equal(6, Get(d, "Y"));
			Assert.Equal("C" + id, Get(d, "ContinuousID"));
			Assert.Equal("0912345678", Get(d, "SMS"));
			Assert.Equal("Y", Get(d, "Voice"));
			Assert.Equal("王小明", Get(d, "AlarmUserId"));
			Assert.Equal(4000 + addr, Get(d, "UpdPort"));
			Assert.False((bool)Get(d, "IsNewAdded"));
		}

		/// <summary>
		/// Set and Get reach properties by name on the runtime type, which lets one helper serve
		/// entity classes that share field names but no common type.
		/// </summary>
		private static void Set(object o, string name, object value)
		{
			o.GetType().GetProperty(name).SetValue(o, value, null);
		}

		private static object Get(object o, string name)
		{
			return o.GetType().GetProperty(name).GetValue(o, null);
		}

		/// <summary>
		/// Sets both flags and calls the entity's Save through reflection with a single null
		/// argument, like the typed Save(null) calls; an exception thrown inside Save arrives
		/// wrapped in TargetInvocationException.
		/// </summary>
		private static bool Save(object o, bool isNew, bool deleted)
		{
			Set(o, "IsNewAdded", isNew);
			Set(o, "IsDeleted", deleted);
			return (bool)o.GetType().GetMethod("Save").Invoke(o, new object[] { null });
		}

		private static DataRowCollection Rows(DataSet ds)
		{
			return ds.Tables[0].Rows;
		}

		/// <summary>The DeviceIDs of the rows, in order, joined by commas.</summary>
		private static string Ids(DataSet ds)
		{
			// Builds e.g. "D1,D2" for rows D1 and D2 and an empty string for no rows, so a
			// comparison with it also checks row order.
			string ids = "";
			foreach (DataRow row in Rows(ds))
				ids += (ids.Length == 0 ? "" : ",") + row["DeviceID"];
			return ids;
		}

		[Fact]
		public void DoorsSaveEditReadQueryAndDelete()
		{
			Db.Clear("DevDoor");
			Assert.True(Sensor<CDevDoor>("D1", "一號門", 1).Save(null));
			Assert.True(Sensor<CDevDoor>("D2", "二號門", 2).Save(null));
			Assert.Equal(2, CDevDoor.GetCount());
			Assert.True(CDevDoor.Exists("D1"));
			Assert.False(CDevDoor.Exists("D9"));

			CDevDoor one = new CDevDoor();
			Assert.True(one.Load("D2"));
			AssertSensor(one, "D2", "二號門", 2);
			// Loading a missing DeviceID returns false rather than throwing.
			Assert.False(new CDevDoor().Load("D9"));
			// The address change to 7 is what LoadDoorvwByAddr("7") finds below, so it has to be
			// saved first.
			one.DeviceMemo = "後門";
			one.DeviceAddr = 7;
			Assert.True(one.Save(null));
			CDevDoors detail = CDevDoor.LoadDetail("D2");
			Assert.Single(detail);
			Assert.Equal("後門", detail[0].DeviceMemo);
			Assert.Equal(7, detail[0].DeviceAddr);
			// LoadBySql turns the given SQL into entities; address 1 still belongs to D1.
			Assert.Equal("D1", CDevDoor.LoadBySql("SELECT * FROM dbo.DevDoor (nolock) WHERE DeviceAddr = 1")[0].DeviceID);

			// The static view lists both doors with D1 first; the instance overloads narrow it by
			// DeviceID, by address given as text, or by door name.
			Assert.Equal("D1,D2", Ids(CDevDoor.LoadDoorvw()));
			Assert.Equal("D1", Ids(one.LoadDoorvw("D1")));
			Assert.Equal("D2", Ids(one.LoadDoorvwByAddr("7")));
			Assert.Equal("D1", Ids(one.LoadDoorvwByDoorName("一號門")));

			// DeleteDetail and Delete both remove by DeviceID and return true; one is used for
			// each door.
			Assert.True(CDevDoor.DeleteDetail(null, "D1"));
			Assert.False(CDevDoor.Exists("D1"));
			Assert.True(CDevDoor.Delete(null, "D2"));
			Assert.Equal(0, CDevDoor.GetCount());
		}

		[Fact]
		public void ElectricityMetersSaveEditReadQueryAndDelete()
		{
			Db.Clear("DevElectricity");
			Assert.True(Sensor<CDevElectricity>("E1", "總電表", 1).Save(null));
			Assert.True(Sensor<CDevElectricity>("E2", "空調電表", 2).Save(null));
			Assert.Equal(2, CDevElectricity.GetCount());
			Assert.True(CDevElectricity.Exists("E2"));

			CDevElectricity one = new CDevElectricity();
			Assert.True(one.Load("E1"));
			AssertSensor(one, "E1", "總電表", 1);
			// Only the name changes, so the view by address below still finds E1 at 1.
			one.DeviceName = "主電表";
			Assert.True(one.Save(null));
			Assert.Equal("主電表", CDevElectricity.LoadDetail("E1")[0].DeviceName);
			Assert.Equal(2, CDevElectricity.LoadBySql("SELECT * FROM DevElectricity").Count);

			Assert.Equal("E1,E2", Ids(CDevElectricity.LoadElectricityvw()));
			Assert.Equal("E2", Ids(one.LoadElectricityvw("E2")));
			Assert.Equal("E1", Ids(one.LoadElectricityvwByAddr("1")));

			Assert.True(CDevElectricity.DeleteDetail(null, "E1"));
			Assert.True(CDevElectricity.Delete(null, "E2"));
			Assert.Equal(0, CDevElectricity.GetCount());
		}

		[Fact]
		public void AirConditionersSaveEditReadQueryAndDelete()
		{
			Db.Clear("DevExactAC");
			Assert.True(Sensor<CDevExactAC>("A1", "精密空調一", 1).Save(null));
			Assert.True(Sensor<CDevExactAC>("A2", "精密空調二", 2).Save(null));
			Assert.Equal(2, CDevExactAC.GetCount());
			Assert.True(CDevExactAC.Exists("A1"));

			CDevExactAC one = new CDevExactAC();
			Assert.True(one.Load("A2"));
			AssertSensor(one, "A2", "精密空調二", 2);
			// UpdPort 5000 replaces the derived 4002 and then serves as the filter both in
			// LoadBySql and in the view below.
			one.UpdPort = 5000;
			Assert.True(one.Save(null));
			Assert.Equal(5000, CDevExactAC.LoadDetail("A2")[0].UpdPort);
			Assert.Single(CDevExactAC.LoadBySql("SELECT * FROM DevExactAC WHERE UpdPort = 5000"));

			Assert.Equal("A1,A2", Ids(CDevExactAC.LoadEACvw()));
			Assert.Equal("A1", Ids(one.LoadEACvw("A1")));
			Assert.Equal("A2", Ids(one.LoadEACvwByAddr("2")));
			Assert.Equal("A1", Ids(one.LoadEACvwbyName("精密空調一")));
			// 'VW' runs the caller's condition, with or without its WHERE word; none gives all.
			Assert.Equal("A2", Ids(one.LoadDataExactACvw("UpdPort = 5000")));
			// The N prefix makes the literal Unicode in SQL Server, so the non-ASCII name compares
			// against the stored text.
			Assert.Equal("A1", Ids(one.LoadDataExactACvw("WHERE DeviceName = N'精密空調一'")));
			Assert.Equal(2, Rows(one.LoadDataExactACvw("")).Count);

			Assert.True(CDevExactAC.DeleteDetail(null, "A1"));
			Assert.True(CDevExactAC.Delete(null, "A2"));
			Assert.Equal(0, CDevExactAC.GetCount());
		}

		[Fact]
		public void HygrothermographsSaveEditReadQueryAndDelete()
		{
			Db.Clear("DevHygrothermograph");
			// H2 is saved before H1, so the orderings below that put H1 first come from the
			// queries, not from save order.
			Assert.True(Sensor<CDevHygrothermograph>("H2", "機房溫濕度", 2).Save(null));
			Assert.True(Sensor<CDevHygrothermograph>("H1", "電池室溫濕度", 1).Save(null));
			Assert.Equal(2, CDevHygrothermograph.GetCount());
			Assert.True(CDevHygrothermograph.Exists("H1"));

			CDevHygrothermograph one = new CDevHygrothermograph();
			Assert.True(one.Load("H2"));
			AssertSensor(one, "H2", "機房溫濕度", 2);
			// X changes from the derived 5 to 99.
			one.X = 99;
			Assert.True(one.Save(null));
			Assert.Equal(99, CDevHygrothermograph.LoadDetail("H2")[0].X);
			Assert.Equal(2, CDevHygrothermograph.LoadBySql("SELECT * FROM DevHygrothermograph").Count);

			// H1 comes first, and its Value "1" matches only its DeviceAddr among the numbers
			// Sensor set (Top 11, Left 21, UpdPort 4001 and so on).
			ListItem[] items = CDevHygrothermograph.GetHItems();
			Assert.Equal(2, items.Length);
			Assert.Equal("電池室溫濕度", items[0].Text);
			Assert.Equal("1", items[0].Value);
			Assert.Equal("H1,H2", Ids(CDevHygrothermograph.LoadDHvw()));
			Assert.Equal("H2", Ids(one.LoadDHvw("H2")));
			Assert.Equal("H1", Ids(one.LoadDHvwByAddr("1")));

			Assert.True(CDevHygrothermograph.DeleteDetail(null, "H1"));
			Assert.True(CDevHygrothermograph.Delete(null, "H2"));
			Assert.Equal(0, CDevHygrothermograph.GetCount());
		}

		[Fact]
		public void InfraredSensorsSaveEditReadQueryAndDelete()
		{
			Db.Clear("DevInfraredRay");
			Assert.True(Sensor<CDevInfraredRay>("R1", "走廊紅外線", 1).Save(null));
			Assert.True(Sensor<CDevInfraredRay>("R2", "窗邊紅外線", 2).Save(null));
			Assert.Equal(2, CDevInfraredRay.GetCount());
			Assert.True(CDevInfraredRay.Exists("R2"));

			CDevInfraredRay one = new CDevInfraredRay();
			Assert.True(one.Load("R1"));
			AssertSensor(one, "R1", "走廊紅外線", 1);
			// AlarmTypeID changes from the derived "T1" to "IR".
			one.AlarmTypeID = "IR";
			Assert.True(one.Save(null));
			Assert.Equal("IR", CDevInfraredRay.LoadDetail("R1")[0].AlarmTypeID);
			Assert.Equal(2, CDevInfraredRay.LoadBySql("SELECT * FROM DevInfraredRay").Count);

			Assert.Equal("R1,R2", Ids(CDevInfraredRay.LoadInfraredRayvw()));
			Assert.Equal("R2", Ids(one.LoadInfraredRayvw("R2")));
			Assert.Equal("R2", Ids(one.LoadInfraredRayvwByAddr("2")));

			Assert.True(CDevInfraredRay.DeleteDetail(null, "R1"));
			Assert.True(CDevInfraredRay.Delete(null, "R2"));
			Assert.Equal(0, CDevInfraredRay.GetCount());
		}

		/// <summary>
		/// Leaves CreateData unset so each test chooses it; ServerGroup and ServerLever feed the
		/// group and level queries.
		/// </summary>
		private static CDevComputer Computer(string id, string ip, int lever, int group)
		{
			CDevComputer c = new CDevComputer();
			c.DeviceID = id;
			c.DeviceName = "伺服器" + id;
			c.IPAddr = ip;
			c.ServerLever = lever;
			c.ServerGroup = group;
			c.CreateUser = "admin";
			c.SMS = "Y";
			c.Voice = "N";
			c.AlarmUserId = "王小明";
			c.ContinuousID = "K" + id;
			return c;
		}

		[Fact]
		public void ComputersSaveEditReadQueryAndDelete()
		{
			Db.Clear("DevComputer");
			// Only the first computer gets a creation time, so the two rows differ in whether that
			// column is filled.
			CDevComputer first = Computer("PC1", "10.0.0.1", 1, 10);
			first.CreateData = new DateTime(2026, 3, 4, 5, 6, 7);
			Assert.True(first.Save(null));
			Assert.True(Computer("PC2", "10.0.0.2", 2, 20).Save(null));
			Assert.Equal(2, CDevComputer.GetCount());
			Assert.True(CDevComputer.Exists("PC1"));
			Assert.False(CDevComputer.Exists("PC9"));

			CDevComputer one = new CDevComputer();
			Assert.True(one.Load("PC1"));
			Assert.Equal("伺服器PC1", one.DeviceName);
			Assert.Equal("10.0.0.1", one.IPAddr);
			Assert.Equal(1, one.ServerLever);
			Assert.Equal(10, one.ServerGroup);
			Assert.Equal(new DateTime(2026, 3, 4, 5, 6, 7), one.CreateData);
			Assert.Equal("admin", one.CreateUser);
			Assert.Equal("王小明", one.AlarmUserId);
			Assert.Equal("KPC1", one.ContinuousID);
			Assert.True(new CDevComputer().Load("PC2"));
			// An unset date is stored as NULL and reads back as the empty date.
			Assert.Equal(DateTime.MinValue, CDevComputer.LoadDetail("PC2")[0].CreateData);

			// Moving PC1 into group 20 makes both computers match LoadComputerByGroupID("20")
			// below, while PC2 alone has level 2.
			one.ServerGroup = 20;
			Assert.True(one.Save(null));
			Assert.Equal(20, CDevComputer.LoadBySql("SELECT * FROM DevComputer WHERE DeviceID = 'PC1'")[0].ServerGroup);

			Assert.Equal("PC1,PC2", Ids(CDevComputer.LoadComputervw()));
			Assert.Equal("PC1,PC2", Ids(CDevComputer.LoadComputerAll()));
			// These queries filter by DeviceID, while LoadComputervwByAddr filters by IP address.
			Assert.Equal("PC2", Ids(CDevComputer.GetDevComputerInfoByDevID("PC2")));
			Assert.Equal("PC1,PC2", Ids(CDevComputer.LoadComputerByGroupID("20")));
			Assert.Equal("PC2", Ids(CDevComputer.LoadComputerByLeverID("2")));
			Assert.Equal("PC1", Ids(one.LoadComputervw("PC1")));
			Assert.Equal("PC2", Ids(one.LoadComputervwByAddr("10.0.0.2")));

			Assert.True(CDevComputer.DeleteDetail(null, "PC1"));
			Assert.True(CDevComputer.Delete(null, "PC2"));
			Assert.Equal(0, CDevComputer.GetCount());
		}

		/// <summary>
		/// The password contains an apostrophe, so the round trip also shows it is stored
		/// unchanged.
		/// </summary>
		private static CDevDVR Dvr(string id, string name, string ip)
		{
			CDevDVR d = new CDevDVR();
			d.DeviceID = id;
			d.DeviceName = name;
			d.IPAddr = ip;
			d.CreateData = new DateTime(2026, 2, 1);
			d.CreateUser = "admin";
			d.SMS = "Y";
			d.Voice = "Y";
			d.AlarmUserId = "李大華";
			d.ContinuousID = "V" + id;
			d.LoginHCUser = "hc";
			d.LoginHCPswd = "p'w";
			return d;
		}

		[Fact]
		public void DvrsSaveEditReadQueryAndDelete()
		{
			Db.Clear("DevDVR");
			Assert.True(Dvr("V1", "大門錄影機", "10.1.0.1").Save(null));
			Assert.True(Dvr("V2", "停車場錄影機", "10.1.0.2").Save(null));
			Assert.Equal(2, CDevDVR.GetCount());
			Assert.True(CDevDVR.Exists("V2"));

			CDevDVR one = new CDevDVR();
			Assert.True(one.Load("V1"));
			Assert.Equal("大門錄影機", one.DeviceName);
			Assert.Equal("10.1.0.1", one.IPAddr);
			Assert.Equal(new DateTime(2026, 2, 1), one.CreateData);
			Assert.Equal("李大華", one.AlarmUserId);
			Assert.Equal("VV1", one.ContinuousID);
			Assert.Equal("hc", one.LoginHCUser);
			Assert.Equal("p'w", one.LoginHCPswd);
			// Only the password changes; LoadDetail reads the new one back.
			one.LoginHCPswd = "new";
			Assert.True(one.Save(null));
			Assert.Equal("new", CDevDVR.LoadDetail("V1")[0].LoginHCPswd);
			Assert.Equal(2, CDevDVR.LoadBySql("SELECT * FROM DevDVR").Count);

			// Each item pairs a DVR's name as Text with its IP as Value; Contains keeps the check
			// independent of item order.
			ListItem[] ips = CDevDVR.GetDVRIPList();
			Assert.Equal(2, ips.Length);
			Assert.Contains(ips, i => i.Text == "停車場錄影機" && i.Value == "10.1.0.2");
			Assert.Equal("V1,V2", Ids(CDevDVR.LoadDVRvw()));
			Assert.Equal("V2", Ids(CDevDVR.GetDevDVRByIPAddr("10.1.0.2")));
			Assert.Equal("V1", Ids(CDevDVR.GetDevDVRByDevID("V1")));

			Assert.True(CDevDVR.DeleteDetail(null, "V1"));
			Assert.True(CDevDVR.Delete(null, "V2"));
			Assert.Equal(0, CDevDVR.GetCount());
		}

		/// <summary>
		/// Sets the serial-port fields and two of the key fields, leaving Key2 and the rest unset;
		/// Key12 carries an apostrophe.
		/// </summary>
		private static CDevIrDAStudy IrDA(string id, int addr)
		{
			CDevIrDAStudy d = new CDevIrDAStudy();
			d.DeviceID = id;
			d.DeviceName = "紅外線學習器" + addr;
			d.DeviceAddr = addr;
			d.ComName = "COM" + addr;
			d.BaudRate = 9600;
			d.ByteSize = 8;
			d.Parity = "N";
			d.StopBits = 1;
			d.ReadTimeout = 500;
			d.Brand = "大金";
			d.Key1 = "ON";
			d.Key12 = "0xFF'00";
			return d;
		}

		[Fact]
		public void InfraredLearningDevicesSaveEditReadQueryAndDelete()
		{
			Db.Clear("DevIrDAStudy");
			Assert.True(IrDA("S1", 1).Save(null));
			Assert.True(IrDA("S2", 2).Save(null));
			Assert.Equal(2, CDevIrDAStudy.GetCount());
			Assert.True(CDevIrDAStudy.Exists("S1"));

			CDevIrDAStudy one = new CDevIrDAStudy();
			Assert.True(one.Load("S2"));
			Assert.Equal("紅外線學習器2", one.DeviceName);
			Assert.Equal(2, one.DeviceAddr);
			Assert.Equal("COM2", one.ComName);
			Assert.Equal(9600, one.BaudRate);
			Assert.Equal(8, one.ByteSize);
			Assert.Equal("N", one.Parity);
			Assert.Equal(1, one.StopBits);
			Assert.Equal(500, one.ReadTimeout);
			Assert.Equal("大金", one.Brand);
			Assert.Equal("ON", one.Key1);
			// An unset key reads back as an empty string, not null.
			Assert.Equal("", one.Key2);
			Assert.Equal("0xFF'00", one.Key12);
			// Key5 was unset at insert and gets its value through the update.
			one.Key5 = "TEMP+";
			Assert.True(one.Save(null));
			Assert.Equal("TEMP+", CDevIrDAStudy.LoadDetail("S2")[0].Key5);
			Assert.Equal(2, CDevIrDAStudy.LoadBySql("SELECT * FROM DevIrDAStudy").Count);

			// LoadIrDAStudyvw is static; with no argument it lists both devices, with a DeviceID
			// only that one.
			Assert.Equal("S1,S2", Ids(CDevIrDAStudy.LoadIrDAStudyvw()));
			Assert.Equal("S2", Ids(CDevIrDAStudy.LoadIrDAStudyvw("S2")));

			Assert.True(CDevIrDAStudy.DeleteDetail(null, "S1"));
			Assert.True(CDevIrDAStudy.Delete(null, "S2"));
			Assert.Equal(0, CDevIrDAStudy.GetCount());
		}

		[Fact]
		public void EditOrDeleteWithoutDeviceIDIsRefused()
		{
			// Each entry saves an edit of a fresh object without DeviceID; the last also sets
			// IsDeleted, so a delete without DeviceID is refused too.
			Func<bool>[] saves =
			{
				() => new CDevComputer { IsNewAdded = false }.Save(null),
				() => new CDevDVR { IsNewAdded = false }.Save(null),
				() => new CDevDoor { IsNewAdded = false }.Save(null),
				() => new CDevElectricity { IsNewAdded = false }.Save(null),
				() => new CDevExactAC { IsNewAdded = false }.Save(null),
				() => new CDevHygrothermograph { IsNewAdded = false }.Save(null),
				() => new CDevInfraredRay { IsNewAdded = false }.Save(null),
				() => new CDevIrDAStudy { IsNewAdded = false, IsDeleted = true }.Save(null),
			};
			// The inner lambda lets Assert.Throws call each save; every one must throw an
			// Exception naming DeviceID.
			foreach (Func<bool> save in saves)
				Assert.Contains("DeviceID can not be empty", Assert.Throws<Exception>(() => save()).Message);
		}

		[Fact]
		public void MarkedDeletedRemovesTheRowAndNewThenDeletedWritesNothing()
		{
			Db.Clear("DevComputer", "DevDVR", "DevDoor", "DevElectricity", "DevExactAC", "DevHygrothermograph", "DevInfraredRay", "DevIrDAStudy");
			object[] devices =
			{
				Computer("PC1", "10.0.0.1", 1, 1), Dvr("V1", "錄影機", "10.1.0.1"), IrDA("S1", 1),
				Sensor<CDevDoor>("D1", "門", 1), Sensor<CDevElectricity>("E1", "電表", 1), Sensor<CDevExactAC>("A1", "空調", 1),
				Sensor<CDevHygrothermograph>("H1", "溫濕度", 1), Sensor<CDevInfraredRay>("R1", "紅外線", 1),
			};
			// Three saves per device: new and deleted writes nothing, new inserts the row, and
			// not-new deleted removes it by DeviceID, each returning true; the reflective Save
			// lets one loop serve all eight types.
			foreach (object d in devices)
			{
				Assert.True(Save(d, true, true));
				Assert.True(Save(d, true, false));
				Assert.True(Save(d, false, true));
			}
			// One statement sums the row counts of all eight tables, which must be zero after the
			// loop.
			Assert.Equal(0, Db.Count("SELECT (SELECT COUNT(*) FROM DevComputer) + (SELECT COUNT(*) FROM DevDVR) + (SELECT COUNT(*) FROM DevIrDAStudy) + (SELECT COUNT(*) FROM DevDoor)"
				+ " + (SELECT COUNT(*) FROM DevElectricity) + (SELECT COUNT(*) FROM DevExactAC) + (SELECT COUNT(*) FROM DevHygrothermograph) + (SELECT COUNT(*) FROM DevInfraredRay)"));
		}

		[Fact]
		public void ADeviceIDIsSavedOnceAndAFailedSaveNamesTheEntity()
		{
			Db.Clear("DevDoor");
			Assert.True(Sensor<CDevDoor>("D1", "門", 1).Save(null));
			// A second door with the same DeviceID is refused with an Exception whose message
			// begins with the entity name and Save.
			Exception error = Assert.Throws<Exception>(() => Sensor<CDevDoor>("D1", "另一門", 2).Save(null));
			Assert.StartsWith("CDevDoorEntity.Save:", error.Message);
			// Reloading D1 shows the failed save left the stored row and its name unchanged.
			CDevDoor kept = new CDevDoor();
			Assert.True(kept.Load("D1"));
			Assert.Equal("門", kept.DeviceName);
		}
	}
}
