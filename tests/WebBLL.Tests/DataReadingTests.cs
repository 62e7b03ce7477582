/*
 * Exercises the five reading entities of the data layer against the shared database: door swipes,
 * electricity meters, precision air-conditioners, temperature and humidity meters and UPS units.
 * Each test clears its table and saves readings with strictly increasing timestamps through the
 * entity's Save. It then checks the round trip of the saved fields, an in-place edit, the device
 * and room queries, paging and both delete overloads. Room queries rely on Readings.Rooms having
 * filled DataAssert, which links each device to its room. The last class checks the rules Save
 * keeps for the IsNewAdded and IsDeleted flags.
 */
using System;
using System.Data;
using SecWiboDal;
using Xunit;

namespace WebBLL.Tests
{
	/// <summary>
	/// Device readings: doors, electricity, precision air-conditioners, temperature and humidity, UPS.
	/// </summary>
	internal static class Readings
	{
		/// <summary>
		/// Three strictly increasing timestamps; tests save readings in this order, so the newest
		/// reading of a device, the order of LoadAll and the rows on each page follow from the
		/// order of the Save calls.
		/// </summary>
		public static readonly DateTime Day1 = new DateTime(2026, 1, 2, 8, 0, 0);
		public static readonly DateTime Day2 = new DateTime(2026, 1, 3, 9, 30, 0);
		public static readonly DateTime Day3 = new DateTime(2026, 1, 4, 10, 15, 0);

		/// <summary>
		/// Puts devices into rooms (asset groups): pairs of AssertID, AssertUpperAssetID.
		/// </summary>
		public static void Rooms(params string[] pairs)
		{
			// Replaces every device-to-room link first, so the room queries in a test see only the
			// rooms that test sets up.
			Db.Clear("DataAssert");
			// Reads the arguments two at a time, device then room; an odd count makes pairs[i + 1]
			// throw IndexOutOfRangeException after the earlier pairs are written.
			for (int i = 0; i < pairs.Length; i += 2)
				Db.Exec("INSERT INTO DataAssert (AssertID, AssertUpperAssetID) VALUES ('" + pairs[i] + "', '" + pairs[i + 1] + "')");
		}

		/// <summary>
		/// Reads one value from the first table of a query result as an object, so callers compare
		/// it with a value of the column's own type or convert it first.
		/// </summary>
		public static object Cell(DataSet ds, int row, string column)
		{
			return ds.Tables[0].Rows[row][column];
		}

		/// <summary>
		/// Counts the rows of the first table only.
		/// </summary>
		public static int Rows(DataSet ds)
		{
			return ds.Tables[0].Rows.Count;
		}
	}

	/// <summary>
	/// Checks the door-swipe reading entity, which needs no room links and whose status query takes
	/// its time range as text.
	/// </summary>
	public class DataDoorTests
	{
		/// <summary>
		/// Builds an unsaved reading that varies only in device, card and time; the apostrophe in
		/// Holder and the non-ASCII texts check that quoted and Unicode text come back unchanged.
		/// </summary>
		private static CDataDoor Door(string device, string card, DateTime when)
		{
			CDataDoor door = new CDataDoor();
			door.ControllerName = "控制器-1";
			door.CardID = card;
			door.Satff = "王小明";
			door.Holder = "O'Neil";
			door.IOGateName = "北門";
			door.DepartmentName = "資訊部";
			door.InOutTypeName = "刷卡";
			door.IODatetime = when;
			door.AssertID = device;
			return door;
		}

