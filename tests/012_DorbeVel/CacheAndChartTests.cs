using System;
using System.Collections.Generic;
using DorbeVel;
using SolbeTix;
using Xunit;

namespace Tests.DorbeVel
{
    public class CacheAndChartTests
    {
        static uint Time(int day, int hour)
        {
            return ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(new DateTime(2012, 11, day, hour, 0, 0));
        }

        [Fact]
        public void ViewedBarsAreCachedUnderTheirDayAndALaterBarReplacesItsTime()
        {
            var cache = new Dictionary<uint, Dictionary<uint, ObrivexHistory>>();

            cache.JqbToAddAsingNewDict(new List<ObrivexHistory> { new ObrivexHistory { mtime = Time(5, 1), mfClose = 1 }, new ObrivexHistory { mtime = Time(5, 23), mfClose = 2 } });
            cache.JqbToAddAsingNewDict(new List<ObrivexHistory> { new ObrivexHistory { mtime = Time(5, 1), mfClose = 3 }, new ObrivexHistory { mtime = Time(6, 0), mfClose = 4 } });

            Assert.Equal(new[] { Time(5, 0), Time(6, 0) }, cache.Keys);
            Assert.Equal(3f, cache[Time(5, 0)][Time(5, 1)].mfClose);
            Assert.Equal(2, cache[Time(5, 0)].Count);
        }

        [Fact]
        public void ChartRefreshKeysAPointByItsDay()
        {
            Assert.Equal(20121105u, ObrivexTimeHelpClass.ObrivexTimeToTimeToDateKeyLongReverse(Time(5, 23)));
            var newestFirst = new Dictionary<uint, int> { { Time(6, 0), 0 }, { Time(1, 0), 0 } };
            Assert.Equal(Time(4, 0), ObrivexTimeHelpClass.ObrivexTimeToTimeToDateKeyLong(newestFirst, 2));
        }
    }
}
