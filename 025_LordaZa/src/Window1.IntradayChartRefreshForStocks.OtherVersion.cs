using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;


using System.ServiceModel.Channels;


using System.ServiceModel;
using System.ServiceModel.Description;


using System.Diagnostics;




using ObservableClass;
using System.Windows.Markup;
using System.Windows.Media.Animation;

using SolbeTix;

using JqbStrtctForTransNew;

using SelvoLin;


using AvalonDock;
using MyLovePingZhongClass;

using ClientMethodClass;

using WinForms = System.Windows.Forms;


using System.Security.Cryptography;


using System.Xaml;
using LordaZa.IbLoginSer4;
using LordaZa.Service3ForQiHuo;
using System.IO.Compression;
using LordaZa.Service3ForZhuanFaSbujectClient;
using LorvaRia;
using ZendeVo;


namespace LordaZa
{
    /// <summary>
    /// Window1.xaml 的交互逻辑
    /// </summary>
    public partial class Window1 : CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback,
        Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback, IMySubscriptionServiceCallback
    {


        #region 分时图界面刷新
#if OTHER_VERSION
        private void JqbFenShiTuGengxin(Dictionary<int, SolbeTix.ObrivexReport> jqbReportDict)
        {
            try
            {
                foreach (KeyValuePair<string, ObrivexLinesDataObservableCollection> item in jqbLinesDateForFenShiPriceDictOfObsCol)
                {
                    // Reports are keyed by exchange id, so each open chart looks up its id from
                    // its name. Charts with no report in this batch keep their current drawing.
                    int jiaoYiSuoId = jqbGetJiaoYiIdByPinZhongNameMethod(item.Key);
                    if (jqbReportDict.ContainsKey(jiaoYiSuoId))
                    {
                        string b = item.Key;
                        ObrivexReport jqbReport = jqbReportDict[jiaoYiSuoId];

                        // Charts without a located date grid are skipped entirely for this report.
                        if (jqbGetSonGridOfDateFromFuJieDianMethod(b) != null)
                        {
                            // An empty price collection has no last point to extend, so the chart
                            // is rebuilt from history instead.
                            if (jqbLinesDateForFenShiPriceDictOfObsCol[b].Count > 0)
                            {
                                // Nothing is drawn until jqbCheckFenShiDataReadyMethod confirms
                                // the data for this chart, which avoids calling Last() on lists
                                // that are still empty.
                                if (jqbCheckFenShiDataReadyMethod(jiaoYiSuoId, b))
                                {

                                    // Redraw when the last minute bar's high or low lies farther
                                    // from the stored centre value (index 1) than the stored half
                                    // range (index 0). A price outside the current scale cannot be
                                    // plotted on the existing axis, so the whole chart is rebuilt.
                                    if (Math.Abs(jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[jiaoYiSuoId].Last().mfHigh - obrivexFenShiShowObrivexHistoryHightLowDictOfListStoreHelp[b][1])
                                        > obrivexFenShiShowObrivexHistoryHightLowDictOfListStoreHelp[b][0] ||
                                        Math.Abs(jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[jiaoYiSuoId].Last().mfLow - obrivexFenShiShowObrivexHistoryHightLowDictOfListStoreHelp[b][1])
                                        >
                                        obrivexFenShiShowObrivexHistoryHightLowDictOfListStoreHelp[b][0]

                                        )
                                    {


                                        var grid1 = jqbGetSonGridOfDateFromFuJieDianMethod(b);

                                        // The false argument is passed both here and to the redraw
                                        // call below. All three redraw paths use the same
                                        // sequence.
                                        jqbIsNeedGetNewHistoryBarData(b, false);


                                        jqbFenShiChuangTiZhongHeHuaInGridMethod(grid1, jiaoYiSuoId, b, false);
                                    }

                                    else
                                    {
                                        // mtime is in seconds, so dividing by 60 gives a whole
                                        // minute number. For example, 3725 s and 3779 s are both
                                        // minute 62, which makes the difference 0.
                                        int nowMinute = (int)(jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[jiaoYiSuoId].Last().mtime / 60);


                                        int hisMinute = (int)(jqbHistoryDateOfShowForFenShiDict[b].Last().mtime / 60);

                                        // The gap is measured between the newest live bar and the
                                        // last point shown on the chart. A gap of 0 updates the
                                        // current minute, and a gap of 1 appends one segment.
                                        // Anything else, including a negative gap or skipped
                                        // minutes, falls through to a full redraw.
                                        int customMiunute = nowMinute - hisMinute;

                                        if (customMiunute == 0)
                                        {

                                            add(jiaoYiSuoId, b, jqbReport);
                                        }

                                        else if (customMiunute == 1)
                                        {


                                            // A new minute adds one entry to each parallel list:
                                            // the shown history, the price line data, and both
                                            // indicator line sets. These lists are matched by
                                            // position, so add must run only after all of them
                                            // have grown. Otherwise it would write into the
                                            // previous minute.
                                            jqbHistoryDateOfShowForFenShiDict[b].Add(new ObrivexHistory());


                                            //创建一个ObrivexLinesDataClass 类的对象  
                                            //要将创建好的对象添加到ObrivexLinesDataObservableCollection集合的对象中  
                                            jqbLinesDateForFenShiPriceDictOfObsCol[b].Add(new ObrivexLinesDataClass());
                                            jqbZhiBiaoOrMoXingOfLinesDataDict[b][0][0].Add(new ObrivexLinesDataClass());
                                            jqbZhiBiaoOrMoXingOfLinesDataDict[b][1][0].Add(new ObrivexLinesDataClass());

                                            add(jiaoYiSuoId, b, jqbReport);

                                            jqbLinesTuXingForFenShiPriceDictOfList[b].Add(new Line());
                                            // Only the first canvas for this chart receives the
                                            // new price line.
                                            canvansList[b].First().Children.Add(jqbLinesTuXingForFenShiPriceDictOfList[b].Last());
                                            // The DataContext must be the data object that was
                                            // just appended. Otherwise the bindings below would
                                            // track an older segment.
                                            jqbLinesTuXingForFenShiPriceDictOfList[b]
                                                .Last().DataContext = jqbLinesDateForFenShiPriceDictOfObsCol[b].Last();

                                            
                                            
                                            jqbLinesTuXingForFenShiPriceDictOfList[b]
                                                .Last().SetBinding(Line.X1Property, "StartPointX");
                                            jqbLinesTuXingForFenShiPriceDictOfList[b]
                                                .Last().SetBinding(Line.Y1Property, "StartPointY");
                                            jqbLinesTuXingForFenShiPriceDictOfList[b]
                                                .Last().SetBinding(Line.X2Property, "EndPointX");
                                            jqbLinesTuXingForFenShiPriceDictOfList[b]
                                                .Last().SetBinding(Line.Y2Property, "EndPointY");
                                            jqbLinesTuXingForFenShiPriceDictOfList[b]
                                                .Last().SetBinding(Line.StrokeProperty, "Color");
                                            jqbLinesTuXingForFenShiPriceDictOfList[b]
                                                .Last().Opacity = 1;

                                            // Builds the matching segments for the two indicator
                                            // series, using the indices 0 and 1, whose data
                                            // objects were appended above.
                                            jqbCreateLineAndDrawToCanvansMethod(b, 0, 0);
                                            jqbCreateLineAndDrawToCanvansMethod(b, 1, 0);




                                        }
                                        else
                                        {

                                            var grid1 = jqbGetSonGridOfDateFromFuJieDianMethod(b);

                                            jqbIsNeedGetNewHistoryBarData(b, false);

                                            jqbFenShiChuangTiZhongHeHuaInGridMethod(grid1, jiaoYiSuoId, b, false);
                                        }

 
                                    }
                                }


                            }
                            else
                            {
                                var grid1 = jqbGetSonGridOfDateFromFuJieDianMethod(b);

                                jqbIsNeedGetNewHistoryBarData(b, false);

                                jqbFenShiChuangTiZhongHeHuaInGridMethod(grid1, jiaoYiSuoId, b, false);
                            }
                        }

                        
                    }
                }
                
            }
            catch (Exception J)
            {
                // Any failure is reduced to its stack trace and sent to the error handler. One bad
                // chart stops the loop, so the charts after it are not refreshed for this batch.
                wpfClientCuoWu(J.StackTrace);
                
            }
        }
#endif
        #endregion


    }
}
