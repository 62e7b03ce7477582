/*
 * Exercises the data classes for shift handovers, head counts, virtual patrol lists and settings,
 * statistics and questions with answers, most through one cycle: Save(null) new rows, list them,
 * load one by the integer key that saving assigns, edit and save, read it back through LoadPage,
 * run the class's own queries that return a DataSet, then Delete and Exists. UserMessage works
 * differently: its methods take names, ids or UserInfo objects and return counts, flags or
 * UserInfo. The pager and number tests cover CPubPager and CBLLApp, and WorkRuleTests checks the
 * shared Save rules and that failed queries write to PubExceptionLog.
 */
using System;
using System.Data;
using WebModels;
using Xunit;

namespace WebBLL.Tests
{
	public class WorkHandOverTests
	{
		[Fact]
		public void SavesReadsQueriesAndDeletesHandOvers()
		{
			Db.Clear("WorkHandOver");
			foreach (string captain in new[] { "張隊長", "李隊長" })
			{
				CWorkHandOver handOver = new CWorkHandOver();
				handOver.HandOverCaptain = captain;
				handOver.ManageArea = "A區";
				// The captain picks the day: 張隊長 on 1 March, 李隊長 on 2 March, each shift lasting 8
				// hours.
				handOver.STime = new DateTime(2026, 3, captain == "張隊長" ? 1 : 2, 8, 0, 0);
				handOver.ETime = handOver.STime.AddHours(8);
				handOver.Save(null);
			}
			CWorkHandOvers all = CWorkHandOver.LoadAll();
			Assert.Equal(2, CWorkHandOver.GetCount());
			CWorkHandOver first = new CWorkHandOver();
			// all[0] is the first saved handover; its SeqNO comes from the table, not from the
			// test.
			Assert.True(first.Load(all[0].SeqNO));
			Assert.Equal("張隊長", first.HandOverCaptain);
			first.Notes = "交接完畢";
			first.Save(null);
			// The first page of size 1 holds the edited first row, so its Notes show the update.
			Assert.Equal("交接完畢", CWorkHandOver.LoadPage(1, 1)[0].Notes);

			// The date is passed as the string "2026/3/2" and an empty captain does not narrow the
			// result: only the 2 March handover comes back.
			DataSet day = CWorkHandOver.WorkHandOverByAreaAndTimeAndCaptainGet("A區", "2026/3/2", "");
			// Column 1 of the returned row holds the captain.
			Assert.Equal("李隊長", Assert.Single(day.Tables[0].Rows.Cast()).ItemArray[1]);

			CWorkHandOver.Delete(null, first.SeqNO);
			Assert.False(CWorkHandOver.Exists(first.SeqNO));
			// Deleting one handover leaves exactly the other.
			Assert.Single(CWorkHandOver.LoadBySql("SELECT * FROM WorkHandOver"));
		}
	}

	public class WorkPrisonCheckNumTests
	{
		[Fact]
		public void SavesReadsQueriesAndDeletesHeadCounts()
		{
			Db.Clear("WorkPrisonCheckNum");
			foreach (int day in new[] { 1, 2 })
			{
				CWorkPrisonCheckNum count = new CWorkPrisonCheckNum();
				count.ManageArea = "B區";
				// BedRoom is 10 × day and TodayNum 100 + day, so the day 2 row has 20 and 102.
				count.BedRoom = 10 * day;
				count.TodayNum = 100 + day;
				count.CreateTime = new DateTime(2026, 4, day);
				count.Save(null);
			}
			CWorkPrisonCheckNums all = CWorkPrisonCheckNum.LoadAll();
			Assert.Equal(2, CWorkPrisonCheckNum.GetCount());
			CWorkPrisonCheckNum second = new CWorkPrisonCheckNum();
			Assert.True(second.Load(all[1].SeqNO));
			Assert.Equal(20, second.BedRoom);
			second.Kitchen = 3;
			second.Save(null);
			// The second row sits on page 2 of size 1 and shows the Kitchen edit.
			Assert.Equal(3, CWorkPrisonCheckNum.LoadPage(2, 1)[0].Kitchen);

			// Area B區 on "2026/4/2" picks the day 2 row, whose TodayNum is 100 + 2 = 102.
			DataSet today = CWorkPrisonCheckNum.WorkPrisonCheckNumByTodayGet("B區", "2026/4/2");
			Assert.Equal(102, Convert.ToInt32(Assert.Single(today.Tables[0].Rows.Cast())["TodayNum"]));

			CWorkPrisonCheckNum.Delete(null, second.SeqNO);
			Assert.False(CWorkPrisonCheckNum.Exists(second.SeqNO));
			Assert.Single(CWorkPrisonCheckNum.LoadBySql("SELECT * FROM WorkPrisonCheckNum"));
		}
	}

