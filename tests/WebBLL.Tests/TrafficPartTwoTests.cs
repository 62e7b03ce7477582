/*
 * Exercises the data classes for camera violations, full violation records, police vehicle
 * violations, violation photos, surveillance records, whitelisted cars and whitelisted car
 * violations, all through one cycle: build an unsaved instance with a helper, Save(null) it, read
 * it back by key, change it and save again, list it whole, by page and by raw SQL, then remove it.
 * Each class gets a second test for the Save rules: an instance flagged as not new and lacking its
 * key throws an Exception naming that key, and an instance marked IsDeleted is removed on Save
 * while Save still returns true. Counts and row positions asserted below assume each table holds
 * only the rows its test saves.
 */
using System;
using System.Data;
using Xunit;

namespace WebBLL.Tests
{
	public class IllegalInfoTests
	{
		/// <summary>
		/// Only key, plate and time vary; camera, place, type and status are fixed, so lookups by
		/// CarNo or Status tell the two rows apart. IllegalContent holds a single quote, and the
		/// read-back check below fails if quoted text is altered on the way to or from the table.
		/// </summary>
		private static CIllegalInfo Violation(string id, string carNo, DateTime when)
		{
			CIllegalInfo v = new CIllegalInfo();
			v.IllegalId = id;
			v.AssertId = "CAM-01";
			v.CarNo = carNo;
			v.IllegalAddress = "中山路 1 號";
			v.IllegalType = "闖紅燈";
			v.IllegalContent = "O'Neil 闖紅燈";
			v.CollectionDepart = "臺北市";
			v.Status = "0";
			v.CarSpeed = "62";
			v.CreatedTime = when;
			v.IsOtherCity = true;
			return v;
		}

		[Fact]
		public void SavesEditsReadsAndDeletesViolations()
		{
			Db.Clear("IllegalInfo");
			// Save returns true for a new row; here the caller supplies the string key, unlike the
			// integer-keyed classes further down.
			Assert.True(Violation("V001", "AB-1234", new DateTime(2026, 1, 2, 8, 0, 0)).Save(null));
			Assert.True(Violation("V002", "CD-5678", new DateTime(2026, 1, 3, 9, 0, 0)).Save(null));

			Assert.Equal(2, CIllegalInfo.GetCount());
			Assert.True(CIllegalInfo.Exists("V001"));
			Assert.False(CIllegalInfo.Exists("V009"));
			CIllegalInfo one = new CIllegalInfo();
			Assert.True(one.Load("V001"));
			Assert.Equal("AB-1234", one.CarNo);
			Assert.Equal("O'Neil 闖紅燈", one.IllegalContent);
			Assert.Equal(new DateTime(2026, 1, 2, 8, 0, 0), one.CreatedTime);
			// EditTime was never set, so an empty date column reads back as DateTime.MinValue
			// rather than failing or giving null.
			Assert.Equal(DateTime.MinValue, one.EditTime);
			Assert.True(one.IsOtherCity);

			// Saving a loaded instance again updates its existing row: the same key then returns
			// the new Status and EditTime.
			one.Status = "1";
			one.EditTime = new DateTime(2026, 2, 1, 10, 0, 0);
			Assert.True(one.Save(null));
			CIllegalInfo edited = new CIllegalInfo();
			edited.Load("V001");
			Assert.Equal("1", edited.Status);
			Assert.Equal(new DateTime(2026, 2, 1, 10, 0, 0), edited.EditTime);

			// LoadAll returns the rows in key order here, V001 before V002.
			CIllegalInfos all = CIllegalInfo.LoadAll();
			Assert.Equal(new[] { "V001", "V002" }, new[] { all[0].IllegalId, all[1].IllegalId });
			// a copy holds the same items under the same order numbers, and leaves the source's alone
			CIllegalInfos copy = new CIllegalInfos(all);
			// FindByOrder counts from 1, so order 2 is the item at index 1.
			Assert.Same(all[1], all.FindByOrder(2));
			Assert.Same(all[1], copy.FindByOrder(2));
			// LoadPage takes the page number first and the page size second, both counted from 1:
			// page 2 of size 1 holds only the second row, V002.
			CIllegalInfos page2 = CIllegalInfo.LoadPage(2, 1);
			Assert.Single(page2);
			Assert.Equal("V002", page2[0].IllegalId);
			Assert.Equal("CD-5678", CIllegalInfo.LoadBySql("SELECT * FROM IllegalInfo WHERE IllegalId = 'V002'")[0].CarNo);

			// The Get… query methods return a DataSet whose first table carries the matching rows
			// as plain columns, not as instances.
			DataTable byCar = CIllegalInfo.GetIllegalInfoByCarNo("CD-5678").Tables[0];
			Assert.Equal("V002", byCar.Rows[0]["IllegalId"]);
			Assert.Equal("V001", CIllegalInfo.GetIllegalInfoByIllegalId("V001").Tables[0].Rows[0]["IllegalId"]);
			// Each of the two saved violations has its own plate, so two rows come back, AB-1234
			// first.
			DataTable cars = CIllegalInfo.GetAllIllegalCars().Tables[0];
			Assert.Equal(2, cars.Rows.Count);
			Assert.Equal("AB-1234", cars.Rows[0]["CarNo"]);
			// The filter string is used as a raw condition; after the edit above only V001 has
			// Status '1', so it alone matches.
			DataTable filtered = CIllegalInfo.GetIllegalInfoByFilter("CarNo = 'AB-1234' AND Status = '1'").Tables[0];
			Assert.Single(filtered.Rows);
			Assert.Equal("V001", filtered.Rows[0]["IllegalId"]);

			// Static Delete takes null first, like Save, and the key second; it returns true when
			// the row goes.
			Assert.True(CIllegalInfo.Delete(null, "V001"));
			Assert.False(CIllegalInfo.Exists("V001"));
			Assert.Equal(1, CIllegalInfo.GetCount());
		}

