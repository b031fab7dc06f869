using System.Collections.Generic;
using Xunit;
using SolbeTix;
using ZendeVo;

namespace Tests.ZendeVo
{
    /// <summary>
    /// A chart row's settings of a plug-in, copied from the catalogue entry on the row's first use
    /// (025's period chart registers each row's plug-in through this before it runs it).
    /// </summary>
    public class ZhiBiaoMoXingInfoDictTests
    {
        [Fact]
        public void DictDictAdd_EachCanvasOfAChartGetsItsOwnSlot()
        {
            var dict = new Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>>();
            ObrivexZhiBiaoMoXingInfoInitAndUpdateHelp.ObrivexZhiBiaoMoXingInfoDictDictAdd(ref dict, "MACD", new ObrivexZhiBiaoMoXingInfoClass { className = "MACD", size = 3 });

            ObrivexZhiBiaoMoXingInfoInitAndUpdateHelp.ObrivexZhiBiaoMoXingInfoDictDictAdd(ref dict, "MACD", "IF1", 1);
            ObrivexZhiBiaoMoXingInfoClass row1 = ObrivexZhiBiaoMoXingInfoInitAndUpdateHelp.ObrivexGetZhiBiaoMoXingInfoFromDictNotRef(dict, "MACD", "IF1", 1);
            row1.size = 9;
            ObrivexZhiBiaoMoXingInfoInitAndUpdateHelp.ObrivexZhiBiaoMoXingInfoDictDictSetValue(ref dict, "MACD", row1, 1, "IF1");

            // A second row of the same chart with the same indicator.
            ObrivexZhiBiaoMoXingInfoInitAndUpdateHelp.ObrivexZhiBiaoMoXingInfoDictDictAdd(ref dict, "MACD", "IF1", 2);
            ObrivexZhiBiaoMoXingInfoClass row2 = ObrivexZhiBiaoMoXingInfoInitAndUpdateHelp.ObrivexGetZhiBiaoMoXingInfoFromDictNotRef(dict, "MACD", "IF1", 2);
            Assert.NotNull(row2);
            Assert.Equal("MACD", row2.className);
            Assert.Equal(3L, row2.size);

            // Adding again leaves a row's own settings as they are.
            ObrivexZhiBiaoMoXingInfoInitAndUpdateHelp.ObrivexZhiBiaoMoXingInfoDictDictAdd(ref dict, "MACD", "IF1", 1);
            Assert.Equal(9L, ObrivexZhiBiaoMoXingInfoInitAndUpdateHelp.ObrivexGetZhiBiaoMoXingInfoFromDictNotRef(dict, "MACD", "IF1", 1).size);
        }
    }
}