		[Fact]
		public void SavesEditsReadsAndDeletesDoorReadings()
		{
			Db.Clear("DataDoor");
			Assert.True(Door("DOOR-1", "C001", Readings.Day1).Save(null));
			Assert.True(Door("DOOR-2", "C002", Readings.Day2).Save(null));

			// The test expects LoadAll to list rows in save order, so all[0] is the DOOR-1
			// reading, and its generated SeqNO is the key used by every later step.
			CDataDoors all = CDataDoor.LoadAll();
			Assert.Equal(2, all.Count);
			Assert.Equal(2, CDataDoor.GetCount());
			int first = all[0].SeqNO;
			Assert.True(CDataDoor.Exists(first));

			CDataDoor one = new CDataDoor();
			Assert.True(one.Load(first));
			Assert.Equal("C001", one.CardID);
			Assert.Equal("O'Neil", one.Holder);
			Assert.Equal("北門", one.IOGateName);
			Assert.Equal("資訊部", one.DepartmentName);
			Assert.Equal("DOOR-1", one.AssertID);
			Assert.Equal(Readings.Day1, one.IODatetime);

			// The loaded entity is saved again, and the query by SeqNO that follows shows the
			// change on that same row.
			one.InOutTypeName = "出門";
			Assert.True(one.Save(null));
			Assert.Equal("出門", CDataDoor.LoadBySql("SELECT * FROM DataDoor WHERE SeqNO = " + first)[0].InOutTypeName);

			// Load with no key takes the newest reading overall, the DOOR-2 swipe of Day2;
			// LoadDataDoorTop1 without a device does the same, and with DOOR-1 narrows to that
			// device's only row.
			CDataDoor newest = new CDataDoor();
			Assert.True(newest.Load());
			Assert.Equal("C002", newest.CardID);
			Assert.Equal("C002", Readings.Cell(newest.LoadDataDoorTop1(), 0, "CardID"));
			Assert.Equal("C001", Readings.Cell(newest.LoadDataDoorTop1("DOOR-1"), 0, "CardID"));
			DataSet top10 = CDataDoor.LoadDataDoorTop10("DOOR-2");
			Assert.Equal(1, Readings.Rows(top10));
			Assert.Equal("C002", Readings.Cell(top10, 0, "CardID"));
			// The range spans only the day of Day1, so of the two swipes just the C001 row falls
			// inside it.
			DataSet status = CDataDoor.DataDoorStatusGet("2026-01-02 00:00:00", "2026-01-02 23:59:59");
			Assert.Equal(1, Readings.Rows(status));
			Assert.Equal("C001", Readings.Cell(status, 0, "CardID"));

			// LoadPage takes the page number, then the page size: page 2 of size 1 holds only the
			// second saved row, C002.
			CDataDoors page2 = CDataDoor.LoadPage(2, 1);
			Assert.Single(page2);
			Assert.Equal("C002", page2[0].CardID);

			// The two Delete overloads differ: this one takes a key and returns bool, the next
			// takes a condition fragment starting with AND and returns text, "1" here where one
			// row matches.
			Assert.True(CDataDoor.Delete(null, first));
			Assert.False(CDataDoor.Exists(first));
			Assert.Equal("1", CDataDoor.Delete(" AND AssertID = 'DOOR-2'"));
			Assert.Equal(0, CDataDoor.GetCount());
		}
	}

	/// <summary>
	/// Checks electricity readings, including decimal columns with four places and negative values,
	/// and the room queries through DataAssert.
	/// </summary>
	public class DataElectricityTests
	{
		/// <summary>
		/// Only device, Av and time vary; the fixed values include four decimal places in ZYw and a
		/// negative VAdd6, so column scale and sign are checked on the round trip.
		/// </summary>
		private static CDataElectricity Meter(string device, decimal av, DateTime when)
		{
			CDataElectricity meter = new CDataElectricity();
			meter.DeviceID = device;
			meter.Av = av;
			meter.Bv = 221.5m;
			meter.ZYw = 12.3456m;
			meter.AWZ = 0.98m;
			meter.PL = 50m;
			meter.NWE = 1024.75m;
			meter.CreatDatetime = when;
			meter.VAdd1 = 120m;
			meter.VAdd6 = -240.5m;
			return meter;
		}