		[Fact]
		public void SaveRefusesAnEditWithoutItsKeyRenamesByNewCodeAndDeletesWhenMarked()
		{
			Db.Clear("IllegalInfo");
			CIllegalInfo unsaved = Violation(null, "AB-1234", DateTime.Now);
			// With IsNewAdded false, Save treats the call as an edit and requires the key; a null
			// IllegalId gives an Exception whose message names it.
			unsaved.IsNewAdded = false;
			Exception error = Assert.Throws<Exception>(() => unsaved.Save(null));
			Assert.Contains("IllegalId can not be empty", error.Message);
			// A new instance with no key is refused as well, though only the exception type is
			// checked here, not its message.
			Assert.Throws<Exception>(() => Violation(null, "AB-1234", DateTime.Now).Save(null));

			Violation("V001", "AB-1234", DateTime.Now).Save(null);
			CIllegalInfo saved = new CIllegalInfo();
			saved.Load("V001");
			// Setting NewCode before Save moves the row to that key: afterwards V001 no longer
			// exists, V100 does, and fields such as CarNo carry over.
			saved.NewCode = "V100";
			saved.Save(null);
			Assert.False(CIllegalInfo.Exists("V001"));
			Assert.True(saved.Load("V100"));
			Assert.Equal("AB-1234", saved.CarNo);

			// IsDeleted makes the next Save remove the row instead of writing it, and Save still
			// returns true.
			saved.IsDeleted = true;
			Assert.True(saved.Save(null));
			Assert.Equal(0, CIllegalInfo.GetCount());
		}

		[Fact]
		public void AFailedNamedQueryIsLoggedAndGivesNoDataSet()
		{
			Db.Clear("PubExceptionLog");
			// A filter naming an unknown column makes the query fail inside the method: it returns
			// null instead of throwing, and writes one PubExceptionLog row whose Class holds the
			// method's full signature and whose Exception text mentions the bad column.
			Assert.Null(CIllegalInfo.GetIllegalInfoByFilter("NoSuchColumn = 1"));
			Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM PubExceptionLog WHERE Class = 'WebBLL.CIllegalInfo.GetIllegalInfoByFilter(string)' AND Exception LIKE '%NoSuchColumn%'"));
		}
	}

