using System;
using System.Collections.Generic;
using System.Windows;

namespace RalneDex
{
    /// <summary>
    /// 一次回测的状态: 所测品种、手续费、委托与成交编号、权益点和日志, 以及报告的保存
    /// </summary>
    public class JqbTestClientLib
    {
        public static string nameToShow = "";
        public static int jiaoYiCode;
        public static string pinZhong = "";
        public static float dunShuMeiShou = 1;
        public static float shouXuFeiMeiShou;
        public static float danwei;
        public static int orderRef = 1;
        public static int orderSysId = 1;
        public static int tradeId = 1;
        public static int orderWeiTuoId = 1;
        public static float closeProfit;
        public static List<ObrivexDateTimeBalanceClass> jqbBalanceList = new List<ObrivexDateTimeBalanceClass>();
        public static List<LogDataGridClass> jqbLogDataList = new List<LogDataGridClass>();

        /// <summary>过期时停用窗口, 随后程序退出</summary>
        public static void IsShutDownComputer(Window window)
        {
            window.IsEnabled = false;
        }

        /// <summary>回测(复盘)的起始资金: 最近一次统计报告的起始资金</summary>
        public static float JqbFuPanBalanceStart()
        {
            return (float)ReportHomeJiShuanHelp.InitialDeposit起始资金;
        }

        /// <summary>把报告的设置写成XML(ReportLoadInfoClass 的字段)</summary>
        public static void JqbSaveToXml(string fileName, string nameToShow, string zhouQiString, DateTime dateTimeStar, DateTime dateTimeEnd,
            string fuPanMoXing, float volForData, float volForTick, float zhiLiangData, float shouXuFeiMeiShou, float shouXuFeiSum)
        {
            var info = new ReportLoadInfoClass
            {
                nameToShow = nameToShow,
                zhouQiString = zhouQiString,
                dateTimeStar = dateTimeStar,
                dateTimeEnd = dateTimeEnd,
                fuPanMoXing = fuPanMoXing,
                volForData = volForData,
                volForTick = volForTick,
                zhiLiangData = zhiLiangData,
                shouXuFeiMeiShou = shouXuFeiMeiShou,
                shouXuFeiSum = shouXuFeiSum,
                balanceStart = JqbFuPanBalanceStart(),
                dateTimeCreate = DateTime.Now,
            };
            Serializer.Save(info, fileName);
        }
    }
}
