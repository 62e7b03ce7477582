using System;
using WebBLL;

// What a page would do: save two door alarms, then list and count them.
class Program
{
	static void Main()
	{
		foreach (string card in new[] { "C001", "C002" })
		{
			CAlarmDoor alarm = new CAlarmDoor();
			alarm.ControllerName = "Door-1";
			alarm.CardID = card;
			alarm.Holder = "Card holder " + card;
			alarm.InOutTypeName = "Card";
			alarm.IODatetime = DateTime.Now;
			alarm.AlarmStatus = "OPEN";
			alarm.Save(null);
		}

		foreach (CAlarmDoor alarm in CAlarmDoor.LoadAll())
			Console.WriteLine("{0}  {1}  {2}  {3}  {4:yyyy-MM-dd HH:mm:ss}", alarm.SeqNO, alarm.ControllerName, alarm.CardID, alarm.AlarmStatus, alarm.IODatetime);
		Console.WriteLine("Door alarms: " + CAlarmDoor.GetCount());
	}
}
