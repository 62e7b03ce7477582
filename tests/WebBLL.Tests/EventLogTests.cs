/*
 * Tests the event, alarm, control, event type, operation log, system monitor, upload and drop
 * record entities against a database. Each test class seeds rows through the entity's own Save or
 * write helper, then reads them back by key, by page and by raw SQL, checks the entity's DataSet
 * query helpers, and finishes with deletes. Text containing single quotes and non-ASCII characters
 * checks that strings round-trip unchanged. The alarm and drop-record classes also check that a
 * failing query returns null and adds a row to PubExceptionLog, and the last class checks the
 * shared Save rules across all eight entities.
 */
using System;
using System.Data;
using SecWiboDal;
using Xunit;

namespace WebBLL.Tests
{
	public class EventTests
	{
		/// <summary>
		/// ProcessTime and HaveDownLoadData are left unset, so a fresh load shows their defaults.
		/// </summary>
		private static CEvent Event(string computer, string code, DateTime when)
		{
			CEvent ev = new CEvent();
			ev.EventTime = when;
			ev.ComputerName = computer;
			ev.EventTypeCode = code;
			ev.ProcessNote = "值班員 O'Neil 已處理";
			ev.HaveProcess = true;
			ev.EventX = 12;
			ev.EventY = 34;
			ev.CameraID = 7;
			return ev;
		}

		[Fact]
		public void SavesEditsReadsAndDeletesEvents()
		{
			Db.Clear("Event");
			Assert.True(Event("PC-1", "FIRE", new DateTime(2026, 1, 2, 8, 0, 0)).Save(null));
			Assert.True(Event("PC-2", "SMOKE", new DateTime(2026, 1, 3, 9, 0, 0)).Save(null));

			CEvents all = CEvent.LoadAll();
			Assert.Equal(2, all.Count);
			Assert.Equal(2, CEvent.GetCount());
			// all[0] is the first event saved, the one from PC-1.
			int first = all[0].EventID;
			Assert.True(CEvent.Exists(first));

			CEvent one = new CEvent();
			Assert.True(one.Load(first));
			Assert.Equal("PC-1", one.ComputerName);
			Assert.Equal("值班員 O'Neil 已處理", one.ProcessNote);
			Assert.True(one.HaveProcess);
			Assert.False(one.HaveDownLoadData);
			Assert.Equal(34, one.EventY);
			Assert.Equal(new DateTime(2026, 1, 2, 8, 0, 0), one.EventTime);
			// An unset ProcessTime reads back as DateTime.MinValue rather than null.
			Assert.Equal(DateTime.MinValue, one.ProcessTime);

			one.ProcessTime = new DateTime(2026, 1, 2, 9, 0, 0);
			one.HaveDownLoadData = true;
			Assert.True(one.Save(null));
			// Reading back through LoadBySql instead of Load checks the edit through a separate
			// query path.
			CEvent edited = CEvent.LoadBySql("SELECT * FROM Event WHERE EventID = " + first)[0];
			Assert.Equal(new DateTime(2026, 1, 2, 9, 0, 0), edited.ProcessTime);
			Assert.True(edited.HaveDownLoadData);

			CEvents page2 = CEvent.LoadPage(2, 1);
			Assert.Single(page2);
			Assert.Equal("PC-2", page2[0].ComputerName);
			// EventInfoGetByFilter takes a condition string and returns a DataSet; only the SMOKE
			// event matches this one.
			DataTable filtered = CEvent.EventInfoGetByFilter("EventTypeCode = 'SMOKE'").Tables[0];
			Assert.Single(filtered.Rows);
			Assert.Equal("PC-2", filtered.Rows[0]["ComputerName"]);

			Assert.True(CEvent.Delete(null, first));
			Assert.False(CEvent.Exists(first));
			Assert.Equal(1, CEvent.GetCount());
		}
	}

	public class EventAlarmTests
	{
		/// <summary>
		/// Saves a complete alarm and returns the int that CEventAlarm.Save gives, which is the new
		/// AlarmID rather than a bool.
		/// </summary>
		private static int Alarm(string asset, string code, DateTime when)
		{
			CEventAlarm alarm = new CEventAlarm();
			alarm.AssertID = asset;
			alarm.AlarmCode = code;
			alarm.AlarmValue = "38.5";
			alarm.AlarmStatus = "NEW";
			alarm.AlarmNote = "機房溫度過高";
			alarm.CreatedTime = when;
			alarm.IsTST = true;
			return alarm.Save(null);
		}

