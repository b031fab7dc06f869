using System;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Threading;
using System.Windows.Forms.Integration;
using System.Net.Sockets;
using JqbStrtctForTransNew;
using SolbeTix;
using ObservableClass;
using SelvoLin;
using System.Linq.Expressions;
using TWSLib;
using MyLovePingZhongClass;
using Microsoft.Win32;
using RenveNix;

namespace LordaZa
{
    /// <summary>
    /// Window1.xaml 的交互逻辑
    /// </summary>
    public partial class Window1 : CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback, IbLoginSer4.IMySubscriptionServiceCallback
    {
#if OTHER_VERSION
        /// <summary>
        /// 请求外盘IB分钟历史数据
        /// </summary>
        void JqbWaiPanIbMinOneYuXiaZai(int label, uint startTime, uint endTime, string tableName, bool reDrawBool)
        {
            try
            {
                // When the broker feed is off, minute requests are dropped here with no fallback,
                // unlike the daily request.
                if (subIbBool)
                {
                    string futureSymbol11 = ObrivexGetLeiXinForWaiPan(label);
                    IContract ibContract = JqbGetIContract(label, futureSymbol11);
                    int intLabelForStatus = 0;
                    int reDrawInt32 = 0;
                    if (reDrawBool)
                    {
                        reDrawInt32 = 1;
                    }
                    // Only the "ongoingthistory" table sends a request; any other name does
                    // nothing and logs nothing.
                    switch (tableName)
                    {
                        case "ongoingthistory":
                            intLabelForStatus = JqbIbReqHistoryStatus(label, intLabelForStatus, reDrawInt32);
                            JqbReqIbMinData(label, endTime, futureSymbol11, ibContract, intLabelForStatus);
                            // Newest request goes at the top of the on-screen list.
                            jqbListViewForIbHistoryInfo.Items.Insert(0, "labelForThread: " + intLabelForStatus + " endtimeFlagIntForThread: " + Convert.ToString(endTime) + " dateTimeForThread: " + DateTime.Now.ToString());
                            break;
                    }
                }
            }
            catch (Exception exp)
            {
                // Errors are only written to the console; the caller gets no signal that the
                // request failed.
                Console.WriteLine(exp.ToString());
            }

        }
        private static int JqbIbReqHistoryStatus(int label, int labelForStatus, int reDrawInt32)
        {
            // Same packing for minute requests: label 4 without redraw gives 4*100+0*10+3 = 403.
            // Redraw must stay 0 or 1 so it fits the tens digit.
            labelForStatus = label * 100 + reDrawInt32 * 10 + 3;

            return labelForStatus;
        }
        private static int JqbIbReqHistoryStatusD(int status)
        {
            return status;
        }

        private void JqbReqIbMinData(int label, uint endTime, string leiXin, IContract iContract, int labelForStatus)
        {
            try
            {
                string peridoldNum = "D";
                string barSize = Convert.ToString(JqbtickversionForLabel(label));
                // Only bar sizes "15" and "1" ask for one day of seconds; every other size keeps
                // the duration string "D".
                if (barSize == "15" || barSize == "1")
                {
                    int overOneDay = nSecondsPerOneDay;
                    peridoldNum = overOneDay + " S";
                }
                this.Tws1.reqHistoricalDataEx(labelForStatus, iContract, Convert.ToString(endTime), peridoldNum, "TRADES", JqbIbBarSizeSetting(label, leiXin), 1, 2);
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.ToString());
            }
        }
#endif
        /// <summary>
        ///  外盘IB请求日线图,在打开图表时不需要检查窗口是否打开
        /// </summary>
        /// <param name="reDrawBool">默认为true分析来的必须重画</param>
#if OTHER_VERSION
        public void JqbQingQiuWaiPanDayDataHistoryWhenOpenChartCheckDict(string labelForTuXing, int countOfMonths = 10, bool reDrawBool = true)
        {
            try
            {
                int label = JqbGetLabelFromLabelTuXing(labelForTuXing);
                if (countOfMonths < 1)
                {
                    // Zero or negative month counts fall back to 10 months, so the duration string
                    // never becomes "0M" or negative.
                    countOfMonths = 10;
                }
                if (this.subIbBool)
                {
                    string futureSymbol11 = ObrivexGetLeiXinForWaiPan(label);
                    IContract ibContract = JqbGetIContract(label, futureSymbol11);
                    int intLabelForStatus = 0;
                    int reDrawInt32 = 0;
                    if (reDrawBool)
                    {
                        reDrawInt32 = 1;
                    }
                    // Status code packs label, redraw flag and request kind: label 7 with redraw
                    // gives 7*100+1*10+5 = 715; digit 5 marks a daily request, 3 a minute one.
                    intLabelForStatus = label * 100 + reDrawInt32 * 10 + 5;
                    // Duration is the month count followed by "M", e.g. 10 gives "10M", ending at
                    // the current local time.
                    this.Tws1.reqHistoricalDataEx(intLabelForStatus, ibContract, Convert.ToString(DateTime.Now), Convert.ToString(countOfMonths) + "" + "M", "TRADES", JqbIbBarSizeSetting(label, futureSymbol11), 1, 2);
                    jqbListViewForIbHistoryInfo.Items.Insert(0, "labelForThread: " + intLabelForStatus + " countOfMonthsInt64ForThread: " + countOfMonths);
                }
                else
                {
                    // Without the broker feed, the same span is fetched from the other source as
                    // timestamps from now minus the month count up to now.
                    JqbQingQiuDataByTimeRange(label, labelForTuXing, JqbDateTimeToTimeStamp(DateTime.Now.AddMonths(-countOfMonths)), JqbNowTimeStamp(), reDrawBool);
                }
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.ToString());
            }
        }
#endif
        private void QingQiuDataMethodMul(int label, string labelForTuXing, DateTime dateTime, string tableName, bool reDrawBool = false)
        {
            try
            {
                // The date is turned into a timestamp before the table lookup.
                QingQiuDataMethodMul(label, labelForTuXing, ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(dateTime), tableName, reDrawBool);
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.ToString());
            }
        }
    }
}
