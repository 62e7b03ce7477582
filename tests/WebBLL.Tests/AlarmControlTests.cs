/*
 * xUnit facts drive the alarm and control business classes against their tables. Each fact first
 * calls Db.Clear on the tables it uses, then saves a few records with Save(null). It then checks
 * counts, lookups by key and by device, a single Load, an edit saved back, paging, the list
 * queries and Delete. The assertions fix an order: LoadAll and LoadDetail must return rows in the
 * order they were saved, and LoadPage(2, 1) must yield only the second one. AlarmControlRuleTests
 * cover how Save treats IsNewAdded and IsDeleted across all nine classes.
 */
using System;
using System.Data;
using Xunit;

namespace WebBLL.Tests
{
	public class AlarmHygrothermographTests
	{
		/// <summary>
		/// Builds an unsaved alarm in which only DeviceID, AlarmValue and CreateDate vary between
		/// calls.
		/// </summary>
		private static CAlarmHygrothermograph Alarm(string device, string value, DateTime when)
		{
			CAlarmHygrothermograph alarm = new CAlarmHygrothermograph();
			alarm.DeviceID = device;
			alarm.AlarmID = "A1";
			// The apostrophe and the Chinese text must come back unchanged after a save and a
			// load.
			alarm.AlarmName = "溫度過高 O'Neil";
			alarm.AlarmValue = value;
			alarm.CreateDate = when;
			alarm.AlarmStatus = "OPEN";
			return alarm;
		}

		[Fact]
		public void SavesEditsReadsAndDeletesHygrothermographAlarms()
		{
			Db.Clear("AlarmHygrothermograph");
			// Saved first, so it is expected at LoadAll index 0; it is the record later loaded,
			// edited and deleted.
			Assert.True(Alarm("溫濕度-1", "31.5", new DateTime(2026, 1, 2, 8, 0, 0)).Save(null));
			Assert.True(Alarm("溫濕度-2", "45", new DateTime(2026, 1, 3, 9, 0, 0)).Save(null));

			CAlarmHygrothermographs all = CAlarmHygrothermograph.LoadAll();
			Assert.Equal(2, all.Count);
			Assert.Equal(2, CAlarmHygrothermograph.GetCount());
			// The test never sets SeqNo; it takes the key from the loaded list and uses it for
			// Exists, Load and Delete.
			int first = all[0].SeqNo;
			Assert.True(CAlarmHygrothermograph.Exists(first));

			CAlarmHygrothermograph one = new CAlarmHygrothermograph();
			Assert.True(one.Load(first));
			Assert.Equal("溫濕度-1", one.DeviceID);
			Assert.Equal("溫度過高 O'Neil", one.AlarmName);
			Assert.Equal("31.5", one.AlarmValue);
			// CreateDate must survive the round trip exactly, down to the second.
			Assert.Equal(new DateTime(2026, 1, 2, 8, 0, 0), one.CreateDate);

			one.AlarmStatus = "CLOSED";
			Assert.True(one.Save(null));
			// The edit is checked on a fresh read through raw SQL text rather than on the object
			// that was saved.
			Assert.Equal("CLOSED", CAlarmHygrothermograph.LoadBySql("SELECT * FROM AlarmHygrothermograph WHERE SeqNo = " + first)[0].AlarmStatus);

			// With two rows, LoadPage(2, 1) must return only the second-saved alarm; Assert.Single
			// fails on zero or on two items.
			Assert.Equal("溫濕度-2", ((CAlarmHygrothermograph)Assert.Single(CAlarmHygrothermograph.LoadPage(2, 1))).DeviceID);
			DataTable view = CAlarmHygrothermograph.LoadAlarmHvw().Tables[0];
			Assert.Equal(2, view.Rows.Count);
			// Row 0 of the view is the second-saved alarm, the one with the later CreateDate.
			Assert.Equal("溫濕度-2", view.Rows[0]["DeviceID"]);

			// Delete takes null for the DAL, as Save does; only the second alarm remains, so the
			// count drops from 2 to 1.
			Assert.True(CAlarmHygrothermograph.Delete(null, first));
			Assert.False(CAlarmHygrothermograph.Exists(first));
			Assert.Equal(1, CAlarmHygrothermograph.GetCount());
		}
	}

