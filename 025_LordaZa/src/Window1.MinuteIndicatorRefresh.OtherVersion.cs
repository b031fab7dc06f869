using SolbeTix;
using ZendeVo;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Controls;

namespace LordaZa
{
    public partial class Window1 : CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback,
          LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback,
          Service3ForQiHuo.IMySubscriptionService3Callback, IbLoginSer4.IMySubscriptionServiceCallback
    {
        #region 该项目MatLab相关

        /// <summary>
        /// Rebuilds every chart canvas registered under labelForTuXing. Each canvas gets its model
        /// from rowDefStatueDictOfListHelp, offset by one, so entry 0 is never treated as a model.
        /// Only type 1 can run as a MATLAB script. Any other type is looked up per period type in
        /// the model-info dictionary and runs as a library method. An uncaught exception is logged
        /// and aborts the remaining canvases.
        /// </summary>
#if OTHER_VERSION
        private void ObrivexGengXinFenZhongZhiBiaoAndMoXingTu(string labelForTuXing, string obrivexZhouQiLeiXing, bool newBarBool)
        {
            try
            {
                string label = GenerateWindowComponents.ClearCanvansInDictAndRelatedDictAndListView(this, labelForTuXing);
                for (int i = 0; i < canvansList[labelForTuXing].Count; i++)
                {
                    // Canvas i reads the model name at key i + 1. The dictionary must hold a key
                    // for every canvas index plus one, or the outer catch ends the whole loop.
                    string moXingName = rowDefStatueDictOfListHelp[labelForTuXing][i + 1];
                    int moXingLeiXing = Obrivex.FuWuForFuTu.LogicFromObrivexFuWuForFuTuMatrixc.ObrivexLogicForGetIntNumberByStringMoXingName(moXingName);
                    // Copied into a per-iteration local so the continuation lambdas below capture
                    // this canvas's index and not the shared loop counter.
                    int indexOfCanvansForEvent = i;
                    // Counts the recognised result keys handled for this model. Keys that are not
                    // recognised skip the increment through continue.
                    int indexOut = 0;
                    string debugStringOut = string.Empty;
                    List<float> pointList = new List<float>();
                    List<List<TextBlock>> textBlockListOut = new List<List<TextBlock>>();
                    List<List<float>> quXianList = new List<List<float>>();
                    List<float> chuiZhiXianList = new List<float>();
                    List<float> shuiPingXianList = new List<float>();
                    List<float> juXingList = new List<float>();
                    List<List<ObrivexOrderClitInListViewClit>> obrivexOrderList = new List<List<ObrivexOrderClitInListViewClit>>();
                    switch (moXingLeiXing)
                    {
                        case 1:
                            if (Obrivex.FuWuForFuTu.LogicFromObrivexFuWuForFuTuMatrixc.
                                ObrivexLogicForGetStringMathNameByStringMoXingName(moXingName) != null)
                            {
                                // Starts the MATLAB COM server lazily on the first script model
                                // and checks the menu item so it matches the running state.
                                if (matlab == null)
                                {
                                    Label statusLabel = statusBarLabelForDongTaiZiXun;
                                    statusLabel.Content = "开始打开Matlab COM" + DateTime.Now;
                                    GenerateWindowComponents.InitMatlab(this);
                                    menuItemForMatlabComWin.IsChecked = true;
                                }//如果MatLab不是空的则继续执行后面的内容，否则将MatLab转为能用的状态
                                GenerateWindowComponents.ObrivexRunScriptFileForTuXingAndAddRowAndKeyValueToListViewForZhiBiao(this, label, labelForTuXing, moXingName, false, newBarBool);
                                //运行脚本函数文件只传入文件名称
                                string debugFilePath = Obrivex.FuWuForFuTu.LogicFromObrivexFuWuForFuTuMatrixc.
                                            ObrivexLogicForGetStringMathNameByStringMoXingName(moXingName);
                                // Reduces the script path to its bare function name. For example,
                                // C:\m\abc.m becomes abc. A path with no dot in the file name
                                // makes IndexOf return -1, and Substring then throws.
                                string strFileName = debugFilePath;
                                int lastSlash = debugFilePath.LastIndexOf('\\');
                                strFileName = debugFilePath.Substring(lastSlash + 1);
                                strFileName = strFileName.Replace('\\', ' ');
                                strFileName = strFileName.Substring(0, strFileName.IndexOf('.'));
                                strFileName = strFileName.Trim();
                                // run() loads the script file first, then its function is called
                                // by name with no arguments. The results are read back below from
                                // MATLAB's base workspace.
                                matlab.Execute(@"run('" + debugFilePath + @"')");
                                matlab.Execute(strFileName + @"()");
                                Dictionary<string, string> dict = jqbJiaoYiMoXingNameAndClassNameDict[moXingName];
                                foreach (KeyValuePair<string, string> keyValue in dict)
                                {
                                    switch (keyValue.Key)
                                    {
                                        // The base variable "well" is read column by column.
                                        // Dimension 0 becomes the point count, and each column
                                        // becomes one polyline. For example, a 3x2 array gives two
                                        // lines of three points each.
                                        case "连线折线线段":
                                            try
                                            {
                                                double[,] doubleArray = (double[,])matlab.GetVariable(@"well",
                                                    @"base");
                                                quXianList.Clear();
                                                int columns = doubleArray.GetLength(0);
                                                int rows = doubleArray.Length / columns;
                                                for (int i1 = 0; i1 < rows; i1++)
                                                {
                                                    quXianList.Add(new List<float>());
                                                    for (int j = 0; j < columns; j++)
                                                    {
                                                        quXianList[i1].Add((float)doubleArray[j, i1]);
                                                    }
                                                }
                                            }
                                            catch (Exception exx)
                                            {
                                                // Any failure while reading here returns from the
                                                // whole method. Later canvases under this label are
                                                // not redrawn, and the chart update below is skipped
                                                // for this one.
                                                jqbListViewForErrorInfo.Items.Insert(0, DateTime.Now + "提取折线图数值时错误:" + exx);
                                                return;
                                            }
                                            indexOut++;
                                            break;
                                        // "side" must hold a single column. More than one column
                                        // is reported and the whole method returns without
                                        // drawing.
                                        case "连线垂直线段":
                                            try
                                            {
                                                double[,] doubleArray = (double[,])matlab.GetVariable(@"side", @"base");
                                                chuiZhiXianList.Clear();
                                                int columns = doubleArray.GetLength(0);
                                                int rows = doubleArray.Length / columns;
                                                if (rows > 1)
                                                {
                                                    jqbListViewForErrorInfo.Items.Insert(0, DateTime.Now +
                                                        "检测到垂直线抓取结果行大于1，已经截止在一行" + DateTime.Now);
                                                    return;
                                                }
                                                for (int i1 = 0; i1 < columns; i1++)
                                                {
                                                    chuiZhiXianList.Add((float)doubleArray[i1, 0]);
                                                }
                                            }
                                            catch (Exception exx)
                                            {
                                                jqbListViewForErrorInfo.Items.Insert(0, DateTime.Now +
                                              "提取垂直线段数据时发生错误" + exx);
                                                return;
                                            }
                                            indexOut++;
                                            break;
                                        // These keys produce no data in this path. They are only
                                        // counted.
                                        case "画折线图":
                                            indexOut++;
                                            break;
                                        case "画平行于X轴的线段":
                                            indexOut++;
                                            break;
                                        case "PlotJuXing":
                                            indexOut++;
                                            break;
                                        case "调试信息":
                                            try
                                            {
                                                // The debug text is trimmed before display. A
                                                // non-string variable fails the cast, and the method
                                                // returns.
                                                debugStringOut = (string)matlab.GetVariable("for_qihuo_FanhuiJieguo", "base");
                                                debugStringOut = debugStringOut.Trim();
                                            }
                                            catch (Exception ec)
                                            {
                                                jqbListViewForErrorInfo.Items.Insert(0, "提取调试字符串出错" + ec);
                                                return;
                                            }
                                            indexOut++;
                                            break;
                                        // An empty key only clears the green background.
                                        case "":
                                            Obrivex.BLL.FuTuWCF.LogicFromFuTu.ObrivexCancelGreenBackground(this);
                                            indexOut++;
                                            break;
                                        default:
                                            continue;
                                    }
                                }
                                // Runs only after every result key was read without error. The
                                // horizontal-line, rectangle, point and text-block lists are still
                                // empty at this point.
                                GenerateWindowComponents.ObrivexUpdateChartInCanvansAndTextBlocksOnWindowOrRowForZhiBiao
                                (this, labelForTuXing, newBarBool,
                                indexOfCanvansForEvent, quXianList, chuiZhiXianList, shuiPingXianList, juXingList,
                                pointList, textBlockListOut, debugStringOut);
                                // Skips the break below and moves straight to the next canvas.
                                continue;
                            }
                            else
                            {
                                try
                                {
                                    // These three keys must all exist for the model, or a
                                    // KeyNotFoundException is logged here and this canvas is
                                    // skipped.
                                    string brineDorNamespaceName = jqbJiaoYiMoXingNameAndClassNameDict[moXingName]["命名空间:"];
                                    string brineDorClassName = jqbJiaoYiMoXingNameAndClassNameDict[moXingName]["结果类名:"];
                                    string brineDorMethodName = jqbJiaoYiMoXingNameAndClassNameDict[moXingName]["结果方法:"];
                                    List<object> listObjectIn = new List<object> { };
                                    // The input list is filled by this call before the task
                                    // captures it, so the worker thread sees the completed inputs.
                                    GenerateWindowComponents.ObrivexRunScriptFileForTuXingAndAddRowAndKeyValueToListViewForZhiBiao(this, label, labelForTuXing, moXingName, listObjectIn, true, newBarBool);
                                    List<object> listObjectOut = new List<object> { };
                                    // The library method runs off the UI thread. listObjectOut is
                                    // a captured local that the worker reassigns, and the
                                    // continuation reads it only after the task has finished.
                                    var task = Task.Factory.StartNew
                                    (() =>
                                        {
                                            Obrivex.FuWuForFuTu.LogicFromObrivexFuWuForFuTuMatrixc.
                                            JqueueueueueueueueueueueueueryForLogicBrineDorInFuTu(brineDorNamespaceName, brineDorClassName, brineDorMethodName, listObjectIn, out listObjectOut);
                                        });//Task开始了O(∩_∩)O~
                                    // The redraw is scheduled on the ui scheduler and only when
                                    // the task ran to completion. A faulted task draws nothing,
                                    // and its exception is not observed here.
                                    task.ContinueWith(
                                       t1 => Obrivex.FuWuForFuTu.LogicFromObrivexFuWuForFuTuMatrixc.ObrivexLogicForGengxinFenZhongZhiBiaoAndMoXingTuForUi(this, labelForTuXing, newBarBool, indexOfCanvansForEvent, listObjectOut, ui),
                                       CancellationToken.None,
                                       TaskContinuationOptions.OnlyOnRanToCompletion,
                                       ui);
                                }
                                catch (Exception exx)
                                {
                                    CJqbErrorLog.SaveErrorLog(exx.ToString());
                                }
                            }
                            break;
                        default:
                            {
                                ObrivexZhiBiaoMoXingInfoClass moxingInfo;
                                // A null dictionary means no folder models are loaded, so this
                                // canvas is skipped without error.
                                if (Obrivex.BLL.FuTuWCF.LogicFromFuTuForFuWuMoXingInFolder.ObrivexPublicMoxingInfoDictSecond == null)
                                {
                                    break;
                                }
                                // Looked up by period type, then model name, then canvas index. A
                                // missing key throws into the outer catch, which stops the
                                // remaining canvases.
                                moxingInfo = Obrivex.BLL.FuTuWCF.LogicFromFuTuForFuWuMoXingInFolder.ObrivexPublicMoxingInfoDictSecond[obrivexZhouQiLeiXing][moXingName][indexOfCanvansForEvent];
                                // The elapsed time covers only the input preparation call, and it
                                // is never read.
                                Stopwatch stopwatch = new Stopwatch();
                                stopwatch.Start();
                                // A null entry returns from the whole method rather than skipping
                                // to the next canvas.
                                if (moxingInfo == null)
                                {
                                    return;
                                }
                                string brineDorNamespaceName = moxingInfo.nameSpace;
                                string brineDorClassName = moxingInfo.className;
                                string brineDorMethodName = moxingInfo.methodName;
                                List<object> listObjectIn = new List<object> { };
                                GenerateWindowComponents.ObrivexRunScriptFileForTuXingAndAddRowAndKeyValueToListViewForZhiBiao(this, label, labelForTuXing, moXingName, listObjectIn, true, newBarBool);
                                stopwatch.Stop();
                                List<object> listObjectOut = new List<object> { };
                                var task = Task.Factory.StartNew
                                (() =>
                                    {
                                        Obrivex.FuWuForFuTu.LogicFromObrivexFuWuForFuTuMatrixc.
                                        JqueueueueueueueueueueueueueryForLogicBrineDorInFuTu(brineDorNamespaceName, brineDorClassName, brineDorMethodName, listObjectIn, out listObjectOut);
                                    });//Task开始了O(∩_∩)O~
                                task.ContinueWith(
                                   t1 => Obrivex.FuWuForFuTu.LogicFromObrivexFuWuForFuTuMatrixc.ObrivexLogicForGengxinFenZhongZhiBiaoAndMoXingTuForUi(this, labelForTuXing, newBarBool, indexOfCanvansForEvent, listObjectOut, ui),
                                   CancellationToken.None,
                                   TaskContinuationOptions.OnlyOnRanToCompletion,
                                   ui);
                                break;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                CJqbErrorLog.SaveErrorLog(ex.ToString());
            }
        }
#endif
#endregion
    }
}