	public class WorkVirtualPatrolTests
	{
		[Fact]
		public void SavesReadsAndDeletesPatrolLists()
		{
			Db.Clear("WorkVirtualPatrolList");
			foreach (string cam in new[] { "CAM01", "CAM02", "CAM03" })
			{
				CWorkVirtualPatrolList patrol = new CWorkVirtualPatrolList();
				patrol.CamID = cam;
				patrol.PatrolSTime = new DateTime(2026, 5, 1, 9, 0, 0);
				patrol.PatrolETime = new DateTime(2026, 5, 1, 9, 5, 0);
				patrol.CreateName = "巡查員";
				patrol.Save(null);
			}
			CWorkVirtualPatrolLists all = CWorkVirtualPatrolList.LoadAll();
			Assert.Equal(3, CWorkVirtualPatrolList.GetCount());
			CWorkVirtualPatrolList first = new CWorkVirtualPatrolList();
			Assert.True(first.Load(all[0].SeqNO));
			Assert.Equal("CAM01", first.CamID);
			first.Notes = "正常";
			first.Save(null);
			// The first item of page 1 with size 2 is the edited CAM01 row.
			Assert.Equal("正常", CWorkVirtualPatrolList.LoadPage(1, 2)[0].Notes);

			CWorkVirtualPatrolList.Delete(null, first.SeqNO);
			Assert.False(CWorkVirtualPatrolList.Exists(first.SeqNO));
			// This Delete overload takes a condition fragment beginning with " and"; the test
			// expects the string "1" when it removes the one CAM02 row, leaving only CAM03.
			Assert.Equal("1", CWorkVirtualPatrolList.Delete(" and CamID = 'CAM02'"));
			Assert.Equal("CAM03", ((CWorkVirtualPatrolList)Assert.Single(CWorkVirtualPatrolList.LoadBySql("SELECT * FROM WorkVirtualPatrolList"))).CamID);
		}

		[Fact]
		public void SavesAndQueriesPatrolSettingsByAreaAndTime()
		{
			Db.Clear("WorkVirtualPatrolSetting");
			// Two settings for A區 at 08:00 and 20:00, one for B區 at 08:00.
			foreach (string[] row in new[] { new[] { "A區", "08:00" }, new[] { "A區", "20:00" }, new[] { "B區", "08:00" } })
			{
				CWorkVirtualPatrolSetting setting = new CWorkVirtualPatrolSetting();
				setting.ManageArea = row[0];
				setting.PatrolSTime = row[1];
				setting.PatrolCamID = "CAM01";
				setting.WaittingTime = 30;
				setting.Visible = true;
				setting.Save(null);
			}
			CWorkVirtualPatrolSettings all = CWorkVirtualPatrolSetting.LoadAll();
			Assert.Equal(3, CWorkVirtualPatrolSetting.GetCount());
			CWorkVirtualPatrolSetting first = new CWorkVirtualPatrolSetting();
			Assert.True(first.Load(all[0].SeqNO));
			Assert.True(first.Visible);
			Assert.Equal(30, first.WaittingTime);

			// By area alone A區 gives 2 rows; adding the time 20:00 narrows it to 1.
			Assert.Equal(2, CWorkVirtualPatrolSetting.GetWorkVirtualPatrolSettingByArea("A區").Tables[0].Rows.Count);
			Assert.Single(CWorkVirtualPatrolSetting.GetWorkVirtualPatrolSettingByArea("A區", "20:00").Tables[0].Rows.Cast());
			// An empty area covers all settings, yet only two rows come back: the three settings
			// share two times, listed once each in ascending order.
			DataTable times = CWorkVirtualPatrolSetting.GetWorkVirtualPatrolTimeByArea("").Tables[0];
			Assert.Equal(new object[] { "08:00", "20:00" }, new[] { times.Rows[0][0], times.Rows[1][0] });
			Assert.Single(CWorkVirtualPatrolSetting.GetWorkVirtualPatrolTimeByArea("B區").Tables[0].Rows.Cast());

			// Page 2 of size 2 starts at the third setting, the B區 one.
			Assert.Equal("B區", CWorkVirtualPatrolSetting.LoadPage(2, 2)[0].ManageArea);
			CWorkVirtualPatrolSetting.Delete(null, first.SeqNO);
			Assert.False(CWorkVirtualPatrolSetting.Exists(first.SeqNO));
		}
	}

