using System;
using System.Windows;
using System.Xaml;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using Microsoft.Win32;
using SolbeTix;
using ZendeVo;
using System.Windows.Threading;
using AvalonDock;
using ObservableClass;
using RenveNix;
using ObrivexQiHuoClass;
using LorvaRia;
using ClientMethodClass;
using System.Xml.Serialization;
using SelvoLin;
using MyLovePingZhongClass;
using CTPInterop;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using GalleRix;

namespace LordaZa
{
    public partial class Window1 : CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback, IbLoginSer4.IMySubscriptionServiceCallback
    {
        #region 界面树状栏DataGrid
        /// <summary>
        /// 功能：从行情表 DataGrid 上获取当前的 label
        /// </summary>
        /// <returns></returns>
        private int JqbGetLabelFromDataGridSelected()
        {
            // Returns 0 when nothing usable is selected. A null SelectedItem or an item of the
            // other row type throws inside the try, which is logged, and label keeps this default.
            int label = 0;
            try
            {
                JqbReportObservableClass jqbReportObservable1Tmp = new JqbReportObservableClass();
                JqbQiHuoObservableClass jqbQiHuoObservableClassTmp = new JqbQiHuoObservableClass();
                // Only these two status strings are handled. Any other status leaves label at 0.
                if (jqbHangqingbiaoStatus == jqbConstClass.JqbAppNameMiaoJing)
                {
                    jqbReportObservable1Tmp = (JqbReportObservableClass)jqbdataGrid1ForHangQingBiao.SelectedItem;
                    label = jqbReportObservable1Tmp.FLabelGridView;
                }
                if (jqbHangqingbiaoStatus == jqbConstClass.JqbAppNameQiHuo)
                {
                    jqbQiHuoObservableClassTmp = (JqbQiHuoObservableClass)jqbdataGrid1ForHangQingBiao.SelectedItem;
                    label = jqbQiHuoObservableClassTmp.FLabelGridView;
                }
            }
            catch (Exception ex)
            {
                CJqbErrorLog.SaveErrorLog(ex.ToString());
            }
            return label;
        }
        #endregion
        #region 行情拼图显示部份
        /// <summary>
        /// 当提交重画请求时，重新画出，能接受异步
        /// </summary>
        /// <param name="label"></param>
        /// <param name="labelForTuXing"></param>
        /// <param name="gridForFenShiRight"></param>
        private void JqbRedrawPankouXinXi(int label, string labelForTuXing, Grid gridForFenShiRight)
        {
            try
            {
                // Each lookup is guarded by ContainsKey, so redrawing a panel that was never
                // registered is harmless.
                if (jqbPanKouLabelDateDictOfObsColl.ContainsKey(labelForTuXing))
                {
                    // The collection is emptied before its key is dropped, so anything still
                    // holding a reference sees it empty. The key is then free for the redraw to
                    // register again.
                    jqbPanKouLabelDateDictOfObsColl[labelForTuXing].Clear();
                    jqbPanKouLabelDateDictOfObsColl.Remove(labelForTuXing);
                }
                if (jqbPanKouChengJiaoMingXiDictOfObserColl.ContainsKey(labelForTuXing))
                {
                    jqbPanKouChengJiaoMingXiDictOfObserColl[labelForTuXing].Clear();
                    jqbPanKouChengJiaoMingXiDictOfObserColl.Remove(labelForTuXing);
                }
                // Children, rows and columns are all cleared so the redraw starts from an empty
                // grid with no leftover layout.
                gridForFenShiRight.Children.Clear();
                gridForFenShiRight.RowDefinitions.Clear();
                gridForFenShiRight.ColumnDefinitions.Clear();

                // Drawing runs only after the cleanup above. If cleanup throws, the catch skips
                // the redraw and only logs.
                JqbRightPanKouXinXiCreateForQihuoWaiPan(label, labelForTuXing, gridForFenShiRight);
            }
            catch (Exception ex)
            {
                CJqbErrorLog.SaveErrorLog(ex.ToString());
            }
        }

