using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;

using SolbeTix;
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
        void ObrivexNetDllAndMatlabEngAndZhiBiaoLoadForMultForYBiLiForInvoke(int label, string labelForTuXing, ref List<List<List<float>>> quXianList, ref List<List<float>> chuiZhiXianList, ref List<List<float>> shuiPingXianList, ref List<List<float>> juXingList, ref List<List<float>> pointList, ref List<List<string>> textBlockListOut, ref List<string> debugStringOut)
        {
            try
            {
                // Returns quietly when there is no history yet, so no row is computed at all; the
                // rest of the body assumes the per-chart dictionaries are filled.
                if (jqbHistoryDateOfShowForRectsDateDict == null) return;//避免切换商品时出错

                if (jqbHistoryDateOfShowForRectsDateDict.ContainsKey(labelForTuXing) && jqbHistoryDateOfShowForRectsDateDict[labelForTuXing].Count() > 0)
                {
                    // One pass per chart row (canvas) of this chart. Each row picks its own
                    // indicator from its column header.
                    for (int rowInde = 0; rowInde < canvansList[labelForTuXing].Count(); rowInde++)
                    {
                        int rowIndeTmp = rowInde;
                        // The header list is offset by one, so row 0 reads entry 1.
                        string obrivexChartPlotMethodNameFullTypeName = rowDefStatueDictOfListHelp[labelForTuXing][rowInde + 1];//加在图形列的标题上的类的完整名称
                        // Kind 2 and 3 rows are skipped, kind 1 is a plug-in or MATLAB script, and
                        // any other kind falls through the switch to the indicator-model
                        // calculation at the end of the loop body.
                        int chartPlotMethodKind = GetChartPlotMethodKind(obrivexChartPlotMethodNameFullTypeName);
                        switch (chartPlotMethodKind)
                        {
                            case 2:
                            case 3:
                                continue;
                            case 1:
                                // Only "DLL" and "matlab" are acted on; any other type leaves the
                                // row's previous output untouched.
                                string chartPlotMethodType = jqbJiaoYiMoXingNameAndClassNameDict[obrivexChartPlotMethodNameFullTypeName]["Type"];
                                if (chartPlotMethodType == "DLL")
                                {
                                    brineDorPahtAndFullName = jqbJiaoYiMoXingNameAndClassNameDict[obrivexChartPlotMethodNameFullTypeName]["Path"];//dll路径和全类名
                                    brineDorNamespaceName = jqbJiaoYiMoXingNameAndClassNameDict[obrivexChartPlotMethodNameFullTypeName]["Namespace"];
                                    brineDorClassName = jqbJiaoYiMoXingNameAndClassNameDict[obrivexChartPlotMethodNameFullTypeName]["ClassName"];
                                    brineDorMethodName = jqbJiaoYiMoXingNameAndClassNameDict[obrivexChartPlotMethodNameFullTypeName]["MethodName"];
                                    // Domains and proxies are cached per chart label and row, so
                                    // each row keeps one isolated domain for the life of the
                                    // dictionaries.
                                    if (!jqbAppDomainDict.ContainsKey(labelForTuXing))
                                    {
                                        jqbAppDomainDict.Add(labelForTuXing, new Dictionary<int, AppDomain>());
                                    }
                                    if (!jqbProxyObjectDict.ContainsKey(labelForTuXing))
                                    {
                                        jqbProxyObjectDict.Add(labelForTuXing, new Dictionary<int, ProxyObject>());
                                    }
                                    if (!jqbAppDomainDict[labelForTuXing].ContainsKey(rowInde))
                                    {
                                        // The domain name is the chart label joined with the row
                                        // number, e.g. label "A" and row 2 give "A2".
                                        jqbAppDomainDict[labelForTuXing].Add(rowInde, AppDomain.CreateDomain("" + labelForTuXing + rowIndeTmp.ToString()));
                                    }
                                    // The assembly is loaded only when the proxy is first created.
                                    // A later change to the configured path for this row is not
                                    // picked up while the cached proxy exists.
                                    if (!jqbProxyObjectDict[labelForTuXing].ContainsKey(rowInde))
                                    {
                                        jqbProxyObjectDict[labelForTuXing].Add(rowInde, new ProxyObject());
                                        jqbProxyObjectDict[labelForTuXing][rowInde] = ProxyObject.CreateInDomain(jqbAppDomainDict[labelForTuXing][rowInde]);
                                        string executeMethodNamePreFixStr = "AllOPVHL";
                                        jqbProxyObjectDict[labelForTuXing][rowInde].LoadAssembly(executeMethodNamePreFixStr, brineDorPahtAndFullName);
                                    }
                                    List<object> controlInvokeParam = new List<object>();

                                    // Fills controlInvokeParam with the inputs the plug-in method
                                    // receives as its single argument.
                                    findClassIsOrHasUserControlAndPreSet(label, labelForTuXing, obrivexChartPlotMethodNameFullTypeName, controlInvokeParam, false, false);

                                    List<object> retValTmp = new List<object>() { };
                                    // The plug-in runs inside the row's own domain and hands its
                                    // results back through retValTmp.
                                    jqbProxyObjectDict[labelForTuXing][rowInde].Invoke(brineDorNamespaceName + "." + brineDorClassName, ref retValTmp, brineDorMethodName, new object[] { controlInvokeParam });

                                    int retValIndex = 0;
                                    // The row's outputs are reset only when the plug-in returned
                                    // something. With an empty result the previous drawing stays
                                    // as it was.
                                    if (retValTmp.Count() > 0 && quXianList.Count() >= rowInde)
                                    {
                                        quXianList[rowInde] = new List<List<float>>() { };
                                        chuiZhiXianList[rowInde] = new List<float>() { };
                                        shuiPingXianList[rowInde] = new List<float>() { };
                                        juXingList[rowInde] = new List<float>() { };
                                        pointList[rowInde] = new List<float>() { };
                                        textBlockListOut[rowInde] = new List<string>() { };
                                        debugStringOut[rowInde] = "";

                                        // Results are positional. retValTmp is read in the order
                                        // of this configuration's keys, so the plug-in must return
                                        // one value per recognised key, in the same order and of
                                        // the cast type. Keys not listed below, such as "Path" or
                                        // "Type", do not advance retValIndex.
                                        foreach (KeyValuePair<string, string> obrivexJiaoYiMoXingNameAndClassNameKeyValuePair in jqbJiaoYiMoXingNameAndClassNameDict[obrivexChartPlotMethodNameFullTypeName])
                                        {
                                            switch (obrivexJiaoYiMoXingNameAndClassNameKeyValuePair.Key)
                                            {
                                                case "曲":
                                                    // Each inner list is one curve. Its max and min are
                                                    // added to the row's range store, which the row's
                                                    // vertical scaling is derived from.
                                                    quXianList[rowInde] = (List<List<float>>)retValTmp[retValIndex]; retValIndex++;
                                                    for (int z = 0; z < quXianList[rowInde].Count(); z++)
                                                    {
                                                        // Empty curves are skipped because Max and Min throw
                                                        // on an empty sequence. The same guard is used for
                                                        // every shape below.
                                                        if (quXianList[rowInde][z].Count() > 0)
                                                        {
                                                            kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][rowInde].Add(quXianList[rowInde][z].Max());
                                                            kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][rowInde].Add(quXianList[rowInde][z].Min());
                                                        }
                                                    }
                                                    break;
                                                case "垂直线":
                                                    chuiZhiXianList[rowInde] = (List<float>)retValTmp[retValIndex]; retValIndex++;
                                                    break;
                                                case "水平线":
                                                    shuiPingXianList[rowInde] = (List<float>)retValTmp[retValIndex]; retValIndex++;
                                                    if (shuiPingXianList[rowInde].Count() > 0)
                                                    {
                                                        kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][rowInde].Add(shuiPingXianList[rowInde].Max());
                                                        kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][rowInde].Add(shuiPingXianList[rowInde].Min());
                                                    }
                                                    break;
                                                case "矩形":
                                                    juXingList[rowInde] = (List<float>)retValTmp[retValIndex]; retValIndex++;
                                                    if (juXingList[rowInde].Count() > 0)
                                                    {
                                                        kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][rowInde].Add(juXingList[rowInde].Max());
                                                        kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][rowInde].Add(juXingList[rowInde].Min());
                                                    }
                                                    break;
                                                case "点":
                                                    pointList[rowInde] = (List<float>)retValTmp[retValIndex]; retValIndex++;
                                                    if (pointList[rowInde].Count() > 0)
                                                    {
                                                        kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][rowInde].Add(pointList[rowInde].Max());
                                                        kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][rowInde].Add(pointList[rowInde].Min());
                                                    }
                                                    break;
                                                case "文本块":
                                                    textBlockListOut[rowInde] = (List<string>)retValTmp[retValIndex]; retValIndex++;
                                                    break;
                                                case "输出":
                                                    debugStringOut[rowInde] = (string)retValTmp[retValIndex]; retValIndex++;
                                                    break;
                                                case "交易":
                                                    // Orders are passed straight to order processing and
                                                    // are not kept in any output list.
                                                    List<ObrivexOrderClass> obrivexOrderClassList = (List<ObrivexOrderClass>)retValTmp[retValIndex];
                                                    this.OrderCSScriptCalculate(labelForTuXing, obrivexOrderClassList);
                                                    retValIndex++;
                                                    break;
                                                default: break;
                                            }
                                        }
                                    }
                                }
                                else if (chartPlotMethodType == "matlab")
                                {
                                    // The engine is created lazily on the first MATLAB row, and
                                    // the status bar warning is shown at that moment.
                                    if (matlab == null)
                                    {
                                        statusBarLabelForDongTaiZiXun.Content = "警告:当前已尝试过MATLAB脚本分析,忽略此次分析。如需启用MATLAB,请保存数据之后重启本交易系统,如选择忽略直接退出,请点击物理键盘上F9或F11或ESC键,面向机密级人员,MATLAB脚本分析功能已被禁用" + DateTime.Now.ToString();
                                        this.CreateMatlab();
                                        menuItemForMatlabComWin.IsEnabled = true;
                                    }
                                    // Clears the result variable so that values from a previous
                                    // script or row cannot be read back if this script does not
                                    // set them.
                                    matlab.Execute("double_factorSince = [];");

                                    // This overload takes no parameter list. The inputs for the
                                    // script are prepared on the MATLAB side.
                                    this.findClassIsOrHasUserControlAndPreSet(label, labelForTuXing, obrivexChartPlotMethodNameFullTypeName, false, false);

                                    brineDorPahtAndFullName = jqbJiaoYiMoXingNameAndClassNameDict[obrivexChartPlotMethodNameFullTypeName]["Path"];
                                    string path, tmp;
                                    int index;

                                    // Splits the script file path into its folder and its bare
                                    // name. For example "C:\ind\foo.m" gives path "C:\ind" and tmp
                                    // "foo", and tmp is then run as a command. A path with no
                                    // backslash makes Remove throw, which the outer catch
                                    // swallows.
                                    path = brineDorPahtAndFullName;
                                    tmp = brineDorPahtAndFullName;
                                    index = brineDorPahtAndFullName.LastIndexOf('\\');
                                    path = path.Remove(index);
                                    tmp = tmp.Replace(path, "");
                                    tmp = tmp.Replace('\\', ' ');
                                    tmp = tmp.Remove(tmp.LastIndexOf('.'));
                                    tmp = tmp.Trim();
                                    matlab.Execute(@"addpath(""" + path + @""");");
                                    matlab.Execute(tmp);

                                    foreach (KeyValuePair<string, string> obrivexJiaoYiMoXingNameAndClassNameKeyValuePair in jqbJiaoYiMoXingNameAndClassNameDict[obrivexChartPlotMethodNameFullTypeName])
                                    {
                                        switch (obrivexJiaoYiMoXingNameAndClassNameKeyValuePair.Key)
                                        {
                                            case "曲":
                                                try
                                                {
                                                    // The array is read column by column. Each column
                                                    // becomes one curve of rowCount points, and
                                                    // columnCount is the total element count divided by
                                                    // the row count.
                                                    double[,] xyArray = (double[,])matlab.GetVariable("getXYArray(factorSince,1,2)", "base");
                                                    quXianList[rowInde].Clear();
                                                    int rowCount = xyArray.GetLength(0);
                                                    // An empty array gives a row count of zero, so the
                                                    // division throws. That lands in the catch below and
                                                    // ends the whole call.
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
                                                    jqbListViewForErrorInfo.Items.Insert(0, DateTime.Now.ToString() + ":" + exQuXian.ToString());
                                                    // Any failure here returns from the method, so the
                                                    // rows after this one are not computed in this pass
                                                    // and keep their old output.
                                                    return;
                                                }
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
                                                    // Vertical lines must come back as a single column
                                                    // holding one position per row. Anything wider is
                                                    // logged and ends the whole call.
                                                    double[,] vLineArray = (double[,])matlab.GetVariable("OPVHL(factorSince)", "base");
                                                    chuiZhiXianList[rowInde].Clear();
                                                    int rowCount = vLineArray.GetLength(0);
                                                    int columnCount = vLineArray.Length / rowCount;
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
                                                    // The debug text is trimmed before it is stored. A
                                                    // value that is not a string fails the cast and ends
                                                    // the call through the catch.
                                                    string outString = (string)matlab.GetVariable("findvar(factorSince,'$out')", "base");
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
                                // Both the plug-in and the script paths skip the indicator-model
                                // step below.
                                continue;
                        }
                        // Reached only for kinds other than 1, 2 and 3. A null dictionary means no
                        // model is configured, and the row is left as it was.
                        Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>> zhiBiaoMoXingInfoDict = GetZhiBiaoMoXingInfoDict(obrivexChartPlotMethodNameFullTypeName);
                        if (zhiBiaoMoXingInfoDict != null)
                        {
                            // rowIndeTmp locates this row's model entry.
                            ObrivexZhiBiaoMoXingInfoClass zhiBiaoMoXingInfo = FindZhiBiaoMoXingInfo(zhiBiaoMoXingInfoDict, obrivexChartPlotMethodNameFullTypeName, labelForTuXing, rowIndeTmp);
                            JqbZhiBiaoMoXingNewTypeLoad(false, label, labelForTuXing, zhiBiaoMoXingInfo, ref quXianList, ref chuiZhiXianList, ref shuiPingXianList, ref juXingList, ref pointList, ref textBlockListOut, ref debugStringOut, rowInde, rowIndeTmp, obrivexChartPlotMethodNameFullTypeName);
                        }
                    }
                }
            }
            catch (Exception exTmp)
            {
                // Any error, including a failed cast on plug-in results, is written only to debug
                // output. The remaining rows are abandoned for this pass, and the lists keep
                // whatever was written before the failure.
                Debug.WriteLine(exTmp.ToString());
            }
        }





    }
}