	public class AlarmInfraredRayTests
	{
		/// <summary>
		/// Infrared alarms carry no AlarmValue; only device and time vary.
		/// </summary>
		private static CAlarmInfraredRay Alarm(string device, DateTime when)
		{
			CAlarmInfraredRay alarm = new CAlarmInfraredRay();
			alarm.DeviceID = device;
			alarm.AlarmID = "IR";
			alarm.AlarmName = "紅外線入侵";
			alarm.CreateDate = when;
			alarm.AlarmStatus = "OPEN";
			return alarm;
		}

		[Fact]
		public void SavesEditsReadsAndDeletesInfraredAlarms()
		{
			Db.Clear("AlarmInfraredRay");
			// Saved in order, so index 0 of LoadAll is 紅外線-1.
			Assert.True(Alarm("紅外線-1", new DateTime(2026, 2, 1, 8, 0, 0)).Save(null));
			Assert.True(Alarm("紅外線-2", new DateTime(2026, 2, 2, 8, 0, 0)).Save(null));

			CAlarmInfraredRays all = CAlarmInfraredRay.LoadAll();
			Assert.Equal(2, all.Count);
			Assert.Equal(2, CAlarmInfraredRay.GetCount());
			int first = all[0].SeqNo;
			Assert.True(CAlarmInfraredRay.Exists(first));

			CAlarmInfraredRay one = new CAlarmInfraredRay();
			Assert.True(one.Load(first));
			Assert.Equal("紅外線-1", one.DeviceID);
			Assert.Equal("紅外線入侵", one.AlarmName);
			Assert.Equal(new DateTime(2026, 2, 1, 8, 0, 0), one.CreateDate);

			one.AlarmStatus = "CLOSED";
			Assert.True(one.Save(null));
			// The status edit must be visible through LoadBySql on a fresh read.
			Assert.Equal("CLOSED", CAlarmInfraredRay.LoadBySql("SELECT * FROM AlarmInfraredRay WHERE SeqNo = " + first)[0].AlarmStatus);

			Assert.Equal("紅外線-2", ((CAlarmInfraredRay)Assert.Single(CAlarmInfraredRay.LoadPage(2, 1))).DeviceID);
			// As with the temperature alarms, the view lists the later alarm first.
			Assert.Equal("紅外線-2", CAlarmInfraredRay.LoadAlarmHvw().Tables[0].Rows[0]["DeviceID"]);

			// Deleting the first row leaves 紅外線-2 alone, so the count drops to 1.
			Assert.True(CAlarmInfraredRay.Delete(null, first));
			Assert.False(CAlarmInfraredRay.Exists(first));
			Assert.Equal(1, CAlarmInfraredRay.GetCount());
		}
	}

	public class AlarmUPSTests
	{
		private static CAlarmUPS Alarm(string device, string value, DateTime when)
		{
			CAlarmUPS alarm = new CAlarmUPS();
			alarm.DeviceID = device;
			alarm.AlarmID = "U1";
			alarm.AlarmName = "電池電壓低";
			alarm.AlarmValue = value;
			alarm.CreateDate = when;
			alarm.AlarmStatus = "OPEN";
			return alarm;
		}

		[Fact]
		public void SavesEditsReadsAndDeletesUpsAlarms()
		{
			Db.Clear("AlarmUPS");
			// AlarmValue is text with its unit, such as "180V", and is compared as a string.
			Assert.True(Alarm("UPS-1", "180V", new DateTime(2026, 3, 1, 8, 0, 0)).Save(null));
			Assert.True(Alarm("UPS-2", "170V", new DateTime(2026, 3, 2, 8, 0, 0)).Save(null));

			CAlarmUPSs all = CAlarmUPS.LoadAll();
			Assert.Equal(2, all.Count);
			Assert.Equal(2, CAlarmUPS.GetCount());
			int first = all[0].SeqNo;
			Assert.True(CAlarmUPS.Exists(first));

			CAlarmUPS one = new CAlarmUPS();
			Assert.True(one.Load(first));
			Assert.Equal("UPS-1", one.DeviceID);
			Assert.Equal("電池電壓低", one.AlarmName);
			// The stored value must come back with its unit intact.
			Assert.Equal("180V", one.AlarmValue);

			one.AlarmStatus = "CLOSED";
			Assert.True(one.Save(null));
			Assert.Equal("CLOSED", CAlarmUPS.LoadBySql("SELECT * FROM AlarmUPS WHERE SeqNo = " + first)[0].AlarmStatus);

			// Paging and the view both put UPS-2 alone on page 2 and first in the view.
			Assert.Equal("UPS-2", ((CAlarmUPS)Assert.Single(CAlarmUPS.LoadPage(2, 1))).DeviceID);
			Assert.Equal("UPS-2", CAlarmUPS.LoadAlarmHvw().Tables[0].Rows[0]["DeviceID"]);

			Assert.True(CAlarmUPS.Delete(null, first));
			Assert.False(CAlarmUPS.Exists(first));
			Assert.Equal(1, CAlarmUPS.GetCount());
		}
	}