		[Fact]
		public void SavesEditsReadsAndDeletesElectricityReadings()
		{
			Db.Clear("DataElectricity");
			// Links E-1 to ROOM-A and E-2 to ROOM-B; two E-1 readings follow, then a later one for
			// E-2.
			Readings.Rooms("E-1", "ROOM-A", "E-2", "ROOM-B");
			Assert.True(Meter("E-1", 220.1m, Readings.Day1).Save(null));
			Assert.True(Meter("E-1", 220.2m, Readings.Day2).Save(null));
			Assert.True(Meter("E-2", 219.9m, Readings.Day3).Save(null));

			CDataElectricitys all = CDataElectricity.LoadAll();
			Assert.Equal(3, all.Count);
			Assert.Equal(3, CDataElectricity.GetCount());
			int first = all[0].ElectricityID;
			Assert.True(CDataElectricity.Exists(first));

			CDataElectricity one = new CDataElectricity();
			Assert.True(one.Load(first));
			Assert.Equal("E-1", one.DeviceID);
			Assert.Equal(220.1m, one.Av);
			Assert.Equal(221.5m, one.Bv);
			Assert.Equal(12.3456m, one.ZYw);
			Assert.Equal(0.98m, one.AWZ);
			Assert.Equal(1024.75m, one.NWE);
			Assert.Equal(-240.5m, one.VAdd6);
			Assert.Equal(Readings.Day1, one.CreatDatetime);

			// Changes only Av, then checks that untouched columns such as VAdd1 and VAdd6 keep
			// their values after the update.
			one.Av = 230m;
			Assert.True(one.Save(null));
			CDataElectricity edited = CDataElectricity.LoadBySql("SELECT * FROM DataElectricity WHERE ElectricityID = " + first)[0];
			Assert.Equal(230m, edited.Av);
			Assert.Equal(120m, edited.VAdd1);
			Assert.Equal(-240.5m, edited.VAdd6);

			// Top1 for E-1 gives the newest E-1 reading, 220.2, not the 230 just written to the
			// older row, so an edit does not make a row the newest.
			Assert.Equal(220.2m, Readings.Cell(one.LoadDataElectricityTop1("E-1"), 0, "Av"));
			Assert.Equal(2, Readings.Rows(CDataElectricity.LoadDataElectricityTop10("E-1")));
			// ROOM-A holds only E-1, so its Top20 returns both E-1 rows, newest first with Av
			// 220.2.
			DataSet room = CDataElectricity.LoadDataElectricityTop20("ROOM-A");
			Assert.Equal(2, Readings.Rows(room));
			Assert.Equal(220.2m, Readings.Cell(room, 0, "Av"));
			DataSet roomB = CDataElectricity.LoadElectricityByRoomIdTop10("ROOM-B");
			Assert.Equal(1, Readings.Rows(roomB));
			Assert.Equal("E-2", Readings.Cell(roomB, 0, "DeviceID"));
			// The view takes a condition fragment starting with AND; it matches only the E-2
			// reading at 219.9.
			DataSet vw = one.LoadDataElectricityvw(" AND DeviceID = 'E-2'");
			Assert.Equal(1, Readings.Rows(vw));
			Assert.Equal(219.9m, Readings.Cell(vw, 0, "Av"));
			// This call runs the SQL it is given; grouping by device and sorting puts E-1 first
			// with two rows, and Convert.ToInt64 accepts whatever integer type COUNT comes back
			// as.
			DataSet byType = CDataElectricity.LoadElectricityTop10ByType("SELECT DeviceID, COUNT(*) AS N FROM DataElectricity GROUP BY DeviceID ORDER BY DeviceID");
			Assert.Equal(2L, Convert.ToInt64(Readings.Cell(byType, 0, "N")));

			// Page 2 of size 2 over three rows holds only the third, the E-2 reading.
			CDataElectricitys page2 = CDataElectricity.LoadPage(2, 2);
			Assert.Single(page2);
			Assert.Equal("E-2", page2[0].DeviceID);

			// Deleting the first E-1 row by key and E-2 by condition leaves only the Day2 E-1
			// reading.
			Assert.True(CDataElectricity.Delete(null, first));
			Assert.False(CDataElectricity.Exists(first));
			Assert.Equal("1", CDataElectricity.Delete(" AND DeviceID = 'E-2'"));
			Assert.Equal(1, CDataElectricity.GetCount());
		}
	}

