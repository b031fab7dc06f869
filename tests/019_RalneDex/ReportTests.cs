using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using RalneDex;
using Xunit;

namespace Tests.RalneDex
{
    public class ReportTests
    {
        private static OrderMinXiDataGridClass Order(string openClose, float yingKui = 0)
        {
            return new OrderMinXiDataGridClass { OpenClose = openClose, YingKui = yingKui };
        }

        [Fact]
        public void ReportFiguresFollowTheClosedTradesOfTheDetail()
        {
            // Opens count as orders; each close is a trade whose profit moves the balance.
            var orders = new List<OrderMinXiDataGridClass>
            {
                Order("开多"), Order("平多", 300), Order("开空"), Order("平空", 200),
                Order("开多"), Order("平多", -400), Order("开空"), Order("平空", -100), Order("开多"), Order("平多", 500),
            };
            ReportHomeJiShuanHelp.JqbJiShuanSummaryEndValue(10000f, orders);

            Assert.Equal(5, ReportHomeJiShuanHelp.SummaryOrders下单委托开仓总数);
            Assert.Equal(5, ReportHomeJiShuanHelp.SummaryTrades交易总数);
            Assert.Equal(3, ReportHomeJiShuanHelp.ProfitTrades赢利交易总数);
            Assert.Equal(3, ReportHomeJiShuanHelp.LongTrades多单数量);
            Assert.Equal(2, ReportHomeJiShuanHelp.WinLongTrades多单盈利数量);
            Assert.Equal(10500, ReportHomeJiShuanHelp.balanceEnd结束资金, 3);
            Assert.Equal(500, ReportHomeJiShuanHelp.SummaryProfit总净盈利, 3);
            Assert.Equal(1000.0 / 500, ReportHomeJiShuanHelp.ProfitFactor盈亏比, 6);
            Assert.Equal(100, ReportHomeJiShuanHelp.ExpectedPayoff预期盈亏, 6);
            // Peak 10500 then 10100 and 10000: the drawdown is 500 from the peak.
            Assert.Equal(500, ReportHomeJiShuanHelp.MaxDrawdown最大亏损, 3);
            Assert.Equal(500 * 100.0 / 10500, ReportHomeJiShuanHelp.MaxDrawdownPercent最大亏损比例, 6);
            Assert.Equal(0, ReportHomeJiShuanHelp.AbsoluteDrawdown绝对亏损, 3);
            // Two wins in a row (500), two losses in a row (-500).
            Assert.Equal(2, ReportHomeJiShuanHelp.ConProfitTrades1最多连续盈利次数);
            Assert.Equal(500, ReportHomeJiShuanHelp.ConProfit2最多连续盈利金额, 3);
            Assert.Equal(2, ReportHomeJiShuanHelp.ConLossTrades1最多连续亏损次数);
            Assert.Equal(-500, ReportHomeJiShuanHelp.ConLoss2最多连续亏损金额, 3);
            Assert.Equal(60, ReportHomeJiShuanHelp.Profitkoef胜率, 6);

            // The optimisation result copies the same figures.
            YouHuaReturnZiDuanClass ziDuan = YouHuaReturnClassHelp.ObrivexYouHuaReturnZiDuanFuZhi();
            Assert.Equal(5, ziDuan.SummaryTrades交易总数);
            Assert.Equal(500, ziDuan.SummaryProfit总净盈利, 3);
        }

        [Fact]
        public void ReportWithoutTradesOrLossesHasNoRatios()
        {
            ReportHomeJiShuanHelp.JqbJiShuanSummaryEndValue(5000f, new List<OrderMinXiDataGridClass> { Order("开多"), Order("平多", 100) });
            Assert.Equal(0, ReportHomeJiShuanHelp.ProfitFactor盈亏比);
            Assert.Equal(0, ReportHomeJiShuanHelp.MaxDrawdown最大亏损);
            ReportHomeJiShuanHelp.JqbJiShuanSummaryEndValue(5000f, new List<OrderMinXiDataGridClass>());
            Assert.Equal(0, ReportHomeJiShuanHelp.SummaryTrades交易总数);
            Assert.Equal(0, ReportHomeJiShuanHelp.ExpectedPayoff预期盈亏);
            Assert.Equal(5000, ReportHomeJiShuanHelp.balanceEnd结束资金, 3);
        }