		private static void Asset(string id, string name, int type, string room)
		{
			// Each value is written inside quotes in the SQL text, except type, which is written
			// as a bare number.
			Db.Exec("INSERT INTO DataAssert (AssertID, AssertName, AssertTypeID, AssertUpperAssetID) VALUES ('" + id + "', '" + name + "', " + type + ", '" + room + "')");
		}

		[Fact]
		public void SavesEditsReadsAndDeletesEventAlarms()
		{
			Db.Clear("EventAlarm", "DataAssert");
			Asset("A-1", "溫濕度計", 3, "ROOM-1");
			// Both assets are in ROOM-1, with types 3 and 5, which the by-device query later
			// filters on.
			Asset("A-2", "UPS", 5, "ROOM-1");
			DateTime now = DateTime.Now;
			int first = Alarm("A-1", "HOT", now);
			int second = Alarm("A-2", "LOW", now);
			// The third alarm is 30 days older than the others and also belongs to A-1, so A-1 has
			// two alarms and A-2 has one.
			int old = Alarm("A-1", "OLD", now.AddDays(-30));
			// Consecutive saves give consecutive keys, so the second key is one more than the
			// first.
			Assert.True(first > 0 && second == first + 1);

			Assert.Equal(3, CEventAlarm.GetCount());
			Assert.True(CEventAlarm.Exists(first));
			CEventAlarm one = new CEventAlarm();
			Assert.True(one.Load(first));
			Assert.Equal("A-1", one.AssertID);
			Assert.Equal("機房溫度過高", one.AlarmNote);
			Assert.True(one.IsTST);
			// EditTime was never set, so it reads back as DateTime.MinValue.
			Assert.Equal(DateTime.MinValue, one.EditTime);

			one.AlarmStatus = "DONE";
			// Saving an edit returns the same AlarmID rather than a new one.
			Assert.Equal(first, one.Save(null));
			Assert.Equal("DONE", CEventAlarm.LoadBySql("SELECT * FROM EventAlarm WHERE AlarmID = " + first)[0].AlarmStatus);

			Assert.Equal(3, CEventAlarm.LoadAll().Count);
			// Page 2 of size 1 is the second alarm saved.
			Assert.Equal(second, CEventAlarm.LoadPage(2, 1)[0].AlarmID);

			// HOT is A-1's newest alarm, so it comes first from both the full list and the top-1
			// query.
			Assert.Equal("HOT", CEventAlarm.AlarmInfobyAssertIDGet("A-1").Tables[0].Rows[0]["AlarmCode"]);
			Assert.Equal("HOT", CEventAlarm.AlarmInfoTop1byAssertIDGet("A-1").Tables[0].Rows[0]["AlarmCode"]);
			// Two distinct assets have alarms, so each appears once even though A-1 has two.
			Assert.Equal(2, CEventAlarm.AlarmAssertIDGet().Tables[0].Rows.Count);
			DataTable assets = CEventAlarm.AlarmAssertInfoGet().Tables[0];
			Assert.Equal(2, assets.Rows.Count);
			Assert.Equal("溫濕度計", assets.Rows[0]["AssertName"]);
			DataTable week = CEventAlarm.AlarmAssertByWeekGet().Tables[0];
			Assert.Equal(2, week.Rows.Count);
			DataTable top10 = CEventAlarm.AlarmInfoTop10byAssertIDGet("A-1").Tables[0];
			Assert.Equal(2, top10.Rows.Count);
			Assert.Equal("溫濕度計", top10.Rows[0]["AssertName"]);
			// Filtering by asset type "5" and room ROOM-1 matches only A-2's LOW alarm.
			DataTable byType = CEventAlarm.AlarmInfoTop10byDeviceIDGet("5", "ROOM-1").Tables[0];
			Assert.Equal("LOW", byType.Rows[0]["AlarmCode"]);
			Assert.Single(byType.Rows);
			// With arguments 1 and "3", only A-1's HOT alarm comes back, not the older OLD alarm
			// of the same asset.
			DataTable topHow = CEventAlarm.AlarmInfoTop20Get(1, "3").Tables[0];
			Assert.Single(topHow.Rows);
			Assert.Equal("HOT", topHow.Rows[0]["AlarmCode"]);
			// A raw condition finds the OLD alarm, whose key was returned by its Save.
			Assert.Equal(old, CEventAlarm.AlarmInfoByWhereGet("AlarmCode = 'OLD'").Tables[0].Rows[0]["AlarmID"]);
			Assert.Single(CEventAlarm.LoadBySql2("SELECT * FROM EventAlarm WHERE AssertID = 'A-2'").Tables[0].Rows);

			Assert.True(CEventAlarm.Delete(null, first));
			Assert.False(CEventAlarm.Exists(first));
			// This Delete overload runs the whole statement text it is given instead of taking a
			// key.
			CEventAlarm.Delete("DELETE EventAlarm where AlarmID = " + old);
			Assert.Equal(1, CEventAlarm.GetCount());
		}