	/// <summary>
	/// Checks precision air-conditioner readings in the same shape as the electricity test, adding
	/// status text and set-points.
	/// </summary>
	public class DataExactACTests
	{
		/// <summary>
		/// Only device, measured temperature and time vary; humidity, status and set-points are
		/// fixed so the load step can compare them.
		/// </summary>
		private static CDataExactAC Air(string device, decimal tm, DateTime when)
		{
			CDataExactAC air = new CDataExactAC();
			air.DeviceID = device;
			air.AirTm = tm;
			air.AirHm = 45.5m;
			air.AirStatus = "運轉中";
			air.CurrentlySetTm = 22m;
			air.CurrentlySetHm = 50m;
			air.AirCondiDT = when;
			return air;
		}

		[Fact]
		public void SavesEditsReadsAndDeletesAirConditionerReadings()
		{
			Db.Clear("DataExactAC");
			Readings.Rooms("A-1", "ROOM-A", "A-2", "ROOM-B");
			Assert.True(Air("A-1", 23.5m, Readings.Day1).Save(null));
			Assert.True(Air("A-1", 24.5m, Readings.Day2).Save(null));
			Assert.True(Air("A-2", 21.25m, Readings.Day3).Save(null));

			CDataExactACs all = CDataExactAC.LoadAll();
			Assert.Equal(3, all.Count);
			Assert.Equal(3, CDataExactAC.GetCount());
			int first = all[0].AirID;
			Assert.True(CDataExactAC.Exists(first));

			CDataExactAC one = new CDataExactAC();
			Assert.True(one.Load(first));
			Assert.Equal("A-1", one.DeviceID);
			Assert.Equal(23.5m, one.AirTm);
			Assert.Equal(45.5m, one.AirHm);
			Assert.Equal("運轉中", one.AirStatus);
			Assert.Equal(22m, one.CurrentlySetTm);
			Assert.Equal(50m, one.CurrentlySetHm);
			Assert.Equal(Readings.Day1, one.AirCondiDT);

			// The new status is what the view query further down filters on, so it has to be saved
			// before that query.
			one.AirStatus = "停機";
			Assert.True(one.Save(null));
			Assert.Equal("停機", CDataExactAC.LoadBySql("SELECT * FROM DataExactAC WHERE AirID = " + first)[0].AirStatus);

			// The newest A-1 reading is the Day2 one at 24.5; ROOM-A holds only A-1, and ROOM-B
			// only A-2 at 21.25.
			Assert.Equal(24.5m, Readings.Cell(one.LoadDataExactACTop1("A-1"), 0, "AirTm"));
			Assert.Equal(2, Readings.Rows(CDataExactAC.LoadDataExactACTop10("A-1")));
			DataSet room = CDataExactAC.LoadDataExactACTop20("ROOM-A");
			Assert.Equal(2, Readings.Rows(room));
			Assert.Equal(24.5m, Readings.Cell(room, 0, "AirTm"));
			DataSet roomB = CDataExactAC.LoadDataExactACByRoomIdTop10("ROOM-B");
			Assert.Equal(1, Readings.Rows(roomB));
			Assert.Equal(21.25m, Readings.Cell(roomB, 0, "AirTm"));
			// Only the edited row carries the new status, so the view returns one row whose AirID
			// equals the first key.
			DataSet vw = one.LoadDataExactACvw(" AND AirStatus = '停機'");
			Assert.Equal(1, Readings.Rows(vw));
			Assert.Equal(first, Convert.ToInt32(Readings.Cell(vw, 0, "AirID")));

			// Page 2 of size 2 over three rows holds only the third, the A-2 reading.
			CDataExactACs page2 = CDataExactAC.LoadPage(2, 2);
			Assert.Single(page2);
			Assert.Equal("A-2", page2[0].DeviceID);

			// Removing the first A-1 row and then A-2 leaves only the second A-1 reading.
			Assert.True(CDataExactAC.Delete(null, first));
			Assert.False(CDataExactAC.Exists(first));
			Assert.Equal("1", CDataExactAC.Delete(" AND DeviceID = 'A-2'"));
			Assert.Equal(1, CDataExactAC.GetCount());
		}
	}