	public class ControlComputerTests
	{
		/// <summary>
		/// Every computer is saved switched on; only device, address and lock vary.
		/// </summary>
		private static CControlComputer Control(string device, string ip, bool locked)
		{
			CControlComputer control = new CControlComputer();
			control.DeviceID = device;
			control.IPAddr = ip;
			control.OnOff = true;
			control.ControlLock = locked;
			control.CreateUserName = "王小明";
			control.CreateDate = new DateTime(2026, 4, 1, 8, 0, 0);
			return control;
		}

		[Fact]
		public void SavesEditsReadsAndDeletesComputerControls()
		{
			Db.Clear("ControlComputer");
			Assert.True(Control("PC-1", "10.0.0.1", false).Save(null));
			Assert.True(Control("PC-2", "10.0.0.2", true).Save(null));

			CControlComputers all = CControlComputer.LoadAll();
			Assert.Equal(2, all.Count);
			Assert.Equal(2, CControlComputer.GetCount());
			int first = all[0].SeqNO;
			Assert.True(CControlComputer.Exists(first));
			// Exists has an overload by device name besides the one by key, and an unknown device
			// gives false.
			Assert.True(CControlComputer.Exists("PC-2"));
			Assert.False(CControlComputer.Exists("PC-9"));

			CControlComputer one = new CControlComputer();
			Assert.True(one.Load(first));
			Assert.Equal("PC-1", one.DeviceID);
			// The bool columns OnOff and ControlLock must round-trip: true and false both come
			// back as saved.
			Assert.True(one.OnOff);
			Assert.False(one.ControlLock);
			Assert.Equal("王小明", one.CreateUserName);
			CControlComputer byDevice = new CControlComputer();
			// Load by device name fills the object the same way Load by key does.
			Assert.True(byDevice.Load("PC-2"));
			Assert.Equal("10.0.0.2", byDevice.IPAddr);
			Assert.True(byDevice.ControlLock);

			DataTable list = one.LoadControlList().Tables[0];
			// Only PC-1, the unlocked computer, appears in LoadControlList while PC-2 is locked.
			Assert.Equal("PC-1", ((DataRow)Assert.Single(list.Rows))["DeviceID"]);
			// GetControlComputerSMS looks a computer up by device and returns its IPAddr column.
			Assert.Equal("10.0.0.2", CControlComputer.GetControlComputerSMS("PC-2").Tables[0].Rows[0]["IPAddr"]);
			Assert.Equal("PC-2", ((CControlComputer)Assert.Single(CControlComputer.LoadPage(2, 1))).DeviceID);

			// SetComputerLock must leave PC-2 with ControlLock false.
			CControlComputer.SetComputerLock("PC-2");
			Assert.True(byDevice.Load("PC-2"));
			Assert.False(byDevice.ControlLock);
			// With both computers unlocked, LoadControlList now holds 2 rows.
			Assert.Equal(2, one.LoadControlList().Tables[0].Rows.Count);

			// Switching a known computer off edits its row; an unknown one gets a new row.
			CControlComputer.ControlOneComputerOff("PC-2", "10.0.0.22", "李四");
			CControlComputer.ControlOneComputerOff("PC-3", "10.0.0.3", "李四");
			// PC-2 was edited in place and PC-3 was added, so 2 rows become 3.
			Assert.Equal(3, CControlComputer.GetCount());
			Assert.True(byDevice.Load("PC-2"));
			// The edit takes the new address and user and leaves the computer unlocked.
			Assert.Equal("10.0.0.22", byDevice.IPAddr);
			Assert.False(byDevice.ControlLock);
			Assert.Equal("李四", byDevice.CreateUserName);
			Assert.Equal(3, one.LoadControlList().Tables[0].Rows.Count);

			Assert.True(CControlComputer.Delete(null, first));
			Assert.False(CControlComputer.Exists(first));
			// Deleting PC-1 leaves PC-2 and PC-3, a count of 2.
			Assert.Equal(2, CControlComputer.GetCount());
		}
	}

