using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Timers;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Media3D;
using System.IO;
using System.ServiceModel;
using System.Reflection;
using System.Windows.Documents;
using System.Security.AccessControl;
using System.Windows.Shell;
using System.Xml.Serialization;
using System.Diagnostics;
using ZendeVo;
using ObservableClass;
using System.Windows.Interop;
using MyLovePingZhongClass;
using System.Windows.Media.TextFormatting;
using AvalonDock;
using SolbeTix;
using System.Windows.Markup;
using ClientMethodClass;

namespace LordaZa
{
    public partial class Window1 : CustomWindow,
        LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback,
        LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback,
        LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback,
        LordaZa.IbLoginSer4.IMySubscriptionServiceCallback
    {
        /// <summary>The number of canvases (main chart and indicator rows) of a chart; 0 for a chart not shown.</summary>
        internal int JqbGetCanvansListCount(string labelForTuXing)
        {
            return canvansList.ContainsKey(labelForTuXing) ? canvansList[labelForTuXing].Count : 0;
        }

        /// <summary>
        /// Moves the chart's view one bar toward the newest (右移一个单位): the view ends
        /// kShowLastWeiZiDictHelp bars before the newest, so the offset grows toward 0, where it stays.
        /// </summary>
        private void JqbChangeDateForCanvansList(string labelForTuXing, DocumentContent documentContent, bool isShowDanYuan)
        {
            if (kShowLastWeiZiDictHelp.ContainsKey(labelForTuXing) && kShowLastWeiZiDictHelp[labelForTuXing] < 0)
            {
                kShowLastWeiZiDictHelp[labelForTuXing]++;
                ObrivexReDrawCanvas(labelForTuXing);
            }
        }

        /// <summary>Brings the chart's view back to the newest bars (跳至当前时点).</summary>
        private void JqbChangeCanvasForShiftRight(string labelForTuXing, DocumentContent documentContent, bool isShowDanYuan)
        {
            kShowLastWeiZiDictHelp[labelForTuXing] = 0;
            ObrivexReDrawCanvas(labelForTuXing);
        }

        /// <summary>
        /// Moves the chart's view to the oldest bars (左移为0): the view, the chart's slots less those kept free, starts
        /// at the first of its bars, so it ends that many bars after it; a chart with fewer bars stays at the newest.
        /// </summary>
        private void JqbChangeCanvasForShiftLeft(string labelForTuXing, DocumentContent documentContent, bool isShowDanYuan)
        {
            kShowLastWeiZiDictHelp[labelForTuXing] = JqbGetShiftLeftWeiZi(labelForTuXing);
            ObrivexReDrawCanvas(labelForTuXing);
        }

        /// <summary>
        /// The view offset of the oldest bars (JqbChangeCanvasForShiftLeft's): counted on all the chart's bars in its view
        /// (ZhouQiTuBars), as the chart slices them; the bars shown are only that slice.
        /// </summary>
        private int JqbGetShiftLeftWeiZi(string labelForTuXing)
        {
            int count = ZhouQiTuBars(JqbGetLabelFromLabelTuXing(labelForTuXing), labelForTuXing).Count;
            return Math.Min(0, kShowDanYuanNumDictHelp[labelForTuXing] - kShowDanYUanNumLiuYu - count);
        }

        /// <summary>
        /// Pages the chart's view one view width (its slots less those kept free) toward the oldest bars (往前翻页, PgUp),
        /// no further than JqbChangeCanvasForShiftLeft's offset.
        /// </summary>
        internal void JqbbackDaoDir(string labelForTuXing, DocumentContent documentContent, bool fenShiBool)
        {
            kShowLastWeiZiDictHelp[labelForTuXing] = Math.Max(JqbGetShiftLeftWeiZi(labelForTuXing), kShowLastWeiZiDictHelp[labelForTuXing] - (kShowDanYuanNumDictHelp[labelForTuXing] - kShowDanYUanNumLiuYu));
            ObrivexReDrawCanvas(labelForTuXing);
        }

        /// <summary>
        /// Pages the chart's view one view width toward the newest bars (往后翻页, PgDn), no further than
        /// JqbChangeCanvasForShiftRight's offset 0. count is the chart's label id (Window1.PeriodChartButtons's JqbGetLabelFromLabelTuXing).
        /// </summary>
        internal void JqbForwardDaoDir(int count, string labelForTuXing, DocumentContent documentContent, bool fenShiBool)
        {
            kShowLastWeiZiDictHelp[labelForTuXing] = Math.Min(0, kShowLastWeiZiDictHelp[labelForTuXing] + (kShowDanYuanNumDictHelp[labelForTuXing] - kShowDanYUanNumLiuYu));
            ObrivexReDrawCanvas(labelForTuXing);
        }

        /// <summary>
        /// Moves the chart's view one bar toward the oldest (向下翻页进行中&lt;=, Down), the mirror of JqbChangeDateForCanvansList:
        /// the offset falls until JqbChangeCanvasForShiftLeft's, where it stays.
        /// </summary>
        internal void JqbDownKeyReset(int count, string labelForTuXing, DocumentContent documentContent, bool fenShiBool)
        {
            if (kShowLastWeiZiDictHelp.ContainsKey(labelForTuXing) && kShowLastWeiZiDictHelp[labelForTuXing] > JqbGetShiftLeftWeiZi(labelForTuXing))
            {
                kShowLastWeiZiDictHelp[labelForTuXing]--;
                ObrivexReDrawCanvas(labelForTuXing);
            }
        }

        private void Button_ClickForUp(object sender, RoutedEventArgs e)
        {
            try
            {
                DocumentContent documentContent;
                string jqbPanKouOrTuXingMingChengStr;
                bool isShowDanYuan;
                this.JqbGetDocForTuXingLiuLan(out documentContent, out jqbPanKouOrTuXingMingChengStr, out isShowDanYuan);
                // With no canvases for the focused panel there is nothing to change, so the click
                // is ignored.
                int jqbCanvansCount = this.JqbGetCanvansListCount(jqbPanKouOrTuXingMingChengStr);
                if (jqbCanvansCount < 1)
                {
                    return;
                }
                this.JqbChangeDateForCanvansList(jqbPanKouOrTuXingMingChengStr, documentContent, isShowDanYuan);
            }
            catch (System.Exception error)
            {
                CJqbErrorLog.SaveErrorLog(error.ToString());
                return;
            }
        }

        private void Button_ClickForShiftLeft(object sender, RoutedEventArgs e)
        {
            try
            {
                DocumentContent documentContent;
                string jqbPanKouOrTuXingMingChengStr;
                bool isShowDanYuan;
                this.JqbGetDocForTuXingLiuLan(out documentContent, out jqbPanKouOrTuXingMingChengStr, out isShowDanYuan);
                // A shift needs at least one canvas for the focused panel; otherwise the click
                // does nothing.
                int jqbCanvansCount = this.JqbGetCanvansListCount(jqbPanKouOrTuXingMingChengStr);
                if (jqbCanvansCount < 1)
                {
                    return;
                }
                this.JqbChangeCanvasForShiftLeft(jqbPanKouOrTuXingMingChengStr, documentContent, isShowDanYuan);
            }
            catch (System.Exception error)
            {
                CJqbErrorLog.SaveErrorLog(error.ToString());
                return;
            }
        }

        private void Button_ClickForShifitRight(object sender, RoutedEventArgs e)
        {
            try
            {
                DocumentContent documentContent;
                string jqbPanKouOrTuXingMingChengStr;
                bool isShowDanYuan;
                this.JqbGetDocForTuXingLiuLan(out documentContent, out jqbPanKouOrTuXingMingChengStr, out isShowDanYuan);
                // Same guard as the left shift: no canvas, no shift.
                int jqbCanvansCount = this.JqbGetCanvansListCount(jqbPanKouOrTuXingMingChengStr);
                if (jqbCanvansCount < 1)
                {
                    return;
                }

                this.JqbChangeCanvasForShiftRight(jqbPanKouOrTuXingMingChengStr, documentContent, isShowDanYuan);
            }
            catch (System.Exception error)
            {
                CJqbErrorLog.SaveErrorLog(error.ToString());
                return;
            }
        }

        /// <summary>
        /// Once the current time passes the cutoff date, the window closes. The callback service
        /// and the JqbShuJuPaiXu timer are then stopped so nothing keeps running after the window
        /// is gone. Any failure in this check takes the same shutdown path.
        /// </summary>
        private void GuoQiCheck()
        {
            try
            {
                Random tRandom = new Random();
                int month = tRandom.Next(1, 28);
                DateTime guoQiDateTime = new DateTime(2012, 11, month);
                if (System.DateTime.Now > guoQiDateTime)
                {
                    this.Close();
                    this.DisposeService3ofCallbackHandlerForDuanXianIfExist(false);
                    ZendeVo.ClientMethod.JqbShuJuPaiXu.Stop();
                    return;
                }
                else
                {
                    return;
                }
            }
            catch (System.Exception error)
            {
                CJqbErrorLog.SaveErrorLog(error.ToString());
                this.Close();
                this.DisposeService3ofCallbackHandlerForDuanXianIfExist(false);
                ZendeVo.ClientMethod.JqbShuJuPaiXu.Stop();
                return;
            }
        }

        /// <summary>
        /// Closes the relay subscriptions (futures and stocks) where they were opened.
        /// </summary>
        private void DisposeService3ofCallbackHandlerForDuanXianIfExist(bool reLink)
        {
            if (clientofService3SubForQiHuo != null) { clientofService3SubForQiHuo.Abort(); clientofService3SubForQiHuo = null; }
            if (clientofService3SubForGupiao != null) { clientofService3SubForGupiao.Abort(); clientofService3SubForGupiao = null; }
        }

#if OTHER_VERSION
        // Uncalled piece of another version (README, "Left out of the build"): the automatic update.
        /// <summary>
        /// 升级
        /// </summary>
        private void UpdateAuto()
        {
            try
            {
                // Without the updater executable the client shuts down instead of running on.
                if (!File.Exists(this.updateClient))
                {
                    //退出API
                    this.Close();
                    this.DisposeService3ofCallbackHandlerForDuanXianIfExist(false);
                    ZendeVo.ClientMethod.JqbShuJuPaiXu.Stop();
                    return;
                }

                try
                {
                    //查看新老版本
                    string clientPath = jqbAppStartPath + "\\LordaZa.exe";
                    string nameSpaceStr = "LordaZa";
                    string methodName = "JqbMethodStatic1";
                    Byte[] filebytes = File.ReadAllBytes(clientPath);
                    // Loading from the bytes rather than the path means the file on disk is not
                    // locked, so the updater can replace it while this process still runs.
                    Assembly assembly = Assembly.Load(filebytes);
                    Type jqbType = null;
                    foreach (Type candidateType in assembly.GetTypes())
                    {
                        if (candidateType.Namespace == nameSpaceStr && candidateType.GetMethod(methodName) != null)
                        {
                            jqbType = candidateType;
                            break;
                        }
                    }
                    MethodInfo methodInfo = jqbType.GetMethod(methodName);
                    object obj = Activator.CreateInstance(jqbType);
                    object tempObject = methodInfo.Invoke(obj, null);
                    string tempStr = (string)tempObject;
                    // When the returned text matches this value, the client shuts down without
                    // starting the updater. Any exception while loading or invoking the assembly
                    // also shuts down.
                    if (tempStr == "1.0 Nomal Version 2013-04-30 All Rights Reserved《")
                    {
                        //退出API
                        this.Close();
                        this.DisposeService3ofCallbackHandlerForDuanXianIfExist(false);
                        ZendeVo.ClientMethod.JqbShuJuPaiXu.Stop();
                        return;
                    }
                }
                catch (System.Exception error)
                {
                    CJqbErrorLog.SaveErrorLog(error.ToString());
                    //退出API
                    this.Close();
                    this.DisposeService3ofCallbackHandlerForDuanXianIfExist(false);
                    ZendeVo.ClientMethod.JqbShuJuPaiXu.Stop();
                    return;
                }

                //执行
                ProcessStartInfo proc = new ProcessStartInfo(updateClient, "/s");
                // The updater is started with "/s", minimized, and this method does not wait for
                // it to finish.
                proc.WindowStyle = ProcessWindowStyle.Minimized;

                //软件系统，自动升级功能 代码实现
                Process.Start(proc);
            }
            catch (System.Exception error)
            {
                CJqbErrorLog.SaveErrorLog(error.ToString());
                //退出API
                this.Close();
                this.DisposeService3ofCallbackHandlerForDuanXianIfExist(false);
                ZendeVo.ClientMethod.JqbShuJuPaiXu.Stop();
                return;
            }
        }
#endif

        private void MenuItem_ClickForUpdate(object sender, RoutedEventArgs e)
        {
            try
            {
                //退出之前，升级 WPF客户端
                if (File.Exists(updateClient))
                {
                    // When started from the menu, the updater runs with no arguments in a normal
                    // window, and the client keeps running.
                    ProcessStartInfo proc = new ProcessStartInfo(updateClient, "");
                    proc.WindowStyle = ProcessWindowStyle.Normal;

                    //软件系统，自动升级功能 代码实现

                    //创建进程类
                    Process p = new Process();
                    p.StartInfo = proc;
                    p.Start();
                }
                else
                {
                    // A missing updater is only reported to the user here, unlike the automatic
                    // path, which closes the client.
                    MessageBox.Show("主人，更新工具盒子丢失，请先检查更新工具相关配置！");
                }
            }
            catch (System.Exception error)
            {
                CJqbErrorLog.SaveErrorLog(error.ToString());
                return;
            }
        }

        /// <summary>
        /// 按画布序号画出曲线、垂直线、水平线、矩形、点和文字，并显示调试信息
        /// </summary>
        /// <param name="quXianList"></param>
        /// <param name="chuiZhiXianList"></param>
        /// <param name="shuiPingXianList"></param>
        private void JqbDrawTuXingFormJieKouDllAndMatlab(string labelForTuXing,
        List<List<List<float>>> quXianList,
        List<List<float>> chuiZhiXianList,
        List<List<float>> shuiPingXianList,
        List<List<float>> juXingList,
        List<List<float>> pointList,
        List<List<string>> textBlockListOut,
        List<string> debugStringOut,
        int indexOfCanvansForEvent)
        {
            try
            {
                // Every list is indexed by the same canvas index, so each outer list needs an
                // entry for that canvas. A shorter list throws, which is logged, and the drawing
                // stops part way.
                this.JqbJiSYBiLiMoXingFuTu(labelForTuXing, indexOfCanvansForEvent, quXianList[indexOfCanvansForEvent]);
                // The unit width and canvas height start as the chart's own, so that vertical
                // lines without curves are placed too; the curves' call below sets them, the
                // middle and the scale through ref, so it comes first.
                double beginDate = kDanYuanWidthDict[labelForTuXing];
                double endDate = JqbGetCanvasActualHeight(labelForTuXing, indexOfCanvansForEvent);
                float dateMin = 0.0f;
                float dateMax = 0.0f;
                this.JqbCreateQuXianForMoXing(labelForTuXing, indexOfCanvansForEvent, quXianList[indexOfCanvansForEvent], ref beginDate, ref endDate, ref dateMin, ref dateMax);
                this.JqbCreateChuiZhiXianForMoXing(labelForTuXing, indexOfCanvansForEvent, chuiZhiXianList[indexOfCanvansForEvent], beginDate, endDate, dateMin, dateMax);
                this.JqbDrawShuiPingXian(labelForTuXing, indexOfCanvansForEvent, quXianList[indexOfCanvansForEvent], shuiPingXianList[indexOfCanvansForEvent]);
                this.JqbDrawJuXing(labelForTuXing, indexOfCanvansForEvent, quXianList[indexOfCanvansForEvent], shuiPingXianList[indexOfCanvansForEvent], juXingList[indexOfCanvansForEvent]);
                this.JqbDrawPoint(labelForTuXing, indexOfCanvansForEvent, quXianList[indexOfCanvansForEvent], shuiPingXianList[indexOfCanvansForEvent], juXingList[indexOfCanvansForEvent], pointList[indexOfCanvansForEvent]);
                this.JqbDrawTextBlock(labelForTuXing, indexOfCanvansForEvent, quXianList[indexOfCanvansForEvent], shuiPingXianList[indexOfCanvansForEvent], juXingList[indexOfCanvansForEvent], pointList[indexOfCanvansForEvent], textBlockListOut[indexOfCanvansForEvent]);
                // Only non-empty debug output is listed. It is inserted at the top so the newest
                // line shows first, with the local time appended.
                if (!string.IsNullOrEmpty(debugStringOut[indexOfCanvansForEvent]))
                {
                    jqbListViewForJieKouTiaoShiInfo.Items.Insert(0, debugStringOut[indexOfCanvansForEvent] + " :" + System.DateTime.Now.ToLongTimeString());
                }
            }
            catch (System.Exception error)
            {
                CJqbErrorLog.SaveErrorLog(error.ToString());
                return;
            }
        }

        private void JqbDrawTextBlock(string labelForTuXing,
            int indexOfCanvansForEvent,
            List<List<float>> quXianList,
            List<float> shuiPingXianList,
            List<float> juXingList,
            List<float> pointList,
            List<string> textBlockListOut)
        {
            try
            {
                // With no labels, neither the data list nor the canvas is touched.
                if (textBlockListOut.Count > 0)
                {
                    for (int i = 0; i < textBlockListOut.Count; i++)
                    {
                        // Items are appended, but below they are read back from index 0. This only
                        // lines up if the per-canvas data list was empty on entry; otherwise the
                        // new texts overwrite earlier entries and the appended ones keep default
                        // values.
                        jqbZhiBiaoOrMoXingOfTextBlockDataDict[labelForTuXing][indexOfCanvansForEvent].Add(new ObrivexPanKouLabelDataClass());
                        jqbZhiBiaoOrMoXingOfTextBlockDataDict[labelForTuXing][indexOfCanvansForEvent][i].Text = textBlockListOut[i];
                        // An empty text keeps its default foreground; only non-empty labels take
                        // the first model brush.
                        if (!string.IsNullOrEmpty(textBlockListOut[i]))
                        {
                            jqbZhiBiaoOrMoXingOfTextBlockDataDict[labelForTuXing][indexOfCanvansForEvent][i].ColourValue = jqbBrushListForMoxing[0];
                        }
                        //贴到右边去，要不然会给覆盖
                        if (indexOfCanvansForEvent == 0)
                        {
                            // The first canvas places each label at the vertical position derived
                            // from that bar's high, so the text follows the price. Here i indexes
                            // both the label list and jqbHistoryDateOfShowForRectsDateDict, so the
                            // history list must hold at least as many entries as there are labels.
                            jqbZhiBiaoOrMoXingOfTextBlockDataDict[labelForTuXing][indexOfCanvansForEvent][i].Margin = new Thickness(kDanYuanWidthDict[labelForTuXing] * i, this.jqbGetCanvansYZuoBiaoFromPriceForZhouQi(labelForTuXing, jqbHistoryDateOfShowForRectsDateDict[labelForTuXing][i].mfHigh, indexOfCanvansForEvent), 0, 0);
                        }
                        else
                        {
                            // Other canvases pin labels at 80% of the canvas height and raise
                            // every odd-indexed label by kShangXiaLiuKong so neighbours do not
                            // overlap. With a height of 200 and a gap of 12, label 0 sits at 160
                            // and label 1 at 148.
                            jqbZhiBiaoOrMoXingOfTextBlockDataDict[labelForTuXing][indexOfCanvansForEvent][i].Margin = new Thickness(kDanYuanWidthDict[labelForTuXing] * i, canvansList[labelForTuXing][indexOfCanvansForEvent].ActualHeight * 0.8f - i % 2 * this.kShangXiaLiuKong, 0, 0);
                        }
                    }
                    // This loop runs over the whole data list, not just the labels added above,
                    // and appends a TextBlock for every entry. The TextBlock list and the data
                    // list therefore have to start with the same length.
                    for (int i = 0; i < jqbZhiBiaoOrMoXingOfTextBlockDataDict[labelForTuXing][indexOfCanvansForEvent].Count; i++)
                    {
                        jqbZhiBiaoOrMoXingOfTextBlockDict[labelForTuXing][indexOfCanvansForEvent].Add(new TextBlock());
                        // The three bindings are resolved against this DataContext, so text,
                        // position and colour changes on the data object reach the canvas without
                        // touching the TextBlock.
                        jqbZhiBiaoOrMoXingOfTextBlockDict[labelForTuXing][indexOfCanvansForEvent][i].DataContext = jqbZhiBiaoOrMoXingOfTextBlockDataDict[labelForTuXing][indexOfCanvansForEvent][i];
                        //data binding
                        jqbZhiBiaoOrMoXingOfTextBlockDict[labelForTuXing][indexOfCanvansForEvent][i].SetBinding(TextBlock.TextProperty, "Text");
                        jqbZhiBiaoOrMoXingOfTextBlockDict[labelForTuXing][indexOfCanvansForEvent][i].SetBinding(TextBlock.MarginProperty, "Margin");
                        jqbZhiBiaoOrMoXingOfTextBlockDict[labelForTuXing][indexOfCanvansForEvent][i].SetBinding(TextBlock.ForegroundProperty, nameof(ObrivexPanKouLabelDataClass.ColourValue));
                        // A TextBlock can have only one logical parent, so a block already
                        // attached to a canvas is not added again.
                        if (jqbZhiBiaoOrMoXingOfTextBlockDict[labelForTuXing][indexOfCanvansForEvent][i].Parent == null)
                        {
                            canvansList[labelForTuXing][indexOfCanvansForEvent].Children.Add(jqbZhiBiaoOrMoXingOfTextBlockDict[labelForTuXing][indexOfCanvansForEvent][i]);
                        }
                    }
                }
            }
            catch (System.Exception error)
            {
                CJqbErrorLog.SaveErrorLog(error.ToString());
                return;
            }
        }
    }
}