	public class IllegalInfoAllTests
	{
		/// <summary>
		/// Plate, second picture, JDSBH and PoliceNo are all built from the id, e.g. A1 gives
		/// AB-A1, p2-A1.jpg, JA1 and 警A1, so each read-back can be checked against the key alone.
		/// </summary>
		private static CIllegalInfoAll Violation(string id, string depart)
		{
			CIllegalInfoAll v = new CIllegalInfoAll();
			v.IllegalId = id;
			v.CarNo = "AB-" + id;
			v.CollectionDepart = depart;
			v.IllegalType = "超速";
			v.IllegalPic2 = "p2-" + id + ".jpg";
			v.JDSBH = "J" + id;
			v.PoliceNo = "警" + id;
			v.CreatedTime = new DateTime(2026, 3, 1, 7, 30, 0);
			return v;
		}

		[Fact]
		public void SavesEditsReadsAndDeletesAllViolations()
		{
			Db.Clear("IllegalInfoAll");
			Assert.True(Violation("A1", "臺北市").Save(null));
			Assert.True(Violation("A2", "臺北縣").Save(null));

			Assert.Equal(2, CIllegalInfoAll.GetCount());
			Assert.True(CIllegalInfoAll.Exists("A2"));
			CIllegalInfoAll one = new CIllegalInfoAll();
			Assert.True(one.Load("A1"));
			Assert.Equal("AB-A1", one.CarNo);
			Assert.Equal("p2-A1.jpg", one.IllegalPic2);
			Assert.Equal("警A1", one.PoliceNo);
			Assert.Equal(new DateTime(2026, 3, 1, 7, 30, 0), one.CreatedTime);

			// The edit is read back through LoadBySql rather than Load, so the check covers the
			// stored row and not the instance in memory.
			one.JDSBH = "J-NEW";
			Assert.True(one.Save(null));
			Assert.Equal("J-NEW", CIllegalInfoAll.LoadBySql("SELECT * FROM IllegalInfoAll WHERE IllegalId = 'A1'")[0].JDSBH);

			Assert.Equal(2, CIllegalInfoAll.LoadAll().Count);
			CIllegalInfoAlls page = CIllegalInfoAll.LoadPage(2, 1);
			Assert.Single(page);
			Assert.Equal("A2", page[0].IllegalId);
			Assert.Equal("A1", CIllegalInfoAll.GetIllegalInfoByIllegalId("A1").Tables[0].Rows[0]["IllegalId"]);
			// Of the departments 臺北市 and 臺北縣 only A2 has 臺北縣, so IllegalInfoGetByDepart returns
			// that one row.
			DataTable byDepart = CIllegalInfoAll.IllegalInfoGetByDepart("臺北縣").Tables[0];
			Assert.Single(byDepart.Rows);
			Assert.Equal("A2", byDepart.Rows[0]["IllegalId"]);
			Assert.Equal("A1", CIllegalInfoAll.GetIllegalInfoByFilter("JDSBH = 'J-NEW'").Tables[0].Rows[0]["IllegalId"]);
			// GetIllegalInfoByFilterAndOrder accepts an ORDER BY clause after the condition;
			// descending IllegalId puts A2 before A1, the reverse of save order.
			DataTable ordered = CIllegalInfoAll.GetIllegalInfoByFilterAndOrder("IllegalType = '超速' ORDER BY IllegalId DESC").Tables[0];
			Assert.Equal("A2", ordered.Rows[0]["IllegalId"]);
			Assert.Equal("A1", ordered.Rows[1]["IllegalId"]);

			Assert.True(CIllegalInfoAll.Delete(null, "A1"));
			Assert.False(CIllegalInfoAll.Exists("A1"));
			Assert.Equal(1, CIllegalInfoAll.GetCount());
		}