	public class ControlExactACTests
	{
		/// <summary>
		/// Only device, temperature and lock vary; the other settings are fixed so their round trip
		/// can be checked.
		/// </summary>
		private static CControlExactAC Setting(string device, decimal temperature, bool locked)
		{
			CControlExactAC setting = new CControlExactAC();
			setting.DeviceID = device;
			setting.SetTm = temperature;
			setting.SetHm = 55.5m;
			setting.OnOff = 1;
			setting.UpdPort = 5000;
			setting.DeviceAddr = 3;
			setting.SetConfig = 2;
			setting.ControlLock = locked;
			return setting;
		}

		[Fact]
		public void SavesEditsReadsAndDeletesAirConditionerControls()
		{
			Db.Clear("ControlExactAC");
			Assert.True(Setting("AC-1", 22.5m, false).Save(null));
			// A second setting for the same device adds a row rather than replacing the first, as
			// the count of 3 confirms.
			Assert.True(Setting("AC-1", 24m, true).Save(null));
			Assert.True(Setting("AC-2", 20m, false).Save(null));
			Assert.Equal(3, CControlExactAC.GetCount());

			// LoadDetail returns only AC-1's 2 rows, in save order, so index 0 is the 22.5
			// setting.
			CControlExactACs detail = CControlExactAC.LoadDetail("AC-1");
			Assert.Equal(2, detail.Count);
			int first = detail[0].AirConfigID;
			Assert.True(CControlExactAC.Exists(first));

			CControlExactAC one = new CControlExactAC();
			Assert.True(one.Load(first));
			// The decimal settings and the int port, address and config must come back unchanged.
			Assert.Equal(22.5m, one.SetTm);
			Assert.Equal(55.5m, one.SetHm);
			Assert.Equal(5000, one.UpdPort);
			Assert.Equal(3, one.DeviceAddr);
			Assert.Equal(2, one.SetConfig);
			Assert.False(one.ControlLock);

			one.SetTm = 26m;
			Assert.True(one.Save(null));
			// The edit changes only the row with this AirConfigID.
			Assert.Equal(26m, CControlExactAC.LoadBySql("SELECT * FROM ControlExactAC WHERE AirConfigID = " + first)[0].SetTm);

			CControlExactAC latest = new CControlExactAC();
			// Load by device gives AC-1's newest setting (24), not the edited first row (26).
			Assert.True(latest.Load("AC-1"));
			Assert.Equal(24m, latest.SetTm);
			// The unlocked rows are the edited AC-1 row and AC-2, so the list holds 2.
			Assert.Equal(2, one.LoadControlList().Tables[0].Rows.Count);

			Assert.True(CControlExactAC.Delete(null, first));
			Assert.False(CControlExactAC.Exists(first));
			// DeleteDetail removes AC-1's remaining row, which leaves only AC-2 and a count of 1.
			Assert.True(CControlExactAC.DeleteDetail(null, "AC-1"));
			Assert.Empty(CControlExactAC.LoadDetail("AC-1"));
			Assert.Equal(1, CControlExactAC.GetCount());
		}
	}

	public class ControlHygrothermographTests
	{
		/// <summary>
		/// Only device, upper temperature and lock vary between calls.
		/// </summary>
		private static CControlHygrothermograph Setting(string device, decimal upper, bool locked)
		{
			CControlHygrothermograph setting = new CControlHygrothermograph();
			setting.DeviceID = device;
			setting.TmUpValue = upper;
			setting.TmDownValue = 15.5m;
			setting.HumidtyUpValue = 80m;
			// Two decimal places, 30.25, check that the humidity column keeps its scale.
			setting.HumidtyDownVlaue = 30.25m;
			setting.UdpServerPort = 6000;
			setting.ControlLock = locked;
			return setting;
		}

