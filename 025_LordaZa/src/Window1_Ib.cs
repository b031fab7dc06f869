using ClientMethodClass;
using SolbeTix;
using ObservableClass;
using MyLovePingZhongClass;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using ObrivexQiHuoClass;
using LorvaRia;
using GalleRix;
using SelvoLin;


namespace LordaZa
{
    public partial class Window1
    {
            private void withEventsField_Tws1_tickString(object sender, AxTWSLib._DTwsEvents_tickStringEvent e)
            {
                try
                {
                    lock (jqbLockForRecData)
                    {
                        int label;
                        label = e.id;
                        string[] tmpstr;
                        tmpstr = e.value.Split(';');

                        uint cTime;
                        cTime = 0;
                        if (tmpstr.Length > 3)
                        {
                            cTime = (uint)Convert.ToInt32(tmpstr[2]);
                        }
                        else
                        {
                            cTime = (uint)Convert.ToInt32(tmpstr[0]);
                        }
                        if (LorvaRia.ObrivexLabelFenLeiHelp.ObrivexLabelIsGuPiaoPinZhongBool(label))
                        {
                            if (jqbReportStuctsAllNewestDictionary.ContainsKey(label))
                            {
                                if (cTime > jqbReportStuctsAllNewestDictionary[label].mtime)
                                {
                                    jqbReportStuctsAllNewestDictionary[label].mtime = cTime;
                                }
                            }
                        }
                        else
                        {
                            if (jqbQihuoAllNewestDict.ContainsKey(label))
                            {
                                if (cTime > jqbQihuoAllNewestDict[label].mtime)
                                {
                                    jqbQihuoAllNewestDict[label].mtime = cTime;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    CJqbErrorLog.SaveErrorLog(ex.ToString());
                }
            }

            private void withEventsField_Tws1_tickGeneric(object sender, AxTWSLib._DTwsEvents_tickGenericEvent e)
            {
            }

            private void withEventsField_Tws1_tickSize(object sender, AxTWSLib._DTwsEvents_tickSizeEvent e)
            {
                try
                {
                    lock (jqbLockForRecData)
                    {
                        ObrivexMethodClass.CaiJiAddTickSize(this, e);
                    }
                }
                catch (Exception ex)
                {
                    CJqbErrorLog.SaveErrorLog(ex.ToString());
                }
            }

            private void withEventsField_Tws1_tickPrice(object sender, AxTWSLib._DTwsEvents_tickPriceEvent e)
            {
                try
                {
                    lock (jqbLockForRecData)
                    {
                        JqbRecIbTickPriceMethod(e);
                    }
                }
                catch (Exception ex)
                {
                    CJqbErrorLog.SaveErrorLog(ex.ToString());
                }
            }

            private void withEventsField_Tws1_updateMktDepthL2(object sender, AxTWSLib._DTwsEvents_updateMktDepthL2Event e)
            {

            }

            private void withEventsField_Tws1_updateMktDepth(object sender, AxTWSLib._DTwsEvents_updateMktDepthEvent e)
            {
                try
                {
                    lock (jqbLockForRecData)
                    {
                        ObrivexMethodClass.CaiJiAddMKTDepth(this, e);
                    }
                }
                catch (Exception ex)
                {
                    CJqbErrorLog.SaveErrorLog(ex.ToString());
                }
            }

            private void withEventsField_Tws1_realtimeBar(object sender, AxTWSLib._DTwsEvents_realtimeBarEvent e)
            {
                //投资趋势线图线图接收
                try
                {
                    lock (jqbLockForRecData)
                    {
                        var labelStr = e.tickerId.ToString();
                        var label = Convert.ToInt32(labelStr);
                        if (LorvaRia.ObrivexLabelFenLeiHelp.ObrivexLabelIsGuPiaoPinZhongBool(label))
                        {
                            var obrivexReportStucts = new List<ObrivexReport>(1);
                            obrivexReportStucts.Add(new ObrivexReport());
                            obrivexReportStucts.Last().mlabel = e.tickerId;
                            obrivexReportStucts.Last().mtime = (uint)e.time;
                            obrivexReportStucts.First().mfNewPrice = (float) e.close; //分时线
                            obrivexReportStucts.First().mfAmount = (float)e.wAP;
                            if (jqbReportStuctsAllNewestDictionary.ContainsKey(label))
                            {
                                obrivexReportStucts.Last().mszName = jqbReportStuctsAllNewestDictionary[label].mszName;
                                obrivexReportStucts.Last().mfOpen = jqbReportStuctsAllNewestDictionary[label].mfOpen;
                                obrivexReportStucts.Last().mfLastClose = jqbReportStuctsAllNewestDictionary[label].mfLastClose;
                                obrivexReportStucts.Last().mfHigh = Math.Max(jqbReportStuctsAllNewestDictionary[label].mfHigh,
                                    obrivexReportStucts.First().mfNewPrice);
                                obrivexReportStucts.Last().mfLow = Math.Min(jqbReportStuctsAllNewestDictionary[label].mfLow,
                                    obrivexReportStucts.First().mfNewPrice);
                                obrivexReportStucts.Last().mfVolume = jqbReportStuctsAllNewestDictionary[label].mfVolume;
                                obrivexReportStucts.Last().mfSellPrice1 = jqbReportStuctsAllNewestDictionary[label].mfSellPrice1;
                                obrivexReportStucts.Last().mfSellVolume1 = jqbReportStuctsAllNewestDictionary[label].mfSellVolume1;
                                obrivexReportStucts.Last().mfBuyPrice1 = jqbReportStuctsAllNewestDictionary[label].mfBuyPrice1;
                                obrivexReportStucts.Last().mfBuyVolume1 = jqbReportStuctsAllNewestDictionary[label].mfBuyVolume1;
                            }

                            ObrivexMethodClass.CaiJieRealBarOneDataSaveLocal(this, obrivexReportStucts);
                        }
                        else
                        {
                            var obrivexQiHuoStucts = new List<ObrivexQiHuoForTrans>(1);
                            obrivexQiHuoStucts.Add(new ObrivexQiHuoForTrans());
                            obrivexQiHuoStucts.First().mlabel = label;
                            obrivexQiHuoStucts.First().mtime = (uint)e.time;
                            obrivexQiHuoStucts.First().mfNewPrice = (float)e.close; //分时线
                            obrivexQiHuoStucts.First().settlePrice = (float)e.wAP;
                            if (jqbQihuoAllNewestDict.ContainsKey(label))
                            {
                                obrivexQiHuoStucts.First().mfBuyPrice1 = jqbQihuoAllNewestDict[label].mfBuyPrice1;
                                obrivexQiHuoStucts.First().mfSellPrice1 = jqbQihuoAllNewestDict[label].mfSellPrice1;
                                obrivexQiHuoStucts.First().mfBuyVolume1 = jqbQihuoAllNewestDict[label].mfBuyVolume1;
                                obrivexQiHuoStucts.First().mfSellVolume1 = jqbQihuoAllNewestDict[label].mfSellVolume1;
                                obrivexQiHuoStucts.First().mfVolume = jqbQihuoAllNewestDict[label].mfVolume;
                            }
                            ObrivexMethodClass.CaiJieQiHuoRealBarOneDataSaveLocal(this, obrivexQiHuoStucts);
                        }

                        ObrivexMethodClass.CaiJieRealBarStatusDataSaveLocal(this, labelStr);
                    }
                }
                catch (Exception ex)
                {
                    CJqbErrorLog.SaveErrorLog(ex.ToString());
                }
            }
        private void LinkIb()
        {
            try
            {
                Tws1 = new AxTWSLib.AxTws();
                ((System.ComponentModel.ISupportInitialize)Tws1).BeginInit();
                Tws1.Enabled = true;
                Tws1.Location = new System.Drawing.Point(32, 664);
                Tws1.Name = "";
                ((System.ComponentModel.ISupportInitialize)Tws1).EndInit();
                var windowsFormsHost = new System.Windows.Forms.Integration.WindowsFormsHost();
                windowsFormsHost.Child = Tws1;
                gridForIb.Children.Add(windowsFormsHost);
                Tws1.connect("", 7496, 888);
                if (Tws1.serverVersion > 0)
                {
                    subIbBool = true;

                    Tws1.reqAccountUpdates(1, "");
                    ObrivexRequestMinuteAfterLinkIb();
                    // IB 登录通知(其他地方登录时收到 LoginDisable)
                    ObrivexWaiPanInit();
                }

            }
            catch (Exception ex)
            {
                CJqbErrorLog.SaveErrorLog(ex.ToString());
            }
        }


#if OTHER_VERSION
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                ObrivexForIBQueryStatus(Tws1);
            }
            catch (Exception ex)
            {
                CJqbErrorLog.SaveErrorLog(ex.ToString());
            }
        }
#endif

        /// <summary>
        /// 蜡烛图
        /// </summary>
        private void ObrivexRequestMinuteAfterLinkIb()
        {
            try
            {

                //群组重要数据申请
                #region K线柱
                {
                    var labelList = new List<int>();
                    foreach (var myLovePingZhongClasse in myLovePingZhongDict)
                    {
                        //我的关注
                        if (LorvaRia.ObrivexLabelFenLeiHelp.ObrivexLabelIsGuPiaoPinZhongBool(myLovePingZhongClasse.Key))
                        {
                            labelList.Add(myLovePingZhongClasse.Key);
                        }
                    }

                    var globalLableFenLeiControl = 20;
                    if (labelList.Count > globalLableFenLeiControl)
                    {
                        labelList.Clear();
                        // More than 20 stocks: the 20 last chosen (MyLovePingZhong.ObrivexChoiceTime).
                        var obrivexFenLei = new Dictionary<uint, int>();
                        foreach (var myLovePingZhongClasse in myLovePingZhongDict)
                        {
                            //我的关注
                            if (LorvaRia.ObrivexLabelFenLeiHelp.ObrivexLabelIsGuPiaoPinZhongBool(myLovePingZhongClasse.Key) &&
                                !obrivexFenLei.ContainsKey(myLovePingZhongClasse.Value.ObrivexChoiceTime))
                            {
                                obrivexFenLei.Add(myLovePingZhongClasse.Value.ObrivexChoiceTime,
                                    myLovePingZhongClasse.Key);
                            }
                        }

                        //排序
                        obrivexFenLei = ClientMethodClass.JqbDictHelp.JqbDictSortByKeyDes(obrivexFenLei);

                        foreach (var keyValuePair in obrivexFenLei)
                        {
                            if (labelList.Count < globalLableFenLeiControl)
                            {
                                labelList.Add(keyValuePair.Value);
                            }
                            else
                            {
                                break;
                            }
                        }
                    }

                    var timer = new DispatcherTimer();
                    timer.Interval = new TimeSpan((0), 0, 0, 0, 500);
                    int index = 0;
                    timer.Start();
                    timer.Tick += (sender, e) =>
                    {
                        foreach (var label in labelList)
                        {
                            JqbWaiPanRealDataSubedMul(label);
                            if (label > 0)
                            {
                                Thread.Sleep(App.programSkipIbTickerNumForRealtimeBars5Second * 100);
                            }
                            else
                            {
                                Thread.Sleep(App.programSkipQiHuoTickerNumFor5SecondBars * 100);
                            }
                            index++;
                        }
                    };
                }
                #endregion
            }
            catch (Exception ex)
            {
                CJqbErrorLog.SaveErrorLog(ex.ToString());
            }
        }
    }
}