	/// <summary>
	/// Checks temperature and humidity readings, with a second test for highs, lows and averages
	/// over the same three seeded rows.
	/// </summary>
	public class DataHygrothermographTests
	{
		private static CDataHygrothermograph Reading(string device, decimal t, decimal h, DateTime when)
		{
			CDataHygrothermograph reading = new CDataHygrothermograph();
			reading.DeviceID = device;
			reading.Temperature = t;
			reading.Hunidty = h;
			reading.TmRecordDT = when;
			return reading;
		}

		/// <summary>
		/// Seeds H-1 with the first and third readings in time (20/40, then 22/45) and H-2 with the
		/// one in between (30.5/60.5), so a device's newest reading is not always the newest
		/// overall.
		/// </summary>
		private static void ThreeReadings()
		{
			Db.Clear("DataHygrothermograph");
			Readings.Rooms("H-1", "ROOM-A", "H-2", "ROOM-B");
			Assert.True(Reading("H-1", 20m, 40m, Readings.Day1).Save(null));
			Assert.True(Reading("H-2", 30.5m, 60.5m, Readings.Day2).Save(null));
			Assert.True(Reading("H-1", 22m, 45m, Readings.Day3).Save(null));
		}

		[Fact]
		public void SavesEditsReadsAndDeletesTemperatureReadings()
		{
			ThreeReadings();
			CDataHygrothermographs all = CDataHygrothermograph.LoadAll();
			Assert.Equal(3, all.Count);
			Assert.Equal(3, CDataHygrothermograph.GetCount());
			int first = all[0].RecordID;
			Assert.True(CDataHygrothermograph.Exists(first));

			CDataHygrothermograph one = new CDataHygrothermograph();
			Assert.True(one.Load(first));
			Assert.Equal("H-1", one.DeviceID);
			Assert.Equal(20m, one.Temperature);
			Assert.Equal(40m, one.Hunidty);
			Assert.Equal(Readings.Day1, one.TmRecordDT);

			// The edit goes to H-1's older row, which the Top1 check below must not pick.
			one.Temperature = 19.5m;
			Assert.True(one.Save(null));
			Assert.Equal(19.5m, CDataHygrothermograph.LoadBySql("SELECT * FROM DataHygrothermograph WHERE RecordID = " + first)[0].Temperature);

			// H-1's newest reading is the third, at 22, not the edited 19.5 on its older row.
			Assert.Equal(22m, Readings.Cell(one.LoadDataHvwTop1("H-1"), 0, "Temperature"));
			Assert.Equal(2, Readings.Rows(CDataHygrothermograph.LoadDataTop10("H-1")));
			DataSet room = CDataHygrothermograph.LoadDataHTop20("ROOM-A");
			Assert.Equal(2, Readings.Rows(room));
			Assert.Equal(22m, Readings.Cell(room, 0, "Temperature"));
			DataSet roomB = CDataHygrothermograph.LoadHygrothermographTop10("ROOM-B");
			Assert.Equal(1, Readings.Rows(roomB));
			Assert.Equal("H-2", Readings.Cell(roomB, 0, "DeviceID"));
			// Of the stored temperatures 19.5, 30.5 and 22, only H-2's 30.5 is above 25.
			DataSet vw = one.LoadDataHvw(" AND Temperature > 25");
			Assert.Equal(1, Readings.Rows(vw));
			Assert.Equal("H-2", Readings.Cell(vw, 0, "DeviceID"));
			// LoadBySQL1 runs the given statement as is; it counts both H-1 rows.
			DataSet bySql = CDataHygrothermograph.LoadBySQL1("SELECT COUNT(*) AS N FROM dbo.DataHygrothermograph (nolock) WHERE DeviceID = 'H-1'");
			Assert.Equal(2L, Convert.ToInt64(Readings.Cell(bySql, 0, "N")));

			// Page 2 of size 2 is the third saved row, told apart by its time because H-1 has two
			// readings.
			CDataHygrothermographs page2 = CDataHygrothermograph.LoadPage(2, 2);
			Assert.Single(page2);
			Assert.Equal(Readings.Day3, page2[0].TmRecordDT);

			// Removing the first row and then H-2 leaves only H-1's latest reading.
			Assert.True(CDataHygrothermograph.Delete(null, first));
			Assert.False(CDataHygrothermograph.Exists(first));
			Assert.Equal("1", CDataHygrothermograph.Delete(" AND DeviceID = 'H-2'"));
			Assert.Equal(1, CDataHygrothermograph.GetCount());
		}