		[Fact]
		public void SavesEditsReadsAndDeletesHygrothermographControls()
		{
			Db.Clear("ControlHygrothermograph");
			// TH-1 is locked and TH-2 unlocked, which decides what the parameterless Load and the
			// list return.
			Assert.True(Setting("TH-1", 30m, true).Save(null));
			Assert.True(Setting("TH-2", 28.5m, false).Save(null));

			CControlHygrothermographs all = CControlHygrothermograph.LoadAll();
			Assert.Equal(2, all.Count);
			Assert.Equal(2, CControlHygrothermograph.GetCount());
			int first = all[0].ConfigID;
			Assert.True(CControlHygrothermograph.Exists(first));
			// Exists by device name finds TH-2 and rejects an unknown device.
			Assert.True(CControlHygrothermograph.Exists("TH-2"));
			Assert.False(CControlHygrothermograph.Exists("TH-9"));

			CControlHygrothermograph one = new CControlHygrothermograph();
			Assert.True(one.Load(first));
			Assert.Equal("TH-1", one.DeviceID);
			Assert.Equal(30m, one.TmUpValue);
			// HumidtyDownVlaue is used under that name, and its value must come back as 30.25
			// exactly.
			Assert.Equal(30.25m, one.HumidtyDownVlaue);
			Assert.Equal(6000, one.UdpServerPort);
			Assert.True(one.ControlLock);

			one.TmUpValue = 32m;
			Assert.True(one.Save(null));
			Assert.Equal(32m, CControlHygrothermograph.LoadBySql("SELECT * FROM ControlHygrothermograph WHERE ConfigID = " + first)[0].TmUpValue);

			CControlHygrothermograph pending = new CControlHygrothermograph();
			// Load with no argument picks the unlocked setting, TH-2, and returns true when it
			// finds one.
			Assert.True(pending.Load());
			Assert.Equal("TH-2", pending.DeviceID);
			// LoadControlList holds only the unlocked TH-2 row.
			Assert.Equal("TH-2", ((DataRow)Assert.Single(pending.LoadControlList().Tables[0].Rows))["DeviceID"]);
			// The list by device returns TH-2's upper limit as saved, 28.5.
			Assert.Equal(28.5m, CControlHygrothermograph.LoadControlHygrothermographList("TH-2").Tables[0].Rows[0]["TmUpValue"]);
			CControlHygrothermograph byDevice = new CControlHygrothermograph();
			Assert.True(byDevice.Load("TH-1"));
			// Load by device sees the edit made through the key, 32.
			Assert.Equal(32m, byDevice.TmUpValue);
			Assert.Equal("TH-2", ((CControlHygrothermograph)Assert.Single(CControlHygrothermograph.LoadPage(2, 1))).DeviceID);

			Assert.True(CControlHygrothermograph.Delete(null, first));
			Assert.False(CControlHygrothermograph.Exists(first));
			Assert.Equal(1, CControlHygrothermograph.GetCount());
		}
	}

	public class ControlIrDAStudyTests
	{
		/// <summary>
		/// Builds an unsaved learning entry with a fixed creator and creation time.
		/// </summary>
		private static CControlIrDAStudy Study(string device, string text, bool locked)
		{
			CControlIrDAStudy study = new CControlIrDAStudy();
			study.DeviceID = device;
			study.Txt = text;
			study.ControlLock = locked;
			study.CreateUser = "王小明";
			study.CreateDate = new DateTime(2026, 5, 1, 8, 0, 0);
			return study;
		}