		[Fact]
		public void SaveReturnsMinusOneOnDeleteAndZeroForANewRecordMarkedDeleted()
		{
			Db.Clear("EventAlarm");
			int id = Alarm("A-1", "HOT", DateTime.Now);
			CEventAlarm alarm = new CEventAlarm();
			alarm.Load(id);
			alarm.IsDeleted = true;
			// Removing a loaded alarm makes Save return -1, which is distinct from the 0 returned
			// for a new record that writes nothing.
			Assert.Equal(-1, alarm.Save(null));
			Assert.Equal(0, CEventAlarm.GetCount());
			CEventAlarm unsaved = new CEventAlarm();
			unsaved.IsDeleted = true;
			Assert.Equal(0, unsaved.Save(null));
			Assert.Equal(0, CEventAlarm.GetCount());
		}

		[Fact]
		public void AFailedQueryOfLoadBySql2GivesNullAndIsLogged()
		{
			Db.Clear("PubExceptionLog");
			// Querying a missing table makes LoadBySql2 return null instead of throwing. The
			// logged exception text names the table.
			Assert.Null(CEventAlarm.LoadBySql2("SELECT * FROM NoSuchAlarmTable"));
			Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM PubExceptionLog WHERE Exception LIKE '%NoSuchAlarmTable%'"));
		}
	}

	public class EventControlTests
	{
		[Fact]
		public void SavesEditsReadsAndDeletesEventControls()
		{
			Db.Clear("EventControl");
			// WriteControlList adds a control row for an asset and action, and the first one is
			// read back below with status NotDone.
			Assert.True(CEventControl.WriteControlList("A-1", "開門"));
			Assert.True(CEventControl.WriteControlList("A-2", "開門"));
			CEventControl third = new CEventControl();
			third.AssertID = "A-1";
			third.Action = "關燈";
			third.Status = "NotDone";
			// This control is dated a minute ahead, so it is A-1's newest and is the one
			// GetSMSDescTop1 returns.
			third.CreatedTime = DateTime.Now.AddMinutes(1);
			Assert.True(third.Save(null));

			CEventControls all = CEventControl.LoadAll();
			Assert.Equal(3, all.Count);
			Assert.Equal(3, CEventControl.GetCount());
			int first = all[0].SeqNO;
			Assert.True(CEventControl.Exists(first));
			Assert.True(CEventControl.Exists("A-2"));
			Assert.False(CEventControl.Exists("A-9"));

			CEventControl one = new CEventControl();
			Assert.True(one.Load(first));
			Assert.Equal("A-1", one.AssertID);
			Assert.Equal("開門", one.Action);
			Assert.Equal("NotDone", one.Status);
			one.Status = "Failed";
			Assert.True(one.Save(null));
			Assert.Equal("Failed", CEventControl.LoadBySql("SELECT * FROM EventControl WHERE SeqNO = " + first)[0].Status);

			Assert.Equal("關燈", CEventControl.GetSMSDescTop1("A-1").Tables[0].Rows[0]["Action"]);
			// LoadTop20ByTypeID filters on the action text, so both rows with the shared action
			// match.
			Assert.Equal(2, CEventControl.LoadTop20ByTypeID("開門").Tables[0].Rows.Count);
			DataTable list = CEventControl.GetControlList().Tables[0];
			Assert.Equal(2, list.Rows.Count);
			// GetControlList gives one row per action with a Total column. Convert.ToInt64 reads
			// Total whether it comes back as int or long.
			Assert.Equal(2L, Convert.ToInt64(list.Select("Action = '開門'")[0]["Total"]));
			Assert.Equal(2, CEventControl.LoadPage(1, 2).Count);
			Assert.Single(CEventControl.GetSMSDescTopX("SELECT * FROM EventControl WHERE AssertID = 'A-2'").Tables[0].Rows);

			// ControlStatusSet marks A-1's controls as Success. These are exactly two rows,
			// including the one edited to Failed, while A-2's row is untouched.
			CEventControl.ControlStatusSet("A-1");
			Assert.Equal(2, Db.Count("SELECT COUNT(*) FROM EventControl WHERE Status = 'Success'"));

			Assert.True(CEventControl.Delete(null, first));
			Assert.False(CEventControl.Exists(first));
			// The statement-text Delete removes A-2's row, leaving one of the three.
			CEventControl.Delete("DELETE EventControl where AssertID = 'A-2'");
			Assert.Equal(1, CEventControl.GetCount());
		}
	}

