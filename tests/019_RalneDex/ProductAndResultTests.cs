using System;
using System.Collections.Generic;
using System.IO;
using RalneDex;
using SolbeTix;
using Xunit;

namespace Tests.RalneDex
{
    [Collection("RalneDex parameter queue")]
    public class ProductAndResultTests
    {
        [Fact]
        public void ProductKeysAreCodeNameAndPinyinInitials()
        {
            string pinyin;
            Assert.Equal("HTDP", "沪铜豆粕".JqbGetFirstPinYinForChinese(true, out pinyin));
            Assert.Equal("HTDP", pinyin);
            Assert.Equal("htcu", "沪铜cu".JqbGetFirstPinYinForChinese(false, out pinyin));

            string ename;
            Assert.Equal("沪铜cu1305", "沪铜cu1305".JqbUpper(out ename));
            Assert.Equal("CU1305", ename);
            Assert.Equal(800213, "800213".JqbToInt());
            Assert.Equal(0, "沪铜".JqbToInt());
        }

        [Fact]
        public void SavedTradeDetailOfAResultReadsBackInOrder()
        {
            string file = Path.Combine(Path.GetTempPath(), "ralnedex-order-" + Guid.NewGuid().ToString("N") + ".csv");
            var orders = new List<OrderMinXiDataGridClass>
            {
                new OrderMinXiDataGridClass { IndexNumber = 1, OpenCloseFlag = '0', TradePrice = "3520", TradeVolume = "2", OrderPrice = 3520, OrderVolume = 2, UnitChengShu = 10 },
                new OrderMinXiDataGridClass { IndexNumber = 2, OpenCloseFlag = '1', TradePrice = "3530", TradeVolume = "2", OrderPrice = 3530, OrderVolume = 2, UnitChengShu = 10 },
            };
            OrderMinXicsvReadAndWrite.OrderMinXiListSaveCsv(orders, file);
            List<OrderMinXiDataGridClass> back = OrderMinXicsvReadAndWrite.OrderMinXicsvRead(file);

            Assert.Equal(2, back.Count);
            Assert.Equal(1, back[0].IndexNumber);
            Assert.Equal('0', back[0].OpenCloseFlag);
            Assert.Equal("3520", back[0].TradePrice);
            Assert.Equal(10f, back[1].UnitChengShu);
        }

        [Fact]
        public void TaskTravelsOverTcpWithoutItsFilesWhichArriveOneByOne()
        {
            var pipe = new YouHuaDataBaseNeedForTransPipe
            {
                youHuaBaseInfo = new YouHuaBaseInfo { label = 800213, nameToShow = "沪铜" },
                canShuList = new List<CanShu> { new CanShu { name = "n", valueCurrent = "5" } },
                indexOfTask = 3,
                countOfBytesDict = 2,
                bytesDictForMoXingDllAndHistoryListAll = new Dictionary<string, byte[]> { { "a.dll", new byte[] { 1 } } },
            };
            YouHuaDataBaseNeedForTransTcp tcp = pipe.JqbGetTransInfoForYouHua();
            var received = new YouHuaDataBaseNeedForTransPipe(tcp);

            Assert.Equal(800213, received.youHuaBaseInfo.label);
            Assert.Equal("5", received.canShuList[0].valueCurrent);
            Assert.Equal(3, received.indexOfTask);
            Assert.Equal(2, received.countOfBytesDict);
            Assert.Empty(received.bytesDictForMoXingDllAndHistoryListAll);
        }

        [Fact]
        public void ParameterQueueHandsOutEachSetOnce()
        {
            ObrivexCanShuDictConHelp.canShuDictCon.Clear();
            ObrivexCanShuDictConHelp.ObrivexCanShuListListAdd(new List<List<CanShu>>
            {
                new List<CanShu> { new CanShu { name = "n", valueCurrent = "5" } },
                new List<CanShu> { new CanShu { name = "n", valueCurrent = "6" } },
                new List<CanShu> { new CanShu { name = "n", valueCurrent = "5" } },
            });
            Assert.Equal(2, ObrivexCanShuDictConHelp.canShuDictCon.Count);
            List<List<CanShu>> first = ObrivexCanShuDictConHelp.ObrivexGetCanShuListListToSend(1);
            List<List<CanShu>> rest = ObrivexCanShuDictConHelp.ObrivexGetCanShuListListToSend(1);
            Assert.NotEqual(first[0][0].valueCurrent, rest[0][0].valueCurrent);
            Assert.Empty(ObrivexCanShuDictConHelp.canShuDictCon);
        }

        [Fact]
        public void LanMachinesComeFromTheAddressTableOfWindowsAndLinux()
        {
            string windows = "接口: 192.168.1.5 --- 0x3\r\n  Internet 地址         物理地址              类型\r\n  192.168.1.1           00-1a-2b-3c-4d-5e     动态\r\n";
            string linux = "? (10.0.0.7) at aa:bb:cc:dd:ee:0f [ether] on eth0\n? (10.0.0.9) at <incomplete> on eth0\n";

            List<NeiWangMachineIpAndMac> fromWindows = JqbLoginClass.ParseArpTable(windows);
            List<NeiWangMachineIpAndMac> fromLinux = JqbLoginClass.ParseArpTable(linux);

            var machine = Assert.Single(fromWindows);
            Assert.Equal("192.168.1.1", machine.MachineIP);
            Assert.Equal("00-1A-2B-3C-4D-5E", machine.MachineMAC);
            machine = Assert.Single(fromLinux);
            Assert.Equal("10.0.0.7", machine.MachineIP);
            Assert.Equal("AA-BB-CC-DD-EE-0F", machine.MachineMAC);
        }

        [Fact]
        public void ResultsGridEndsWithTheParametersThatKeyTheResult()
        {
            var result = new YouHuaReturnClass
            {
                youHuaReturnZiDuan = new YouHuaReturnZiDuanClass { SummaryTrades交易总数 = 4, ProfitFactor盈亏比 = 1.5 },
                canShuList = new List<CanShu> { new CanShu { name = "fast", valueCurrent = "5" }, new CanShu { name = "slow", valueCurrent = "20" } },
            };
            System.Data.DataTable table = DataGridChange.YouHuaJieGuoTable(new List<YouHuaReturnClass> { result });

            Assert.Equal("slow", table.Columns[table.Columns.Count - 1].ColumnName);
            object[] row = table.Rows[0].ItemArray;
            Assert.Equal("4", row[table.Columns.IndexOf("SummaryTrades交易总数")]);
            // A double click rebuilds the parameter list from the last columns; it finds the result by that key.
            var fromRow = new List<CanShu>
            {
                new CanShu { name = "fast", valueCurrent = (string)row[row.Length - 2] },
                new CanShu { name = "slow", valueCurrent = (string)row[row.Length - 1] },
            };
            Assert.Equal(YouHuaReturnClassDictConHelp.ObrivexGetKeyForYouHuaReturnDict(result.canShuList), YouHuaReturnClassDictConHelp.ObrivexGetKeyForYouHuaReturnDict(fromRow));
        }
    }
}