		[Fact]
		public void SaveRefusesAnEditWithoutItsKeyAndDeletesWhenMarked()
		{
			Db.Clear("IllegalInfoAll");
			// An empty string key is refused just as null is in the class above.
			CIllegalInfoAll unsaved = Violation("", "臺北市");
			unsaved.IsNewAdded = false;
			Assert.Contains("IllegalId can not be empty", Assert.Throws<Exception>(() => unsaved.Save(null)).Message);

			Violation("A1", "臺北市").Save(null);
			CIllegalInfoAll saved = new CIllegalInfoAll();
			saved.Load("A1");
			saved.IsDeleted = true;
			Assert.True(saved.Save(null));
			Assert.Equal(0, CIllegalInfoAll.GetCount());
		}
	}

	public class PoliceIllegalInfoTests
	{
		/// <summary>
		/// No key is set: PoliceCarIllegalId gets its value when the row is saved and is read back
		/// through LoadAll. IsOtherCity is left unset on purpose.
		/// </summary>
		private static CPoliceIllegalInfo Violation(string carNo, string type)
		{
			CPoliceIllegalInfo v = new CPoliceIllegalInfo();
			v.CarNo = carNo;
			v.IllegalAddress = "忠孝東路";
			v.CarType = "客";
			v.IllegalType = type;
			v.IllegalContent = "駕駛把車門打開";
			v.CollectionDepart = "臺北市";
			v.CreatedTime = new DateTime(2026, 4, 5, 6, 7, 8);
			return v;
		}

		[Fact]
		public void SavesEditsReadsAndDeletesPoliceVehicleViolations()
		{
			Db.Clear("PoliceIllegalInfo");
			Assert.True(Violation("P-1", "雙層停車").Save(null));
			Assert.True(Violation("P-2", "禁止臨時停車").Save(null));

			CPoliceIllegalInfos all = CPoliceIllegalInfo.LoadAll();
			Assert.Equal(2, all.Count);
			Assert.Equal(2, CPoliceIllegalInfo.GetCount());
			// The first listed row is P-1, the first one saved; its integer key drives Exists,
			// Load and Delete below.
			int first = all[0].PoliceCarIllegalId;
			Assert.True(CPoliceIllegalInfo.Exists(first));
			CPoliceIllegalInfo one = new CPoliceIllegalInfo();
			Assert.True(one.Load(first));
			Assert.Equal("P-1", one.CarNo);
			Assert.Equal("雙層停車", one.IllegalType);
			Assert.Equal(new DateTime(2026, 4, 5, 6, 7, 8), one.CreatedTime);
			// IsOtherCity was never set, so it reads back false.
			Assert.False(one.IsOtherCity);

			one.IsOtherCity = true;
			Assert.True(one.Save(null));
			// After the edit the flag reads back true through a query built from the integer key.
			Assert.True(CPoliceIllegalInfo.LoadBySql("SELECT * FROM PoliceIllegalInfo WHERE PoliceCarIllegalId = " + first)[0].IsOtherCity);

			// Page 2 of size 1 gives the second saved row, P-2.
			CPoliceIllegalInfos page = CPoliceIllegalInfo.LoadPage(2, 1);
			Assert.Single(page);
			Assert.Equal("P-2", page[0].CarNo);
			// The ORDER BY inside the filter string reverses the plates to P-2, P-1.
			DataTable ordered = CPoliceIllegalInfo.GetPoliceIllegalInfoByFilterAndOrder("CollectionDepart = '臺北市' ORDER BY CarNo DESC").Tables[0];
			Assert.Equal(new object[] { "P-2", "P-1" }, new[] { ordered.Rows[0]["CarNo"], ordered.Rows[1]["CarNo"] });
			// GetDataSetBySql runs the statement as given; after the edit only P-1 has IsOtherCity
			// set, so one row matches.
			Assert.Equal(1, CPoliceIllegalInfo.GetDataSetBySql("SELECT * FROM PoliceIllegalInfo WHERE IsOtherCity = 1").Tables[0].Rows.Count);

			Assert.True(CPoliceIllegalInfo.Delete(null, first));
			Assert.False(CPoliceIllegalInfo.Exists(first));
			Assert.Equal(1, CPoliceIllegalInfo.GetCount());
		}