	public class EventTypeTests
	{
		/// <summary>
		/// EnableAlarm is left unset, so the fresh load expects false. The save path contains
		/// non-ASCII text.
		/// </summary>
		private static CEventType Type(string code, string name)
		{
			CEventType type = new CEventType();
			type.EventTypeCode = code;
			type.EventTypeName = name;
			type.SaveToLocal = true;
			type.LocalSavePath = @"D:\事件\" + code;
			type.AlermPriorityID = 2;
			return type;
		}

		[Fact]
		public void SavesEditsReadsAndDeletesEventTypes()
		{
			Db.Clear("EventType");
			Assert.True(Type("FIRE", "火警").Save(null));
			Assert.True(Type("SMOKE", "煙霧").Save(null));

			CEventTypes all = CEventType.LoadAll();
			Assert.Equal(2, all.Count);
			Assert.Equal(2, CEventType.GetCount());
			int first = all[0].EventTypeID;
			Assert.True(CEventType.Exists(first));
			CEventType one = new CEventType();
			Assert.True(one.Load(first));
			Assert.Equal("火警", one.EventTypeName);
			Assert.Equal(@"D:\事件\FIRE", one.LocalSavePath);
			Assert.True(one.SaveToLocal);
			Assert.False(one.EnableAlarm);

			one.EnableAlarm = true;
			// The edited name includes single quotes, to check that such text survives an update
			// as well as an insert.
			one.EventTypeName = "火警 'A'";
			Assert.True(one.Save(null));
			CEventType edited = CEventType.LoadBySql("SELECT * FROM EventType WHERE EventTypeID = " + first)[0];
			Assert.True(edited.EnableAlarm);
			Assert.Equal("火警 'A'", edited.EventTypeName);
			Assert.Equal("SMOKE", CEventType.LoadPage(2, 1)[0].EventTypeCode);

			Assert.True(CEventType.Delete(null, first));
			Assert.False(CEventType.Exists(first));
			Assert.Equal(1, CEventType.GetCount());
		}
	}

	public class OperateLogTests
	{
		/// <summary>
		/// Remark contains a single quote, and the time is fixed so it can be compared exactly
		/// after loading.
		/// </summary>
		private static COperateLog Log(string type, string desc)
		{
			COperateLog log = new COperateLog();
			log.LogType = type;
			log.Operator = "管理員";
			log.CreatedTime = new DateTime(2026, 2, 1, 10, 0, 0);
			log.OperateDesc = desc;
			log.Remark = "it's fine";
			return log;
		}

