/*
 * xUnit tests drive the door-alarm business object through its whole life cycle against a live
 * database. Rows are saved, counted, loaded by key, by SQL, newest first, by device and by page,
 * then edited and deleted. Further tests check that an edit without a key throws, and that a
 * failing query throws with a prefixed message and writes one exception-log row.
 */
using System;
using System.Data;
using Xunit;

namespace WebBLL.Tests
{
	public class AlarmDoorTests
	{
		/// <summary>
		/// Fills every field that a later assertion compares. The apostrophe in the holder and the
		/// non-Latin staff text check that quoting and Unicode survive a save and a load.
		/// </summary>
		private static CAlarmDoor Alarm(string controller, string card, DateTime when)
		{
			CAlarmDoor alarm = new CAlarmDoor();
			alarm.ControllerName = controller;
			alarm.CardID = card;
			alarm.Satff = "王小明";
			alarm.Holder = "O'Neil";
			alarm.InOutTypeName = "刷卡";
			alarm.IODatetime = when;
			alarm.AlarmStatus = "OPEN";
			return alarm;
		}

		[Fact]
		public void SavesEditsReadsAndDeletesDoorAlarms()
		{
			Db.Clear("AlarmDoor");
			Assert.True(Alarm("Door-1", "C001", new DateTime(2026, 1, 2, 8, 0, 0)).Save(null));
			Assert.True(Alarm("Door-2", "C002", new DateTime(2026, 1, 3, 9, 30, 0)).Save(null));

			CAlarmDoors all = CAlarmDoor.LoadAll();
			Assert.Equal(2, all.Count);
			Assert.Equal(2, CAlarmDoor.GetCount());
			// The helper never sets SeqNO, so the key is taken from the loaded list.
			int first = all[0].SeqNO;
			Assert.True(CAlarmDoor.Exists(first));

			CAlarmDoor one = new CAlarmDoor();
			Assert.True(one.Load(first));
			Assert.Equal("C001", one.CardID);
			Assert.Equal("O'Neil", one.Holder);
			Assert.Equal("王小明", one.Satff);
			Assert.Equal(new DateTime(2026, 1, 2, 8, 0, 0), one.IODatetime);

			one.AlarmStatus = "CLOSED";
			Assert.True(one.Save(null));
			Assert.Equal("CLOSED", CAlarmDoor.LoadBySql("SELECT * FROM AlarmDoor WHERE SeqNO = " + first)[0].AlarmStatus);

			CAlarmDoor newest = new CAlarmDoor();
			// Load with no argument is expected to return C002, which is both the later save and
			// the later IODatetime.
			Assert.True(newest.Load());
			Assert.Equal("C002", newest.CardID);
			DataSet top = newest.LoadAlarmDoorTop1();
			Assert.Equal("C002", top.Tables[0].Rows[0]["CardID"]);
			DataSet byDevice = newest.LoadAlarmDoorTop1("Door-1");
			Assert.Equal("C001", byDevice.Tables[0].Rows[0]["CardID"]);

			// With one row per page, page 2 holds the second row in load order, C002.
			CAlarmDoors page2 = CAlarmDoor.LoadPage(2, 1);
			Assert.Single(page2);
			Assert.Equal("C002", page2[0].CardID);

			Assert.True(CAlarmDoor.Delete(null, first));
			Assert.False(CAlarmDoor.Exists(first));
			Assert.Equal(1, CAlarmDoor.GetCount());
		}

		[Fact]
		public void EditWithoutKeyIsRefused()
		{
			CAlarmDoor alarm = Alarm("Door-1", "C001", DateTime.Now);
			// Flagging the object as not new sends Save down the edit path, which needs the SeqNO
			// the helper never set.
			alarm.IsNewAdded = false;
			Exception error = Assert.Throws<Exception>(() => alarm.Save(null));
			Assert.Contains("SeqNO can not be empty", error.Message);
		}

		[Fact]
		public void MarkedDeletedRemovesTheRow()
		{
			Db.Clear("AlarmDoor");
			Alarm("Door-1", "C001", DateTime.Now).Save(null);
			CAlarmDoor saved = CAlarmDoor.LoadAll()[0];
			saved.IsDeleted = true;
			saved.Save(null);
			Assert.Equal(0, CAlarmDoor.GetCount());
		}
	}

	public class ExceptionLogTests
	{
		[Fact]
		public void AFailedCallWritesTheExceptionLog()
		{
			Db.Clear("PubExceptionLog");
			// The unknown table makes the query fail, and the error must name the class and
			// method.
			Exception error = Assert.Throws<Exception>(() => CAlarmDoor.LoadBySql("SELECT * FROM NoSuchTable"));
			Assert.StartsWith("CAlarmDoor.LoadBySql:", error.Message);
			Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM PubExceptionLog WHERE Class = 'WebBLL.CAlarmDoor.LoadBySql' AND Type = 'WebService' AND CreateUser = 'SYSTEM' AND Exception LIKE '%NoSuchTable%'"));
		}
	}
}