		/// <summary>
		/// Runs on fresh rows rather than the edited ones of the test above, since ThreeReadings
		/// clears the table first.
		/// </summary>
		[Fact]
		public void ReadsHighsLowsAndAverages()
		{
			ThreeReadings();
			// Highs and lows are taken over all three readings and returned as text with two
			// decimals: 30.5 becomes "30.50" and 20 becomes "20.00".
			Assert.Equal("30.50", CDataHygrothermograph.GetTopHighT());
			Assert.Equal("60.50", CDataHygrothermograph.GetTopHighH());
			Assert.Equal("20.00", CDataHygrothermograph.GetTopLowT());
			Assert.Equal("40.00", CDataHygrothermograph.GetTopLowH());

			// the newest reading of each of the two devices: (22 + 30.5) / 2 and (45 + 60.5) / 2
			Assert.Equal("26.25", CDataHygrothermograph.DataHShareTGet(2));
			Assert.Equal("52.75", CDataHygrothermograph.DataHShareHGet(2));

			// Over a range covering every reading, one row comes back per device, H-1 first,
			// averaging (20 + 22) / 2 = 21 for temperature and (40 + 45) / 2 = 42.5 for humidity.
			DataSet avg = CDataHygrothermograph.GetAVGTH("2026-01-01 00:00:00", "2026-01-31 23:59:59");
			Assert.Equal(2, Readings.Rows(avg));
			Assert.Equal("H-1", Readings.Cell(avg, 0, "DeviceID"));
			Assert.Equal(21m, Convert.ToDecimal(Readings.Cell(avg, 0, "Temperature")));
			Assert.Equal(42.5m, Convert.ToDecimal(Readings.Cell(avg, 0, "Hunidty")));
			// This range starts after H-1's first reading, so only its reading of 22 is averaged.
			DataSet one = CDataHygrothermograph.GetOneAVGTH("2026-01-03 00:00:00", "2026-01-31 23:59:59", "H-1");
			Assert.Equal(1, Readings.Rows(one));
			Assert.Equal(22m, Convert.ToDecimal(Readings.Cell(one, 0, "Temperature")));
		}
	}

	/// <summary>
	/// Checks UPS readings, including a bool column and fields held as text such as LoadFactor.
	/// </summary>
	public class DataUPSTests
	{
		/// <summary>
		/// Only device, OutputCurrentB and time vary; every other field is fixed so the load step
		/// can compare them.
		/// </summary>
		private static CDataUPS Ups(string device, decimal load, DateTime when)
		{
			CDataUPS ups = new CDataUPS();
			ups.DeviceID = device;
			ups.OnOffStatus = true;
			ups.PowerStatus = "市電";
			ups.BatteryTime = 35.5m;
			ups.BatteryStatus = "正常";
			ups.ChargeStatus = "充電中";
			ups.BatteryTm = 28m;
			ups.EnvironmentTm = 24.5m;
			ups.BatteryVoltage = 54.2m;
			ups.OutputFrequency = 60m;
			ups.UPSDT = when;
			ups.InputVoltageA = 220m;
			ups.OutputVoltageC = 219.5m;
			ups.OutputCurrentB = load;
			ups.IntputVoltage = 221m;
			ups.OutputVoltage = 220m;
			ups.FaultInputVoltage = 180m;
			ups.LoadFactor = "45%";
			ups.IntputFrequency = 59.9m;
			ups.UPSStatus = "Online";
			return ups;
		}

