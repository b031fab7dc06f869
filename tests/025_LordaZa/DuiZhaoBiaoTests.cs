using System.Collections.Generic;
using System.Linq;
using LordaZa;
using Xunit;

namespace Tests.LordaZa
{
    public class DuiZhaoBiaoTests
    {
        /// <summary>
        /// The continuous-contract table the server sends (Window1.FuturesHistoryReplies): an incoming month replaces the stored one
        /// for the same key, stored keys stay, and the table is in key order, so its last entry is the current main
        /// contract the label lists read.
        /// </summary>
        [Fact]
        public void ServerTableUpdate_IncomingWins_NewestLast()
        {
            const int label = 790321;
            DuiZhaoBiao.obrivexZhuLiDuiZhaoBiaoDictDict[label] = new Dictionary<uint, uint> { { 2406, 2409 }, { 2401, 2405 } };

            DuiZhaoBiao.DuiZhaoBiaoUpdateForRecNew(new Dictionary<int, Dictionary<uint, uint>>
            {
                { label, new Dictionary<uint, uint> { { 2403, 2406 }, { 2406, 2410 } } }
            });

            Dictionary<uint, uint> table = DuiZhaoBiao.obrivexZhuLiDuiZhaoBiaoDictDict[label];
            Assert.Equal(new uint[] { 2401, 2403, 2406 }, table.Keys.ToArray());
            Assert.Equal(new uint[] { 2405, 2406, 2410 }, table.Values.ToArray());
        }
    }
}
