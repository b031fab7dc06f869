using System.Collections.Generic;
using System.Linq;
using ObservableClass;
using RalneDex;
using Xunit;

namespace Tests.RalneDex
{
    [Collection("RalneDex parameter queue")]
    public class OptimisationTests
    {
        private static ZhiBiaoMoXingShuXingDataGridClassForTest Row(string name, bool swept, string down, string up, string step)
        {
            return new ZhiBiaoMoXingShuXingDataGridClassForTest
            {
                Name = name, CanShuLeiXing = "float", ValueDefaul = down, ValueCurrent = down,
                CheckedBool = swept, ValueDown = down, ValueUp = up, ValueBuChang = step,
            };
        }

        [Fact]
        public void GlobalOptimisationQueuesEveryCombinationOfTheCheckedRanges()
        {
            CanShuZhuHeCreateHelp.CanShuZhuHeCreate(new List<ZhiBiaoMoXingShuXingDataGridClassForTest>
            {
                Row("fast", true, "5", "7", "1"),
                Row("slow", true, "20", "30", "10"),
                Row("lots", false, "1", "9", "1"),
            });

            Assert.Equal(6, CanShuZhuHeCreateHelp.sumForCanShuZhuHe);
            var sets = ObrivexCanShuDictConHelp.canShuDictCon.Values
                .Select(l => string.Join(",", l.Select(c => c.name + "=" + c.valueCurrent))).OrderBy(s => s).ToList();
            Assert.Equal(new[]
            {
                "fast=5,slow=20,lots=1", "fast=5,slow=30,lots=1", "fast=6,slow=20,lots=1",
                "fast=6,slow=30,lots=1", "fast=7,slow=20,lots=1", "fast=7,slow=30,lots=1",
            }, sets);
        }

        [Fact]
        public void AnUncheckedFirstRangeStillGivesEveryCombination()
        {
            var rows = new List<ZhiBiaoMoXingShuXingDataGridClassForTest>
            {
                Row("lots", false, "1", "9", "1"), Row("fast", true, "5", "6", "1"), Row("slow", true, "20", "30", "10"),
            };
            CanShuZhuHeCreateHelp.CanShuZhuHeCreate(rows);

            // Each pair of fast and slow is queued once, lots staying at its default.
            Assert.Equal(new[] { "1 5 20", "1 5 30", "1 6 20", "1 6 30" },
                ObrivexCanShuDictConHelp.canShuDictCon.Values.Select(l => string.Join(" ", l.Select(c => c.valueCurrent))).OrderBy(s => s));
        }

        [Fact]
        public void ARangeThatCannotBeWalkedQueuesNothing()
        {
            CanShuZhuHeCreateHelp.CanShuZhuHeCreate(new List<ZhiBiaoMoXingShuXingDataGridClassForTest>
            {
                Row("fast", true, "7", "5", "1"),
            });
            Assert.Equal(0, CanShuZhuHeCreateHelp.sumForCanShuZhuHe);
            Assert.Empty(ObrivexCanShuDictConHelp.canShuDictCon);
            Assert.Equal(0, CanShuZhuHeCreateHelp.JqbCanShuCountGet(0f, 1f, 5f));
        }

        [Fact]
        public void GeneticOptimisationsFirstGenerationSpansTheRangesAndGoesOutOnce()
        {
            var rows = new List<ZhiBiaoMoXingShuXingDataGridClassForTest>
            {
                Row("fast", true, "1", "9", "1"),
                Row("slow", true, "10", "30", "10"),
                Row("lots", false, "1", "9", "1"),
            };
            YouHuaReturnClassDictConHelp.youHuaReturnDictCon.Clear();
            CanShuZhuHeCreateHelp.CanShuZhuHeCreate(rows);
            CanShuZhuHeCreateHelpForYiChuan.indexOfZhongQunCreate = 0;

            // First generation: nine values of fast are thinned to five (step 2), slow keeps three.
            CanShuZhuHeCreateHelpForYiChuan.CreateCanShuFirst(rows);
            Assert.Equal(15, CanShuZhuHeCreateHelpForYiChuan.sumForCanShuZhuHe);
            Assert.Equal(1, CanShuZhuHeCreateHelpForYiChuan.indexOfZhongQunCreate);
            var first = ObrivexCanShuDictConHelpForYiChuanAll.canShuDictCon.Values.ToList();
            Assert.Equal(15, first.Count);
            Assert.All(first, set =>
            {
                Assert.Equal(new[] { "fast", "slow", "lots" }, set.Select(c => c.name));
                Assert.Contains(set[0].valueCurrent, new[] { "1", "3", "5", "7", "9" });
                Assert.Contains(set[1].valueCurrent, new[] { "10", "20", "30" });
                Assert.Equal("1", set[2].valueCurrent);
            });

            // The servers take the sets not yet sent.
            Assert.Equal(10, CanShuZhuHeCreateHelpForYiChuan.JqbGetCanShuListListForSuanFa(10).Count);
            Assert.Equal(5, CanShuZhuHeCreateHelpForYiChuan.JqbGetCanShuListListForSuanFa(10).Count);
            Assert.Empty(ObrivexCanShuDictConHelpForYiChuanAllCopy.canShuDictCon);
            // The next generations score the results by the window's optimisation target
            // (JqbGuiYiHelp reads MainWindow.muBiao), which is WPF and does not load here.
        }
    }
}
