using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using ZendeVo;
using System.ServiceModel;
using System.Windows.Controls;
using SolbeTix;
using System.ServiceModel.Channels;
using ObservableClass;
using System.Xml.Serialization;
using SelvoLin;
using System.Diagnostics;
using GalleRix;
using JqbStrtctForTransNew;
using Microsoft.Win32;
using RenveNix;


namespace LordaZa
{
    partial class Window1
    {
        /// <summary>
        /// 主要是给CanvasLinesPointsDictInMethod这样的变量赋值
        /// </summary>
        void JqbZhiBiaoMoXingNewTypeLoad(bool moXingBool, int label, string labelForTuXing, ObrivexZhiBiaoMoXingInfoClass jqbZhiBiaoMoxingInfo,
            ref List<List<List<float>>> quXianList,
            ref List<List<float>> chuiZhiXianList,
            ref List<List<float>> shuiPingXianList,
            ref List<List<float>> juXingList,
            ref List<List<float>> pointList,
            ref List<List<string>> textBlockListOut,
            ref List<string> debugStringOut,
            int iIndexOfCanvansList, int indexOfCanvansForEvent, string moXingName)
        {
            try
            {
                string dllPath = jqbZhiBiaoMoxingInfo.dllPath;
                string nameSpace = jqbZhiBiaoMoxingInfo.nameSpace;
                string className = jqbZhiBiaoMoxingInfo.className;
                string methodName = jqbZhiBiaoMoxingInfo.methodName;
                if (!jqbAppDomainDict.ContainsKey(labelForTuXing))
                {
                    jqbAppDomainDict.Add(labelForTuXing, new Dictionary<int, AppDomain>());
                }
                if (!jqbProxyObjectDict.ContainsKey(labelForTuXing))
                {
                    jqbProxyObjectDict.Add(labelForTuXing, new Dictionary<int, JqbProxyClient>());
                }
                if (!jqbAppDomainDict[labelForTuXing].ContainsKey(iIndexOfCanvansList))
                {
                    // One AppDomain per label and panel index keeps each panel's plugin apart from
                    // the others. The domain name uses indexOfCanvansForEvent while the dictionary
                    // key is iIndexOfCanvansList.
                    jqbAppDomainDict[labelForTuXing].Add(iIndexOfCanvansList, AppDomain.CreateDomain("ZhiBiaoMoXingDomain" + labelForTuXing + indexOfCanvansForEvent));//这里的标签应该是软件自己加的不可能有一样的， 为了区分每个画图形的推送区对应不同的domain,切断彼此之间的联系
                }
                // The proxy is created and the plugin DLL is loaded only the first time for this
                // label and panel; later calls reuse the already loaded plugin.
                if (!jqbProxyObjectDict[labelForTuXing].ContainsKey(iIndexOfCanvansList))
                {
                    jqbProxyObjectDict[labelForTuXing].Add(iIndexOfCanvansList, new JqbProxyClient());
                    // This replaces the placeholder added on the line above with a proxy living
                    // inside the panel's domain.
                    jqbProxyObjectDict[labelForTuXing][iIndexOfCanvansList] = JqbProxyClient.CreateProxyInDomain(jqbAppDomainDict[labelForTuXing][iIndexOfCanvansList]);
                    jqbProxyObjectDict[labelForTuXing][iIndexOfCanvansList].LoadDLL(JqbCommonClass.MoXingDllPathGetHelp(JqbCommonClass.MoXingNameToFileNameHelp(moXingName)), dllPath);
                }

                List<object> mthodParameterList = new List<object>();//主要是用来给模型传界面函数的
                // Fills mthodParameterList with the window's callbacks; this list is the single
                // argument the model method receives.
                JqbQiHuoClientAssistClass.GetJqbProxyedClient(this, label, labelForTuXing, moXingName, mthodParameterList, false, false);
                // The plugin's data files must be copied before the invoke, since the model reads
                // them during the call.
                JqbCommonClass.CopyTextExOnJqbFolderFileToAppPathFileEcho(labelForTuXing, iIndexOfCanvansList);//在这里拷贝所有需要的数据！！
                List<object> methodRetList = new List<object>();
                // The proxy lives in the panel's own AppDomain, so the return list is marshalled
                // back across the domain boundary; a plugin fault inside the call is caught by the
                // outer handler and leaves every output slot for this panel unchanged.
                jqbProxyObjectDict[labelForTuXing][iIndexOfCanvansList].MethodInvoke(nameSpace + "." + className, ref methodRetList, methodName, new Object[] { mthodParameterList });//进入计算方法模型之后！
                int r = 0;
                if (JqbCommonClass.ListObjectLengthGetHelpByReflect(methodRetList) > 0)
                {

                    // Output slots for this panel are reset only when the plugin returned
                    // something; an empty return keeps the previous drawing in place.
                    quXianList[indexOfCanvansForEvent] = new List<List<float>>();
                    chuiZhiXianList[indexOfCanvansForEvent] = new List<float>();
                    shuiPingXianList[indexOfCanvansForEvent] = new List<float>();
                    juXingList[indexOfCanvansForEvent] = new List<float>();
                    pointList[indexOfCanvansForEvent] = new List<float>();
                    textBlockListOut[indexOfCanvansForEvent] = new List<string>();
                    debugStringOut[indexOfCanvansForEvent] = "";
                    // The return list is read by position: curves, vertical lines, horizontal
                    // lines, rectangles, points, texts, debug string, in that order. A plugin that
                    // returns fewer items or another type ends in an exception part way, so slots
                    // before the failing one are already replaced and later ones keep their reset
                    // values.
                    quXianList[indexOfCanvansForEvent] = (List<List<float>>)methodRetList[r];
                    r++;
                    // Each non-empty curve adds its max then its min to the panel's high/low
                    // store, e.g. a curve 3.5, 7.0, 1.2 adds 7.0 and 1.2. Values are appended on
                    // every call, never cleared here, so the store grows with each run.
                    for (int iiI = 0; iiI < quXianList[indexOfCanvansForEvent].Count; iiI++)
                    {
                        if (JqbCommonClass.ListObjectLengthGetHelpByReflect(quXianList[indexOfCanvansForEvent][iiI]) > 0)
                        {
                            kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvansForEvent].Add(quXianList[indexOfCanvansForEvent][iiI].Max());
                            kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvansForEvent].Add(quXianList[indexOfCanvansForEvent][iiI].Min());
                        }
                    }
                    // Vertical lines add nothing to the high/low store, so they never widen the
                    // vertical scale.
                    chuiZhiXianList[indexOfCanvansForEvent] = (List<float>)methodRetList[r];
                    r++;
                    shuiPingXianList[indexOfCanvansForEvent] = (List<float>)methodRetList[r];
                    r++;
                    if (JqbCommonClass.ListObjectLengthGetHelpByReflect(shuiPingXianList[indexOfCanvansForEvent]) > 0)
                    {
                        kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvansForEvent].Add(shuiPingXianList[indexOfCanvansForEvent].Max());
                        kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvansForEvent].Add(shuiPingXianList[indexOfCanvansForEvent].Min());
                    }
                    juXingList[indexOfCanvansForEvent] = (List<float>)methodRetList[r];
                    r++;
                    if (JqbCommonClass.ListObjectLengthGetHelpByReflect(juXingList[indexOfCanvansForEvent]) > 0)
                    {
                        kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvansForEvent].Add(juXingList[indexOfCanvansForEvent].Max());
                        kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvansForEvent].Add(juXingList[indexOfCanvansForEvent].Min());
                    }
                    pointList[indexOfCanvansForEvent] = (List<float>)methodRetList[r];
                    r++;
                    if (JqbCommonClass.ListObjectLengthGetHelpByReflect(pointList[indexOfCanvansForEvent]) > 0)
                    {
                        kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvansForEvent].Add(pointList[indexOfCanvansForEvent].Max());
                        kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvansForEvent].Add(pointList[indexOfCanvansForEvent].Min());
                    }
                    textBlockListOut[indexOfCanvansForEvent] = (List<string>)methodRetList[r];
                    r++;
                    debugStringOut[indexOfCanvansForEvent] = (string)methodRetList[r];
                    r++; 

                }
            }
            catch (Exception ex)
            {
                // Any failure, including a cast mismatch on the return list, is only written to
                // debug output and not rethrown.
                System.Diagnostics.Debug.Write(ex);
            }
        }
    }
}