	public class TongJiTests
	{
		[Fact]
		public void SavesReadsFiltersAndDeletesStatistics()
		{
			Db.Clear("TongJiTable");
			foreach (string car in new[] { "ABC-123", "XYZ-789" })
			{
				CTongJi record = new CTongJi();
				record.PoliceNo = "P01";
				record.CarNo = car;
				record.IllegalDate = new DateTime(2026, 6, 1);
				// IsWS is true only for XYZ-789, so the filter IsWS = 0 below leaves ABC-123.
				record.IsWS = car == "XYZ-789";
				record.Save(null);
			}
			CTongJis all = CTongJi.LoadAll();
			Assert.Equal(2, CTongJi.GetCount());
			CTongJi second = new CTongJi();
			Assert.True(second.Load(all[1].TongJiID));
			Assert.True(second.IsWS);
			second.Status = "已處理";
			second.Save(null);
			Assert.Equal("已處理", CTongJi.LoadPage(2, 1)[0].Status);
			Assert.Equal("ABC-123", Assert.Single(CTongJi.GetTongJiByFilter("IsWS = 0").Tables[0].Rows.Cast())["CarNo"]);

			CTongJi.Delete(null, second.TongJiID);
			Assert.False(CTongJi.Exists(second.TongJiID));
			Assert.Single(CTongJi.LoadBySql("SELECT * FROM TongJiTable"));
		}

		[Fact]
		public void EditWithoutKeyIsRefused()
		{
			CTongJi record = new CTongJi();
			record.IsNewAdded = false;
			// A fresh CTongJi flagged as not new fails with a message naming TongJiID.
			Assert.Contains("TongJiID can not be empty", Assert.Throws<Exception>(() => record.Save(null)).Message);
		}
	}

	public class PubAnswerQuestionTests
	{
		private static void Ask(string question, bool admin, bool show, int day)
		{
			PubAnswerQuestion item = new PubAnswerQuestion();
			item.QuestionEmp = "陳先生";
			item.Question = question;
			item.QuestionCreateDate = new DateTime(2026, 7, day);
			item.IsAdminQuestion = admin;
			item.IsShow = show;
			item.Save(null);
		}

