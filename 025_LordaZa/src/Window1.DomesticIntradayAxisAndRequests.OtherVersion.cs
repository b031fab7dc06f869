using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;  // 为了定时周期运算的定时器
using SolbeTix;
using ObservableClass;  // 定义进度依赖对象ObservableInt类
using ZendeVo;  // 20150324 增加向服务端发送的桥梁类


using LordaZa.Service3ForZhuanFaSbujectClient;  // 主站服务相关
using LordaZa.Service3ForQiHuo;  // 期货分钟周期图数据服务
using System.ServiceModel;  // for the CallbackBehavior
using LordaZa.IbLoginSer4;  // 20170725 期货和非期货登陆后都使用的

using Holders;

namespace LordaZa
{
    /// <summary>
    /// Window1.xaml 的交互逻辑
    /// </summary>
    public partial class Window1
    {
        // 计算绘制下标的集合
#if OTHER_VERSION
        private void JqbFenShiXiaBiaoCreateMulForNeiPan(int label, string labelForTuXing)
        {
            try
            {
                #region 加载X轴时间坐标值
                List<TextBlock> textBlockXiaBiaoList = new List<TextBlock>();
                int xiaBiaoNum = 0;
                string[] xiaBiaoText;

                // The label set depends on the session: inside trading time, instruments with a
                // night session get ten labels, others nine; outside trading time a fixed
                // nine-label set is used.
                if (JqbIndexTimerHelper.jqbBankuaiHuoGuPanZhongRightNowNatureTradeTimeCanShu(label))
                {
                    if (JqbIndexTimerHelper.JqbHasYePanTradeTimeCanShu(label))
                    {
                        xiaBiaoText = new string[]
                        {
                            StringTable.GetConstant(137756), StringTable.GetConstant(137765), StringTable.GetConstant(137774),
                            StringTable.GetConstant(137785), StringTable.GetConstant(137796), StringTable.GetConstant(137807),
                            StringTable.GetConstant(137818), StringTable.GetConstant(137829), StringTable.GetConstant(137840),
                            StringTable.GetConstant(137851)
                        };
                    }
                    else
                    {
                        xiaBiaoText = new string[]
                        {
                            StringTable.GetConstant(77744), StringTable.GetConstant(77574), StringTable.GetConstant(77583),
                            StringTable.GetConstant(77594), StringTable.GetConstant(77605), StringTable.GetConstant(77627),
                            StringTable.GetConstant(77638), StringTable.GetConstant(77649), StringTable.GetConstant(77660)
                        };
                    }
                }
                else
                {
                    xiaBiaoText = new string[]
                    {
                        StringTable.GetConstant(77574), StringTable.GetConstant(77583), StringTable.GetConstant(77594),
                        StringTable.GetConstant(77605), StringTable.GetConstant(77616), StringTable.GetConstant(77627),
                        StringTable.GetConstant(77638), StringTable.GetConstant(77649), StringTable.GetConstant(77660)
                    };
                }
                xiaBiaoNum = xiaBiaoText.Length;

                // Slot 1 of the canvas pair for this chart holds the time axis. Its ActualWidth
                // and ActualHeight are 0 before first layout, which would stack every label near
                // the left edge until SizeChanged fires.
                Canvas canvasXiaBiao = canvansList[labelForTuXing][1];
                for (int i = 0; i < xiaBiaoNum; i++)
                {
                    textBlockXiaBiaoList.Add(new TextBlock());
                    textBlockXiaBiaoList[i].Text = xiaBiaoText[i];
                    textBlockXiaBiaoList[i].Foreground = jqbBrushForZuoBiaoDateTime;
                    // Spreads the labels evenly from x=0 to the full width: with 9 labels on a
                    // 640-wide canvas they land every 80 px, shifted 14 px left so each text sits
                    // roughly centred on its tick. Needs at least two labels, or the divisor
                    // becomes zero.
                    Canvas.SetLeft(textBlockXiaBiaoList[i], i * canvasXiaBiao.ActualWidth / (xiaBiaoNum - 1) - 14);
                    Canvas.SetTop(textBlockXiaBiaoList[i], canvasXiaBiao.ActualHeight + 3);
                    canvasXiaBiao.Children.Add(textBlockXiaBiaoList[i]);
                }
                #endregion

                // The handler captures the label list and count from this call, so each call adds
                // another handler and another set of TextBlocks to the same canvas; every set is
                // repositioned on each resize.
                canvansList[labelForTuXing][1].SizeChanged += delegate(object s, SizeChangedEventArgs e)
                {
                    try
                    {
                        for (int i = 0; i < xiaBiaoNum; i++)
                        {
                            // On a resize the labels are moved with Canvas.Left/Top, the same
                            // properties the first layout set, so only one offset applies.
                            // Here the shift is 15 px (30 / 2) instead of the 14 px used
                            // above.
                            Canvas.SetLeft(textBlockXiaBiaoList[i], i * (e.NewSize.Width / (xiaBiaoNum - 1)) - 30 / 2);
                            Canvas.SetTop(textBlockXiaBiaoList[i], canvansList[labelForTuXing][1].RenderSize.Height + 3);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }
                };
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
#endif

        // 判断是否应该要走自动重新获取数据的程序
#if OTHER_VERSION
        private void JqbMinuteOneDatePanDuanAndRequestWithoutUpDownMul(int label, string labelForTuXing, bool requestData)
        {
            try
            {
                if (requestData)
                {
                    bool goRequestData = false;

                    if (JqbIndexTimerHelper.jqbBankuaiHuoGuPanZhongRightNowNatureTradeTimeCanShu(label))
                    {
                        // Same split as in the second-data checks: this data kind compares against
                        // the per-weekday expected count, others against the count expected by
                        // now. There is no tolerance factor here; any shortfall triggers a
                        // request.
                        if (Jqb20111219Method.JqbGetJqbZiXuanIndexInTianYinDateOrXiaoInMuLuSystenoNew(label) == Jqb20111219Method.JqbTianYinDataCanDoString())
                        {
                            if ((jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label].Count < (Jqb20111219Method.JqbGetPublicNeedRequestNeedDataForEveryWeekDayAsBeforeDay(DBHeTongAndZiDuanNameAndOtherHelp.JqbDate(), label))))
                            {
                                goRequestData = true;
                            }
                        }
                        else if (jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label].Count <
                            (JqbIndexTimerHelper.JqbRigthNowPublicMinutOneTongShuJuDuiYingShouJinShuQuHelpCanShu(label)))
                        {
                            goRequestData = true;
                        }
                    }
                    else
                    {
                        // Outside trading time a request is always made once requestData is set,
                        // with no count check.
                        goRequestData = true;
                    }

                    if (goRequestData)
                    {
                        // Calls a different overload that takes the window as its first argument;
                        // that overload does the actual fetch.
                        JqbMinuteOneDatePanDuanAndRequestWithoutUpDownMul(this, label, labelForTuXing, true);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
#endif

        // 判断是否应该要走自动重新获取数据的程序
#if OTHER_VERSION
        private void JqbMulSecondDataPanDuanAndRequestWithUpDownMul(int label, string labelForTuXing, long labelTime, bool requestData)
        {
            try
            {
                if (requestData)
                {
                    // 20170616 增加波动成分
                    float boDongBi = 0.98f;
                    // Outside trading time the tolerance is looser (85% instead of 98%), so a
                    // small shortfall there does not trigger a request.
                    if (!JqbIndexTimerHelper.jqbBankuaiHuoGuPanZhongRightNowNatureTradeTimeCanShu(label))
                    {
                        boDongBi = 0.85f;
                    }

                    // Asks for more data when the count of N-second bars falls below a share of
                    // the expected total. The expected total is the expected minute count times
                    // (60 / period); for example, 100 minutes at a 15 s period gives 400 bars, so
                    // the threshold is 392 at 0.98.
                    if (jqbHistorySecond15Dict[labelForTuXing].Count <
                        boDongBi * JqbIndexTimerHelper.JqbRigthNowPublicMinutOneTongShuJuDuiYingShouJinShuQuHelpCanShu(label) *
                        (60.0f / jqbPeriodForNSecondDict[labelForTuXing]))
                    {
                        // 20160417 使用计划3.0
                        JqbMulSecondDataRequestWithUpDownMulMethod042ForCompleteMin(this,
                                                                                        label, labelForTuXing,
                                                                                        kShowLastWeiZiForBeforTodayIndexHelp[labelForTuXing],
                                                                                        StringTable.GetConstant(80172), true);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
#endif

        // 判断是否应该要走自动重新获取数据的程序
#if OTHER_VERSION
        private void JqbMulSecondDataPanDuanAndRequestWithOutUpDownMul(string labelForTuXing, bool requestData)
        {
            try
            {
                if (requestData)
                {
                    // The numeric label is resolved from the chart name here, because this
                    // overload receives only the chart name.
                    int label = JqbSubjectNameInfoHelp.JqbFindSubjectNameMarsLabelInJqbMulSubjectFromXiaLaKuangInTradeNoGlobalUserTradeNoUserMethod(this, labelForTuXing);

                    bool goRequestData = false;
                    // 20170616 增加波动成分
                    float boDongBi = 0.98f;
                    if (!JqbIndexTimerHelper.jqbBankuaiHuoGuPanZhongRightNowNatureTradeTimeCanShu(label))
                    {
                        boDongBi = 0.85f;
                    }
                    // Instruments matching this data-kind string measure completeness against a
                    // per-weekday expected count for today's date; all others use the live minute
                    // count for the current moment.
                    if (Jqb20111219Method.JqbGetJqbZiXuanIndexInTianYinDateOrXiaoInMuLuSystenoNew(label) == Jqb20111219Method.JqbTianYinDataCanDoString())
                    {
                        if ((jqbHistorySecond15Dict[labelForTuXing].Count <
                            (boDongBi * (Jqb20111219Method.JqbGetPublicNeedRequestNeedDataForEveryWeekDayAsBeforeDay(DBHeTongAndZiDuanNameAndOtherHelp.JqbDate(),
                            label) * (60.0f / jqbPeriodForNSecondDict[labelForTuXing]))))
                            )
                        {
                            goRequestData = true;
                        }
                    }
                    else
                    {
                        if (jqbHistorySecond15Dict[labelForTuXing].Count <
                            (boDongBi * (JqbIndexTimerHelper.JqbRigthNowPublicMinutOneTongShuJuDuiYingShouJinShuQuHelpCanShu(label) *
                            (60.0f / jqbPeriodForNSecondDict[labelForTuXing])))
                            )
                        {
                            goRequestData = true;
                        }
                    }


                    if (goRequestData)
                    {
                        // 20160417 使用计划3.0
                        JqbMulSecondDataRequestWithOutUpDownMulMethod042ForCompleteMin(this, label, labelForTuXing);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
#endif

    }
}
