using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.ServiceModel;
using System.Net;
using System.Windows.Interop;
using System.Security.Cryptography;
using System.Security.AccessControl;
using System.Net.NetworkInformation;
using ClientMethodClass;
using System.Security.Cryptography.X509Certificates;
using ZendeVo;
using SolbeTix;
using ObservableClass;

namespace LordaZa
{
    /// <summary>
    /// Window1.xaml 的交互逻辑
    /// </summary>
    public partial class Window1 : 
        CustomWindow, 
        PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback,
        Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback,
        Service3ForQiHuo.IMySubscriptionService3Callback,
        IbLoginSer4.IMySubscriptionServiceCallback
    {
#if OTHER_VERSION
        /// <summary>
        /// Handles one downloaded history text: parses lines into bars keyed by time, passes them
        /// on for charting and logs a summary line. UserState must be a List&lt;Object&gt; holding
        /// an int id then a bool.
        /// </summary>
        void wc_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            try
            {
                lock (jqbLockForRecData)
                {
                  
                    if (e.Error == null && !String.IsNullOrEmpty(e.Result))
                    {
                        List<Object> ml = (List<Object>)e.UserState;
                        String sCodeOrData = "";
                        int iId = (int)ml[0];
                        bool isGoFurther = (bool)ml[1];
                        String sStrOrUrl = e.Result;
                        sStrOrUrl = sStrOrUrl.Replace(@"array([[", "");
                        String[] ssList = sStrOrUrl.Split('\n');
                        Dictionary<uint, ObrivexHistory> aslHis = new Dictionary<uint, ObrivexHistory>();
                        // Walks lines from last to first and stops before index 0, so the first
                        // line is never parsed. Because later lines are read first, a time that
                        // appears twice keeps its last occurrence.
                        for (int i = ssList.Length - 1; i > 0; i--)
                        {
                            String[] ss = ssList[i].Split(',');
                            if (!String.IsNullOrEmpty(ss[0]))
                            {
                                ObrivexHistory myData = new ObrivexHistory();
                                // Each pass assigns the same seven fields, so a line needs at
                                // least seven comma-separated parts or the indexing throws and the
                                // whole batch is dropped in the catch.
                                for (int ic = 0; ic < ss.Length; ic++)
                                {
                                    myData.mtime = System.Convert.ToUInt32(ss[0]);
                                    myData.mfOpen = (float)System.Convert.ToDouble(ss[1]);
                                    myData.mfHigh = (float)System.Convert.ToDouble(ss[2]);
                                    myData.mfLow = (float)System.Convert.ToDouble(ss[3]);
                                    myData.mfClose =(float)System.Convert.ToDouble(ss[4]);
                                    myData.mfVolume =  (float)System.Convert.ToDouble(ss[5]);
                                    myData.mfAmount = (float)System.Convert.ToDouble(ss[6]);
                                }
                                // Skips a bar whose time is already present, so duplicate times
                                // never reach charting.
                                if (!aslHis.ContainsKey(myData.mtime))
                                {
                                    aslHis.Add(myData.mtime, myData);
                                }
                            }
                        }
                        ObrivexRecivedHistoryDataMethodForIb(aslHis.Values.ToList(), iId, sCodeOrData, isGoFurther, 5);
                        // Last() throws on an empty dictionary, for example when every line after
                        // the first is blank; that case ends in the catch after
                        // ObrivexRecivedHistoryDataMethodForIb has already run.
                        jqbListViewForIbHistoryInfo.Items.Insert(0, "今天新历史数量:" + aslHis.Count + "开始时间:" + aslHis.Last().Value.mtime + " 截止时间:" + DateTime.Now);
                    }
                }
            }
            catch(Exception exc)
            {
                CJqbErrorLog.SaveErrorLog(exc.ToString());
            }
            finally
            {
                // Disposes the sender on every path, including errors and empty results, so each
                // WebClient serves one download only.
                WebClient webClient = sender as WebClient;
                if (webClient != null)
                {
                    webClient.Dispose();
                }
            }
        }
#endif
    }
}
