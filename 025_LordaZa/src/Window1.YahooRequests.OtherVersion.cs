    using SolbeTix;
    using ObservableClass;
    using System;
    using System.Collections.Generic;
    using System.Data.OleDb;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Security;
    using System.Runtime.Serialization.Json;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Security;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Forms;
    using System.Windows.Media.Media3D;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Collections.Concurrent;

    using SelvoLin;
    using ObrivexQiHuoClass;


    using ObservableClass;
    using EldeLio;

namespace LordaZa
{
    public partial class Window1 : CustomWindow, LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback, LordaZa.IbLoginSer4.IMySubscriptionServiceCallback
    {

#if OTHER_VERSION
        public void JqbRequestYahooRealData(string label, string labelForYahoo)
        {
            WebClient webClientRequestYahooRealData = new WebClient();
            try
            {
                string baseUrlRequestYahooRealData = ConstStringWillUsedInProgram.jqbYahooQuoteHead
                    + labelForYahoo;

                Uri urlRequestYahooRealData = new Uri(baseUrlRequestYahooRealData);
                webClientRequestYahooRealData.DownloadStringCompleted += new DownloadStringCompletedEventHandler(web_DownloadStringCompleted);

                webClientRequestYahooRealData.DownloadStringAsync(urlRequestYahooRealData, label);

            }
            catch (WebException e)
            {
                CJqbErrorLog.SaveErrorLog(e.ToString());
            }
            finally
            {
                webClientRequestYahooRealData.Dispose();
            }

        }
#endif

#if OTHER_VERSION
        private void web_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            try
            {
                // Completions can arrive for several requests. The lock stops them from updating
                // the shared dictionaries and collections at the same time.
                lock (jqbLockForRecData)
                {
                    if ((!e.Cancelled) && (e.Error == null))
                    {
                        string strLable = Convert.ToString(e.UserState);
                        // UserState carries the label string passed to DownloadStringAsync. Text
                        // that is not numeric throws a FormatException here, which the outer catch
                        // logs, so the quote is dropped.
                        int jqbLabelTmp = Convert.ToInt32(e.UserState);
                        XmlReaderSettings quoteReaderSettings = new XmlReaderSettings();
                        // Prohibiting DTDs and clearing the resolver keeps the downloaded XML from
                        // pulling in entities or external resources during deserialization.
                        quoteReaderSettings.DtdProcessing = DtdProcessing.Prohibit;
                        quoteReaderSettings.XmlResolver = null;
                        Quote quote = (Quote)new XmlSerializer(typeof(Quote)).Deserialize(XmlReader.Create(new StringReader((string)e.Result), quoteReaderSettings));

                        

                        DateTime dt = DateTime.UtcNow;
                        // The stored timestamp is taken 20 hours before the current UTC time, not
                        // at the moment of receipt.
                        UInt32 time_utc_t = ObrivexConvert.JqbTimeNowNumber(dt.AddHours(-20));
                        float newPricexxx = (float)quote.Open;


                        // An open price below jqbYunXuWuCha is discarded before any grid or table
                        // is touched, so nothing is updated for it.
                        if (newPricexxx < jqbYunXuWuCha)
                        {
                            return;
                        }
                        if (jqbPanKouLabelDateDictOfObsColl.ContainsKey(strLable))
                        {
                            JqbLabelRealDateClass jqbLabelRealDateDpoj = jqbPanKouLabelDateDictOfObsColl[strLable][0];
                            jqbLabelRealDateDpoj.JqbNewPre = newPricexxx.ToString();
                        }

                        this.JqbYahooGengXingWangGe(jqbLabelTmp, (float)newPricexxx);

                        // A true flag writes into the report table and a false one into the
                        // futures table. In both, an entry is created the first time a label is
                        // seen and then overwritten with the newest time and price.
                        if (Utilities.JqbIsQiHuoOrGuPiaoByLable((int)jqbLabelTmp))
                        {
                            if (!jqbReportStuctsAllNewestDictionary.ContainsKey(jqbLabelTmp))
                            {
                                jqbReportStuctsAllNewestDictionary.Add(jqbLabelTmp, new ObrivexReport());
                            }
                            jqbReportStuctsAllNewestDictionary[jqbLabelTmp].mtime = time_utc_t;
                            jqbReportStuctsAllNewestDictionary[jqbLabelTmp].mfNewPrice = newPricexxx;
                        }
                        else
                        {
                            if (!jqbQihuoAllNewestDict.ContainsKey(jqbLabelTmp))
                            {
                                jqbQihuoAllNewestDict.Add(jqbLabelTmp, new ObrivexQiHuo());
                            }
                            jqbQihuoAllNewestDict[jqbLabelTmp].mtime = time_utc_t;
                            jqbQihuoAllNewestDict[jqbLabelTmp].mfNewPrice = newPricexxx;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                CJqbErrorLog.SaveErrorLog(err.ToString());
            }
            finally
            {
                // Each completed request disposes its own WebClient, whether or not parsing
                // succeeded.
                WebClient webClientTmpRealData = sender as WebClient;
                if (webClientTmpRealData != null)
                {
                    webClientTmpRealData.Dispose();
                }
            }
        }
#endif

#if OTHER_VERSION
        public void JqbYahooGengXingWangGe(int label, float newPrice)
        {
            try
            {
                // Only the grid that matches the current subscription type is updated. For any
                // other status, the price is not shown.
                if (this.jqbHangqingbiaoStatus == ConstStringWillUsedInProgram.jqbWSubscribeReqType)
                {
                    if (jqbLabelListForShowTmp.Contains(label))
                    {
                        // A position in jqbLabelListForShowTmp must match the same position in the
                        // grid collection for the current subscription type. Otherwise the price
                        // lands on another row.
                        int index = jqbLabelListForShowTmp.IndexOf(label);
                        jqbGridViewObservableCollection[index].JqbNewPre = newPrice;

                    }
                }
                if (this.jqbHangqingbiaoStatus == ConstStringWillUsedInProgram.jqbQWSubscribeReqType)
                {
                    if (jqbLabelListForShowTmp.Contains(label))
                    {
                        int index = jqbLabelListForShowTmp.IndexOf(label);
                        jqbGridViewObserCollForQihuo[index].JqbNewPre = newPrice;
                    }
                }
            }
            catch (Exception X)
            {
                CJqbErrorLog.SaveErrorLog(X.ToString());
            }
        }
#endif

#if OTHER_VERSION
        public void JqbRequestYahooHistoryDayData(int label, string labelForTuXing, uint startTime, uint endTime, bool reDrawBool)
        {
            try
            {
                
                // 604800 is the number of seconds in one week. If the end is more than a week past
                // now, or either bound is under one week, the range is replaced with the last year
                // up to now.
                if ((endTime > (ObrivexConvert.JqbDateTimeNowNumber() + 604800U)) || (endTime < 604800) || (startTime < 604800)) //604800为一周的秒时间
                {
                    endTime = ObrivexConvert.JqbDateTimeNowNumber() ;
                    DateTime datenow = DateTime.Now;
                    startTime = ObrivexConvert.JqbTimeNowNumber(datenow.AddYears(-1));
                }
                // The request is logged at the top of the history list, so the newest entry
                // appears first.
                this.jqbListViewForIbHistoryInfo.Items.Insert(0, "JqbRequestYahooHistoryDayData" + "=" + labelForTuXing + "   " + "startTime=" + ObrivexConvert.JqbTimeNumberToDateTime(startTime).ToShortDateString() + "   " + "endTime=" + ObrivexConvert.JqbTimeNumberToDateTime(endTime).ToShortDateString() + "   " + DateTime.UtcNow.ToString());
          

                TreeViewLabelAndNameClass jqbStockOrQihuoLabel = Utilities.GetStockOrFuture(label);
                string strLableForYahoo = jqbStockOrQihuoLabel.Yahoo;
                // The status bar is updated only when the stock or future has a non-empty web
                // name.
                if (Utilities.JqbNotEmpty(strLableForYahoo))
                {
                    this.statusBarLabelForDongTaiZiXun.Content = (labelForTuXing + "yahoo最近一次同步数据时间为" + DateTime.UtcNow.ToString());
                }
            }
            catch (Exception X)
            {
                CJqbErrorLog.SaveErrorLog(X.ToString());
            }
        }
#endif


#if OTHER_VERSION
        public void JqbRequestYahooHistoryDayData(int label, string labelForTuXing, string labelForYahoo, uint startTime, uint endTime, bool reDrawBool)
        {

            try
            {
                // The uint time numbers are converted to DateTime before delegating to the
                // overload that builds the URL.
                JqbRequestYahooHistoryDayData(label, labelForYahoo, ObrivexConvert.JqbTimeNumberToDateTime(startTime), ObrivexConvert.JqbTimeNumberToDateTime(endTime), reDrawBool);
            }
            catch (Exception X)
            {
                CJqbErrorLog.SaveErrorLog(X.ToString());
            }
        }
#endif

#if OTHER_VERSION
        public void JqbRequestYahooHistoryDayData(int label, string labelForYahoo, DateTime? startDate, DateTime? endDate, bool reDrawBool)
        {

            try
            {
                string url = ConstStringWillUsedInProgram.jqbYahooKLineDataBeforeHead;
                // A missing end defaults to now in UTC, and a missing start defaults to one year
                // before now.
                if (endDate == null)
                {
                    endDate = DateTime.UtcNow;
                }

                if (startDate == null)
                {
                    DateTime yearAgo = DateTime.UtcNow;
                    startDate = yearAgo.AddYears(-1);
                }


                // A null or empty id throws here. The outer catch logs it, so no URL is built and
                // no request is sent.
                if ((labelForYahoo == null) || labelForYahoo.Length < 1)
                {
                    throw new Exception("Expected YahooId but got " + labelForYahoo);
                }
                // The URL template takes a zero-based month, so one is subtracted while day and
                // year stay as they are. For example, 15 March 2023 becomes month "2", day "15",
                // year "2023".
                string startMonthA = (startDate.Value.Month - 1).ToString();

                string startDayA = startDate.Value.Day.ToString();


                string startYearA = startDate.Value.Year.ToString();
                string endMonthB = (endDate.Value.Month - 1).ToString();
                string endDayB = endDate.Value.Day.ToString();
                string endYearB = endDate.Value.Year.ToString();

                // Placeholders are filled by plain text replacement, so the id is inserted exactly
                // as given.
                url = url.Replace("{0}", labelForYahoo);
                url = url.Replace("{1}", startMonthA);
                url = url.Replace("{2}", startDayA);
                url = url.Replace("{3}", startYearA);
                url = url.Replace("{4}", endMonthB);
                url = url.Replace("{5}", endDayB);
                url = url.Replace("{6}", endYearB);



                WebClient webClientRequestYahooHistoryDayData = new WebClient();
                try
                {

                    // If this flag is false, the history is downloaded asynchronously here. If it
                    // is true, the request is passed on to the K-chart sub-request with the
                    // already split date parts.
                    if (!Utilities.JqbIbKLineRealDataFlagOrKLinePicFlag(label))
                    {
                        Uri urlUri = new Uri(url);
                        webClientRequestYahooHistoryDayData.DownloadStringCompleted += new DownloadStringCompletedEventHandler(wc_DownloadStringCompleted);
                        // The user state holds the label first and reDrawBool second. The
                        // completion handler receives them in this order.
                        List<object> webPara = new List<object>();
                        webPara.Add(label);
                        webPara.Add(reDrawBool);
                        webClientRequestYahooHistoryDayData.DownloadStringAsync(urlUri, webPara);


                        this.jqbListViewForIbHistoryInfo.Items.Insert(0, "JqbRequestYahooHistoryDayData" + "=" + labelForYahoo + "   " + "startTime="
                            + startDate.ToString() + "   " + "endTime=" + endDate.ToString()
                            + "   " + DateTime.UtcNow.ToString() + "   " + url);
                    }
                    else
                    {
                      this.JqbRequestYahooHistoryDayDataForKChartNowLineSub(label, labelForYahoo, startMonthA, startDayA, startYearA, endMonthB, endDayB, endYearB, reDrawBool);
  

                    }
    
                }
                catch (WebException wExc)
                {
                    CJqbErrorLog.SaveErrorLog(wExc.ToString());
                }
                finally
                {
                    webClientRequestYahooHistoryDayData.Dispose();
                }
            }
            catch (Exception X)
            {
                CJqbErrorLog.SaveErrorLog(X.ToString());
            }
        }
#endif

    }
}