        /// <summary>
        /// 返回 dataGrid 的宽度设置方式
        /// </summary>
        /// <param name="labelForTuXing"></param>
        /// <param name="myGridLengthConverterTmp"></param>
        /// <returns></returns>
        private GridLength JqbPankouShowGridLength(string labelForTuXing, GridLengthConverter myGridLengthConverterTmp)
        {
            // A panel taller than the threshold gets the longer grid length, and any other gets
            // the shorter one. A missing key in gridForCanvansParent throws here uncaught.
            if (gridForCanvansParent[labelForTuXing].ActualHeight > jqbGridWidth600)
            {
                return (GridLength)myGridLengthConverterTmp.ConvertFrom(obrivexGridLength200);
            }
            else
            {
                return (GridLength)myGridLengthConverterTmp.ConvertFrom(jqbGridLength60);
            }
        }

        /// <summary>
        /// 行情分时图右对齐的外围 Margin 设置
        /// </summary>
        /// <param name="labelForTuXing"></param>
        internal void JqbTuXinMarginSetForToFenShi(string labelForTuXing)
        {
            try
            {
                // The minute chart keeps a wider right and bottom margin than the period chart
                // below.
                gridForCanvansParent[labelForTuXing].Margin = new System.Windows.Thickness(40, 10, 45, 20);
            }
            catch (Exception ex)
            {
                CJqbErrorLog.SaveErrorLog(ex.ToString());
            }
        }

        /// <summary>
        /// 行情周期图右对齐的外围 Margin 设置
        /// </summary>
        /// <param name="labelForTuXing"></param>
        internal void JqbTuXinMarginSetForToZhouQi(string labelForTuXing)
        {
            try
            {
                gridForCanvansParent[labelForTuXing].Margin = new Thickness(40, 5, 10, 5);
            }
            catch (Exception ex)
            {
                CJqbErrorLog.SaveErrorLog(ex.ToString());
            }
        }

