using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
using System.IO.IsolatedStorage;
using System.Net;
using SolbeTix;
using ObservableClass;
using AvalonDock;
using System.ServiceModel;//wcf using
using System.ServiceModel.Description;//wcf using

using System.Windows.Resources;//加载外部Uri资源
using System.Windows.Navigation;//窗口跳转对象
using System.ComponentModel;//异步加载Uri资源
using System.Windows.Interop;//用于加载外部窗口
using System.Diagnostics;//用于启动外部可执行程序

using Microsoft.Win32; //打开、保存文件用头文件
using LordaZa.IbLoginSer4;
using LordaZa.Service3ForQiHuo;
using CTPInterop;
using LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost;
using MyLovePingZhongClass;
using System.Collections.Concurrent;
using SelvoLin;
using System.ServiceModel.Channels;
using System.Web;
using System.Windows.Threading;
using System.Diagnostics.Eventing;
using ClientMethodClass;
namespace LordaZa
{
    /// <summary>
    /// Window1.xaml 的交互逻辑
    /// </summary>
    public partial class Window1 : CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, IbLoginSer4.IMySubscriptionServiceCallback, Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback        
    {
        #region 回调接口

#if OTHER_VERSION
        // Uncalled MSN currency-history request of another version (README, "Left out of the build"):
        // smsQuoteTzThread, HuiTuProcesserOfNormalMarket and uint.ToLocalTimeTime exist nowhere.
        public void JqbReqMsnHistoryCurrencyData(int label, string labelForYahoo, string startMonth, string startDay, string startYear, string endMonth, string endDay, string endYear,bool reDrawBool)
        {
            try
            {
                string requesturi = smsQuoteTzThread + "d=v1&s=" + labelForYahoo + "+Interval+Data";
                // A non-numeric startYear makes Convert.ToInt32 throw, and the outer catch logs it
                // without sending a request.
                if (Convert.ToInt32(startYear) < 2000)
                {
                    // Any start before 2000 is moved to 2000-01-01, so a request for 1995-06-15
                    // asks from 2000-01-01 instead.
                    startYear = "2000";
                    startMonth = "01";
                    startDay = "01";
                }
                requesturi = requesturi + "&a=" + startDay + "&b=" + startMonth + "&c=" + startYear + "&d=" + endDay + "&e=" + endMonth + "&f=" + endYear + "&g=d";
                WebClient wcMsn = new WebClient();
                try
                {
                    Uri uriMsn = new Uri(requesturi);
                    wcMsn.DownloadStringCompleted += new System.Net.DownloadStringCompletedEventHandler(wcMsn_DownloadStringCompleted);
                    // The order of Tag entries is a contract with wcMsn_DownloadStringCompleted,
                    // which casts index 0 to int and index 1 to bool.
                    List<object> Tag = new List<object>();
                    Tag.Add(label);
                    Tag.Add(reDrawBool);                   
                    wcMsn.DownloadStringAsync(uriMsn, Tag);
                }
                catch (System.Net.WebException wex)
                {
                    CJqbErrorLog.SaveErrorLog(wex.ToString());
                }
                finally
                {
                    wcMsn.Dispose();
                }
            }
            catch (Exception ex)
            {
                CJqbErrorLog.SaveErrorLog(ex.ToString());
            }
        }