		[Fact]
		public void SavesEditsReadsAndDeletesOperationLogs()
		{
			Db.Clear("OperateLog");
			Assert.True(Log("LOGIN", "登入系統").Save(null));
			Assert.True(Log("EDIT", "修改設備").Save(null));

			COperateLogs all = COperateLog.LoadAll();
			Assert.Equal(2, all.Count);
			Assert.Equal(2, COperateLog.GetCount());
			int first = all[0].SeqNo;
			Assert.True(COperateLog.Exists(first));
			COperateLog one = new COperateLog();
			Assert.True(one.Load(first));
			Assert.Equal("登入系統", one.OperateDesc);
			Assert.Equal("it's fine", one.Remark);
			Assert.Equal(new DateTime(2026, 2, 1, 10, 0, 0), one.CreatedTime);

			one.Remark = "done";
			Assert.True(one.Save(null));
			Assert.Equal("done", COperateLog.LoadBySql("SELECT * FROM OperateLog WHERE SeqNo = " + first)[0].Remark);
			Assert.Equal("EDIT", COperateLog.LoadPage(2, 1)[0].LogType);

			Assert.True(COperateLog.Delete(null, first));
			Assert.False(COperateLog.Exists(first));
			Assert.Equal(1, COperateLog.GetCount());
		}
	}

	public class SystemMonitorTests
	{
		/// <summary>
		/// Readings differ only in IP, CPU and time. Two readings share one IP so the by-IP query
		/// returns more than one row.
		/// </summary>
		private static CSystemMonitor Reading(string ip, string cpu, DateTime when)
		{
			CSystemMonitor reading = new CSystemMonitor();
			reading.IP = ip;
			reading.ConnectState = "連線";
			reading.PingValue = "3ms";
			reading.CPUUse = cpu;
			reading.MemoryUse = "40%";
			reading.HardDisk = "C: 20GB";
			reading.MonitorDate = when;
			return reading;
		}

		[Fact]
		public void SavesEditsReadsAndDeletesSystemMonitorReadings()
		{
			Db.Clear("SystemMonitor");
			Assert.True(Reading("10.0.0.1", "10%", new DateTime(2026, 3, 1, 8, 0, 0)).Save(null));
			Assert.True(Reading("10.0.0.2", "20%", new DateTime(2026, 3, 1, 8, 5, 0)).Save(null));
			Assert.True(Reading("10.0.0.1", "30%", new DateTime(2026, 3, 1, 9, 0, 0)).Save(null));

			CSystemMonitors all = CSystemMonitor.LoadAll();
			Assert.Equal(3, all.Count);
			Assert.Equal(3, CSystemMonitor.GetCount());
			int first = all[0].ID;
			Assert.True(CSystemMonitor.Exists(first));
			CSystemMonitor one = new CSystemMonitor();
			Assert.True(one.Load(first));
			Assert.Equal("連線", one.ConnectState);
			Assert.Equal(new DateTime(2026, 3, 1, 8, 0, 0), one.MonitorDate);

			one.ConnectState = "斷線";
			Assert.True(one.Save(null));
			Assert.Equal("斷線", CSystemMonitor.LoadBySql("SELECT * FROM SystemMonitor WHERE ID = " + first)[0].ConnectState);
			Assert.Equal("10.0.0.2", CSystemMonitor.LoadPage(2, 1)[0].IP);
			DataTable byIp = CSystemMonitor.LoadSysInfoByIP("10.0.0.1").Tables[0];
			Assert.Equal(2, byIp.Rows.Count);
			// Rows for one IP come newest first, so the 30% reading comes before the 10% one.
			Assert.Equal("30%", byIp.Rows[0]["CPUUse"]);

			Assert.True(CSystemMonitor.Delete(null, first));
			Assert.False(CSystemMonitor.Exists(first));
			Assert.Equal(2, CSystemMonitor.GetCount());
		}
	}

	public class UpLoadTests
	{
		/// <summary>
		/// LoadType starts at 2 so that the edit to 3 is visible.
		/// </summary>
		private static CUpLoad Upload(string car, string illegal)
		{
			CUpLoad upload = new CUpLoad();
			upload.CarNo = car;
			upload.IllegalID = illegal;
			upload.Opreator = "張三";
			upload.PoliceNo = "P001";
			upload.Deomtment = "交通隊";
			upload.LoadType = 2;
			upload.CreatedTime = new DateTime(2026, 4, 1, 12, 0, 0);
			return upload;
		}

