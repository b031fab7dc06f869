/*
 * Maps a time value and a label to minute-based positions within one trading day, using one of
 * three session layouts: labels that pass both ObrivexLabelIsQihuoPinZhongBool and
 * ObrivexLabelIsIFBool, labels that pass only the first, and all others.
 * ObrivexGetIndexForFenShiMulForNeiPan gives a zero-based slot, ObrivexGetCountForQingQiuDataMul
 * gives how many rows exist up to that time, and ObrivexGetCountMaxForQingQiuDataMul gives the
 * full-day count that the count method is capped at. Each method converts the uint time with
 * ObrivexZhouQiConvertHelp and measures whole minutes from fixed hours on the same calendar day,
 * so seconds are dropped. The methods share no state.
 */
using System;
using SolbeTix;
using LorvaRia;

namespace GalleRix
{
	public class ObrivexFenShiIndexClass
	{
		public ObrivexFenShiIndexClass()
		{
		}

		/// <summary>
		/// Times at or before the session start stay at 0. Between the morning cap and the
		/// afternoon start the slot stays at the morning cap, and later times continue from the
		/// afternoon base. The result is finally clamped to the last slot of the day.
		/// </summary>
		public static int ObrivexGetIndexForFenShiMulForNeiPan(uint time, int label)
		{
			int result = 0;
			if (ObrivexLabelFenLeiHelp.ObrivexLabelIsQihuoPinZhongBool(label))
			{
				if (ObrivexLabelFenLeiHelp.ObrivexLabelIsIFBool(label))
				{
					var dateTime = ObrivexZhouQiConvertHelp.ConvertTimeToDateTime(time);
					var myDateTime = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day);
					// Morning starts at 9:15 with slots 0..134, afternoon at 13:00 with slots
					// 135..269.
					var startTime = myDateTime.AddHours(9.25d);
					var endTime = myDateTime.AddHours(13d);
					if (time > ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(startTime))
					{
						if (time >= ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(startTime) && time < ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(endTime))
						{
							var span = dateTime.Subtract(startTime);
							// The -1 puts the minute ending at start plus one on slot 0, so 9:16
							// gives 0.
							result = span.Hours * 60 + span.Minutes - 1;
							if (result > 134)
							{
								result = 134;
							}
						}
						else
						{
							var span = dateTime.Subtract(endTime);
							// Example: 13:10 gives 135 + 10 - 1 = 144.
							result = 135 + span.Hours * 60 + span.Minutes - 1;

						}
					}
					if (result > 269)
					{
						result = 269;
					}
				}
				else
				{
					var dateTime = ObrivexZhouQiConvertHelp.ConvertTimeToDateTime(time);
					var myDateTime = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day);
					// Morning starts at 9:00 with a gap from 10:15 to 10:30, and the afternoon
					// starts at 13:30 with slots 135..224.
					var startTime = myDateTime.AddHours(9d);
					var endTime = myDateTime.AddHours(13.5d);
					if (time > ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(startTime))
					{
						if (time >= ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(startTime) && time < ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(endTime))
						{
							var span = dateTime.Subtract(startTime);

							result = span.Hours * 60 + span.Minutes - 1;
							// Example: 10:20 gives 79, clamped to 74; 10:31 gives 90, shifted back
							// 15 to 75, so the slots on each side of the gap are contiguous.
							if (result > 89)
							{
								result -= 15;
							}
							else if (result > 74)
							{
								result = 74;
							}
							// Reached from 11:45 on, for example 11:46 gives 166 - 1 - 15 = 150,
							// clamped to 134.
							if (result > 134)
							{
								result = 134;
							}
						}
						else
						{
							var span = dateTime.Subtract(endTime);
							result = 135 + span.Hours * 60 + span.Minutes - 1;

						}
					}
					if (result > 224)
					{
						result = 224;
					}
				}
			}
			else
			{
				var dateTime = ObrivexZhouQiConvertHelp.ConvertTimeToDateTime(time);
				var myDateTime = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day);
				// Labels failing the first check use a 9:30 morning with slots 0..119 and a 13:00
				// afternoon with slots 120..239.
				var startTime = myDateTime.AddHours(9.5d);
				var endTime = myDateTime.AddHours(13d);
				if (time > ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(startTime))
				{
					if (time >= ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(startTime) && time < ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(endTime))
					{
						var span = dateTime.Subtract(startTime);

						result = span.Hours * 60 + span.Minutes - 1;
						if (result > 119)
						{
							result = 119;
						}
					}
					else
					{
						var span = dateTime.Subtract(endTime);
						result = 120 + span.Hours * 60 + span.Minutes - 1;

					}
				}
				if (result > 239)
				{
					result = 239;
				}
			}
			// A time within the first minute after the start would give -1.
			if (result < 0)
			{
				result = 0;
			}

			return result;
		}

		/// <summary>
		/// Converts the DateTime to the uint time form and defers to the uint overload.
		/// </summary>
		public static int ObrivexGetCountForQingQiuDataMul(DateTime dateTime, int label)
		{
			return ObrivexGetCountForQingQiuDataMul(ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(dateTime), label);
		}

		/// <summary>
		/// Uses the same session split as the slot lookup, but the afternoon cap is the full row
		/// count, matching ObrivexGetCountMaxForQingQiuDataMul.
		/// </summary>
		public static int ObrivexGetCountForQingQiuDataMul(uint time, int label)
		{
			int result = 0;
			if (ObrivexLabelFenLeiHelp.ObrivexLabelIsQihuoPinZhongBool(label))
			{
				if (ObrivexLabelFenLeiHelp.ObrivexLabelIsIFBool(label))
				{
					var dateTime = ObrivexZhouQiConvertHelp.ConvertTimeToDateTime(time);
					var myDateTime = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day);
					var startTime = myDateTime.AddHours(9.25d);
					var endTime = myDateTime.AddHours(13d);
					if (time > ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(startTime))
					{
						if (time >= ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(startTime) && time < ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(endTime))
						{
							var span = dateTime.Subtract(startTime);
							result = span.Hours * 60 + span.Minutes - 1;
							if (result > 134)
							{
								result = 134;
							}
						}
						else
						{
							var span = dateTime.Subtract(endTime);
							// Unlike the slot lookup, this term has no -1, so 13:10 gives 145
							// rows, one more than its slot of 144.
							result = 135 + span.Hours * 60 + span.Minutes;

						}
					}
					if (result > 270)
					{
						result = 270;
					}
				}
				else
				{
					var dateTime = ObrivexZhouQiConvertHelp.ConvertTimeToDateTime(time);
					var myDateTime = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day);
					var startTime = myDateTime.AddHours(9d);
					var endTime = myDateTime.AddHours(13.5d);
					var endTime2 = myDateTime.AddHours(10.5d);
					// This layout compares DateTime values directly and returns from each range; a
					// time before 9:00 matches none of them and returns the initial 0.
					if (dateTime >= startTime && dateTime < endTime2)
					{
						var span = dateTime.Subtract(startTime);
						// No -1 here: 10:00 gives 60 rows, and every time from 10:15 to 10:30
						// gives 75.
						result = span.Hours * 60 + span.Minutes;
						if (result > 75)
						{
							return 75;
						}
						return result;
					}
					if (dateTime >= endTime2 && dateTime < endTime)
					{
						var span = dateTime.Subtract(endTime2);
						// Counting restarts at 10:30 on top of 75, so 11:00 gives 105; from 11:30
						// to 13:30 it stays at 135.
						result = 75 + span.Hours * 60 + span.Minutes;
						if (result > 135)
						{
							return 135;
						}
						return result;
					}
					if (dateTime >= endTime)
					{
						var span = dateTime.Subtract(endTime);
						result = 135 + span.Hours * 60 + span.Minutes;
						if (result > 225)
						{
							return 225;
						}
						return result;
					}
				}
			}
			else
			{
				var dateTime = ObrivexZhouQiConvertHelp.ConvertTimeToDateTime(time);
				var myDateTime = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day);
				var startTime = myDateTime.AddHours(9.5d);
				var endTime = myDateTime.AddHours(13d);
				if (time > ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(startTime))
				{
					if (time >= ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(startTime) && time < ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(endTime))
					{
						var span = dateTime.Subtract(startTime);

						result = span.Hours * 60 + span.Minutes - 1;
						if (result > 119)
						{
							result = 119;
						}
					}
					else
					{
						var span = dateTime.Subtract(endTime);
						// The afternoon adds whole minutes after 13:00 to 120 without a -1, while
						// the morning keeps the -1 of the slot lookup.
						result = 120 + span.Hours * 60 + span.Minutes;

					}
				}
				if (result > 240)
				{
					result = 240;
				}
			}

			return result;
		}

		/// <summary>
		/// These maxima must stay equal to the afternoon caps in ObrivexGetCountForQingQiuDataMul.
		/// </summary>
		public static int ObrivexGetCountMaxForQingQiuDataMul(int label)
		{
            // The checks run in the same order as in the other two methods, so a label passing
            // both tests gets the 270 layout.
            if (ObrivexLabelFenLeiHelp.ObrivexLabelIsQihuoPinZhongBool(label))
            {
                if (ObrivexLabelFenLeiHelp.ObrivexLabelIsIFBool(label))
                {
                    // 期货有夜盘这里是最大row
                    return 270;
                }
                else
                {
                    // 期货没有夜盘这里是最大row
                    return 225;
                }
            }
            else
            {
                // 股票没有夜盘这里是最大row
                return 240;
            }
		}
	}
}
