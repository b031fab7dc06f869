using System;
using System.Collections.Generic;
using System.ServiceModel;

using System.Xml.Serialization;
using System.Windows.Forms;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using System.Windows.Media.TextFormatting;
using MyLovePingZhongClass;
using Microsoft.Win32;
using System.Windows.Documents;




using SolbeTix;
using ObservableClass;
using SelvoLin;
using JqbStrtctForTransNew;

using LorvaRia;
using RenveNix;
using ClientMethodClass;
using GalleRix;


namespace LordaZa
{
    public partial class Window1 : CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback,
        Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback,
        IbLoginSer4.IMySubscriptionServiceCallback
    {
#if OTHER_VERSION
        #region static public int JqbGetIndexForFenShiMul(uint time, int label, TimeZoneInfo timeZoneInfo)
        static public int JqbGetIndexForFenShiMul(uint time, int label, TimeZoneInfo timeZoneInfo)
        {
            int indexLast = 0;
            try
            {
                // Markets not flagged isGuoNei use the single-session mapping in Distribute, and
                // none of the session hours below apply to them.
                if (ClientPeiZhiClass1.labelJiaoYiPeiZhiDicStr[label].isGuoNei == false)
                {
                    return Distribute.JqbGetIndexForFenShi(time, label);
                }

                // These defaults (9:30 to 13:00) only apply when the bar type code matches "1",
                // "5", "60" or "1440" but none of the inner branches reassigns them. As written,
                // every matching code is reassigned by one of the inner branches.
                double btime = 9.5;
                double etime = 13;
                int edateAllTimes = 239;
                int edateRealTimes = 119;
                string ppKLeiXing = Distribute.JqbConvertF4KLeiXingToParam1(label);
                // The bar type code picks the session window. "1" and "5" use 10:00 to 14:30 with
                // 150 in-session slots and room up to 239. "60" and "1440" span the whole day, 0
                // to 24h, which is 1440 slots. Any other code uses 9:00 to 17:00, which is 480
                // slots.
                if (ppKLeiXing == "1" || ppKLeiXing == "5" || ppKLeiXing == "60" || ppKLeiXing == "1440")
                {
                    if (ppKLeiXing == "1" || ppKLeiXing == "5")
                    {
                        btime = 10;
                        etime = 14.5;
                        edateRealTimes = 149;
                        edateAllTimes = 239;
                    }
                    if (ppKLeiXing == "60" || ppKLeiXing == "1440") //60分钟K线，1天K线
                    {
                        btime = 0;
                        etime = 24;
                        edateRealTimes = 1439;
                        edateAllTimes = edateRealTimes;
                    }
                }
                else
                {
                    btime = 9;
                    etime = 17;
                    edateRealTimes = 479;
                    edateAllTimes = edateRealTimes;
                }
                
                DateTime consttime = Distribute.JqbGetTimeByDataAndTimeZoneInfo(time, label, timeZoneInfo);
                DateTime transTime = new DateTime();
                // Day start is taken from the zone-converted time, so the session hours are read
                // in that time zone.
                transTime = new DateTime(consttime.Year, consttime.Month, consttime.Day, 0, 0, 0, 0);
                DateTime nowbegin = transTime.AddHours(btime);
                DateTime noewend = transTime.AddHours(etime);
                if (consttime >= nowbegin)
                {
                    if (consttime >= nowbegin && consttime <= noewend)
                    {
                        TimeSpan ts = consttime - nowbegin;
                        // Minutes are counted from the session start minus one, so a quote within
                        // the first minute is held at 0 and one minute in gives 0. Example: btime 9.5 and
                        // a quote at 10:05 give a span of 35 minutes, so the index is 34. Only
                        // Hours and Minutes are used, so a span of a day or more would lose its
                        // Days part, and seconds are dropped.
                        indexLast = ts.Hours * 60 + ts.Minutes - 1;
                        if (indexLast < 0)
                        {
                            indexLast = 0;
                        }
                        // Clamps to the last in-session slot. A quote at exactly the end time
                        // would otherwise land one past it.
                        if (indexLast > edateRealTimes)
                        {
                            indexLast = edateRealTimes;
                        }
                    }
                    else //超出了正常的固定时间
                    {
                        TimeSpan ts = consttime - noewend;
                        // After the session end, positions carry on past the last in-session slot.
                        // Example: btime 10, etime 14.5 and a quote at 15:10 give 149 + 1 + 40 =
                        // 190. The result is still capped by edateAllTimes below.
                        indexLast = edateRealTimes + 1 + ts.Hours * 60 + ts.Minutes;
                    }
                }

                // This is the final upper bound for every branch. Quotes before the session start
                // never enter the block above, so they keep index 0.
                if (indexLast > edateAllTimes)
                {
                    indexLast = edateAllTimes;
                }
            }
            catch (Exception ee)
            {
                // On any failure, for example a label missing from the dictionary, only the
                // message is logged and the index so far, usually 0, is returned.
                Distribute.JqbWriteServeLogFileException(ee.Message);
            }
            return indexLast;
        }
        #endregion

#endif
        #region private void JqbFenShiXiaBiaoCreateMul(int label, string labelForTuXing)
#if OTHER_VERSION
        private void JqbFenShiXiaBiaoCreateMul(int label, string labelForTuXing)
        {
            LabelContext2 labelContext = new LabelContext2();
            labelContext.labelForTuXing = labelForTuXing;
            labelContext.Window = this;
            try
            {
                
                // Non-isGuoNei markets get their axis labels from JqbXDateWuHuGetRI instead, so no
                // resize handler is attached for them.
                if (ClientPeiZhiClass1.labelJiaoYiPeiZhiDicStr[label].isGuoNei == false)
                {
                    JqbXDateWuHuGetRI(label, labelContext.labelForTuXing);
                }
                else
                {
                    //生成X轴底部的时间
                    SizeChangedHandler sizeChangedHandler = new SizeChangedHandler();
                    sizeChangedHandler.labelContext = labelContext;
                    sizeChangedHandler.textBlockXiaBiaoList = new List<TextBlock>();
                    sizeChangedHandler.xiaBiaoNum = 0;

                    string xiaBiaoText0 = "";
                    string xiaBiaoText1 = "10:00";
                    string xiaBiaoText2 = "22:30";
                    string xiaBiaoText3 = "11:00";
                    string xiaBiaoText4 = "13:00";
                    string xiaBiaoText5 = "";
                    string xiaBiaoText6 = "14:00";
                    string xiaBiaoText7 = JQBConst.middleBeginTime;
                    string xiaBiaoText8 = "15:00";

                    string ppKLeiXing = Distribute.JqbConvertF4KLeiXingToParam1(label);
                    // The label sets must mirror the bar type branches in JqbGetIndexForFenShiMul
                    // so that the label text matches the index axis. Empty strings leave a tick
                    // unlabelled.
                    if (ppKLeiXing == "1" || ppKLeiXing == "5" || ppKLeiXing == "60" || ppKLeiXing == "1440")
                    {
                        if (ppKLeiXing == "1" || ppKLeiXing == "5")
                        {
                            xiaBiaoText0 = "10:00";
                            xiaBiaoText1 = "22:30";
                            xiaBiaoText2 = "11:00";
                            xiaBiaoText3 = "02:30";
                            xiaBiaoText4 = "12:00";
                            xiaBiaoText5 = JQBConst.middleBeginTime;
                            xiaBiaoText6 = "15:00";
                            xiaBiaoText7 = JQBConst.eveningBeginTime;
                            xiaBiaoText8 = "16:00";
                        }
                        if (ppKLeiXing == "60" || ppKLeiXing == "1440") //60分钟K线，1天K线
                        {
                            xiaBiaoText0 = "";
                            xiaBiaoText1 = "";
                            xiaBiaoText2 = "";
                            xiaBiaoText3 = "09:00";
                            xiaBiaoText4 = "12:00";
                            xiaBiaoText5 = "15:00";
                            xiaBiaoText6 = "";
                            xiaBiaoText7 = "";
                            xiaBiaoText8 = "";
                        }
                    }
                    else
                    {
                        xiaBiaoText0 = "09:00";
                        xiaBiaoText1 = "10:00";
                        xiaBiaoText2 = "11:00";
                        xiaBiaoText3 = "12:00";
                        xiaBiaoText4 = "13:00";
                        xiaBiaoText5 = "14:00";
                        xiaBiaoText6 = "15:00";
                        xiaBiaoText7 = "16:00";
                        xiaBiaoText8 = "17:00";
                    }

                    // Nine labels split the width into eight equal gaps, so label i sits at i/8 of
                    // the canvas width.
                    sizeChangedHandler.xiaBiaoNum = 9;
                    for (int xiaBiaoIndex = 0; xiaBiaoIndex < sizeChangedHandler.xiaBiaoNum; xiaBiaoIndex++)
                    {
                        sizeChangedHandler.textBlockXiaBiaoList.Add(new TextBlock());
                        switch (xiaBiaoIndex)
                        {
                            case 0:
                                sizeChangedHandler.textBlockXiaBiaoList[xiaBiaoIndex].Text = xiaBiaoText0;
                                break;
                            case 1:
                                sizeChangedHandler.textBlockXiaBiaoList[xiaBiaoIndex].Text = xiaBiaoText1;
                                break;
                            case 2:
                                sizeChangedHandler.textBlockXiaBiaoList[xiaBiaoIndex].Text = xiaBiaoText2;
                                break;
                            case 3:
                                sizeChangedHandler.textBlockXiaBiaoList[xiaBiaoIndex].Text = xiaBiaoText3;
                                break;
                            case 4:
                                sizeChangedHandler.textBlockXiaBiaoList[xiaBiaoIndex].Text = xiaBiaoText4;
                                break;
                            case 5:
                                sizeChangedHandler.textBlockXiaBiaoList[xiaBiaoIndex].Text = xiaBiaoText5;
                                break;
                            case 6:
                                sizeChangedHandler.textBlockXiaBiaoList[xiaBiaoIndex].Text = xiaBiaoText6;
                                break;
                            case 7:
                                sizeChangedHandler.textBlockXiaBiaoList[xiaBiaoIndex].Text = xiaBiaoText7;
                                break;
                            case 8:
                                sizeChangedHandler.textBlockXiaBiaoList[xiaBiaoIndex].Text = xiaBiaoText8;
                                break;
                        }
                        // The -14 shifts each label left so its text is roughly centred on the
                        // tick. The +3 places it just below the canvas bottom edge. Index [1] of
                        // canvansList for this chart is the drawing canvas the labels are attached
                        // to.
                        sizeChangedHandler.textBlockXiaBiaoList[xiaBiaoIndex].Margin = new Thickness(xiaBiaoIndex * canvansList[labelContext.labelForTuXing][1].Width / (sizeChangedHandler.xiaBiaoNum - 1) - 14, canvansList[labelContext.labelForTuXing][1].Height + 3, 0, 0);
                        canvansList[labelContext.labelForTuXing][1].Children.Add(sizeChangedHandler.textBlockXiaBiaoList[xiaBiaoIndex]);
                    }
                    // The handler keeps the label list so it can reposition them when the canvas
                    // is resized. Each call adds another set of labels and another handler, so
                    // calling this twice for one chart would give duplicates.
                    canvansList[labelContext.labelForTuXing][1].SizeChanged += new SizeChangedEventHandler(sizeChangedHandler.OnSizeChanged);
                }
            }
            catch (Exception ee)
            {
                // Failures, such as a missing label key or canvas, are only logged. Any labels
                // already added stay on the canvas.
                Distribute.JqbWriteServeLogFileException(ee.Message);
            }
        }
#endif
        #endregion
    }
}