		[Fact]
		public void SavesEditsReadsAndDeletesUploads()
		{
			Db.Clear("UpLoad");
			Assert.True(Upload("ABC-123", "I-1").Save(null));
			Assert.True(Upload("XYZ-789", "I-2").Save(null));

			CUpLoads all = CUpLoad.LoadAll();
			Assert.Equal(2, all.Count);
			Assert.Equal(2, CUpLoad.GetCount());
			int first = all[0].RecordID;
			Assert.True(CUpLoad.Exists(first));
			CUpLoad one = new CUpLoad();
			Assert.True(one.Load(first));
			Assert.Equal("ABC-123", one.CarNo);
			Assert.Equal("交通隊", one.Deomtment);
			Assert.Equal(2, one.LoadType);

			one.LoadType = 3;
			Assert.True(one.Save(null));
			Assert.Equal(3, CUpLoad.LoadBySql("SELECT * FROM UpLoad WHERE RecordID = " + first)[0].LoadType);
			Assert.Equal("XYZ-789", CUpLoad.LoadPage(2, 1)[0].CarNo);

			Assert.True(CUpLoad.Delete(null, first));
			Assert.False(CUpLoad.Exists(first));
			Assert.Equal(1, CUpLoad.GetCount());
		}
	}

	public class DropInfoTests
	{
		/// <summary>
		/// The address contains a single quote. EditTime is left unset, so it reads back as
		/// DateTime.MinValue.
		/// </summary>
		private static CDropInfo Drop(string id, string car, DateTime when)
		{
			CDropInfo drop = new CDropInfo();
			drop.IllegalId = id;
			drop.AssertId = "CAM-1";
			drop.CarNo = car;
			drop.IllegalAddress = "中山路 O'Hare 口";
			drop.CarSpeed = "88";
			drop.Status = "0";
			drop.CreatedTime = when;
			return drop;
		}

		[Fact]
		public void SavesEditsReadsAndDeletesDroppedConnectionRecords()
		{
			Db.Clear("DropInfo");
			Assert.True(Drop("D001", "ABC-123", new DateTime(2026, 5, 1, 8, 0, 0)).Save(null));
			Assert.True(Drop("D002", "XYZ-789", new DateTime(2026, 5, 2, 8, 0, 0)).Save(null));

			Assert.Equal(2, CDropInfo.LoadAll().Count);
			Assert.Equal(2, CDropInfo.GetCount());
			Assert.True(CDropInfo.Exists("D001"));
			CDropInfo one = new CDropInfo();
			Assert.True(one.Load("D001"));
			Assert.Equal("中山路 O'Hare 口", one.IllegalAddress);
			Assert.Equal(new DateTime(2026, 5, 1, 8, 0, 0), one.CreatedTime);
			Assert.Equal(DateTime.MinValue, one.EditTime);

			one.Status = "1";
			one.EditTime = new DateTime(2026, 5, 3, 8, 0, 0);
			Assert.True(one.Save(null));
			CDropInfo edited = CDropInfo.LoadBySql("SELECT * FROM DropInfo WHERE IllegalId = 'D001'")[0];
			Assert.Equal("1", edited.Status);
			Assert.Equal(new DateTime(2026, 5, 3, 8, 0, 0), edited.EditTime);
			Assert.Equal("D002", CDropInfo.LoadPage(2, 1)[0].IllegalId);
			// The filter string carries its own ORDER BY, so newest-first puts D002 at the top.
			DataTable ordered = CDropInfo.GetDropInfoByFilterAndOrder("AssertId = 'CAM-1' ORDER BY CreatedTime DESC").Tables[0];
			Assert.Equal("D002", ordered.Rows[0]["IllegalId"]);
			// GetDataSetBySql runs the SELECT it is given and returns the DataSet, here holding
			// both records.
			Assert.Equal(2, CDropInfo.GetDataSetBySql("SELECT * FROM DropInfo").Tables[0].Rows.Count);

			Assert.True(CDropInfo.Delete(null, "D001"));
			Assert.False(CDropInfo.Exists("D001"));
			Assert.Equal(1, CDropInfo.GetCount());
		}

		[Fact]
		public void AFailedFilterGivesNullAndIsLogged()
		{
			Db.Clear("PubExceptionLog");
			// An unknown column makes the query fail. The method returns null and logs the error
			// under a Class value naming the method and its parameter type.
			Assert.Null(CDropInfo.GetDropInfoByFilterAndOrder("NoSuchColumn = 1"));
			Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM PubExceptionLog WHERE Class = 'WebBLL.CDropInfo.GetDropInfoByFilterAndOrder(string)'"));
		}
	}