		[Fact]
		public void SaveRefusesAnEditWithoutItsKeyAndDeletesWhenMarked()
		{
			Db.Clear("PoliceIllegalInfo");
			CPoliceIllegalInfo unsaved = Violation("P-1", "雙層停車");
			// A fresh instance has no key, and with IsNewAdded false Save throws naming
			// PoliceCarIllegalId, so an unset integer key counts as empty.
			unsaved.IsNewAdded = false;
			Assert.Contains("PoliceCarIllegalId can not be empty", Assert.Throws<Exception>(() => unsaved.Save(null)).Message);

			Violation("P-1", "雙層停車").Save(null);
			// To delete by flag, the instance must come from the table so that it carries the key
			// saving assigned.
			CPoliceIllegalInfo saved = CPoliceIllegalInfo.LoadAll()[0];
			saved.IsDeleted = true;
			Assert.True(saved.Save(null));
			Assert.Equal(0, CPoliceIllegalInfo.GetCount());
		}
	}

	public class Vio_jdczpTests
	{
		/// <summary>
		/// PHOTO1 is a four-character prefix plus 3000 letters, 3004 characters in all, to check
		/// that long text is stored whole; PHOTO3 is left unset and LRSJ is kept as a string.
		/// </summary>
		private static CVio_jdczp Photo(string xh, string plate)
		{
			CVio_jdczp p = new CVio_jdczp();
			p.XH = xh;
			p.HPZL = "02";
			p.HPHM = plate;
			p.PHOTO1 = "/9j/" + new string('A', 3000);
			p.PHOTO2 = "photo2";
			p.LRSJ = "2019-01-13 10:00:00";
			return p;
		}

		[Fact]
		public void SavesEditsReadsAndDeletesViolationPhotos()
		{
			Db.Clear("Vio_jdczp");
			Assert.True(Photo("X1", "粵A12345").Save(null));
			Assert.True(Photo("X2", "粵B67890").Save(null));

			Assert.Equal(2, CVio_jdczp.GetCount());
			Assert.True(CVio_jdczp.Exists("X1"));
			CVio_jdczp one = new CVio_jdczp();
			Assert.True(one.Load("X1"));
			Assert.Equal("粵A12345", one.HPHM);
			// 3004 = 4 + 3000: the long value came back without being cut.
			Assert.Equal(3004, one.PHOTO1.Length);
			// PHOTO3 was never set and reads back as an empty string, not null.
			Assert.Equal("", one.PHOTO3);
			Assert.Equal("2019-01-13 10:00:00", one.LRSJ);

			one.PHOTO3 = "photo3";
			Assert.True(one.Save(null));
			Assert.Equal("photo3", CVio_jdczp.LoadBySql("SELECT * FROM Vio_jdczp WHERE XH = 'X1'")[0].PHOTO3);

			Assert.Equal(2, CVio_jdczp.LoadAll().Count);
			// LoadPage(1, 1) gives the first saved photo, X1.
			CVio_jdczps page = CVio_jdczp.LoadPage(1, 1);
			Assert.Single(page);
			Assert.Equal("X1", page[0].XH);

			Assert.True(CVio_jdczp.Delete(null, "X1"));
			Assert.False(CVio_jdczp.Exists("X1"));
			Assert.Equal(1, CVio_jdczp.GetCount());
		}

