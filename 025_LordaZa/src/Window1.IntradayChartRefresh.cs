using System;
using System.Collections.Generic;
using System.Linq;

using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Runtime.Serialization.Json;
using System.IO.Compression;


using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Threading;
using System.Windows.Media.Media3D;
using System.Windows.Media.Animation;

using System.Windows.Controls;
using System.Windows.Shapes;


using ObrivexQiHuoClass;

using ObservableClass;

using SolbeTix;





using SelvoLin;





using System.Runtime.CompilerServices;




using ClientMethodClass;

using JqbStrtctForTransNew;

using System.Diagnostics;
using System.Windows.Markup;

namespace LordaZa
{
    public partial class Window1 : CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback, IbLoginSer4.IMySubscriptionServiceCallback
    {
        internal void JqbFenShiTuGengxin(Dictionary<int, ObrivexQiHuo> jqbReportDict)
        {
            try
            {
                       foreach (KeyValuePair<string, ObrivexLinesDataObservableCollection> jqbLinesDataObservableCollectiontemp in jqbLinesDateForFenShiPriceDictOfObsCol)
                        {
                            string jqbCname = jqbLinesDataObservableCollectiontemp.Key;
                            int jqbGid = JqbGetLabelFromLabelTuXing(jqbCname);



                            // Charts whose contract has no entry in this batch of quotes are left
                            // untouched.
                            if (jqbReportDict.ContainsKey(jqbGid))
                            {
                                ObrivexQiHuo jqbQiHuoTemp = jqbReportDict[jqbGid];


                                // Only charts whose host control already shows content are
                                // updated.
                                if (ParentContrledChend(jqbCname).HasContent)
                                {
                                // An empty price line collection cannot be extended, so the else
                                // branch rebuilds the chart from history instead.
                                if (jqbLinesDateForFenShiPriceDictOfObsCol[jqbCname].Count > 0)
                                {

                                    // The in-place patch of the last minute and the one-minute
                                    // shift work on the per-minute line objects of another
                                    // version's intraday page (1.28/1.30, README); the page of
                                    // the build redraws itself (Window1.IntradayChartPage).
#if OTHER_VERSION
                                    if (GetJqbJunJiaShi(jqbGid, jqbCname))
                                    {

                                        // The last minute's high and low are each compared with
                                        // element 1 of the helper list. If either differs from it
                                        // by more than element 0, the whole chart is rebuilt.
                                        bool jundaluo_0 = Math.Abs(jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[jqbGid].Last().mfHigh - obrivexFenShiShowObrivexHistoryHightLowDictOfListStoreHelp[jqbCname][1]) > obrivexFenShiShowObrivexHistoryHightLowDictOfListStoreHelp[jqbCname][0];

                                        bool jundaluo_1 = Math.Abs(jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[jqbGid].Last().mfLow - obrivexFenShiShowObrivexHistoryHightLowDictOfListStoreHelp[jqbCname][1]) > obrivexFenShiShowObrivexHistoryHightLowDictOfListStoreHelp[jqbCname][0];

                                        if (jundaluo_0 || jundaluo_1) //只要最高价和均线差大了，就重新完全生成该品种的数据，防止下但打压过深影响了后续走势的显示。
                                        {

                                            ContentControl canS = ParentContrledChend(jqbCname);
                                            Holders.CreateContextMenuForTuXinOnCanvas.Update(this, jqbCname, false);

                                            Holders.InitFenShiFuTu.Draw(this, canS, jqbGid, jqbCname, false);

                                        }
                                        else
                                        {
                                            // mtime is divided by 60 and truncated to a minute
                                            // index. For example, 3660 gives 61 and 3600 gives 60,
                                            // so the interval is 1.
                                            int jqbTimeNow = (int)(jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[jqbGid].Last().mtime / 60);

                                            int jqbLastTime = (int)(jqbHistoryDateOfShowForFenShiDict[jqbCname].Last().mtime / 60);


                                            int interval = jqbTimeNow - jqbLastTime; //两个时间差超过1则完全重新生成该品种数据。



                                            // Zero, one and any other value (including negative)
                                            // are handled separately. Only a gap of exactly one
                                            // minute shifts the chart by one line; larger or
                                            // backward gaps rebuild it.
                                            if (interval == 0)//若是一分钟很短时间内接连传来两次，则只更新滴答线和滴答柱子。
                                            {
                                                JqbFenshiTuGengxinSmall(jqbGid, jqbCname, jqbQiHuoTemp);
                                            }
                                            else if (interval == 1)
                                            {

                                                // Each parallel list drops its oldest entry, so the
                                                // window keeps its length. The data, line and
                                                // indicator lists must stay index-aligned with the
                                                // drawn line shapes.
                                                jqbHistoryDateOfShowForFenShiDict[jqbCname].RemoveAt(0);

                                                jqbLinesDateForFenShiPriceDictOfObsCol[jqbCname].RemoveAt(0);

                                                jqbZhiBiaoOrMoXingOfLinesDataDict[jqbCname][0][0].RemoveAt(0);
                                                jqbZhiBiaoOrMoXingOfLinesDataDict[jqbCname][1][0].RemoveAt(0);
                                                // This runs after the removals and before the
                                                // binding below. The bindings read Last() of the
                                                // data collection, so the newest entry has to be in
                                                // place by then.
                                                JqbFenshiTuGengxinSmall(jqbGid, jqbCname, jqbQiHuoTemp);
                                                // The oldest line shape is dropped from the list.
                                                // The newest shape is then added to the first canvas
                                                // and bound to the newest data item, so it follows
                                                // later property changes.
                                                jqbLinesTuXingForFenShiPriceDictOfList[jqbCname].RemoveAt(0);

                                                canvansList[jqbCname].First().Children.Add(jqbLinesTuXingForFenShiPriceDictOfList[jqbCname].Last());

                                                jqbLinesTuXingForFenShiPriceDictOfList[jqbCname].Last().DataContext = jqbLinesDateForFenShiPriceDictOfObsCol[jqbCname].Last();


                                                jqbLinesTuXingForFenShiPriceDictOfList[jqbCname].Last().SetBinding(Line.X1Property, "X1OfLine");
                                                jqbLinesTuXingForFenShiPriceDictOfList[jqbCname].Last().SetBinding(Line.Y1Property, "Y1OfLine");

                                                jqbLinesTuXingForFenShiPriceDictOfList[jqbCname].Last().SetBinding(Line.X2Property, "X2OfLine");

                                                jqbLinesTuXingForFenShiPriceDictOfList[jqbCname].Last().SetBinding(Line.Y2Property, "Y2OfLine");
                                                jqbLinesTuXingForFenShiPriceDictOfList[jqbCname].Last().SetBinding(Shape.StrokeProperty, "ColorOfLine");
                                                jqbLinesTuXingForFenShiPriceDictOfList[jqbCname].Last().StrokeThickness = 1;
                                                // Both indicator series are recomputed only after
                                                // the shift, so they match the trimmed data.
                                                SetZhiBiaoValue(jqbCname, 0, 0);
                                                SetZhiBiaoValue(jqbCname, 1, 0);
                                            }
                                            else
                                            {

                                                ContentControl canS = ParentContrledChend(jqbCname);
                                                Holders.CreateContextMenuForTuXinOnCanvas.Update(this, jqbCname, false);

                                                Holders.InitFenShiFuTu.Draw(this, canS, jqbGid, jqbCname, false);

                                            }
                                        }
                                    }
#endif




                                }
                                else
                                {
                                    // Drop the chart's canvases first, then rebuild from the same
                                    // host control, so the redraw does not stack onto stale
                                    // shapes.
                                    ContentControl canS = ParentContrledChend(jqbCname);

                                    Holders.CreateContextMenuForTuXinOnCanvas.Update(this, jqbCname, false);

                                    Holders.InitFenShiFuTu.Draw(this, canS as AvalonDock.DocumentContent, jqbGid, jqbCname, false);

                                }
                                }

                            }




                        }




            }
            catch (Exception ex)
            {

                // An exception stops the loop, so charts after the failing one get no update until
                // the next call. The error is only traced and not rethrown.
                Trace.WriteLine(ex.ToString());
            }

        }


    }
}