		[Fact]
		public void SavesEditsReadsAndDeletesInfraredLearningControls()
		{
			Db.Clear("ControlIrDAStudy");
			// IR-1 is locked and IR-2 is not; the parameterless Load and the view depend on this.
			Assert.True(Study("IR-1", "冷氣開機", true).Save(null));
			Assert.True(Study("IR-2", "冷氣關機", false).Save(null));

			CControlIrDAStudys all = CControlIrDAStudy.LoadAll();
			Assert.Equal(2, all.Count);
			Assert.Equal(2, CControlIrDAStudy.GetCount());
			int first = all[0].SeqNO;
			Assert.True(CControlIrDAStudy.Exists(first));
			// Exists by device name finds IR-2 and rejects IR-9.
			Assert.True(CControlIrDAStudy.Exists("IR-2"));
			Assert.False(CControlIrDAStudy.Exists("IR-9"));

			CControlIrDAStudy one = new CControlIrDAStudy();
			Assert.True(one.Load(first));
			Assert.Equal("冷氣開機", one.Txt);
			Assert.Equal("王小明", one.CreateUser);
			Assert.True(one.ControlLock);
			Assert.Equal(new DateTime(2026, 5, 1, 8, 0, 0), one.CreateDate);

			// The edit made by key must be visible through Load by device.
			one.Txt = "除濕";
			Assert.True(one.Save(null));
			CControlIrDAStudy byDevice = new CControlIrDAStudy();
			Assert.True(byDevice.Load("IR-1"));
			Assert.Equal("除濕", byDevice.Txt);

			CControlIrDAStudy pending = new CControlIrDAStudy();
			// As with the hygrothermograph settings, the parameterless Load picks the unlocked
			// entry, IR-2.
			Assert.True(pending.Load());
			Assert.Equal("IR-2", pending.DeviceID);
			// Without an argument the view holds only the unlocked IR-2.
			Assert.Equal("IR-2", ((DataRow)Assert.Single(CControlIrDAStudy.LoadItDAStudyVW().Tables[0].Rows))["DeviceID"]);
			// With a device argument the view returns IR-1 even though it is locked.
			Assert.Equal("除濕", CControlIrDAStudy.LoadItDAStudyVW("IR-1").Tables[0].Rows[0]["Txt"]);
			Assert.Equal("IR-2", ((CControlIrDAStudy)Assert.Single(CControlIrDAStudy.LoadPage(2, 1))).DeviceID);
			// LoadBySql filters on DeviceID here instead of the key.
			Assert.Single(CControlIrDAStudy.LoadBySql("SELECT * FROM ControlIrDAStudy WHERE DeviceID = 'IR-2'"));

			Assert.True(CControlIrDAStudy.Delete(null, first));
			Assert.False(CControlIrDAStudy.Exists(first));
			Assert.Equal(1, CControlIrDAStudy.GetCount());
		}
	}

	public class ControlSMSTests
	{
		/// <summary>
		/// Builds an unsaved message; text, phone, lock and time all vary.
		/// </summary>
		private static CControlSMS Sms(string text, string phone, bool locked, DateTime when)
		{
			CControlSMS sms = new CControlSMS();
			sms.SMStxt = text;
			sms.MobilPhone = phone;
			sms.ControlLock = locked;
			sms.CreateUser = "王小明";
			sms.CreateDate = when;
			return sms;
		}

		[Fact]
		public void SavesEditsReadsAndDeletesSmsControls()
		{
			Db.Clear("ControlSMS");
			Assert.True(Sms("機房溫度過高", "0912345678", false, new DateTime(2026, 6, 1, 8, 0, 0)).Save(null));
			Assert.True(Sms("UPS 斷電", "0922000111", true, new DateTime(2026, 6, 2, 8, 0, 0)).Save(null));

			CControlSMSs all = CControlSMS.LoadAll();
			Assert.Equal(2, all.Count);
			Assert.Equal(2, CControlSMS.GetCount());
			int first = all[0].SeqNO;
			Assert.True(CControlSMS.Exists(first));

			CControlSMS one = new CControlSMS();
			Assert.True(one.Load(first));
			Assert.Equal("機房溫度過高", one.SMStxt);
			Assert.Equal("0912345678", one.MobilPhone);
			Assert.False(one.ControlLock);

			// Only the lock changes; the fresh read must show ControlLock true.
			one.ControlLock = true;
			Assert.True(one.Save(null));
			Assert.True(CControlSMS.LoadBySql("SELECT * FROM ControlSMS WHERE SeqNO = " + first)[0].ControlLock);

			// ExistsTheSame matches only when both text and phone match the same row.
			Assert.Single(CControlSMS.ExistsTheSame("機房溫度過高", "0912345678").Tables[0].Rows);
			// The same text with the other row's phone finds nothing.
			Assert.Empty(CControlSMS.ExistsTheSame("機房溫度過高", "0922000111").Tables[0].Rows);
			// LoadSMSTop20 lists the message with the later CreateDate first.
			Assert.Equal("UPS 斷電", CControlSMS.LoadSMSTop20().Tables[0].Rows[0]["SMStxt"]);
			// Both messages are now locked, so LoadControlList is empty.
			Assert.Empty(CControlSMS.LoadControlList().Tables[0].Rows);
			// Page 2 of size 1 holds the second-saved message.
			Assert.Equal("UPS 斷電", ((CControlSMS)Assert.Single(CControlSMS.LoadPage(2, 1))).SMStxt);

			Assert.True(CControlSMS.Delete(null, first));
			Assert.False(CControlSMS.Exists(first));
			Assert.Equal(1, CControlSMS.GetCount());
		}
	}

