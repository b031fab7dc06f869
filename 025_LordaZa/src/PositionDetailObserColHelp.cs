/*
 * Works out which trading day to show for a position detail row. A position whose type is "Today"
 * takes the current trading day from the shared helper, and any other position keeps its own open
 * date-time string.
 */
using System.Windows;
using System.Windows.Controls;
using ZendeVo;
using ObservableClass;
using SolbeTix;
using CTPInterop;
using ClientMethodClass;
using System.ServiceModel;
using MyLovePingZhongClass;
using LorvaRia;
using System.ServiceModel.Channels;
using System.Windows.Markup;
using System.Windows.Media.Effects;
namespace LordaZa
{
    public class PositionDetailObserColHelp
    {
        /// <summary>
        /// 交易日
        /// </summary>
        public static string TradeDay(ObrivexPostionDetailObservableClassForCtpExtend zhangHaoCangDan)
        {
            string tradingDayFormat = zhangHaoCangDan.OpenDataTime;
            // The comparison is exact and case-sensitive, so a type of "today" keeps the open
            // time.
            if (zhangHaoCangDan.PositionType == "Today")
            {
                tradingDayFormat = TradingDayHelp.TradingDay;
            }
            return tradingDayFormat;
        }
    }
}