		[Fact]
		public void SavesEditsReadsAndDeletesUpsReadings()
		{
			Db.Clear("DataUPS");
			Readings.Rooms("U-1", "ROOM-A", "U-2", "ROOM-B");
			Assert.True(Ups("U-1", 10.5m, Readings.Day1).Save(null));
			Assert.True(Ups("U-1", 11.5m, Readings.Day2).Save(null));
			Assert.True(Ups("U-2", 12.5m, Readings.Day3).Save(null));

			CDataUPSs all = CDataUPS.LoadAll();
			Assert.Equal(3, all.Count);
			Assert.Equal(3, CDataUPS.GetCount());
			int first = all[0].UPSID;
			Assert.True(CDataUPS.Exists(first));

			CDataUPS one = new CDataUPS();
			Assert.True(one.Load(first));
			Assert.Equal("U-1", one.DeviceID);
			Assert.True(one.OnOffStatus);
			Assert.Equal("市電", one.PowerStatus);
			Assert.Equal("正常", one.BatteryStatus);
			Assert.Equal("充電中", one.ChargeStatus);
			Assert.Equal(35.5m, one.BatteryTime);
			Assert.Equal(54.2m, one.BatteryVoltage);
			Assert.Equal(Readings.Day1, one.UPSDT);
			Assert.Equal(219.5m, one.OutputVoltageC);
			Assert.Equal(10.5m, one.OutputCurrentB);
			Assert.Equal(180m, one.FaultInputVoltage);
			Assert.Equal("45%", one.LoadFactor);
			Assert.Equal(59.9m, one.IntputFrequency);
			Assert.Equal("Online", one.UPSStatus);

			// Changes a bool and a text field together; both must come back changed from a fresh
			// query.
			one.OnOffStatus = false;
			one.PowerStatus = "電池";
			Assert.True(one.Save(null));
			CDataUPS edited = CDataUPS.LoadBySql("SELECT * FROM DataUPS WHERE UPSID = " + first)[0];
			Assert.False(edited.OnOffStatus);
			Assert.Equal("電池", edited.PowerStatus);

			// The UPS Top1 query is static here; the newest U-1 reading carries 11.5.
			Assert.Equal(11.5m, Readings.Cell(CDataUPS.LoadDataUPSTop1("U-1"), 0, "OutputCurrentB"));
			Assert.Equal(2, Readings.Rows(CDataUPS.LoadDataUPSTop10("U-1")));
			DataSet room = CDataUPS.LoadDataUPSTop20("ROOM-A");
			Assert.Equal(2, Readings.Rows(room));
			Assert.Equal(11.5m, Readings.Cell(room, 0, "OutputCurrentB"));
			DataSet roomB = CDataUPS.LoadDataUPSByRoomIdTop10("ROOM-B");
			Assert.Equal(1, Readings.Rows(roomB));
			Assert.Equal("U-2", Readings.Cell(roomB, 0, "DeviceID"));
			// Only the edited row has the new power status, so the view returns the first key.
			DataSet vw = one.LoadDataUPSvw(" AND PowerStatus = '電池'");
			Assert.Equal(1, Readings.Rows(vw));
			Assert.Equal(first, Convert.ToInt32(Readings.Cell(vw, 0, "UPSID")));

			// Page 2 of size 2 over three rows holds only the third, the U-2 reading.
			CDataUPSs page2 = CDataUPS.LoadPage(2, 2);
			Assert.Single(page2);
			Assert.Equal("U-2", page2[0].DeviceID);

			// Removing the first U-1 row and then U-2 leaves only the second U-1 reading.
			Assert.True(CDataUPS.Delete(null, first));
			Assert.False(CDataUPS.Exists(first));
			Assert.Equal("1", CDataUPS.Delete(" AND DeviceID = 'U-2'"));
			Assert.Equal(1, CDataUPS.GetCount());
		}
	}