	public class ControlVoiceTests
	{
		/// <summary>
		/// Builds an unsaved voice entry; file, phone and lock vary.
		/// </summary>
		private static CControlVoice Voice(string file, string phone, bool locked)
		{
			CControlVoice voice = new CControlVoice();
			voice.FileName = file;
			voice.PhoneNum = phone;
			voice.ControlLock = locked;
			voice.CreateUser = "王小明";
			voice.CreateDate = new DateTime(2026, 7, 1, 8, 0, 0);
			return voice;
		}

		[Fact]
		public void SavesEditsReadsAndDeletesVoiceControls()
		{
			Db.Clear("ControlVoice");
			Assert.True(Voice("alarm1.wav", "0912345678", false).Save(null));
			Assert.True(Voice("alarm2.wav", "0922000111", true).Save(null));

			CControlVoices all = CControlVoice.LoadAll();
			Assert.Equal(2, all.Count);
			Assert.Equal(2, CControlVoice.GetCount());
			int first = all[0].SeqNO;
			Assert.True(CControlVoice.Exists(first));

			CControlVoice one = new CControlVoice();
			Assert.True(one.Load(first));
			Assert.Equal("alarm1.wav", one.FileName);
			Assert.Equal("王小明", one.CreateUser);
			Assert.Equal(new DateTime(2026, 7, 1, 8, 0, 0), one.CreateDate);

			// Only PhoneNum changes; the fresh read through LoadBySql must show the new number.
			one.PhoneNum = "0933444555";
			Assert.True(one.Save(null));
			Assert.Equal("0933444555", CControlVoice.LoadBySql("SELECT * FROM ControlVoice WHERE SeqNO = " + first)[0].PhoneNum);

			// ExistsTheSame matches the new phone after the edit.
			Assert.Single(CControlVoice.ExistsTheSame("alarm1.wav", "0933444555").Tables[0].Rows);
			// The old phone no longer matches, so the edit replaced it rather than adding a row.
			Assert.Empty(CControlVoice.ExistsTheSame("alarm1.wav", "0912345678").Tables[0].Rows);
			// Only alarm1.wav is unlocked, so it is the one row in LoadControlList.
			Assert.Equal("alarm1.wav", ((DataRow)Assert.Single(CControlVoice.LoadControlList().Tables[0].Rows))["FileName"]);
			Assert.Equal("alarm2.wav", ((CControlVoice)Assert.Single(CControlVoice.LoadPage(2, 1))).FileName);

			Assert.True(CControlVoice.Delete(null, first));
			Assert.False(CControlVoice.Exists(first));
			Assert.Equal(1, CControlVoice.GetCount());
		}
	}

	public class AlarmControlRuleTests
	{
		[Fact]
		public void EditOrDeleteWithoutKeyIsRefused()
		{
			// Assert.Throws<Exception> requires exactly System.Exception, not a subclass; the
			// message must name the missing key.
			Action<Func<bool>, string> refused = (save, message) =>
				Assert.Contains(message, Assert.Throws<Exception>(() => save()).Message);
			// A record that is not new and has no key is refused, whether it is being edited or
			// deleted.
			refused(() => new CAlarmHygrothermograph { IsNewAdded = false }.Save(null), "SeqNo can not be empty");
			refused(() => new CAlarmInfraredRay { IsNewAdded = false, IsDeleted = true }.Save(null), "SeqNo can not be empty");
			refused(() => new CAlarmUPS { IsNewAdded = false }.Save(null), "SeqNo can not be empty");
			// The message spells the key as each class does, SeqNO here against SeqNo for the
			// alarm classes.
			refused(() => new CControlComputer { IsNewAdded = false, IsDeleted = true }.Save(null), "SeqNO can not be empty");
			refused(() => new CControlExactAC { IsNewAdded = false }.Save(null), "AirConfigID can not be empty");
			refused(() => new CControlHygrothermograph { IsNewAdded = false }.Save(null), "ConfigID can not be empty");
			refused(() => new CControlIrDAStudy { IsNewAdded = false }.Save(null), "SeqNO can not be empty");
			refused(() => new CControlSMS { IsNewAdded = false, IsDeleted = true }.Save(null), "SeqNO can not be empty");
			refused(() => new CControlVoice { IsNewAdded = false }.Save(null), "SeqNO can not be empty");
		}

