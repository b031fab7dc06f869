using System.Collections.Generic;
using OblaRa;
using Xunit;

namespace Tests.OblaRa
{
    public class ObrivexLabelFenLeiTests
    {
        [Fact]
        public void SortsCodesIntoBoardListsAndRecordsTheFlag()
        {
            var flags = new Dictionary<int, bool>();
            var sh = new Dictionary<string, List<int>>();
            var sz = new Dictionary<string, List<int>>();
            foreach (int label in new[] { 600000, 510050, 1, 159901, 600000, 123456 })
                OblaRaHelpForGuPiao.ObrivexLabelFenLei(label, ref flags, ref sh, ref sz);

            // The board names (ConstDefine) are hidden and come back empty, so each market keeps
            // one list under the empty key; a repeated code is not added twice.
            Assert.Equal(new[] { 600000, 510050 }, Assert.Single(sh, kv => kv.Key == "").Value);
            Assert.Equal(new[] { 1, 159901 }, Assert.Single(sz, kv => kv.Key == "").Value);
            Assert.Equal(new Dictionary<int, bool> { [600000] = false, [510050] = true, [1] = false, [159901] = true }, flags);
        }

        [Theory]
        [InlineData(990001, true, true)]
        [InlineData(699999, false, true)]
        [InlineData(900999, true, true)]
        [InlineData(509999, true, true)]
        [InlineData(518999, true, true)]
        [InlineData(580001, true, true)]
        [InlineData(999999, true, false)]
        [InlineData(8999, false, false)]
        [InlineData(200001, false, false)]
        [InlineData(160001, true, false)]
        [InlineData(189999, true, false)]
        [InlineData(150099, true, false)]
        [InlineData(159001, true, false)]
        [InlineData(30001, true, false)]
        public void EachRangeGivesItsMarketAndFlag(int label, bool threeDecimals, bool shanghai)
        {
            var flags = new Dictionary<int, bool>();
            var sh = new Dictionary<string, List<int>>();
            var sz = new Dictionary<string, List<int>>();
            OblaRaHelpForGuPiao.ObrivexLabelFenLei(label, ref flags, ref sh, ref sz);

            Assert.Equal(threeDecimals, flags[label]);
            Assert.Equal(shanghai, sh[""].Contains(label));
            Assert.Equal(!shanghai, sz[""].Contains(label));
        }

        [Theory]
        [InlineData(0)]
        [InlineData(510000)]
        [InlineData(150100)]
        [InlineData(990000)]
        [InlineData(700000)]
        public void CodesOutsideEveryRangeAreLeftOut(int label)
        {
            var flags = new Dictionary<int, bool>();
            var sh = new Dictionary<string, List<int>>();
            var sz = new Dictionary<string, List<int>>();
            OblaRaHelpForGuPiao.ObrivexLabelFenLei(label, ref flags, ref sh, ref sz);

            Assert.Empty(flags);
            Assert.Empty(sh[""]);
            Assert.Empty(sz[""]);
        }
    }
}
