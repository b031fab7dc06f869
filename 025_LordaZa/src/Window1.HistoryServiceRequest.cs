#pragma warning disable 1591

namespace LordaZa
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    using System.Windows.Threading;
    using ZendeVo;
    using System.Windows.Forms;
    using SolbeTix;
    using System.ServiceModel;
    using ObservableClass;
    using AvalonDock;
    using System.Collections.Generic;
    using LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost;
    using SelvoLin;
    using LordaZa.IbLoginSer4;
    using LorvaRia;
    using LordaZa.Service3ForZhuanFaSbujectClient;
    using System.Xml.Serialization;
    using ClientMethodClass;
    using MyLovePingZhongClass;
    using GalleRix;
    using CTPInterop;
    using LordaZa.Service3ForQiHuo;
    using JqbStrtctForTransNew;
    using RenveNix;

    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1
    {
        #region 行情数据方面
        /// <summary>
        /// Requests historical bars for one instrument and period from the source that matches the
        /// quote table's mode (jqbHangqingbiaoStatus): stocks use the stock history service, futures
        /// the futures history services (the broker branch is left out: README). Any exception, such as an unknown period name or a non-numeric
        /// labelForTuXing, is logged and no request is sent.
        /// </summary>
        private void QingQiuDataMethodMul(int label, string labelForTuXing, uint time, string tableName, bool reDrawBool)
        {
            try
            {
                //labelForTuXing代表股票，期货等，现在不予理会，默认是在股票里搞的东西
                if (jqbHangqingbiaoStatus == jqbConstClass.JqbAppNameMiaoJing)
                {
                    if (subscribedForGupiao == true)
                    {
                        // A new client is built on every call and the completion handler is
                        // attached to that instance. It reuses the address and contract of the
                        // stock subscription client, so requests go to the same host the quotes
                        // come from.
                        clientOfService7HistoryDataForGupiao = new LordaZa.Service7History.Service7ForHistoryDateClient();

                        clientOfService7HistoryDataForGupiao.Endpoint.Address = clientofService3SubForGupiao.Endpoint.Address;
                        clientOfService7HistoryDataForGupiao.Endpoint.Contract = clientofService3SubForGupiao.Endpoint.Contract;
                        clientOfService7HistoryDataForGupiao.RequestHistoryDateCompleted += new EventHandler<LordaZa.Service7History.RequestHistoryDateCompletedEventArgs>(clientOfService7HistoryData_RequestHistoryDateCompleted);
                        // The completion handler reads this list by position: index 0 as a string,
                        // index 1 as a bool, index 2 as an int. Adds must stay in this order and
                        // these types, or the casts there throw.
                        List<object> lObject = new List<object>();
                        lObject.Add(labelForTuXing);
                        lObject.Add(reDrawBool);//LIST的second位置上存储是否清图的值
                        if (tableName != null)
                        {
                            // The indexer throws KeyNotFoundException for a period name missing
                            // from the dictionary. The outer catch logs it and sends nothing.
                            // Codes 0 to 5 are stored in the list as 1 to 6, so 0 is never used as
                            // a period code.
                            switch (TimeZhouQiChangLiang.dicTimeZhouQi1[tableName])
                            {
                                case 0://day
                                    {
                                        lObject.Add(1);//list的三个值
                                        clientOfService7HistoryDataForGupiao.RequestHistoryDateAsync(label, time,
                                            tableName,
                                            lObject
                                            );
                                        break;
                                    }
                                case 1://week
                                    {
                                        lObject.Add(2);//list的三个值
                                        clientOfService7HistoryDataForGupiao.RequestHistoryDateAsync(label, time,
                                            tableName,
                                            lObject
                                            );
                                        break;
                                    }
                                case 2://month
                                    {
                                        lObject.Add(3);//list的三个值
                                        clientOfService7HistoryDataForGupiao.RequestHistoryDateAsync(label, time,
                                            tableName,
                                            lObject
                                            );
                                        break;
                                    }
                                case 3:
                                    {
                                        lObject.Add(4);//list的三个值
                                        clientOfService7HistoryDataForGupiao.RequestHistoryDateAsync(label, time,
                                            tableName,
                                            lObject
                                            );
                                        break;
                                    }
                                case 4:
                                    {
                                        lObject.Add(5);//list的三个值
                                        clientOfService7HistoryDataForGupiao.RequestHistoryDateAsync(label, time,
                                            tableName,
                                             lObject
                                            );
                                        break;
                                    }
                                case 5:
                                    {
                                        lObject.Add(6);//list的三个值
                                        clientOfService7HistoryDataForGupiao.RequestHistoryDateAsync(label, time,
                                            tableName,
                                            lObject
                                            );
                                        break;
                                    }
                                // Codes outside 0 to 5 send no request, and the handler is never
                                // called for them.
                                default: break;

                            }
                        }
                    }
                }
                else if (jqbHangqingbiaoStatus == jqbConstClass.JqbAppNameQiHuo)
                {
                    if (subScribedForQihuo == true)
                    {
                        // Unlike the stock branch, this reuses existing clients and attaches no
                        // handler here, so completion for futures depends on how those clients
                        // were set up.
                        List<object> lObject = new List<object>();
                        lObject.Add(labelForTuXing);
                        lObject.Add(reDrawBool);
                        if (tableName != null)
                        {
                            switch (TimeZhouQiChangLiang.dicTimeZhouQi1[tableName])
                            {
                                case 0://day
                                    {
                                        lObject.Add(1);//list的三个值
                                        clientOfService7HistoryDataForQihuo.RequestHistoryDateAsync(label, time,
                                            tableName,
                                            lObject
                                            );
                                        break;
                                    }
                                case 1://week
                                    {
                                        lObject.Add(2);//list的三个值
                                        clientOfService7HistoryDataForQihuo.RequestHistoryDateAsync(label, time,
                                            tableName,
                                            lObject
                                            );
                                        break;
                                    }
                                // Day and week go to clientOfService7HistoryDataForQihuo. Month
                                // and the shorter periods go to clientOfService71ForQiHuoNew.
                                case 2://month
                                    {
                                        lObject.Add(3);//list的三个值
                                        clientOfService71ForQiHuoNew.RequestHistoryDateAsync(label, time,
                                            tableName,
                                            lObject
                                           );
                                        break;
                                    }
                                case 3:
                                    {
                                        lObject.Add(4);//list的三个值
                                        clientOfService71ForQiHuoNew.RequestHistoryDateAsync(label, time,
                                            tableName,
                                            lObject
                                            );
                                        break;
                                    }
                                case 4:
                                    {
                                        lObject.Add(5);//list的三个值
                                        clientOfService71ForQiHuoNew.RequestHistoryDateAsync(label, time,
                                                  tableName,
                                                   lObject
                                                  );
                                        break;
                                    }
                                case 5:
                                    {
                                        lObject.Add(6);//list的三个值
                                        clientOfService71ForQiHuoNew.RequestHistoryDateAsync(label, time,
                                          tableName,
                                           lObject
                                          );
                                        break;
                                    }
                                default: break;

                            }
                        }
                    }
                }
#if OTHER_VERSION
                else if (stateManageRadioBuDataGrid.nowUsingForStock.PanMianTYPE == 3)
                {
                    if (subIbBool == true)
                    {
                        // The broker path gets its reply through the socket, not the WCF
                        // completion handler, so lObject is built but never sent.
                        string sSymbol = ContractIndexForIB.GetSymbol(label);
                        string sEx = ContractIndexForIB.GetEx(this, label, sSymbol);
                        string sPrimaryEx = "";
                        List<object> lObject = new List<object>();
                        lObject.Add(labelForTuXing);
                        lObject.Add(reDrawBool);
                        int tableIndex = 0;
                        // The redraw flag is packed into tableIndex so the reply can be sent to
                        // the right chart and clear mode.
                        int nReDrawInt = 0;
                        if (reDrawBool)
                            nReDrawInt = 1;
                        if (tableName != null)
                        {
                            switch (tableName)
                            {
                                case "day":
                                    {
                                        // tableIndex = chart label * 100 + redraw * 10 + period
                                        // digit, with day = 1, week = 2, month = 3 and 5min = 5.
                                        // For example, labelForTuXing "3" with redraw and day
                                        // gives 311. A label above 9 runs into the hundreds digit
                                        // of the next label.
                                        tableIndex = int.Parse(labelForTuXing) * 100 + nReDrawInt * 10 + 1;
                                        // Clamps the start time so the request never reaches back
                                        // past FromUiPaint.MinHistoryTime.
                                        if (time < FromUiPaint.MinHistoryTime)
                                        {
                                            time = FromUiPaint.MinHistoryTime;
                                        }
                                        string sYestodayOrLater = FromUiPaint.GetYestodayOrLater(time, label);
                                        // "2 D" is the default duration when the instrument
                                        // matches neither case below.
                                        string sDuration = "2 D";
                                        QuoteDataForGridInit qData = ArrayListManageClass.TryGetItemFromDic(label);
                                        if (qData.FuturesLifecycle == "SEHK" || qData.FuturesLifecycle == "TWSE")
                                        {
                                            int nSec = nSecondsPerOneDay;
                                            // Duration is the whole number of nSecondsPerOneDay
                                            // units between now and time, rounded down. For
                                            // example, a gap of 3.7 units gives "3 D". A time
                                            // later than now gives a negative count.
                                            sDuration = (Math.Floor((((long)ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(NowDateTime.Now) - time) * 1.0) / ((long)nSec))).ToString("f0") + " D";
                                        }//hsi,twii
                                        else if (qData.Ex == "CFE" || qData.Ex == "CME")
                                        {
                                            // For CFE and CME the gap is divided by 9 units and
                                            // sent in weeks. For example, a gap of 20 units gives
                                            // floor(20 / 9) = "2 W".
                                            int nSec = 9*nSecondsPerOneDay;
                                            sDuration = (Math.Floor((((long)ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(NowDateTime.Now) - time) * 1.0) / ((long)nSec))).ToString("f0") + " W";                                        
                                        }//mes,mhi,vix
                                        ContractForIB3 contrObj = new ContractForIB3(this, label, sEx, 1, 2);
                                        ClientMethodClass.ClientMethodClass.SocketSend.SendKLineDataRequest(this, tableIndex, contrObj, sYestodayOrLater, sDuration, "1day", sPrimaryEx, 1, 2);
                                        break;
                                    }
                                case "week":
                                    {
                                        tableIndex = int.Parse(labelForTuXing) * 100 + nReDrawInt * 10 + 2;
                                        if (time < FromUiPaint.MinHistoryTime)
                                        {
                                            time = FromUiPaint.MinHistoryTime;
                                        }

                                        // qData is fetched here but not used in this case.
                                        QuoteDataForGridInit qData = ArrayListManageClass.TryGetItemFromDic(label);
                                        ContractForIB3 contrObj = new ContractForIB3(this, label, sEx, 1, 2);
                                        // Week requests ignore time and duration. They always ask
                                        // from two years before now with an empty duration string.
                                        ClientMethodClass.ClientMethodClass.SocketSend.SendKLineDataRequest(this, tableIndex, contrObj, NowDateTime.Now.AddYears(-2).ToString("yyyyMMdd 00:00:00"), "", "1week", sPrimaryEx, 1, 2);
                                        break;
                                    }
                                case "month":
                                    {
                                        tableIndex = int.Parse(labelForTuXing) * 100 + nReDrawInt * 10 + 3;
                                        // In this case and in 5min, the end-date string is built
                                        // from time before the clamp below, so the clamp only
                                        // affects the duration.
                                        string sYestodayOrLater = FromUiPaint.GetYestodayOrLater(time, label);
                                        string sDuration = "2 D";
                                        if (time < FromUiPaint.MinHistoryTime)
                                        {
                                            time = FromUiPaint.MinHistoryTime;
                                        }
                                        QuoteDataForGridInit qData = ArrayListManageClass.TryGetItemFromDic(label);
                                        if (qData.FuturesLifecycle == "SEHK" || qData.FuturesLifecycle == "TWSE")
                                        {
                                            int nSec = nSecondsPerOneDay;
                                            sDuration = (Math.Floor((((long)ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(NowDateTime.Now) - time) * 1.0) / ((long)nSec))).ToString("f0") + " D";
                                        }//hsi,twii
                                        else if (qData.Ex == "CFE" || qData.Ex == "CME")
                                        {
                                            int nSec = 9 * nSecondsPerOneDay;
                                            sDuration = (Math.Floor((((long)ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(NowDateTime.Now) - time) * 1.0) / ((long)nSec))).ToString("f0") + " W";
                                        }
                                        ContractForIB3 contrObj = new ContractForIB3(this, label, sEx, 1, 2);
                                        ClientMethodClass.ClientMethodClass.SocketSend.SendKLineDataRequest(this, tableIndex, contrObj, sYestodayOrLater, sDuration, "1month", sPrimaryEx, 1, 2);
                                        break;
                                    }
                                case "5min":
                                    {
                                        tableIndex = int.Parse(labelForTuXing) * 100 + nReDrawInt * 10 + 5;
                                        string sYestodayOrLater = FromUiPaint.GetYestodayOrLater(time, label);
                                        if (time < FromUiPaint.MinHistoryTime)
                                        {
                                            time = FromUiPaint.MinHistoryTime;
                                        }
                                        string sDuration = "2 D";
                                        QuoteDataForGridInit qData = ArrayListManageClass.TryGetItemFromDic(label);
                                        if (qData.FuturesLifecycle == "SEHK" || qData.FuturesLifecycle == "TWSE")
                                        {
                                            int nSec = nSecondsPerOneDay;
                                            sDuration = (Math.Floor((((long)ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(NowDateTime.Now) - time) * 1.0) / ((long)nSec))).ToString("f0") + " D";
                                        }//hsi,twii
                                        else if (qData.Ex == "CFE" || qData.Ex == "CME")
                                        {
                                            int nSec = 9 * nSecondsPerOneDay;
                                            sDuration = (Math.Floor((((long)ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(NowDateTime.Now) - time) * 1.0) / ((long)nSec))).ToString("f0") + " W";
                                        }
                                        ContractForIB3 contrObj = new ContractForIB3(this, label, sEx, 1, 2);
                                        ClientMethodClass.ClientMethodClass.SocketSend.SendKLineDataRequest(this, tableIndex, contrObj, sYestodayOrLater, sDuration, "5minutes", sPrimaryEx, 1, 2);

                                        break;
                                    }
                                // Other period names, for example "15min", send nothing on the
                                // broker path.
                                default: break;

                            }
                        }
                    }
                }
#endif


                // Posts an empty action to the captured context. Any error it raised would be
                // shown in a message box on the UI thread.
                if (clientOfService7HistoryDataForGupiao != null)
                {
                    m_Context.Post((obj) =>
                    {
                        try
                        {
                        }
                        catch (Exception ae)
                        {
                            System.Windows.MessageBox.Show(ae.ToString());
                        }
                    }, null);
                }
            }
            catch (Exception e)
            {
                LogHelp.LogError(e.ToString());
            }
        }

        /// <summary>
        /// Runs when a stock history request finishes. It updates the status bar only for redraw
        /// requests, so background loads leave the status text alone.
        /// </summary>
        private void clientOfService7HistoryData_RequestHistoryDateCompleted(object sender, LordaZa.Service7History.RequestHistoryDateCompletedEventArgs e)
        {
            try
            {

                // A failed call is only logged. The chart and the status bar stay as they were.
                if (e.Error != null)
                {
                    LogHelp.LogError(e.Error.ToString());
                }
                else
                {
                    byte[] result = e.Result;
                    List<object> lObject = new List<object>();
                    // The list layout is set by the request method: slot 0 holds labelForTuXing,
                    // slot 1 the redraw flag, and slot 2 the period code from 1 to 6. The local
                    // names here follow that order, not their meaning.
                    lObject = (List<object>)e.UserState;
                
                    string tableName = (string)lObject[0];
                    bool reDrawBool = (bool)lObject[1];
                    int label = (int)lObject[2];
                    if (result != null)
                    {
                        // An empty array means the request finished with nothing to draw. The
                        // status reports that loading is over, and parsing is skipped.
                        if (result.Length == 0)
                        {
                            if (reDrawBool)
                            {
                                statusBarLabelForDongTaiZiXun.Content = "looed over. " + DateTime.Now;
                            }
                            return;
                        }
                        else
                        {
                            if (reDrawBool)
                            {
                                statusBarLabelForDongTaiZiXun.Content = "test histories, length: " + result.Length + ", " + DateTime.Now;
                            }
                            // The status bar is set before parsing, so it still shows the byte
                            // count if ReadHistoryFromBytes throws. That exception is logged by
                            // the catch below.
                            JqbRecivedHistoryDataMethodMul(result, tableName, reDrawBool, label);
                        }
                    }
                    else
                    {
                        if (reDrawBool)
                        {
                            statusBarLabelForDongTaiZiXun.Content = "no histories" + DateTime.Now;
                        }
                    }

                }
            }
            catch (Exception a)
            {
                // Exceptions are logged and swallowed, including bad casts from a list laid out
                // differently, so a bad reply never reaches the caller.
                LogHelp.LogError(a.ToString());
            }

        }
        #endregion
    }
}

#pragma warning restore 1591