		[Fact]
		public void SaveRefusesANewPhotoWithoutItsKeyAndDeletesWhenMarked()
		{
			Db.Clear("Vio_jdczp");
			// For this class a new instance without its key is refused too, with a message naming
			// XH.
			Assert.Contains("XH can not be empty", Assert.Throws<Exception>(() => Photo("", "粵A1").Save(null)).Message);
			// A new instance marked IsDeleted is never written: Save returns true and the count
			// stays 0.
			CVio_jdczp dropped = Photo("X9", "粵A1");
			dropped.IsDeleted = true;
			Assert.True(dropped.Save(null));
			Assert.Equal(0, CVio_jdczp.GetCount());

			Photo("X1", "粵A1").Save(null);
			CVio_jdczp saved = new CVio_jdczp();
			saved.Load("X1");
			saved.IsDeleted = true;
			Assert.True(saved.Save(null));
			Assert.False(CVio_jdczp.Exists("X1"));
		}
	}

	public class Vio_surveilTests
	{
		/// <summary>
		/// FKJE has a fraction, SCZ and BZZ are whole numbers, and CLBJ and CLSJ stay unset until
		/// the edit below.
		/// </summary>
		private static CVio_surveil Record(string xh, string plate, DateTime when)
		{
			CVio_surveil r = new CVio_surveil();
			r.XH = xh;
			r.CJJG = "440100";
			r.HPZL = "02";
			r.HPHM = plate;
			r.JDCSYR = "王小明";
			r.WFSJ = when;
			r.WFDZ = "中山路口";
			r.WFXW = "1625";
			r.FKJE = 200.5m;
			r.SCZ = 65;
			r.BZZ = 50;
			r.YLZZ8 = "備用8";
			return r;
		}

		[Fact]
		public void SavesEditsReadsAndDeletesSurveillanceViolations()
		{
			Db.Clear("Vio_surveil");
			Assert.True(Record("S1", "粵A11111", new DateTime(2026, 5, 1, 12, 0, 0)).Save(null));
			Assert.True(Record("S2", "粵A22222", new DateTime(2026, 5, 2, 13, 0, 0)).Save(null));

			Assert.Equal(2, CVio_surveil.GetCount());
			Assert.True(CVio_surveil.Exists("S2"));
			CVio_surveil one = new CVio_surveil();
			Assert.True(one.Load("S1"));
			Assert.Equal("粵A11111", one.HPHM);
			Assert.Equal("王小明", one.JDCSYR);
			Assert.Equal(new DateTime(2026, 5, 1, 12, 0, 0), one.WFSJ);
			// The fine keeps its fraction, and SCZ, set from an int, reads back equal to the
			// decimal 65.
			Assert.Equal(200.5m, one.FKJE);
			Assert.Equal(65m, one.SCZ);
			Assert.Equal("備用8", one.YLZZ8);
			// CLSJ was never set and reads back as DateTime.MinValue.
			Assert.Equal(DateTime.MinValue, one.CLSJ);

			one.CLBJ = "1";
			one.CLSJ = new DateTime(2026, 5, 3, 9, 0, 0);
			Assert.True(one.Save(null));
			CVio_surveil edited = CVio_surveil.LoadBySql("SELECT * FROM Vio_surveil WHERE XH = 'S1'")[0];
			Assert.Equal("1", edited.CLBJ);
			Assert.Equal(new DateTime(2026, 5, 3, 9, 0, 0), edited.CLSJ);

			Assert.Equal(2, CVio_surveil.LoadAll().Count);
			CVio_surveils page = CVio_surveil.LoadPage(2, 1);
			Assert.Single(page);
			Assert.Equal("S2", page[0].XH);
			// On this class GetIllegalInfoByCarNo matches the plate column HPHM and returns rows
			// keyed by XH.
			DataTable byCar = CVio_surveil.GetIllegalInfoByCarNo("粵A22222").Tables[0];
			Assert.Single(byCar.Rows);
			Assert.Equal("S2", byCar.Rows[0]["XH"]);
			Assert.Equal("S1", CVio_surveil.GetIllegalInfoByIllegalId("S1").Tables[0].Rows[0]["XH"]);

			Assert.True(CVio_surveil.Delete(null, "S1"));
			Assert.False(CVio_surveil.Exists("S1"));
			Assert.Equal(1, CVio_surveil.GetCount());
		}

