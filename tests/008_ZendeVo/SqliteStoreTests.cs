using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;
using SolbeTix;
using ObrivexQiHuoClass;
using ZendeVo;

namespace Tests.ZendeVo
{
    public class SqliteStoreTests
    {
        private static readonly Random random = new Random();

        private static ObrivexHistory Bar(uint time, float close)
        {
            return new ObrivexHistory { mtime = time, mfOpen = close - 1, mfHigh = close + 2, mfLow = close - 2, mfClose = close, mfVolume = 10, mfAmount = 100 };
        }

        [Fact]
        public void MarketData_CreateInsertUpdateSelectDelete()
        {
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log"));
            int label;
            lock (random) { label = random.Next(1, 799999); }
            Assert.True(SqliteHelp.CreateDbAndTableForThree(label));
            Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataBase", label + SqliteHelp.tableNameForDayOneForGuPiao + ".db")));

            SqliteHelp.InsertTrans(label, SqliteHelp.tableNameForMinuteOne, null,
                new List<ObrivexHistory> { Bar(60, 10), Bar(120, 11), Bar(180, 12), Bar(240, 13) }, null, null);
            Assert.Equal(4, SqliteHelp.SelectCount(label, SqliteHelp.tableNameForMinuteOne));

            var newest = new List<ObrivexHistory>();
            SqliteHelp.SelectNewestItems(label, 2, SqliteHelp.tableNameForMinuteOne, null, newest, null, null);
            Assert.Equal(new uint[] { 180, 240 }, newest.Select(b => b.mtime));

            var range = new List<ObrivexHistory>();
            SqliteHelp.SelectWhereSort(label, 120, 180, SqliteHelp.tableNameForMinuteOne, null, range, null, null);
            Assert.Equal(new float[] { 11, 12 }, range.Select(b => b.mfClose));

            SqliteHelp.DeleteWhere(label, 60, 120, SqliteHelp.tableNameForMinuteOne);
            var left = new List<ObrivexHistory>();
            SqliteHelp.SelectAllSort(label, SqliteHelp.tableNameForMinuteOne, null, left, null, null);
            Assert.Equal(new uint[] { 180, 240 }, left.Select(b => b.mtime));

            // A day bar not stored yet is inserted; the same day again is updated in place.
            SqliteHelp.UpdateTrans(label, SqliteHelp.tableNameForDayOneForGuPiao, Bar(86400, 20), null);
            SqliteHelp.UpdateTrans(label, SqliteHelp.tableNameForDayOneForGuPiao, Bar(86400, 25), null);
            var days = new List<ObrivexHistory>();
            SqliteHelp.SelectAllSort(label, SqliteHelp.tableNameForDayOneForGuPiao, null, null, days, null);
            Assert.Single(days);
            Assert.Equal(86400u, days[0].mtime);
            Assert.Equal(25f, days[0].mfClose);
            Assert.Equal(27f, days[0].mfHigh);
        }

        [Fact]
        public void FuturesDayBars_InsertedAndReadBack()
        {
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log"));
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataBase"));
            int label;
            lock (random) { label = random.Next(1, 799999); }
            SqliteHelp.InsertTrans(label, SqliteHelp.tableNameForDayOneForQiHuo, null, null, null, new List<ObrivexQiHuoDayClass>
            {
                new ObrivexQiHuoDayClass { mtime = 86400, mfOpen = 10, mfVolume = 5, openInterest = 70, settlePrice = 11, closePrice = 12 },
                new ObrivexQiHuoDayClass { mtime = 172800, mfOpen = 20, mfVolume = 6, openInterest = 80, settlePrice = 21, closePrice = 22 },
            });
            var days = new List<ObrivexQiHuoDayClass>();
            SqliteHelp.SelectAllSort(label, SqliteHelp.tableNameForDayOneForQiHuo, null, null, null, days);
            Assert.Equal(new[] { "86400 10 5 70 11 12", "172800 20 6 80 21 22" },
                days.Select(d => d.mtime + " " + d.mfOpen + " " + d.mfVolume + " " + d.openInterest + " " + d.settlePrice + " " + d.closePrice));
        }
    }
}