        private void wcMsn_DownloadStringCompleted(object sender, System.Net.DownloadStringCompletedEventArgs e)
        {
            try
            {
                // Parsing and handing bars to the chart run under jqbLockForRecData, so they are
                // serialized with other code holding that lock.
                lock (jqbLockForRecData)
                {
                    // A cancelled or failed download leaves the chart and status bar untouched,
                    // while the WebClient is still disposed in finally.
                    if (!e.Cancelled && e.Error == null)
                    {
                        List<object> parms = new List<object>();
                        // UserState is the Tag list built in JqbReqMsnHistoryCurrencyData, so
                        // index 0 must stay the int label and index 1 the bool redraw flag.
                        parms = (List<object>)(e.UserState);
                        string s = "";
                        int label = (int)parms.ElementAt(0);
                        bool reDrawBool = (bool)parms.ElementAt(1);
                        string ss = e.Result;
                        // Carriage returns are removed before splitting on '\n', so CRLF and LF
                        // replies both give clean fields.
                        ss = ss.Replace("\r", "");
                        string[] alines = ss.Split('\n');
                        Dictionary<uint, SolbeTix.ObrivexHistory> jqbHistoryDicTmp = new Dictionary<uint, ObrivexHistory>();
                        // Walks from the last line down to index 5, so the first five lines are
                        // never parsed as rows, and rows are read in reverse file order.
                        for (int i = alines.Length - 1; i > 4; i--)
                        {
                            string[] afields = alines[i].Split(',');
                            // Blank lines, such as the one left after a trailing newline, split
                            // into a single empty field and are skipped here.
                            if (afields[0] != "")
                            {
                                
                                ObrivexHistory jqbHistoryTmp = new ObrivexHistory();
                                for (int j = 0; j < afields.Length; j++)
                                {
                                    jqbHistoryTmp.mtime = Convert.ToUInt32(afields[0]);
                                    jqbHistoryTmp.mfOpen = Convert.ToDouble(afields[1]);
                                    jqbHistoryTmp.mfHigh = Convert.ToDouble(afields[2]);
                                    jqbHistoryTmp.mfLow = Convert.ToDouble(afields[3]);
                                    jqbHistoryTmp.mfClose = Convert.ToDouble(afields[4]);
                                    jqbHistoryTmp.mfVolume = Convert.ToDouble(afields[5]);
                                }
                                // Rows sharing a timestamp keep the first one read, which under
                                // the reverse walk is the one nearer the end of the file.
                                if (!jqbHistoryDicTmp.ContainsKey(jqbHistoryTmp.mtime))
                                {
                                    jqbHistoryDicTmp.Add(jqbHistoryTmp.mtime, jqbHistoryTmp);
                                }
                            }
                        }//相等于 ObrivexHistory jqbHistoryDtlTmp in jqbHistoryDicTmp.Values
                        HuiTuProcesserOfNormalMarket(this, jqbHistoryDicTmp.Values.ToList(), label, s, reDrawBool, 5);
                        // The status text reports the parsed row count, the time of the last
                        // dictionary key, and the current local time.
                        statusBarLabelForDongTaiZiXun.Content = "数据接进来了，当前数据：" + jqbHistoryDicTmp.Count + "条，开始：" + jqbHistoryDicTmp.Last().Key.ToLocalTimeTime() + "，结束：" + DateTime.Now;
                    }
                }
            }
            catch (Exception ex)
            {
                CJqbErrorLog.SaveErrorLog(ex.ToString());
            }
            finally
            {
                // The sender is disposed whether or not parsing succeeded.
                WebClient wc = sender as WebClient;
                if (wc != null)
                    wc.Dispose();
            }
        }

       
#endif
        #endregion
        #region 画图滑动处理        
        private DrawCommand _drawcommand;
        // The drawing pane's tool buttons, the shape being drawn and the pen.
        private List<ToggleButton> FunctionBtns;
        private DrawData drawdata;
        private DataDefines datadefines;

        private DrawCommand drawcommand
        {
            get
            {
                return _drawcommand;
            }
            set
            {
                _drawcommand = value;
            }
        }

        public void JqbHuiTuInit()
        {
            try
            {
                FunctionBtns = new List<ToggleButton>();
                foreach (var item in stackPanelForHuiTu.Children)//←←画图所用的←←
                {
                    FrameworkElement fe = (FrameworkElement)item;
                    if (fe is ToggleButton)
                    {
                        FunctionBtns.Add(fe as ToggleButton);
                        (fe as ToggleButton).Checked += Page_Checked;
                    }
                }
                // The drawing state starts with no tool selected until a tool button is checked.
                drawdata = new DrawData(); drawcommand = DrawCommand.dcNone; datadefines = new DataDefines();
            }
            catch (Exception ex)
            {
                CJqbErrorLog.SaveErrorLog(ex.ToString());
            }
        }

        public void JqbMouseEventForHuiTu(string labelForTuXing)
        {
            try
            {
                // Only the first canvas registered under labelForTuXing receives mouse handlers,
                // and each call adds another set of handlers.
                for (int i = 0; i < 1; i++)
                    {
                        canvansList[labelForTuXing][i].MouseLeftButtonDown += new MouseButtonEventHandler(drawcanvas_MouseLeftButtonDown);
                        canvansList[labelForTuXing][i].MouseLeftButtonUp += new MouseButtonEventHandler(drawcanvas_MouseLeftButtonUp);
                        canvansList[labelForTuXing][i].MouseMove += new MouseEventHandler(drawcanvas_MouseMove);
                    }
            }
            catch (Exception ex)
            {
                CJqbErrorLog.SaveErrorLog(ex.ToString());
            }
        }
        private void Page_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Unchecking every other tool button makes the drawing tools mutually exclusive.
                foreach (ToggleButton btn in FunctionBtns)
                    if (btn != sender)
                        btn.IsChecked = false;

                // A Tag matching none of the names below leaves drawcommand unchanged.
                string Flag = (sender as ToggleButton).Tag.ToString();
                if (Flag == "line")
                    drawcommand = DrawCommand.dcLine; 
                if (Flag == "Ellipse")
                    drawcommand = DrawCommand.dcEllipse; 
                if (Flag == "Rectangle")
                    drawcommand = DrawCommand.dcRectangle; 
                if (Flag == "ink")
                    drawcommand = DrawCommand.dcInk;
                if (Flag == "LineKeHuDuan")
                    drawcommand = DrawCommand.dcZhiXian; 
            }
            catch (Exception ex)
            {
                CJqbErrorLog.SaveErrorLog(ex.ToString());
            }
        }
        #endregion 画图滑动处理结束 

    }
}
