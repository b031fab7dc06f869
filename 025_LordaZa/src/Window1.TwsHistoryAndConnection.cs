using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Automation.Peers;
using System.Windows.Threading;
using System.Security.Cryptography;

using System.Windows.Controls.Primitives;
using Timer = System.Threading.Timer;
using System.Threading;

using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;

using System.Collections.Concurrent;
using SolbeTix;
using LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost;
using LordaZa.Service3ForZhuanFaSbujectClient;
using LordaZa.Service3ForQiHuo;
using LordaZa.IbLoginSer4;


using ObservableClass;

using ZendeVo;
using AvalonDock;


namespace LordaZa
{
    public partial class Window1 : CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback, LordaZa.IbLoginSer4.IMySubscriptionServiceCallback
    {
#if OTHER_VERSION
        private void withEventsField_Tws1_historicalData(object sender, AxTWSLib._DTwsEvents_historicalDataEvent e)
        {
            try
            {
                // The same lock as the disconnect handler, so bar collection and subIbBool changes
                // never interleave.
                lock (jqbLockForRecData)
                {

                    // The request id encodes options in its last two digits: a tens digit of 1
                    // sets xih, and the units digit (mod10) picks the date conversion and the
                    // follow-up steps. For example, 1215 gives mod100 15, so xih is true and mod10
                    // is 5.
                    int rid = Convert.ToInt32(e.reqId);

                    string jsonString = "";
                    int orgRid = rid;
                    int mod100 = rid % 100;
                    bool xih = false;

                    if (mod100 / 10 == 1)
                    {
                        xih = true;
                    }

                    int mod10 = mod100 % 10;

                    // A non-negative open is a bar row. A negative open is handled as the finish
                    // of the request, which triggers the summary, the save and the cleanup.
                    if (e.open >= 0)
                    {
                        ObrivexHistory jqbHisTmp = new ObrivexHistory();
                        // Only units digit 5 passes the request id into the date conversion, so
                        // its timestamps can depend on the request.
                        if (mod10 == 5)
                        {
                            jqbHisTmp.mtime = (uint)(StandardMyM.JqbDateUintConvert(e.date, orgRid));
                        }
                        else
                        {
                            jqbHisTmp.mtime = (uint)(StandardMyM.JqbDateUintConvert(e.date));
                        }
                        jqbHisTmp.mfOpen = (float)(e.open);
                        jqbHisTmp.mfHigh = (float)(e.high);
                        jqbHisTmp.mfLow = (float)(e.low);
                        jqbHisTmp.mfClose = (float)(e.close);
                        jqbHisTmp.mfVolume = (float)(e.volume);
                        jqbHisTmp.mfAmount = (float)(e.wAP);

                        if (!jqbHistoryIbRecDictTmp.ContainsKey(rid))
                        {
                            jqbHistoryIbRecDictTmp[rid] = new Dictionary<uint, ObrivexHistory>();
                        }


                        // Bars are keyed by timestamp, so a repeated timestamp replaces the
                        // earlier bar and is never counted twice.
                        if (!jqbHistoryIbRecDictTmp[rid].ContainsKey(jqbHisTmp.mtime))
                        {
                            jqbHistoryIbRecDictTmp[rid][jqbHisTmp.mtime] = jqbHisTmp;
                        }
                        else
                        {
                            jqbHistoryIbRecDictTmp[rid][jqbHisTmp.mtime] = jqbHisTmp;
                        }

                    }
                    else
                    {
                        waipanHisRecCount++;
                        // Both summary rows index jqbHistoryIbRecDictTmp[rid]. If no bar was
                        // stored for this rid, the lookup throws, the catch shows the error, and
                        // the save and Remove below are skipped.
                        jqbListViewForIbHistoryInfo.Items.Insert(0, new string[]{ Convert.ToString(rid), "_" ,    Convert.ToString(waipanHisRecCount), "ipanrec" , Convert.ToString(jqbHistoryIbRecDictTmp[rid].Count), "_" , Convert.ToString(StandardMyM.GetMultipleStringFengeValid().Count)  }  ); 

                        jqbListViewForIbHistoryInfo.Items.Insert(0, new string[]{ Convert.ToString(StandardMyM.GetMultipleStringFengeValid()[rid]), "_num",    Convert.ToString(rid), "ipanrec" , Convert.ToString(jqbHistoryIbRecDictTmp[rid].First().Value.mfOpen), "_" , Convert.ToString(jqbHistoryIbRecDictTmp[rid].Last().Value.mfOpen)  }  );

                        if (jqbHistoryIbRecDictTmp[rid].Count > 0)
                        {
                            JqbSaveRealTimeDataHelp.JqbSaveHistryDaYiWaiPan(this, jqbHistoryIbRecDictTmp[rid].Values.ToList(), orgRid, jsonString, xih, mod10);



                            // Units digit 1 on the two crypto command ids copies the stored first
                            // bar's open into the newest quote. This only happens when that quote
                            // already exists.
                            if (mod10 == 1)
                            {
                                if (StandardMyM.JqbPureCommandIdMMLevelBtc(orgRid) || StandardMyM.JqbPureCommandIdMMLevelEth(orgRid))
                                {
                                    if (jqbReportStuctsAllNewestDictionary.ContainsKey(orgRid))
                                    {
                                        var jqbReStTmp = jqbReportStuctsAllNewestDictionary[orgRid];
                                        var jqbHisTmp = jqbHistoryIbRecDictTmp[rid].First();
                                        jqbReStTmp.mfOpen = jqbHisTmp.Value.mfOpen;
                                    }
                                }
                            }

                        }

                        // Dropping the finished request's bars means a reused request id starts
                        // from an empty set.
                        jqbHistoryIbRecDictTmp.Remove(rid);
                    }
                }
            }
            catch (Exception ee)
            {
                ObrivexMessageBox.Show(ee.ToString());
            }
        }

#endif

        private void Tws1_connectionClosed(object eventSender, EventArgs eventArgs)
        {
            try
            {
                lock (jqbLockForRecData)//受信lockする
                {
                    // Cleared under the receive lock so no history callback runs halfway through
                    // the flag change.
                    subIbBool = false;
                }
            }
            catch (Exception clo_exce)
            {
                ObrivexMessageBox.Show(clo_exce.ToString());
            }

        }

        internal void JqbCreateTabItemLuoJiAndMethod()
        {
            try
            {
                // The index bounds check keeps the selected-row lookup from running with no row or
                // a stale row selected.
                if (QuoteDocument != null && jqbdataGrid1ForHangQingBiao.SelectedIndex > -1 && jqbdataGrid1ForHangQingBiao.SelectedIndex < jqbdataGrid1ForHangQingBiao.Items.Count)
                {
                    // The selected row's label (Window1.ChartPanelLayout) gets its chart, as the quote tree's double-click.
                    this.JqbCreateFenShiTuAndBuju(this.JqbGetLabelFromDataGridSelected());
                }
            }
            catch (Exception ex)
            {
                ObrivexMessageBox.Show(ex.ToString());
            }
        }

    }
}