	/// <summary>
	/// The Save rules each kind's entity checks: no EDIT without its key, a loaded record marked
	/// deleted is removed, a new record marked deleted is not written.
	/// </summary>
	public class EventLogSaveRuleTests
	{
		/// <summary>
		/// Assert.Throws matches the exact type Exception, not a subclass. The message must then
		/// contain the given text.
		/// </summary>
		private static void Refused(Func<bool> save, string message)
		{
			Exception error = Assert.Throws<Exception>(() => save());
			Assert.Contains(message, error.Message);
		}

		[Fact]
		public void EditWithoutKeyIsRefused()
		{
			Refused(() => { CEvent e = new CEvent(); e.IsNewAdded = false; return e.Save(null); }, "EventID can not be empty");
			// CEventAlarm.Save returns an int, so it is compared to 0 to fit the Func<bool> shape.
			Refused(() => { CEventAlarm a = new CEventAlarm(); a.IsNewAdded = false; return a.Save(null) != 0; }, "AlarmID can not be empty");
			Refused(() => { CEventControl c = new CEventControl(); c.IsNewAdded = false; return c.Save(null); }, "SeqNO can not be empty");
			Refused(() => { CEventType t = new CEventType(); t.IsNewAdded = false; return t.Save(null); }, "EventTypeID can not be empty");
			Refused(() => { COperateLog l = new COperateLog(); l.IsNewAdded = false; return l.Save(null); }, "SeqNo can not be empty");
			Refused(() => { CSystemMonitor m = new CSystemMonitor(); m.IsNewAdded = false; return m.Save(null); }, "ID can not be empty");
			Refused(() => { CUpLoad u = new CUpLoad(); u.IsNewAdded = false; return u.Save(null); }, "RecordID can not be empty");
			Refused(() => { CDropInfo d = new CDropInfo(); d.IsNewAdded = false; return d.Save(null); }, "IllegalId can not be empty");
		}

		[Fact]
		public void MarkedDeletedRemovesTheRowAndANewOneIsNotWritten()
		{
			Db.Clear("Event", "EventControl", "EventType", "OperateLog", "SystemMonitor", "UpLoad", "DropInfo");
			// Entities are saved with their default values so each table has one row to load and
			// delete. CDropInfo gets an IllegalId, since that field is its key.
			new CEvent().Save(null);
			new CEventControl().Save(null);
			new CEventType().Save(null);
			new COperateLog().Save(null);
			new CSystemMonitor().Save(null);
			new CUpLoad().Save(null);
			CDropInfo drop = new CDropInfo();
			drop.IllegalId = "D001";
			drop.Save(null);

			// Each loaded record marked deleted is expected to return true and remove its row.
			CEvent ev = CEvent.LoadAll()[0]; ev.IsDeleted = true; Assert.True(ev.Save(null));
			CEventControl control = CEventControl.LoadAll()[0]; control.IsDeleted = true; Assert.True(control.Save(null));
			CEventType type = CEventType.LoadAll()[0]; type.IsDeleted = true; Assert.True(type.Save(null));
			COperateLog log = COperateLog.LoadAll()[0]; log.IsDeleted = true; Assert.True(log.Save(null));
			CSystemMonitor monitor = CSystemMonitor.LoadAll()[0]; monitor.IsDeleted = true; Assert.True(monitor.Save(null));
			CUpLoad upload = CUpLoad.LoadAll()[0]; upload.IsDeleted = true; Assert.True(upload.Save(null));
			drop = CDropInfo.LoadAll()[0]; drop.IsDeleted = true; Assert.True(drop.Save(null));

			Assert.Equal(0, CEvent.GetCount() + CEventControl.GetCount() + CEventType.GetCount() + COperateLog.GetCount()
				+ CSystemMonitor.GetCount() + CUpLoad.GetCount() + CDropInfo.GetCount());

			// A new record marked deleted returns true and leaves both tables empty.
			CEvent newEvent = new CEvent(); newEvent.IsDeleted = true; Assert.True(newEvent.Save(null));
			CDropInfo newDrop = new CDropInfo(); newDrop.IllegalId = "D002"; newDrop.IsDeleted = true; Assert.True(newDrop.Save(null));
			Assert.Equal(0, CEvent.GetCount() + CDropInfo.GetCount());
		}
	}
}
