using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Xunit;
using SolbeTix;
using ObrivexQiHuoClass;

namespace Tests.SolbeTix
{
    public class ObrivexZhouQiConvertHelpTests
    {
        // Seconds since 1970 of a Beijing (UTC+8) wall-clock time, worked out without the code under test.
        static uint T(int y, int mo, int d, int h = 0, int mi = 0, int s = 0)
        {
            return (uint)(new DateTime(y, mo, d, h, mi, s, DateTimeKind.Utc).AddHours(-8) - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        }

        static ObrivexReportForClientDict Tick(uint time, float price, float volume)
        {
            return new ObrivexReportForClientDict { mtime = time, mfNewPrice = price, mfVolume = volume, mfAmount = price * volume };
        }

        static ObrivexHistory Bar(uint time, float open, float high, float low, float close, float volume)
        {
            return new ObrivexHistory { mtime = time, mfOpen = open, mfHigh = high, mfLow = low, mfClose = close, mfVolume = volume, mfAmount = volume * close };
        }

        static void AssertBar(ObrivexHistory bar, uint time, float open, float high, float low, float close, float volume)
        {
            Assert.Equal(new object[] { time, open, high, low, close, volume }, new object[] { bar.mtime, bar.mfOpen, bar.mfHigh, bar.mfLow, bar.mfClose, bar.mfVolume });
        }

        [Fact]
        public void TicksBecomeBarsOfThePeriod()
        {
            uint m0 = T(2024, 1, 3, 9, 30);
            var ticks = new List<ObrivexReportForClientDict>
            {
                Tick(m0 + 5, 10f, 100), Tick(m0 + 20, 12f, 150), Tick(m0 + 40, 9f, 170), Tick(m0 + 59, 11f, 200),
                Tick(m0 + 60, 11.5f, 210), Tick(m0 + 61, 11f, 220),
            };

            List<ObrivexHistory> bars = ObrivexZhouQiConvertHelp.ObrivexReportDateToHistoryList(ticks, 7, 60);
            Assert.Equal(2, bars.Count);
            // A bar carries its period start, not its first tick's time, and the last tick's volume.
            AssertBar(bars[0], m0, 10f, 12f, 9f, 11f, 200);
            AssertBar(bars[1], m0 + 60, 11.5f, 11.5f, 11f, 11f, 220);

            List<ObrivexHistory> fiveMinute = ObrivexZhouQiConvertHelp.ObrivexReportDateToZhouQiDate(7, 300, ticks);
            AssertBar(fiveMinute.Single(), m0, 10f, 12f, 9f, 11f, 220);

            // The chart (string label) overload builds the same bars.
            var help = new Dictionary<string, ObrivexFenZhongDateCreateHelpClass>();
            var byLabel = new Dictionary<string, List<ObrivexHistory>>();
            ObrivexZhouQiConvertHelp.ObrivexObrivexReportDateToZhouQiDateForClient(ticks, "7_0", help, byLabel, 60);
            Assert.Equal(2, byLabel["7_0"].Count);
            AssertBar(byLabel["7_0"][0], m0, 10f, 12f, 9f, 11f, 200);
            AssertBar(byLabel["7_0"][1], m0 + 60, 11.5f, 11.5f, 11f, 11f, 220);
        }

        [Fact]
        public void MinuteBarsBecomeNMinuteBars()
        {
            uint m0 = T(2024, 1, 3, 9, 30);
            var minutes = new List<ObrivexHistory>();
            for (int i = 0; i < 7; i++)
            {
                minutes.Add(Bar(m0 + (uint)(60 * i), 10 + i, 10.5f + i, 9.5f + i, 10.2f + i, 100 * (i + 1)));
            }
            minutes[2].mfLow = 5f;

            List<ObrivexHistory> bars = ObrivexZhouQiConvertHelp.ObrivexHistoryMinute1ToMul(7, 300, minutes);
            Assert.Equal(2, bars.Count);
            AssertBar(bars[0], m0, 10f, 14.5f, 5f, 14.2f, 500);
            AssertBar(bars[1], m0 + 300, 15f, 16.5f, 14.5f, 16.2f, 700);

            List<ObrivexHistory> same = ObrivexZhouQiConvertHelp.ObrivexHistoryMinOneToMulForClient(minutes, 7, 300);
            AssertBar(same[1], m0 + 300, 15f, 16.5f, 14.5f, 16.2f, 700);

            // Older bars come from the history list, today's follow: both lists go into one series.
            var help = new Dictionary<string, ObrivexFenZhongDateCreateHelpClass>();
            var byLabel = new Dictionary<string, List<ObrivexHistory>>();
            ObrivexZhouQiConvertHelp.ObrivexHistoryMinOneToMulForClient(minutes.Skip(4).ToList(), minutes.Take(4).ToList(), "7_0", help, byLabel, 300);
            AssertBar(byLabel["7_0"][0], m0, 10f, 14.5f, 5f, 14.2f, 500);
            AssertBar(byLabel["7_0"][1], m0 + 300, 15f, 16.5f, 14.5f, 16.2f, 700);
        }

        [Fact]
        public void DayBarsBecomeWeekMonthAndNDayBars()
        {
            // Mon 29 Jan 2024 to Tue 6 Feb 2024, weekdays only, stamped at 15:00.
            var days = new List<ObrivexHistory>();
            foreach (int d in new[] { 29, 30, 31, 32, 33, 36, 37 })
            {
                uint t = T(2024, 1, 1, 15) + (uint)(d - 1) * 86400;
                days.Add(Bar(t, d, d + 1, d - 1, d + 0.5f, d * 10));
            }

            List<ObrivexHistory> Fold(uint period)
            {
                var help = new Dictionary<int, ObrivexFenZhongDateCreateHelpClass>();
                var result = new Dictionary<int, List<ObrivexHistory>>();
                ObrivexZhouQiConvertHelp.ObrivexDayOneToDayMul(3, help, result, (int)period, days);
                return result[3];
            }

            List<ObrivexHistory> weeks = Fold(604800);
            Assert.Equal(2, weeks.Count);
            AssertBar(weeks[0], T(2024, 1, 29), 29, 34, 28, 33.5f, 1550);
            AssertBar(weeks[1], T(2024, 2, 5), 36, 38, 35, 37.5f, 730);

            List<ObrivexHistory> months = Fold(2592000);
            Assert.Equal(2, months.Count);
            AssertBar(months[0], T(2024, 1, 1), 29, 32, 28, 31.5f, 900);
            AssertBar(months[1], T(2024, 2, 1), 32, 38, 31, 37.5f, 1380);

            // Other multi-day lengths are plain multiples of the length counted from 1970.
            List<ObrivexHistory> threeDays = Fold(3 * 86400);
            Assert.All(threeDays, bar => Assert.Equal(0u, bar.mtime % (3 * 86400)));
            Assert.Equal(days.Select(bar => bar.mtime / (3 * 86400)).Distinct().Count(), threeDays.Count);
            Assert.Equal(37.5f, threeDays.Last().mfClose);
        }

        [Fact]
        public void PeriodStartsAndTimeConversion()
        {
            uint t = T(2024, 5, 15, 10, 20, 30); // a Wednesday
            Assert.Equal(T(2024, 5, 13), ObrivexZhouQiConvertHelp.GetWeekStart(t));
            Assert.Equal(T(2024, 5, 1), ObrivexZhouQiConvertHelp.GetTimeMonthStartTime(t));
            Assert.Equal(T(2024, 5, 1), ObrivexZhouQiConvertHelp.GetTimeMonth2StartTime(t));
            Assert.Equal(T(2024, 4, 1), ObrivexZhouQiConvertHelp.GetTimeMonth3StartTime(t));

            // Two weeks: a Monday at most 13 days back, the same for both weeks of a pair.
            uint w2 = ObrivexZhouQiConvertHelp.GetWeek2Start(t);
            Assert.Contains(w2, new[] { T(2024, 5, 13), T(2024, 5, 6) });
            Assert.Equal(w2, ObrivexZhouQiConvertHelp.GetWeek2Start(w2 == T(2024, 5, 13) ? t + 604800 : t - 604800));
            Assert.Equal(w2 + 1209600, ObrivexZhouQiConvertHelp.GetWeek2Start(t + 1209600));
            Assert.Equal(w2, ObrivexZhouQiConvertHelp.GetWeek2Start(w2));

            // The period length picks the rule.
            Assert.Equal(T(2024, 5, 15, 10, 15), ObrivexZhouQiConvertHelp.ObrivexGetTimeStartForZhouQi(t, 900));
            Assert.Equal(T(2024, 5, 15), ObrivexZhouQiConvertHelp.ObrivexGetTimeStartForZhouQi(t, 86400));
            Assert.Equal(T(2024, 5, 13), ObrivexZhouQiConvertHelp.ObrivexGetTimeStartForZhouQi(t, 604800));
            Assert.Equal(w2, ObrivexZhouQiConvertHelp.ObrivexGetTimeStartForZhouQi(t, 1209600));
            Assert.Equal(T(2024, 5, 1), ObrivexZhouQiConvertHelp.ObrivexGetTimeStartForZhouQi(t, 2592000));
            Assert.Equal(T(2024, 5, 1), ObrivexZhouQiConvertHelp.ObrivexGetTimeStartForZhouQi(t, 5184000));
            Assert.Equal(T(2024, 4, 1), ObrivexZhouQiConvertHelp.ObrivexGetTimeStartForZhouQi(t, 7776000));

            Assert.Equal(new DateTime(2024, 5, 15, 10, 20, 30), ObrivexZhouQiConvertHelp.ConvertTimeToDateTime(t));
            Assert.Equal(t, ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(new DateTime(2024, 5, 15, 10, 20, 30)));
            Assert.Equal(new DateTime(2024, 5, 15, 10, 20, 30), new ObrivexHistory { mtime = t }.timeSpan);
        }

        [Fact]
        public void PeriodBoundaries()
        {
            // The last second of a minute stays in it; the next one opens a bar.
            uint m0 = T(2024, 1, 3, 9, 30);
            Assert.Equal(m0, ObrivexZhouQiConvertHelp.ObrivexGetTimeStartForZhouQi(m0 + 59, 60));
            Assert.Equal(m0 + 60, ObrivexZhouQiConvertHelp.ObrivexGetTimeStartForZhouQi(m0 + 60, 60));
            // A day bar is stamped at Beijing midnight and runs from it, so a tick before 08:00
            // (00:00 UTC) is already in the new day.
            Assert.Equal(T(2024, 1, 4), ObrivexZhouQiConvertHelp.ObrivexGetTimeStartForZhouQi(T(2024, 1, 4, 7, 59, 59), 86400));
            Assert.Equal(T(2024, 1, 4), ObrivexZhouQiConvertHelp.ObrivexGetTimeStartForZhouQi(T(2024, 1, 4, 8), 86400));
            // Sunday evening belongs to the week before; Monday morning opens a week.
            Assert.Equal(T(2024, 1, 1), ObrivexZhouQiConvertHelp.GetWeekStart(T(2024, 1, 7, 22)));
            Assert.Equal(T(2024, 1, 8), ObrivexZhouQiConvertHelp.GetWeekStart(T(2024, 1, 8, 9)));
            // So does Monday before 08:00 (still Sunday in UTC), where a day bar is stamped.
            Assert.Equal(T(2024, 1, 8), ObrivexZhouQiConvertHelp.GetWeekStart(T(2024, 1, 8)));
            // Month, two-month and quarter edges, across a year end.
            Assert.Equal(T(2024, 1, 1), ObrivexZhouQiConvertHelp.GetTimeMonthStartTime(T(2024, 1, 31, 23, 59, 59)));
            Assert.Equal(T(2024, 2, 1), ObrivexZhouQiConvertHelp.GetTimeMonthStartTime(T(2024, 2, 1)));
            Assert.Equal(T(2024, 1, 1), ObrivexZhouQiConvertHelp.GetTimeMonth2StartTime(T(2024, 2, 29, 12)));
            Assert.Equal(T(2024, 3, 1), ObrivexZhouQiConvertHelp.GetTimeMonth2StartTime(T(2024, 3, 1)));
            Assert.Equal(T(2023, 11, 1), ObrivexZhouQiConvertHelp.GetTimeMonth2StartTime(T(2023, 12, 31, 23)));
            Assert.Equal(T(2023, 10, 1), ObrivexZhouQiConvertHelp.GetTimeMonth3StartTime(T(2023, 12, 31, 23)));
            Assert.Equal(T(2024, 7, 1), ObrivexZhouQiConvertHelp.GetTimeMonth3StartTime(T(2024, 9, 30, 9)));
        }

        [Fact]
        public void FirstAndLastBar()
        {
            uint m0 = T(2024, 1, 3, 9, 30);
            // A single tick makes one whole bar at its period start.
            AssertBar(ObrivexZhouQiConvertHelp.ObrivexReportDateToHistoryList(new List<ObrivexReportForClientDict> { Tick(m0 + 30, 8f, 5) }, 1, 60).Single(), m0, 8f, 8f, 8f, 8f, 5);

            // A tick of an earlier period after a later one is dropped; the last bar keeps the last tick.
            var ticks = new List<ObrivexReportForClientDict> { Tick(m0 + 61, 10f, 1), Tick(m0 + 10, 99f, 2), Tick(m0 + 90, 9f, 3) };
            AssertBar(ObrivexZhouQiConvertHelp.ObrivexReportDateToHistoryList(ticks, 1, 60).Single(), m0 + 60, 10f, 10f, 9f, 9f, 3);

            // Fed again with the same dictionaries, the first tick opens a new bar rather than merging.
            var help = new Dictionary<int, ObrivexFenZhongDateCreateHelpClass>();
            var bars = new Dictionary<int, List<ObrivexHistory>>();
            ObrivexZhouQiConvertHelp.ObrivexObrivexReportDateToZhouQiDateForClient(new List<ObrivexReportForClientDict> { Tick(m0, 1f, 1) }, 1, help, bars, 60);
            ObrivexZhouQiConvertHelp.ObrivexObrivexReportDateToZhouQiDateForClient(new List<ObrivexReportForClientDict> { Tick(m0 + 1, 2f, 2) }, 1, help, bars, 60);
            Assert.Equal(new[] { m0, m0 }, bars[1].Select(bar => bar.mtime));
        }

        [Fact]
        public void EmptyInputGivesNoBars()
        {
            var noTicks = new List<ObrivexReportForClientDict>();
            var noBars = new List<ObrivexHistory>();
            Assert.Empty(ObrivexZhouQiConvertHelp.ObrivexReportDateToHistoryList(noTicks, 1, 60));
            Assert.Empty(ObrivexZhouQiConvertHelp.ObrivexReportDateToZhouQiDate(1, 60, noTicks));
            Assert.Empty(ObrivexZhouQiConvertHelp.ObrivexHistoryMinute1ToMul(1, 300, noBars));
            Assert.Empty(ObrivexZhouQiConvertHelp.ObrivexHistoryMinOneToMulForClient(noBars, 1, 300));

            var help = new Dictionary<int, ObrivexFenZhongDateCreateHelpClass>();
            var bars = new Dictionary<int, List<ObrivexHistory>>();
            ObrivexZhouQiConvertHelp.ObrivexDayOneToDayMul(1, help, bars, 604800, noBars);
            Assert.Empty(help);
            Assert.Empty(bars);
        }

        [Fact]
        public void RecordsKeepTheByteSizesTheSerialisersUse()
        {
            Assert.Equal(28, ObrivexConst.sizeOfObrivexHistory);
            Assert.Equal(new[] { 76, 40, 40 }, new[] { ObrivexConstForQihuo.sizeOfQiHuoClass, ObrivexConstForQihuo.sizeOfQiHuoForTrans, ObrivexConstForQihuo.sizeOfObrivexQihuoDay });
            Assert.Equal(ObrivexConstForQihuo.sizeOfObrivexQihuoDay, new ObrivexQiHuoDayClass(new ObrivexHistory()).ObrivexDayFromQiHuoToBytes().Length);
        }
    }
}