		[Fact]
		public void SavesReadsListsAndDeletesQuestions()
		{
			Db.Clear("PubAnswerQuestion");
			// Three questions: one shown non-admin, one shown admin, one hidden non-admin.
			Ask("如何申請門禁卡？", false, true, 1);
			Ask("系統何時維護？", true, true, 2);
			Ask("隱藏的問題", false, false, 3);
			PubAnswerQuestions all = PubAnswerQuestion.LoadAll();
			Assert.Equal(3, PubAnswerQuestion.GetCount());
			PubAnswerQuestion first = new PubAnswerQuestion();
			Assert.True(first.Load(all[0].SEQ));
			Assert.Equal("如何申請門禁卡？", first.Question);
			first.Answer = "請洽管理處。";
			first.AnswerCreateDate = new DateTime(2026, 7, 4);
			first.Save(null);
			Assert.Equal("請洽管理處。", PubAnswerQuestion.LoadPage(1, 1)[0].Answer);

			// each call gives its connection back: more calls than the pool holds still read (twice
			// the pool, as the client takes back collected leaks at most once a second)
			for (int i = 0; i <= 2 * Db.PoolSize; i++)
				Assert.Equal(2, PubAnswerQuestion.GetWhereRecorder("IsShow = 1").Tables[0].Rows.Count);
			// GetFormatWhereRecorder cuts Question to the given length and adds "...": 如何申請門禁卡？ at
			// length 3 gives 如何申... .
			Assert.Equal("如何申...", PubAnswerQuestion.GetFormatWhereRecorder("IsAdminQuestion = 0 AND IsShow = 1", 3).Tables[0].Rows[0]["Question"]);
			// With third argument 0, GetFrontRecorder returns only the shown non-admin question;
			// its ShortQuestion is the first 2 characters with no "..." added.
			DataRow users = Assert.Single(first.GetFrontRecorder(5, 2, 0).Tables[0].Rows.Cast());
			Assert.Equal("如何", users["ShortQuestion"]);
			// With third argument 1, GetFormatRecorder returns the shown admin question cut to 3
			// characters; the hidden question appears in neither call.
			Assert.Equal("系統何...", Assert.Single(first.GetFormatRecorder(5, 3, 1).Tables[0].Rows.Cast())["Question"]);

			PubAnswerQuestion.Delete(null, first.SEQ);
			Assert.False(PubAnswerQuestion.Exists(first.SEQ));
			Assert.Equal(2, PubAnswerQuestion.LoadBySql("SELECT * FROM PubAnswerQuestion").Count);
		}
	}

	public class UserAccountTests
	{
		[Fact]
		public void AddsFindsLogsInEditsAndDeletesUsers()
		{
			Db.Clear("UserInfo");
			// addUser returns 1 for the added row; the second password holds a single quote and
			// must still log in below.
			Assert.Equal(1, UserMessage.addUser(new UserInfo { UserName = "admin", UserPass = "s3cret" }));
			Assert.Equal(1, UserMessage.addUser(new UserInfo { UserName = "王小明", UserPass = "pa'ss" }));
			Assert.Equal(2, UserMessage.selectUserAll().Rows.Count);
			// isExist answers with the strings "1" and "0", not a bool.
			Assert.Equal("1", UserMessage.isExist("admin"));
			Assert.Equal("0", UserMessage.isExist("nobody"));

			// isExistById returns the user id for a name, and 0 when no user has that name, as the
			// last check shows.
			int id = UserMessage.isExistById("王小明");
			Assert.Equal("王小明", UserMessage.selectUserById(id).UserName);
			Assert.Equal(id, UserMessage.getLogin("王小明", "pa'ss").UserId);
			Assert.Null(UserMessage.getLogin("王小明", "wrong"));
			Assert.Equal("admin", UserMessage.getLogin("admin", "s3cret").UserName);
			// Passwords must match exactly: a change of case or trailing spaces both give null.
			Assert.Null(UserMessage.getLogin("admin", "S3CRET"));
			Assert.Null(UserMessage.getLogin("admin", "s3cret  "));

			UserInfo user = UserMessage.selectUserByName("王小明");
			user.UserPass = "new";
			// updateUser returns 1 and the new password then logs in.
			Assert.Equal(1, UserMessage.updateUser(user));
			Assert.NotNull(UserMessage.getLogin("王小明", "new"));

			Assert.Equal(1, UserMessage.deleteUserById(id));
			Assert.Null(UserMessage.selectUserById(id));
			Assert.Equal(0, UserMessage.isExistById("王小明"));
		}
	}

	public class PagerAndSequenceTests
	{
		[Fact]
		public void PagesAndCountsAnyTable()
		{
			Db.Clear("UserInfo");
			foreach (string name in new[] { "a", "b", "c" })
				UserMessage.addUser(new UserInfo { UserName = name, UserPass = "x" });
			// The filter leaves a and c, descending UserName puts c before a, and the single row
			// returned is a, the second in that order.
			DataTable page = CPubPager.GetDataSet(1, 2, "UserInfo", "UserName DESC", "UserId", "UserName", "UserName <> 'b'").Tables[0];
			Assert.Equal("a", Assert.Single(page.Rows.Cast())["UserName"]);
			Assert.Equal(2, CPubPager.GetTotalCount("UserInfo", "UserId", "UserName <> 'b'"));
			// An empty filter counts all three users.
			Assert.Equal(3, CPubPager.GetTotalCount("UserInfo", "UserId", ""));
		}