	/// <summary>
	/// Checks the rules Save applies through IsNewAdded and IsDeleted for all five reading
	/// entities.
	/// </summary>
	public class DataReadingSaveRuleTests
	{
		[Fact]
		public void EditWithoutKeyIsRefused()
		{
			// An edit needs the key: with IsNewAdded false and no key set, Save throws an
			// Exception whose message names the key column.
			CDataDoor door = new CDataDoor();
			door.IsNewAdded = false;
			Assert.Contains("SeqNO can not be empty", Assert.Throws<Exception>(() => door.Save(null)).Message);
			CDataElectricity meter = new CDataElectricity();
			meter.IsNewAdded = false;
			Assert.Contains("ElectricityID can not be empty", Assert.Throws<Exception>(() => meter.Save(null)).Message);
			CDataExactAC air = new CDataExactAC();
			air.IsNewAdded = false;
			Assert.Contains("AirID can not be empty", Assert.Throws<Exception>(() => air.Save(null)).Message);
			CDataHygrothermograph reading = new CDataHygrothermograph();
			reading.IsNewAdded = false;
			Assert.Contains("RecordID can not be empty", Assert.Throws<Exception>(() => reading.Save(null)).Message);
			CDataUPS ups = new CDataUPS();
			ups.IsNewAdded = false;
			// Also marked deleted, the UPS shows that a delete without a key is refused the same
			// way.
			ups.IsDeleted = true;
			Assert.Contains("UPSID can not be empty", Assert.Throws<Exception>(() => ups.Save(null)).Message);
		}

		[Fact]
		public void MarkedDeletedRemovesASavedRowAndSkipsANewOne()
		{
			Db.Clear("DataDoor", "DataElectricity", "DataExactAC", "DataHygrothermograph", "DataUPS");
			// A new entity marked deleted has no row to remove, so Save returns true and writes
			// nothing.
			CDataDoor door = new CDataDoor();
			door.IsDeleted = true;
			Assert.True(door.Save(null));
			Assert.Equal(0, CDataDoor.GetCount());

			// Entities saved with only their defaults still insert one row each, which
			// LoadAll()[0] below then reads back with its generated key.
			new CDataDoor().Save(null);
			new CDataElectricity().Save(null);
			new CDataExactAC().Save(null);
			new CDataHygrothermograph().Save(null);
			new CDataUPS().Save(null);
			CDataDoor savedDoor = CDataDoor.LoadAll()[0];
			CDataElectricity savedMeter = CDataElectricity.LoadAll()[0];
			CDataExactAC savedAir = CDataExactAC.LoadAll()[0];
			CDataHygrothermograph savedReading = CDataHygrothermograph.LoadAll()[0];
			CDataUPS savedUps = CDataUPS.LoadAll()[0];
			// The loaded rows carry their keys, so marking them deleted and saving removes each of
			// the five, leaving the combined count at zero.
			savedDoor.IsDeleted = savedMeter.IsDeleted = savedAir.IsDeleted = savedReading.IsDeleted = savedUps.IsDeleted = true;
			Assert.True(savedDoor.Save(null));
			Assert.True(savedMeter.Save(null));
			Assert.True(savedAir.Save(null));
			Assert.True(savedReading.Save(null));
			Assert.True(savedUps.Save(null));
			Assert.Equal(0, CDataDoor.GetCount() + CDataElectricity.GetCount() + CDataExactAC.GetCount()
				+ CDataHygrothermograph.GetCount() + CDataUPS.GetCount());
		}
	}
}
