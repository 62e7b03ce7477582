using System;
using System.Globalization;

namespace SecWiboDal
{
	/// <summary>
	/// Formats the literal arguments that the business classes pass to CDAL.
	/// </summary>
	public class CUtility
	{
		/// <summary>
		/// A string as a quoted SQL literal; null as NULL.
		/// </summary>
		public static string Quote(string psValue)
		{
			if (psValue == null)
				return "NULL";
			return "'" + psValue.Replace("'", "''") + "'";
		}

		/// <summary>
		/// A value as a SQL literal: "STRING" quotes it, "DATE" writes a quoted date (an empty or
		/// unset date is NULL); with no type the value's own type decides.
		/// </summary>
		public static string ToSQL(object poValue, params string[] psTypes)
		{
			string lsType = (psTypes != null && psTypes.Length > 0) ? psTypes[0].ToUpper() : "";

			if (poValue == null || poValue == DBNull.Value)
				return "NULL";
			if (lsType == "DATE" || poValue is DateTime)
			{
				DateTime ldDate;
				if (poValue is DateTime)
					ldDate = (DateTime)poValue;
				else if (!DateTime.TryParse(poValue.ToString(), out ldDate))
					return "NULL";
				if (ldDate == DateTime.MinValue)
					return "NULL";
				return Quote(ldDate.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
			}
			if (lsType == "STRING" || poValue is string)
				return Quote(poValue.ToString());
			if (poValue is bool)
				return BoolToInt((bool)poValue).ToString();
			return Convert.ToString(poValue, CultureInfo.InvariantCulture);
		}

		public static int BoolToInt(bool pbValue)
		{
			return pbValue ? 1 : 0;
		}

		public static bool IsDate(string psValue)
		{
			DateTime ldDate;
			return DateTime.TryParse(psValue, out ldDate);
		}

		/// <summary>
		/// The first day of the week (by the current culture) that holds the given date, as yyyy-MM-dd.
		/// </summary>
		public static string GetFirstDateOfWeek(DateTime pdDate)
		{
			int lnDays = (7 + (int)pdDate.DayOfWeek - (int)CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek) % 7;
			return pdDate.Date.AddDays(-lnDays).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
		}
	}
}