        /// <summary>
        /// 关闭释放资源
        /// </summary>
        /// <param name="labelForTuXing"></param>
        /// <param name="docContentTmp"></param>
#if OTHER_VERSION
        private void JqbDocContentClosedMethod(string labelForTuXing, DocumentContent docContentTmp)
        {
            try
            {
                // An exception from the close handler is logged and not rethrown, so closing the
                // document continues.
                JqbFenShiTuXinClosedByUser(this, labelForTuXing);
            }
            catch (Exception ex)
            {
                CJqbErrorLog.SaveErrorLog(ex.ToString());
            }
        }
#endif
        /// <summary>
        /// 增加 label 到分时 dict 字典中
        /// </summary>
        /// <param name="label"></param>
        /// <param name="labelForTuXing"></param>
#if OTHER_VERSION
        private void JqbFenShiCreateWithSomeDictKeyAdd(int label, string labelForTuXing)
        {
            try
            {
                // Key registration runs before the analysis-wave and volume keys are added. If it
                // throws, the second call is skipped.
                JqbFenShiCreateAddKeyLabel(label, labelForTuXing);
                JqbFenShiCreateAddKeyLabelForFenXiBoAndChengJiaoLiang(labelForTuXing);
            }
            catch (Exception ex)
            {
                CJqbErrorLog.SaveErrorLog(ex.ToString());
            }
        }
#endif
        /// <summary>
        /// Creates each per-label store only when missing, so calling again for the same label
        /// keeps the bars already loaded.
        /// </summary>
#if OTHER_VERSION
        private void JqbFenShiCreateAddKeyLabel(int label, string labelForTuXing)
        {
            if (!jqbHistoryMinuteOneZhouQiDataDictOfListOfToday.ContainsKey(label))
            {
                jqbHistoryMinuteOneZhouQiDataDictOfListOfToday.Add(label, new List<ObrivexHistory>());//储存当天1分钟K线数据和动态数据的内存区
            }
            if (!jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday.ContainsKey(label))
            {
                jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday.Add(label, new List<ObrivexHistory>());//储存历史1分钟K线数据内存区
            }
            // Labels split three ways: non-index stocks and futures load daily lines, stock
            // indices go to the stock daily store, and other indices go to the futures daily
            // store.
            if (!World3.JqbISIndex(label))//不是指数的情况
            {
                if (!World3.JqbISQiHuo(label))
                {
                    // The first visit creates the daily store and loads history. Later visits only
                    // re-render from the newest quote.
                    if (!jqbHistoryDayOneDictForGuPiao.ContainsKey(label))
                    {
                        jqbHistoryDayOneDictForGuPiao.Add(label, new Dictionary<uint, ObrivexHistory>());//储存 1日K 线历史数据的内存区
                        JqbGetDayOneLineForGuPiao(label, labelForTuXing);//读取历史日线数据
                    }
                    else
                    {
                        JqbRepresentDayOneLizhiToForGuPiao(this, label, labelForTuXing, 1);//按照最新行情重新驱动渲染
                    }
                    // The daily bar for the latest quote is appended only when its date is not
                    // already a key. A loaded historical bar for that day is never overwritten.
                    if (jqbReportStuctsAllNewestDictionary.ContainsKey(label))
                    {
                        uint datelastDate = World3.JqbConvertDateTimeIntToDateTime((jqbReportStuctsAllNewestDictionary[label].mtime));
                        if (!jqbHistoryDayOneDictForGuPiao[label].Keys.Distinct().Contains(datelastDate))//最新的报价不在日期列表里
                        {
                            // Both date bounds are exclusive, and the new and open prices must
                            // exceed jqbYunXuWuCha. A quote with a zero or tiny open or new price
                            // therefore never creates a bar.
                            if (datelastDate > 604800 && datelastDate < 4294362495 && jqbReportStuctsAllNewestDictionary[label].mfNewPrice > jqbYunXuWuCha && jqbReportStuctsAllNewestDictionary[label].mfOpen > jqbYunXuWuCha)//最新报价的日期须在有效范围内，最新价和开盘价须有效
                            {
                                // Add is safe because the key was just checked as absent. The
                                // empty placeholder is replaced on the next line by a bar built
                                // from the quote.
                                jqbHistoryDayOneDictForGuPiao[label].Add(datelastDate, new ObrivexHistory());
                                jqbHistoryDayOneDictForGuPiao[label][datelastDate] = new ObrivexHistory(jqbReportStuctsAllNewestDictionary[label]);
                            }
                        }
                    }
                }
                else
                {
                    if (!jqbHistoryDayOneDictForQihuo.ContainsKey(label))
                    {
                        jqbHistoryDayOneDictForQihuo.Add(label, new Dictionary<uint, ObrivexQiHuoDayClass>());//储存 1日K 线历史数据的内存区
                        // Futures share the stock daily-line loader. Only the store type differs:
                        // a ObrivexQiHuoDayClass dictionary.
                        JqbGetDayOneLineForGuPiao(label, labelForTuXing);
                    }
                    else
                    {
                        JqbRepresentDayOneLizhiToForGuPiao(this, label, labelForTuXing, 1);//按照最新行情重新驱动渲染
                    }
                    if (jqbQihuoAllNewestDict.ContainsKey(label))
                    {
                        uint datelastDate = World3.JqbConvertDateTimeIntToDateTime((jqbQihuoAllNewestDict[label].mtime));
                        if (!jqbHistoryDayOneDictForQihuo[label].Keys.Distinct().Contains(datelastDate))//最新的报价不在日期列表里
                        {
                            if (datelastDate > 604800 && datelastDate < 4294362495 && jqbQihuoAllNewestDict[label].mfNewPrice > jqbYunXuWuCha && jqbQihuoAllNewestDict[label].mfOpen > jqbYunXuWuCha)//最新报价的日期须在有效范围内，最新价和开盘价须有效
                            {
                                jqbHistoryDayOneDictForQihuo[label].Add(datelastDate, new ObrivexQiHuoDayClass());
                                jqbHistoryDayOneDictForQihuo[label][datelastDate] = new ObrivexQiHuoDayClass(jqbQihuoAllNewestDict[label]);
                            }
                        }
                    }
                }
            }
            else if (World3.JqbISGuPiaoIndex(label))
            {
                // For stock indices the first visit requests 10 through the index minute loader,
                // and later visits request 2 to refresh from the newest quote.
                if (!jqbHistoryDayOneDictForGuPiao.ContainsKey(label))
                {
                    jqbHistoryDayOneDictForGuPiao.Add(label, new Dictionary<uint, ObrivexHistory>());//储存 1日K 线历史数据的内存区
                    JqbGetMinuteOneLineForIndex(labelForTuXing, 10, true);
                }
                else
                {
                    JqbGetMinuteOneLineForIndex(labelForTuXing, 2, true);//按照最新行情重新驱动渲染
                }
                if (jqbReportStuctsAllNewestDictionary.ContainsKey(label))
                {
                    uint datelastDate = World3.JqbConvertDateTimeIntToDateTime((jqbReportStuctsAllNewestDictionary[label].mtime));
                    if (!jqbHistoryDayOneDictForGuPiao[label].Keys.Distinct().Contains(datelastDate))//最新的报价不在日期列表里
                    {
                        if (datelastDate > 604800 && datelastDate < 4294362495 && jqbReportStuctsAllNewestDictionary[label].mfNewPrice > jqbYunXuWuCha && jqbReportStuctsAllNewestDictionary[label].mfOpen > jqbYunXuWuCha)//最新报价的日期须在有效范围内，最新价和开盘价须有效
                        {
                            jqbHistoryDayOneDictForGuPiao[label].Add(datelastDate, new ObrivexHistory());
                            jqbHistoryDayOneDictForGuPiao[label][datelastDate] = new ObrivexHistory(jqbReportStuctsAllNewestDictionary[label]);
                        }
                    }
                }
                else
                {
                    if (subIbBool)
                    {
                        JqbSubMethodBeforeRepresentSquenceForLabel(this, label);//订阅 iblogin服务器
                    }
                    else
                    {
                        JqbTongShiDingDuanIBKxian(this, label, labelForTuXing);//同时订阅 ib 服务器相应的内容
                    }
                }
            }
            else
            {
                if (!jqbHistoryDayOneDictForQihuo.ContainsKey(label))
                {
                    jqbHistoryDayOneDictForQihuo.Add(label, new Dictionary<uint, ObrivexQiHuoDayClass>());//储存 1日K 线历史数据的内存区
                    JqbGetMinuteOneLineForIndex(labelForTuXing, 10, true);
                }
                else
                {
                    JqbGetMinuteOneLineForIndex(labelForTuXing, 2, true);//按照最新行情重新驱动渲染
                }
                if (jqbQihuoAllNewestDict.ContainsKey(label))
                {
                    uint datelastDate = World3.JqbConvertDateTimeIntToDateTime((jqbQihuoAllNewestDict[label].mtime));
                    if (!jqbHistoryDayOneDictForQihuo[label].Keys.Distinct().Contains(datelastDate))//最新的报价不在日期列表里
                    {
                        if (datelastDate > 604800 && datelastDate < 4294362495 && jqbQihuoAllNewestDict[label].mfNewPrice > jqbYunXuWuCha && jqbQihuoAllNewestDict[label].mfOpen > jqbYunXuWuCha)//最新报价的日期须在有效范围内，最新价和开盘价须有效
                        {
                            jqbHistoryDayOneDictForQihuo[label].Add(datelastDate, new ObrivexQiHuoDayClass());
                            jqbHistoryDayOneDictForQihuo[label][datelastDate] = new ObrivexQiHuoDayClass(jqbQihuoAllNewestDict[label]);
                        }
                    }
                }
                else
                {
                    if (subIbBool)
                    {
                        JqbSubMethodBeforeRepresentSquenceForLabel(this, label);//订阅 iblogin服务器
                    }
                    else
                    {
                        JqbTongShiDingDuanIBKxian(this, label, labelForTuXing);//同时订阅 ib 服务器相应的内容
                    }
                }
            }
        }
#endif
        #endregion
    }
}