        [Fact]
        public void SavedReportFilesReadBack()
        {
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log"));
            string dir = Path.Combine(Path.GetTempPath(), "ralnedex-report-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            ReportHomeJiShuanHelp.JqbJiShuanSummaryEndValue(20000f, new List<OrderMinXiDataGridClass>());

            string settings = Path.Combine(dir, "JqbXmlToSaveFull.xml");
            JqbTestClientLib.JqbSaveToXml(settings, "沪铜", "1440", new DateTime(2024, 1, 2), new DateTime(2024, 6, 3), "自身复盘模型", 1000, 10000, 88, 2.5f, 25f);
            ReportLoadInfoClass info;
            using (var stream = File.OpenRead(settings))
            {
                info = (ReportLoadInfoClass)new DataContractSerializer(typeof(ReportLoadInfoClass)).ReadObject(stream);
            }
            Assert.Equal("沪铜", info.nameToShow);
            Assert.Equal(new DateTime(2024, 6, 3), info.dateTimeEnd);
            Assert.Equal(25f, info.shouXuFeiSum);
            Assert.Equal(20000f, info.balanceStart);

            string detail = Path.Combine(dir, "明细单.xml");
            Serializer.Save(new List<OrderMinXiDataGridClass> { new OrderMinXiDataGridClass { OpenClose = "平多", YingKui = 12.5f, GuiGe = "cu" } }, detail);
            using (var stream = File.OpenRead(detail))
            {
                var back = (List<OrderMinXiDataGridClass>)new DataContractSerializer(typeof(List<OrderMinXiDataGridClass>)).ReadObject(stream);
                Assert.Equal("cu", back[0].GuiGe);
                Assert.Equal(12.5f, back[0].YingKui);
            }

            // The HTML report: the page shipped with the program, filled with the model's name, its end
            // balance and parameters; only the detail page carries the rows (one per trade).
            string page = Path.Combine(Path.GetDirectoryName(typeof(MoXingHtmCreateHelp).Assembly.Location), "resourceHtml", "FilejieShuChengJiaoA.html");
            Directory.CreateDirectory(Path.Combine(dir, "resourceHtml"));
            File.Copy(page, Path.Combine(dir, "resourceHtml", "FilejieShuChengJiaoA.html"));
            MoXingHtmCreateHelp.obrivexAppStartPath = dir;
            MoXingHtmCreateHelp.WriteFile("Ma", "10500", "n:5;", new List<OrderMinXiDataGridClass>
            {
                new OrderMinXiDataGridClass { IndexNumber = 1, OpenClose = "开多", TradePrice = "10", TradeVolume = "1" },
                new OrderMinXiDataGridClass { IndexNumber = 2, OpenClose = "平多", TradePrice = "12", TradeVolume = "1", YingKui = 3 },
                new OrderMinXiDataGridClass { IndexNumber = 3, OpenClose = "开空" },
            }, dir, false);
            string summary = File.ReadAllText(Path.Combine(dir, "jieShu.html"));
            Assert.Contains("<title>Ma</title>", summary);
            Assert.Contains("10500", summary);
            Assert.Contains("n:5;", summary);
            Assert.Contains("display:none;", summary);
            Assert.DoesNotContain("<table>", summary);
            Assert.True(File.Exists(Path.Combine(dir, "duoKongPage5.html")));
            string detail2 = File.ReadAllText(Path.Combine(dir, "benKongMingXi.html"));
            // A row whose price is missing is logged and left out.
            Assert.Matches("<table><tr bgcolor=\"#EBEDFF\"><td>2</td><td>[^<]*</td><td>平多</td><td></td><td>1</td><td>12</td><td>0</td><td>0</td><td>3</td></tr>"
                + "<tr bgcolor=\"\"><td>1</td><td>[^<]*</td><td>开多</td><td></td><td>1</td><td>10</td><td>0</td><td>0</td><td>0</td></tr></table>", detail2);
        }
    }
}