		[Fact]
		public void NumbersRequestsInSequence()
		{
			// each call gives its connection back: more calls than the pool holds still number (twice
			// the pool, as the client takes back collected leaks at most once a second)
			int first = int.Parse(CBLLApp.CreateDevNO());
			// Each call returns the previous number plus one, as a string.
			for (int i = 1; i <= 2 * Db.PoolSize; i++)
				Assert.Equal((first + i).ToString(), CBLLApp.CreateDevNO());

			Db.Clear("ReqMain");
			// With no ReqMain rows GetPID gives 10000; with one row holding 12345 it gives 12346.
			Assert.Equal(10000, CBLLApp.GetPID());
			Db.Exec("INSERT INTO ReqMain (pid) VALUES (12345)");
			Assert.Equal(12346, CBLLApp.GetPID());
			Db.Clear("ReqMain");
		}
	}

	public class WorkRuleTests
	{
		[Fact]
		public void EditWithoutKeyIsRefused()
		{
			CWorkHandOver handOver = new CWorkHandOver();
			CWorkPrisonCheckNum count = new CWorkPrisonCheckNum();
			CWorkVirtualPatrolList patrol = new CWorkVirtualPatrolList();
			CWorkVirtualPatrolSetting setting = new CWorkVirtualPatrolSetting();
			PubAnswerQuestion question = new PubAnswerQuestion();
			// The chained assignment sets all five instances to not new before any key is set.
			handOver.IsNewAdded = count.IsNewAdded = patrol.IsNewAdded = setting.IsNewAdded = question.IsNewAdded = false;
			// Four classes throw exactly Exception with "can not be empty"; for PubAnswerQuestion
			// only that some exception is thrown is checked.
			Assert.Contains("can not be empty", Assert.Throws<Exception>(() => handOver.Save(null)).Message);
			Assert.Contains("can not be empty", Assert.Throws<Exception>(() => count.Save(null)).Message);
			Assert.Contains("can not be empty", Assert.Throws<Exception>(() => patrol.Save(null)).Message);
			Assert.Contains("can not be empty", Assert.Throws<Exception>(() => setting.Save(null)).Message);
			Assert.ThrowsAny<Exception>(() => question.Save(null));
		}

		[Fact]
		public void DeletedNewRecordIsNotWrittenAndDeletedLoadedRecordIsRemoved()
		{
			Db.Clear("WorkHandOver");
			// A new instance marked IsDeleted is not written, yet Save returns true.
			CWorkHandOver skipped = new CWorkHandOver();
			skipped.IsDeleted = true;
			Assert.True(skipped.Save(null));
			// An instance with no fields set still saves a row, which is then loaded back and
			// removed by flag.
			new CWorkHandOver().Save(null);
			CWorkHandOver saved = CWorkHandOver.LoadAll()[0];
			saved.IsDeleted = true;
			saved.Save(null);
			Assert.Equal(0, CWorkHandOver.GetCount());
		}

		[Fact]
		public void FailedQueriesLogTheirErrors()
		{
			Db.Clear("PubExceptionLog");
			// This Delete overload throws on a bad condition, whereas LoadBySql2 and
			// GetTongJiByFilter return null; each of the three writes one log row, hence the count
			// of 3.
			Assert.Throws<Exception>(() => CWorkVirtualPatrolList.Delete(" and NoSuchColumn = 1"));
			Assert.Null(CWorkHandOver.LoadBySql2("SELECT * FROM NoSuchTable"));
			Assert.Null(CTongJi.GetTongJiByFilter("NoSuchColumn = 1"));
			Assert.Equal(3, Db.Count("SELECT COUNT(*) FROM PubExceptionLog"));
		}
	}

	internal static class RowsExtensions
	{
		/// <summary>
		/// Yields each DataRow in collection order, giving Assert.Single and column lookups a typed
		/// sequence instead of the non-generic DataRowCollection; with no System.Linq import, this
		/// is the Cast the tests call.
		/// </summary>
		public static System.Collections.Generic.IEnumerable<DataRow> Cast(this DataRowCollection rows)
		{
			foreach (DataRow row in rows)
				yield return row;
		}
	}
}
