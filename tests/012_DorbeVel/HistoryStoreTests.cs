using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using DorbeVel;
using SolbeTix;
using ZendeVo.UpDownPrice;
using Xunit;

namespace Tests.DorbeVel
{
    public class HistoryStoreTests
    {
        static ObrivexHistory Bar(int minute, float open, float close, float volume)
        {
            uint time = ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(new DateTime(2012, 11, 5, 9, 30, 0).AddMinutes(minute));
            return new ObrivexHistory { mtime = time, mfOpen = open, mfHigh = Math.Max(open, close), mfLow = Math.Min(open, close), mfClose = close, mfVolume = volume };
        }

        [Fact]
        public void ApplyStoresTheImportAndCountsTimesTheStoreHasAlready()
        {
            string label = "apply" + Guid.NewGuid().ToString("N");
            uint zhouQi = 60;
            var first = new List<ObrivexHistory> { Bar(1, 1, 2, 5), Bar(0, 2, 3, 5) };
            LoadHistory.ObrivexHistoryByTableAdd(first, out int repeated, label, ref zhouQi);
            Assert.Equal(0, repeated);

            var second = new List<ObrivexHistory> { Bar(1, 9, 9, 9), Bar(2, 4, 5, 6) };
            LoadHistory.ObrivexHistoryByTableAdd(second, out repeated, label, ref zhouQi);

            // The stored bar wins over the repeated one, and the list comes back as the whole store.
            Assert.Equal(1, repeated);
            Assert.Equal(new[] { 2f, 1f, 4f }, second.Select(h => h.mfOpen));
            Assert.Equal(second.Select(h => h.mtime), LoadHistory.ObrivexHistoryByTableGet(label, 60).Select(h => h.mtime));
        }

        [Fact]
        public void ConvertFoldsTheStoredBarsIntoTheLongerPeriod()
        {
            string label = "7" + new Random().Next(100000, 999999);
            uint zhouQi = 60;
            LoadHistory.ObrivexHistoryByTableAdd(new List<ObrivexHistory> { Bar(0, 1, 2, 5), Bar(1, 2, 4, 5), Bar(5, 4, 3, 1) }, out _, label, ref zhouQi);
            var upDown = new JqbUpDownPrice();
            var source = new List<ObrivexHistory>();
            var converted = new List<ObrivexHistory>();

            upDown.JqbdownPriceHistory(int.Parse(label), 300, 60, 0, ref source);
            Assert.True(upDown.JqbConvertToVarityList(null, ref source, ref converted));

            Assert.Equal(2, converted.Count);
            Assert.Equal(new[] { 1f, 4f, 1f, 4f, 10f }, new[] { converted[0].mfOpen, converted[0].mfHigh, converted[0].mfLow, converted[0].mfClose, converted[0].mfVolume });
            Assert.Equal(0u, converted[1].mtime % 300);
            var none = new List<ObrivexHistory>();
            Assert.False(upDown.JqbConvertToVarityList(null, ref none, ref converted));
        }

        [Fact]
        public void MainContractTableIsReadFromTheLabelsCacheFile()
        {
            int label = new Random().Next(100000, 999999);
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProcessCache", "CacheForDetail");
            Directory.CreateDirectory(dir);
            using (var stream = File.Create(Path.Combine(dir, label + "PremiumDict.jgn")))
                new BinaryFormatter().Serialize(stream, new Dictionary<uint, uint> { { 1352044800u, 3u } });

            Assert.Equal(3u, JqbSerDesHelperByMyself.JqbDesDictionary<uint, uint>(label, "PremiumDict")[1352044800u]);
            Assert.Empty(JqbSerDesHelperByMyself.JqbDesDictionary<uint, uint>(label + 1, "PremiumDict"));
        }
    }
}
