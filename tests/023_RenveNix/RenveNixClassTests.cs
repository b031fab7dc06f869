using System;
using System.Collections.Generic;
using System.Linq;
using MyLovePingZhongClass;
using ObrivexQiHuoClass;
using RenveNix;
using SolbeTix;
using Xunit;

namespace Tests.RenveNix
{
    public class RenveNixClassTests
    {
        static readonly DateTime Day = new DateTime(2024, 3, 4);

        // Seconds since 1970 of a Beijing (UTC+8) wall-clock time.
        static uint At(DateTime day, int h, int mi, int s) => (uint)(day.AddHours(h).AddMinutes(mi).AddSeconds(s) - new DateTime(1970, 1, 1, 8, 0, 0)).TotalSeconds;

        static ObrivexReport Tick(uint time, float price, float volume) => new ObrivexReport { mlabel = 600000, mtime = time, mfNewPrice = price, mfVolume = volume, mfAmount = volume * 10, mfOpen = 9, mfHigh = 13, mfLow = 8 };

        static object[] Fields(ObrivexHistory h) => new object[] { h.mtime, h.mfOpen, h.mfHigh, h.mfLow, h.mfClose, h.mfVolume };

        [Fact]
        public void TicksBuildMinuteBarsAndHandOnFinishedOnes()
        {
            var finished = new List<ObrivexHistoryGuoDu>();
            var helpers = new Dictionary<int, ObrivexFenZhongDateCreateHelpClass>();
            var bars = new Dictionary<int, List<ObrivexHistory>>();
            var ticks = new List<ObrivexReport>
            {
                Tick(At(Day, 9, 30, 20), 10, 100), Tick(At(Day, 9, 30, 40), 12, 150), Tick(At(Day, 9, 30, 50), 9, 170), Tick(At(Day, 9, 30, 59), 11, 200),
                Tick(At(Day, 9, 31, 5), 11.5f, 210),
                Tick(At(Day, 9, 29, 0), 0, 220),          // no price: skipped
                Tick(At(Day.AddDays(-1), 14, 0, 0), 20, 1), // an earlier day: skipped
            };
            RenveNixClass.ObrivexObrivexReportDataToMinuteOneForServer(ticks, finished, true, helpers, bars, 60, 0.0001f, Day);

            // A bar's time is cut to a quarter minute of its first tick.
            var done = Assert.Single(finished);
            Assert.Equal(new object[] { 600000, At(Day, 9, 30, 15), 10f, 12f, 9f, 11f, 200f, 2000f }, new object[] { done.mlabel, done.mtime, done.mfOpen, done.mfHigh, done.mfLow, done.mfClose, done.mfVolume, done.mfAmount });
            Assert.Equal(new object[] { At(Day, 9, 31, 0), 11.5f, 11.5f, 11.5f, 11.5f, 210f }, Fields(bars[600000].Single()));

            // The futures builder takes the settlement price as the amount.
            var qiHuo = new List<ObrivexQiHuo> { new ObrivexQiHuo { mlabel = 800205, mtime = At(Day, 9, 0, 3), mfNewPrice = 50000, mfVolume = 5, settlePrice = 49990 } };
            RenveNixClass.ObrivexObrivexReportDataToMinuteOneForServer(qiHuo, finished, true, helpers, bars, 60, 0.0001f, Day);
            Assert.Equal(new object[] { At(Day, 9, 0, 0), 50000f, 5f, 49990f }, new[] { bars[800205].Single() }.SelectMany(b => new object[] { b.mtime, b.mfClose, b.mfVolume, b.mfAmount }));
        }

        [Fact]
        public void ReportsBuildOneBarPerDay()
        {
            var days = new Dictionary<int, List<ObrivexHistory>>();
            var watched = new Dictionary<int, MyLovePingZhong>();
            var reports = new List<ObrivexReport> { Tick(At(Day, 10, 0, 0), 10, 100), Tick(At(Day, 14, 0, 0), 11, 300), Tick(At(Day.AddDays(1), 9, 31, 0), 12, 50) };
            // Off the server only watched labels count.
            RenveNixClass.ObrivexObrivexReportDateToOneDayZhouQiDateForServer(reports, false, watched, days, 86400, 0.0001f);
            Assert.Empty(days);

            watched[600000] = new MyLovePingZhong();
            RenveNixClass.ObrivexObrivexReportDateToOneDayZhouQiDateForServer(reports, false, watched, days, 86400, 0.0001f);
            Assert.Equal(new[] { At(Day, 0, 0, 0), At(Day.AddDays(1), 0, 0, 0) }, days[600000].Select(b => b.mtime));
            Assert.Equal(new object[] { At(Day, 0, 0, 0), 9f, 13f, 8f, 11f, 300f }, Fields(days[600000][0]));
        }
    }
}
