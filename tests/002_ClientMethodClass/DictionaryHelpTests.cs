using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ClientMethodClass;
using JqbStrtctForTransNew;
using ObrivexQiHuoClass;
using SolbeTix;
using Xunit;

namespace Tests.ClientMethodClass
{
    public class DictionaryHelpTests
    {
        // Seconds since 1970 of a Beijing (UTC+8) wall-clock time.
        static uint T(int y, int mo, int d, int h = 0, int mi = 0) => (uint)(new DateTime(y, mo, d, h, mi, 0, DateTimeKind.Utc).AddHours(-8) - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;

        static ObrivexHistory Bar(uint t, float c) => new ObrivexHistory { mtime = t, mfOpen = c, mfHigh = c + 1, mfLow = c - 1, mfClose = c, mfVolume = 10, mfAmount = 10 * c };

        [Fact]
        public void SortsMergesAndInsertsByKey()
        {
            var dict = new Dictionary<int, string> { [3] = "c", [1] = "a", [2] = "b" };
            Assert.Equal(new[] { 1, 2, 3 }, JqbDictHelp.JqbDictSortByKey(dict).Keys);
            Assert.Equal(new[] { 3, 2, 1 }, JqbDictHelp.JqbDictSortByKeyDes(dict).Keys);
            Assert.Equal(new[] { 3, 9, 1, 2 }, JqbDictHelp.Insert(dict, 9, "z", 1).Keys);
            Assert.Equal(new[] { 9, 3, 1, 2 }, JqbDictHelp.Insert(dict, 9, "z", 0).Keys);
            // An existing key moves to the end with the new value.
            Assert.Equal(new[] { "c", "b", "A" }, JqbDictHelp.Insert(dict, 1, "A", 5).Values);

            var nested = new Dictionary<int, Dictionary<int, string>> { [2] = new Dictionary<int, string> { [5] = "x", [4] = "y" }, [1] = new Dictionary<int, string> { [5] = "w", [6] = "v" } };
            var sortedNested = JqbDictHelp.JqbDictDictSortByKey(nested);
            Assert.Equal(new[] { 1, 2 }, sortedNested.Keys);
            Assert.Equal(new[] { 4, 5 }, sortedNested[2].Keys);
            // Merged levels keep the first value of a repeated key.
            Assert.Equal(new Dictionary<int, string> { [4] = "y", [5] = "x", [6] = "v" }, JqbDictHelp.JqbDictDictToDictWithSorted(nested));

            var love = new Dictionary<int, bool> { [2] = true };
            JqbDictHelp.JqbHistoryDataDictRemoveNotLove(ref dict, love);
            Assert.Equal(new[] { 2 }, dict.Keys);

            var bars = new List<ObrivexHistory> { Bar(3, 1), Bar(1, 2), Bar(2, 3) };
            Assert.Equal(new uint[] { 1, 2, 3 }, JqbSortHelp.Sort(bars).Select(b => b.mtime));
            Assert.Equal(new uint[] { 3, 2, 1 }, JqbSortHelp.SortDes(bars).Select(b => b.mtime));
        }

        [Fact]
        public void DictionariesAreSavedToFilesAndReadBack()
        {
            string dir = Path.Combine(Path.GetTempPath(), "t002-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                Func<uint, ObrivexReportForClientDict> tick = t => new ObrivexReportForClientDict { mtime = t, mfNewPrice = t / 2f, mfVolume = 1, mfAmount = 2 };
                var ticksLong = new Dictionary<long, List<ObrivexReportForClientDict>> { [6000001500000000] = new List<ObrivexReportForClientDict> { tick(1), tick(2), tick(3) }, [7] = new List<ObrivexReportForClientDict>() };
                JqbClientDictSerHelp.JqbSeriJqbReportForClientDictToBytes(ticksLong, Path.Combine(dir, "a"));
                Assert.Equal(4 + 8 + 4 + 48 + 8 + 4, new FileInfo(Path.Combine(dir, "a")).Length);
                var ticksLongBack = new Dictionary<long, List<ObrivexReportForClientDict>>();
                JqbClientDictSerHelp.JqbDesJqbReportForClientDictFromBytes(ref ticksLongBack, Path.Combine(dir, "a"));
                Assert.Equal(new[] { 0.5f, 1f, 1.5f }, ticksLongBack[6000001500000000].Select(t => t.mfNewPrice));
                Assert.Empty(ticksLongBack[7]);

                var ticksInt = new Dictionary<int, List<ObrivexReportForClientDict>> { [600000] = new List<ObrivexReportForClientDict> { tick(9) } };
                JqbClientDictSerHelp.JqbSeriJqbReportForClientDictToBytes(ticksInt, Path.Combine(dir, "b"));
                var ticksIntBack = new Dictionary<int, List<ObrivexReportForClientDict>>();
                JqbClientDictSerHelp.JqbDesJqbReportForClientDictFromBytes(ref ticksIntBack, Path.Combine(dir, "b"));
                Assert.Equal(9u, ticksIntBack[600000].Single().mtime);

                var minutes = new Dictionary<int, List<ObrivexHistory>> { [1] = new List<ObrivexHistory> { Bar(60, 5), Bar(120, 6) } };
                JqbClientDictSerHelp.JqbSeriHistoryMinuteOneDictToBytes(minutes, Path.Combine(dir, "c"));
                var minutesBack = new Dictionary<int, List<ObrivexHistory>>();
                JqbClientDictSerHelp.JqbDesHistoryMinuteOneDictFormBytes(ref minutesBack, Path.Combine(dir, "c"));
                Assert.Equal(new[] { 6f, 7f }, minutesBack[1].Select(b => b.mfHigh));

                var days = new Dictionary<int, Dictionary<uint, ObrivexHistory>> { [2] = new Dictionary<uint, ObrivexHistory> { [86400] = Bar(86400, 8) } };
                JqbClientDictSerHelp.JqbSeriHistoryDayForGuPiaoDictToBytes(days, Path.Combine(dir, "d"));
                var daysBack = new Dictionary<int, Dictionary<uint, ObrivexHistory>>();
                JqbClientDictSerHelp.JqbDesHistoryDayForGuPiaoDictFromBytes(ref daysBack, Path.Combine(dir, "d"));
                Assert.Equal(80f, daysBack[2][86400].mfAmount);

                var caiWu = new Dictionary<int, ObrivexCaiWuClass> { [600000] = new ObrivexCaiWuClass { CwMeiGuShouYi = 1, CwMeiGuZhiChan = 2, CsZhuYinShouRu = 3, CwTouZiShouYi = 4, CwJinLiRun = 5, CwZhongGuBen = 6, CwLiuTongGuBen = 7 } };
                JqbClientDictSerHelp.JqbSeriCaiWuDictToBytes(caiWu, Path.Combine(dir, "e"));
                var caiWuBack = new Dictionary<int, ObrivexCaiWuClass>();
                JqbClientDictSerHelp.JqbDesCaiWuDictFormBytes(ref caiWuBack, Path.Combine(dir, "e"));
                var c = caiWuBack[600000];
                Assert.Equal(new[] { 1f, 2, 3, 4, 5, 6, 7 }, new[] { c.CwMeiGuShouYi, c.CwMeiGuZhiChan, c.CsZhuYinShouRu, c.CwTouZiShouYi, c.CwJinLiRun, c.CwZhongGuBen, c.CwLiuTongGuBen });
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void TimesAreGroupedByDayAndTheLatestDayIsFound()
        {
            uint day1 = T(2024, 3, 4), day2 = T(2024, 3, 5);
            var byDay = new Dictionary<uint, Dictionary<uint, ObrivexHistory>>();
            JqbHistoryDictDictHelp.JqbHistoryDictAddListMinsOrSeconds(byDay, new List<ObrivexHistory> { Bar(day1 + 34200, 1), Bar(day2 + 60, 2), Bar(day1 + 34200, 3), Bar(day1 + 54000, 4) });
            Assert.Equal(new[] { day1, day2 }, byDay.Keys);
            // The first bar of a time wins.
            Assert.Equal(new[] { 1f, 4f }, byDay[day1].Values.Select(b => b.mfClose));

            var dayBars = new Dictionary<uint, Dictionary<uint, ObrivexQiHuoDayClass>>();
            JqbHistoryDictDictHelp.JqbQiHuoDayOneListAdd(dayBars, new List<ObrivexQiHuoDayClass> { new ObrivexQiHuoDayClass { mtime = day2 + 54000 } });
            Assert.Equal(new uint[] { 20240305 }, dayBars.Keys);

            var quotes = new Dictionary<int, ObrivexReport> { [1] = new ObrivexReport { mtime = day1 + 40000 }, [2] = new ObrivexReport { mtime = day2 + 50000 } };
            Assert.Equal(day2, JqbGuPiaoTimeClass.JqbGetLastTimeInReportNewestDict(quotes));
            // With nothing to look at, today is the answer.
            Assert.Equal(JqbDataCommon.GetCalendarTimeFromYmd(DateTime.Today), JqbGuPiaoTimeClass.JqbGetLastTimeInReportList(new List<ObrivexReport>()));
            Assert.Equal(JqbConstClassWithNoReference.dateTimeToday, JqbGuPiaoTimeClass.JqbGetLastTimeInDayDictThisMonth(new Dictionary<int, Dictionary<uint, ObrivexHistory>> { [1] = new Dictionary<uint, ObrivexHistory>() }));

            // Trading days before today (today not listed counts one more day back), and back again.
            var jiaoYiR = new List<uint> { T(2024, 3, 1), day1, day2 };
            Assert.Equal(2u, JqbGuPiaoTimeClass.GetIndexBeforeThisJiaoYiR(day1 + 40000, jiaoYiR));
            Assert.Equal(day1, JqbGuPiaoTimeClass.GetTimeSatrtFormIndexBeforeThisJiaoYiR(2, jiaoYiR));
        }
    }
}