		[Fact]
		public void SaveRefusesANewRecordWithoutItsKeyAndDeletesWhenMarked()
		{
			Db.Clear("Vio_surveil");
			Assert.Contains("XH can not be empty", Assert.Throws<Exception>(() => Record("", "粵A1", DateTime.Now).Save(null)).Message);

			Record("S1", "粵A1", DateTime.Now).Save(null);
			CVio_surveil saved = new CVio_surveil();
			saved.Load("S1");
			saved.IsDeleted = true;
			Assert.True(saved.Save(null));
			Assert.Equal(0, CVio_surveil.GetCount());
		}
	}

	public class WhiteCarTests
	{
		/// <summary>
		/// WhiteCarID is not set; it comes back only after saving and loading.
		/// </summary>
		private static CWhiteCar Car(string carNo, string driver)
		{
			CWhiteCar c = new CWhiteCar();
			c.CarNo = carNo;
			c.Driver = driver;
			c.BelongToUnit = "交通大隊";
			c.CreatedTime = new DateTime(2026, 6, 1, 8, 0, 0);
			c.IsShow = true;
			return c;
		}

		[Fact]
		public void SavesEditsReadsAndDeletesWhitelistedVehicles()
		{
			Db.Clear("WhiteCar");
			Assert.True(Car("W-1", "陳大文").Save(null));
			Assert.True(Car("W-2", "李小華").Save(null));

			CWhiteCars all = CWhiteCar.LoadAll();
			Assert.Equal(2, all.Count);
			Assert.Equal(2, CWhiteCar.GetCount());
			int first = all[0].WhiteCarID;
			Assert.True(CWhiteCar.Exists(first));
			// Exists has two overloads: by the integer id and by the plate string.
			Assert.True(CWhiteCar.Exists("W-2"));
			Assert.False(CWhiteCar.Exists("W-9"));
			CWhiteCar one = new CWhiteCar();
			Assert.True(one.Load(first));
			Assert.Equal("陳大文", one.Driver);
			Assert.True(one.IsShow);
			Assert.Equal(new DateTime(2026, 6, 1, 8, 0, 0), one.CreatedTime);

			one.IsShow = false;
			// A driver name with a single quote checks that quoted text survives an update.
			one.Driver = "O'Brien";
			Assert.True(one.Save(null));
			CWhiteCar edited = CWhiteCar.LoadBySql("SELECT * FROM WhiteCar WHERE WhiteCarID = " + first)[0];
			Assert.False(edited.IsShow);
			Assert.Equal("O'Brien", edited.Driver);

			// LoadPage(1, 1) returns W-2 while LoadAll's first item is W-1, so pages of this class
			// come in the reverse order of LoadAll.
			CWhiteCars page = CWhiteCar.LoadPage(1, 1);
			Assert.Single(page);
			Assert.Equal("W-2", page[0].CarNo);
			DataTable byCar = CWhiteCar.GetWhiteCarByCarNo("W-2").Tables[0];
			Assert.Single(byCar.Rows);
			Assert.Equal("李小華", byCar.Rows[0]["Driver"]);

			Assert.True(CWhiteCar.Delete(null, first));
			Assert.False(CWhiteCar.Exists(first));
			Assert.Equal(1, CWhiteCar.GetCount());
		}

		[Fact]
		public void SaveRefusesAnEditWithoutItsKeyAndDeletesWhenMarked()
		{
			Db.Clear("WhiteCar");
			CWhiteCar unsaved = Car("W-1", "陳大文");
			unsaved.IsNewAdded = false;
			// An unset integer WhiteCarID counts as empty when the instance is flagged as not new.
			Assert.Contains("WhiteCarID can not be empty", Assert.Throws<Exception>(() => unsaved.Save(null)).Message);

			Car("W-1", "陳大文").Save(null);
			CWhiteCar saved = CWhiteCar.LoadAll()[0];
			saved.IsDeleted = true;
			Assert.True(saved.Save(null));
			Assert.False(CWhiteCar.Exists("W-1"));
		}
	}

