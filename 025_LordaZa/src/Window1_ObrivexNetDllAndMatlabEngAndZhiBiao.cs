/*
 * Fills the caller's drawing lists (curves, vertical and horizontal lines, rectangles, points,
 * text blocks, debug strings) for each chart row of one chart, by running the analysis method
 * named in that row's title. GetChartPlotMethodKind sorts each method: kinds 2 and 3 are skipped.
 * Kind 1 runs either as a DLL through JqbZhiBiaoMoXingNewTypeLoad or as a MATLAB script whose
 * results are read back into the lists. Any other kind is looked up in the indicator/model info
 * dictionaries and also handed to JqbZhiBiaoMoXingNewTypeLoad. The lists are indexed by canvas
 * row, so they must already hold a slot per row. The DLL branch overwrites the shared brineDor*
 * fields, and the MATLAB branch uses the shared matlab session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;

using SolbeTix;
using ZendeVo;
using ObrivexOrder;

using System.Diagnostics;

using System.IO;

using System.Collections.Concurrent;
using System.Windows.Input ;
using System.Data;	//DataSet

using System.Threading ;		//Thread
using System.Reflection;	//Reflection.Assembly


using System.Windows.Threading;

using System.ServiceModel ;
using System.ServiceModel.Description ;

using System.Net.Security ;	//ProtectionLevel.EncryptAndSign







using System.Runtime.InteropServices;   //DllImport

using System.Data.SqlClient;	//SqlConnection
using System.Data.OleDb;	//OleDbConnection


namespace LordaZa
{
    public partial class Window1 : CustomWindow
    {
        /// <summary>
        /// The ref lists act as both input and output: a row's slot is rewritten only by the branch
        /// that handles it, so skipped rows keep what they held. An early return leaves later rows
        /// untouched.
        /// </summary>
        void ObrivexNetDllAndMatlabEngAndZhiBiaoLoadForMultForYBiLiForInvoke(int label, string labelForTuXing, ref List<List<List<float>>> quXianList, ref List<List<float>> chuiZhiXianList, ref List<List<float>> shuiPingXianList, ref List<List<float>> juXingList, ref List<List<float>> pointList, ref List<List<string>> textBlockListOut, ref List<string> debugStringOut)
        {
            try
            {
                if (jqbHistoryDateOfShowForRectsDateDict == null) return;//避免切换商品时出错

                // Nothing is drawn unless this chart has a history-date entry holding at least one
                // date.
                if (jqbHistoryDateOfShowForRectsDateDict.ContainsKey(labelForTuXing) && jqbHistoryDateOfShowForRectsDateDict[labelForTuXing].Count() > 0)
                {
                    // One pass per canvas row of this chart; the loop bound comes from
                    // canvansList, not from the ref lists.
                    for (int rowInde = 0; rowInde < canvansList[labelForTuXing].Count(); rowInde++)
                    {
                        int rowIndeTmp = rowInde;
                        // The title list is offset by one: entry rowInde+1 names the method of
                        // canvas row rowInde, so row 0 reads entry 1.
                        string obrivexChartPlotMethodNameFullTypeName = rowDefStatueDictOfListHelp[labelForTuXing][rowInde + 1];//加在图形列的标题上的类的完整名称
                        int chartPlotMethodKind = GetChartPlotMethodKind(obrivexChartPlotMethodNameFullTypeName);
                        // Kinds 2 and 3 skip the row, and kind 1 is handled inline and always ends
                        // with continue, so the dictionary lookup after the switch runs only for
                        // the remaining kinds.
                        switch (chartPlotMethodKind)
                        {
                            case 2:
                            case 3:
                                continue;
                            case 1:
                                // The "Type" entry picks the runner; a value other than "DLL" or
                                // "matlab" leaves the row with no new output.
                                string chartPlotMethodType = jqbJiaoYiMoXingNameAndClassNameDict[obrivexChartPlotMethodNameFullTypeName]["Type"];
                                if (chartPlotMethodType == "DLL")
                                {
                                    // These are instance fields, not locals, so each DLL row
                                    // overwrites the values the previous row left there.
                                    brineDorPahtAndFullName = jqbJiaoYiMoXingNameAndClassNameDict[obrivexChartPlotMethodNameFullTypeName]["Path"];//dll路径和全类名
                                    brineDorNamespaceName = jqbJiaoYiMoXingNameAndClassNameDict[obrivexChartPlotMethodNameFullTypeName]["Namespace"];
                                    brineDorClassName = jqbJiaoYiMoXingNameAndClassNameDict[obrivexChartPlotMethodNameFullTypeName]["ClassName"];
                                    brineDorMethodName = jqbJiaoYiMoXingNameAndClassNameDict[obrivexChartPlotMethodNameFullTypeName]["MethodName"];
                                    // The DLL runs on the built plug-in API (InterfaceForDll), like the indicators and models
                                    // of the plug-in folders; a strategy's orders go to the trading path there.
                                    ObrivexZhiBiaoMoXingInfoClass dllInfo = new ObrivexZhiBiaoMoXingInfoClass();
                                    dllInfo.dllPath = brineDorPahtAndFullName;
                                    dllInfo.nameSpace = brineDorNamespaceName;
                                    dllInfo.className = brineDorClassName;
                                    dllInfo.methodName = brineDorMethodName;
                                    // Passes true as the first argument and rowInde for both row
                                    // arguments.
                                    JqbZhiBiaoMoXingNewTypeLoad(true, label, labelForTuXing, dllInfo, ref quXianList, ref chuiZhiXianList, ref shuiPingXianList, ref juXingList, ref pointList, ref textBlockListOut, ref debugStringOut, rowInde, rowInde, obrivexChartPlotMethodNameFullTypeName);
                                }
                                else if (chartPlotMethodType == "matlab")
                                {
                                    // With no session, a timestamped warning goes to the status
                                    // bar, MatlabInit is called and the MATLAB command-window menu
                                    // is enabled; execution then goes straight on to use matlab.
                                    if (matlab == null)
                                    {
                                        statusBarLabelForDongTaiZiXun.Content = "警告:当前已尝试过MATLAB脚本分析,忽略此次分析。如需启用MATLAB,请保存数据之后重启本交易系统,如选择忽略直接退出,请点击物理键盘上F9或F11或ESC键,面向机密级人员,MATLAB脚本分析功能已被禁用" + DateTime.Now.ToString();
                                        this.MatlabInit();
                                        menuItemForMatlabComWin.IsEnabled = true;
                                    }
                                    // Resets double_factorSince to an empty matrix before
                                    // JqbPutDataToMatlab sends this row's data.
                                    matlab.Execute("double_factorSince = [];");

                                    // Sends the chart's data for this method into the MATLAB
                                    // workspace, with both flags false.
                                    this.JqbPutDataToMatlab(label, labelForTuXing, obrivexChartPlotMethodNameFullTypeName, false, false);

                                    brineDorPahtAndFullName = jqbJiaoYiMoXingNameAndClassNameDict[obrivexChartPlotMethodNameFullTypeName]["Path"];
                                    string path, tmp;
                                    int index;

                                    path = brineDorPahtAndFullName;
                                    tmp = brineDorPahtAndFullName;
                                    // Splits the script path at its last backslash: for
                                    // C:\s\foo.m, path becomes C:\s and tmp goes from \foo.m to "
                                    // foo.m", then drops everything from the last dot and trims,
                                    // giving foo.
                                    index = brineDorPahtAndFullName.LastIndexOf('\\');
                                    path = path.Remove(index);
                                    tmp = tmp.Replace(path, "");
                                    tmp = tmp.Replace('\\', ' ');
                                    tmp = tmp.Remove(tmp.LastIndexOf('.'));
                                    tmp = tmp.Trim();
                                    // addpath lets MATLAB find the script by name, and executing
                                    // that bare name then runs it.
                                    matlab.Execute(@"addpath(""" + path + @""");");
                                    matlab.Execute(tmp);

                                    // Every key of the method's entry is checked; only the curve,
                                    // vertical-line and output keys read results, and the rest
                                    // (such as Path and Type) fall to default.
                                    foreach (KeyValuePair<string, string> obrivexJiaoYiMoXingNameAndClassNameKeyValuePair in jqbJiaoYiMoXingNameAndClassNameDict[obrivexChartPlotMethodNameFullTypeName])
                                    {
                                        switch (obrivexJiaoYiMoXingNameAndClassNameKeyValuePair.Key)
                                        {
                                            case "曲":
                                                try
                                                {
                                                    // Evaluates the expression in the base workspace;
                                                    // the cast requires a 2-D double array, whose
                                                    // columns become separate curves.
                                                    double[,] xyArray = (double[,])matlab.GetVariable("getXYArray(factorSince,1,2)", "base");
                                                    quXianList[rowInde].Clear();
                                                    int rowCount = xyArray.GetLength(0);
                                                    // Column count is total elements over rows: a 100×3
                                                    // array gives 3 curves of 100 points each. A
                                                    // zero-row array throws a division by zero, which
                                                    // the catch below handles.
                                                    for (int columnCount = xyArray.Length / rowCount, xi = 0; xi < columnCount; xi++)
                                                    {
                                                        quXianList[rowInde].Add(new List<float>() { });
                                                        for (int yi = 0; yi < rowCount; yi++)
                                                        {
                                                            quXianList[rowInde][xi].Add((float)xyArray[yi, xi]);
                                                        }
                                                    }
                                                }
                                                catch (Exception exQuXian)
                                                {
                                                    // Errors are inserted at index 0, so the newest
                                                    // appears first; the return ends the whole method,
                                                    // and later rows are not processed.
                                                    jqbListViewForErrorInfo.Items.Insert(0, DateTime.Now.ToString() + ":" + exQuXian.ToString());
                                                    return;
                                                }
                                                // Each non-empty curve appends its maximum and
                                                // minimum to this row's high/low store, which is
                                                // only added to here, never cleared.
                                                for (int z = 0; z < quXianList[rowInde].Count(); z++)
                                                {
                                                    if (quXianList[rowInde][z].Count() > 0)
                                                    {
                                                        kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][rowInde].Add(quXianList[rowInde][z].Max());
                                                        kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][rowInde].Add(quXianList[rowInde][z].Min());
                                                    }
                                                }
                                                break;
                                            case "垂直线":
                                                try
                                                {
                                                    // A single-column array is expected; each element
                                                    // becomes one vertical-line value for this row.
                                                    double[,] vLineArray = (double[,])matlab.GetVariable("OPVHL(factorSince)", "base");
                                                    chuiZhiXianList[rowInde].Clear();
                                                    int rowCount = vLineArray.GetLength(0);
                                                    int columnCount = vLineArray.Length / rowCount;
                                                    // Any result with more than one column is logged and
                                                    // ends the whole method, after this row's list has
                                                    // already been cleared.
                                                    if (columnCount > 1)
                                                    {
                                                        jqbListViewForErrorInfo.Items.Insert(0, DateTime.Now.ToString() + ":" + "矩阵长度必须是3的整数倍，跳出" + DateTime.Now.ToString());
                                                        return;
                                                    }
                                                    for (int xi = 0; xi < rowCount; xi++)
                                                    {
                                                        chuiZhiXianList[rowInde].Add((float)vLineArray[xi, 0]);
                                                    }
                                                }
                                                catch (Exception exChuiZhiXian)
                                                {
                                                    jqbListViewForErrorInfo.Items.Insert(0, DateTime.Now.ToString() + ":" + exChuiZhiXian.ToString());
                                                    return;
                                                }
                                                break;
                                            case "输出":
                                                try
                                                {
                                                    // The cast needs a string result; any other type
                                                    // throws, and the catch below logs it.
                                                    string outString = (string)matlab.GetVariable("findvar(factorSince,'$out')", "base");
                                                    // The trimmed script output replaces this row's
                                                    // debug string.
                                                    debugStringOut[rowInde] = outString;
                                                    debugStringOut[rowInde] = debugStringOut[rowInde].Trim();
                                                }
                                                catch (Exception exOut)
                                                {
                                                    jqbListViewForErrorInfo.Items.Insert(0, DateTime.Now.ToString() + ":" + exOut.ToString());
                                                    return;
                                                }
                                                break;
                                            default: break;
                                        }
                                    }
                                }
                                // Both DLL and MATLAB rows skip the dictionary lookup below.
                                continue;
                        }
                        // A null result leaves this row with no output.
                        Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>> zhiBiaoMoXingInfoDict = JqbGetZhiBiaoMoXingInfoDictDict(obrivexChartPlotMethodNameFullTypeName);
                        if (zhiBiaoMoXingInfoDict != null)
                        {
                            // rowIndeTmp locates this row's model entry; a row's first use of the model
                            // copies the catalogue's settings there.
                            ObrivexZhiBiaoMoXingInfoInitAndUpdateHelp.ObrivexZhiBiaoMoXingInfoDictDictAdd(ref zhiBiaoMoXingInfoDict, obrivexChartPlotMethodNameFullTypeName, labelForTuXing, rowIndeTmp);
                            // Reads back this row's entry after the add above has ensured it
                            // exists.
                            ObrivexZhiBiaoMoXingInfoClass zhiBiaoMoXingInfo = ObrivexZhiBiaoMoXingInfoInitAndUpdateHelp.ObrivexGetZhiBiaoMoXingInfoFromDictNotRef(zhiBiaoMoXingInfoDict, obrivexChartPlotMethodNameFullTypeName, labelForTuXing, rowIndeTmp);
                            // The first argument is true only when the dictionary found is the
                            // built-in or DIY model one; rowInde and rowIndeTmp hold the same
                            // value here.
                            JqbZhiBiaoMoXingNewTypeLoad(zhiBiaoMoXingInfoDict == jqbZhiBiaoMoXingInfoDictForMoXingNeiZhi || zhiBiaoMoXingInfoDict == jqbZhiBiaoMoXingInfoDictForMoXingDiy, label, labelForTuXing, zhiBiaoMoXingInfo, ref quXianList, ref chuiZhiXianList, ref shuiPingXianList, ref juXingList, ref pointList, ref textBlockListOut, ref debugStringOut, rowInde, rowIndeTmp, obrivexChartPlotMethodNameFullTypeName);
                        }
                    }
                }
            }
            catch (Exception exTmp)
            {
                // Exceptions not caught inside the MATLAB branch end the method and go only to
                // debug output; the lists keep whatever was written before the failure.
                Debug.WriteLine(exTmp.ToString());
            }
        }





    }
}