		[Fact]
		public void NewRecordMarkedDeletedIsNotSaved()
		{
			Db.Clear("AlarmUPS", "ControlSMS", "ControlExactAC");
			// A new record marked deleted makes Save return true without writing a row.
			Assert.True(new CAlarmUPS { IsDeleted = true }.Save(null));
			Assert.True(new CControlSMS { IsDeleted = true }.Save(null));
			Assert.True(new CControlExactAC { IsDeleted = true }.Save(null));
			// The sum is 0 only if none of the three saves wrote a row.
			Assert.Equal(0, CAlarmUPS.GetCount() + CControlSMS.GetCount() + CControlExactAC.GetCount());
		}

		[Fact]
		public void LoadedRecordMarkedDeletedRemovesItsRow()
		{
			Db.Clear("AlarmHygrothermograph", "AlarmInfraredRay", "AlarmUPS", "ControlComputer", "ControlExactAC",
				"ControlHygrothermograph", "ControlIrDAStudy", "ControlSMS", "ControlVoice");
			// A single field is enough for a save; each table ends up with one row.
			new CAlarmHygrothermograph { DeviceID = "D" }.Save(null);
			new CAlarmInfraredRay { DeviceID = "D" }.Save(null);
			new CAlarmUPS { DeviceID = "D" }.Save(null);
			new CControlComputer { DeviceID = "D" }.Save(null);
			new CControlExactAC { DeviceID = "D" }.Save(null);
			new CControlHygrothermograph { DeviceID = "D" }.Save(null);
			new CControlIrDAStudy { DeviceID = "D" }.Save(null);
			new CControlSMS { SMStxt = "D" }.Save(null);
			new CControlVoice { FileName = "D" }.Save(null);

			CAlarmHygrothermograph hygro = CAlarmHygrothermograph.LoadAll()[0];
			CAlarmInfraredRay infrared = CAlarmInfraredRay.LoadAll()[0];
			CAlarmUPS ups = CAlarmUPS.LoadAll()[0];
			CControlComputer computer = CControlComputer.LoadAll()[0];
			// The air-conditioner row is fetched by device through LoadDetail.
			CControlExactAC ac = CControlExactAC.LoadDetail("D")[0];
			CControlHygrothermograph hygroControl = CControlHygrothermograph.LoadAll()[0];
			CControlIrDAStudy study = CControlIrDAStudy.LoadAll()[0];
			CControlSMS sms = CControlSMS.LoadAll()[0];
			CControlVoice voice = CControlVoice.LoadAll()[0];
			hygro.IsDeleted = infrared.IsDeleted = ups.IsDeleted = computer.IsDeleted = ac.IsDeleted = true;
			hygroControl.IsDeleted = study.IsDeleted = sms.IsDeleted = voice.IsDeleted = true;
			// The && chain stops at the first false, so later saves do not run and the assertion
			// fails.
			Assert.True(hygro.Save(null) && infrared.Save(null) && ups.Save(null) && computer.Save(null) && ac.Save(null));
			Assert.True(hygroControl.Save(null) && study.Save(null) && sms.Save(null) && voice.Save(null));
			// Every loaded record marked deleted must have removed its row, so all nine counts add
			// up to 0.
			Assert.Equal(0, CAlarmHygrothermograph.GetCount() + CAlarmInfraredRay.GetCount() + CAlarmUPS.GetCount()
				+ CControlComputer.GetCount() + CControlExactAC.GetCount() + CControlHygrothermograph.GetCount()
				+ CControlIrDAStudy.GetCount() + CControlSMS.GetCount() + CControlVoice.GetCount());
		}
	}
}