	public class WhiteCarIllegaInfoTests
	{
		/// <summary>
		/// Speed is kept as a string; SeqNo is assigned when saving.
		/// </summary>
		private static CWhiteCarIllegaInfo Violation(string carNo, string speed)
		{
			CWhiteCarIllegaInfo v = new CWhiteCarIllegaInfo();
			v.CarNo = carNo;
			v.AssertId = "CAM-7";
			v.IllegalType = "超速";
			v.IllegalPic = "a.jpg";
			v.IllegalPic2 = "b.jpg";
			v.Speed = speed;
			v.CreatedTime = new DateTime(2026, 7, 1, 9, 15, 0);
			v.IsShow = true;
			return v;
		}

		[Fact]
		public void SavesEditsReadsAndDeletesWhitelistedVehicleViolations()
		{
			Db.Clear("WhiteCarIllegaInfo");
			Assert.True(Violation("W-1", "88").Save(null));
			Assert.True(Violation("W-2", "95").Save(null));

			CWhiteCarIllegaInfos all = CWhiteCarIllegaInfo.LoadAll();
			Assert.Equal(2, all.Count);
			Assert.Equal(2, CWhiteCarIllegaInfo.GetCount());
			// The first listed row is W-1; its SeqNo drives Exists, Load and Delete below.
			int first = all[0].SeqNo;
			Assert.True(CWhiteCarIllegaInfo.Exists(first));
			CWhiteCarIllegaInfo one = new CWhiteCarIllegaInfo();
			Assert.True(one.Load(first));
			Assert.Equal("W-1", one.CarNo);
			Assert.Equal("88", one.Speed);
			Assert.Equal("b.jpg", one.IllegalPic2);
			Assert.True(one.IsShow);

			one.IsShow = false;
			one.EditTime = new DateTime(2026, 7, 2, 0, 0, 0);
			Assert.True(one.Save(null));
			CWhiteCarIllegaInfo edited = CWhiteCarIllegaInfo.LoadBySql("SELECT * FROM WhiteCarIllegaInfo WHERE SeqNo = " + first)[0];
			Assert.False(edited.IsShow);
			Assert.Equal(new DateTime(2026, 7, 2, 0, 0, 0), edited.EditTime);

			// As with the whitelisted cars, the first page of size 1 holds the later row, W-2, not
			// LoadAll's first item.
			CWhiteCarIllegaInfos page = CWhiteCarIllegaInfo.LoadPage(1, 1);
			Assert.Single(page);
			Assert.Equal("W-2", page[0].CarNo);

			Assert.True(CWhiteCarIllegaInfo.Delete(null, first));
			Assert.False(CWhiteCarIllegaInfo.Exists(first));
			Assert.Equal(1, CWhiteCarIllegaInfo.GetCount());
		}

		[Fact]
		public void SaveRefusesAnEditWithoutItsKeyAndDeletesWhenMarked()
		{
			Db.Clear("WhiteCarIllegaInfo");
			CWhiteCarIllegaInfo unsaved = Violation("W-1", "88");
			unsaved.IsNewAdded = false;
			// The message names SeqNo, the integer key left unset on a fresh instance.
			Assert.Contains("SeqNo can not be empty", Assert.Throws<Exception>(() => unsaved.Save(null)).Message);

			Violation("W-1", "88").Save(null);
			CWhiteCarIllegaInfo saved = CWhiteCarIllegaInfo.LoadAll()[0];
			saved.IsDeleted = true;
			Assert.True(saved.Save(null));
			Assert.Equal(0, CWhiteCarIllegaInfo.GetCount());
		}
	}
}
