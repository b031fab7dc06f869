using System;
using System.Linq;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Threading;
using ClientMethodClass;
using SolbeTix;
using ZendeVo;
using ObrivexQiHuoClass;
using MyLovePingZhongClass;

namespace LordaZa
{

    public partial class Window1 : CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback, IbLoginSer4.IMySubscriptionServiceCallback, IStyleConnector
    {
        /// <summary>
        /// Attaches handlers to styles declared in XAML; the connection ids must match the ones
        /// generated for those styles, or the handlers end up on the wrong style or none.
        /// </summary>
        void IStyleConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    // Id 1 gives every item using this style a double-click handler.
                    EventSetter eventSetter = new EventSetter();
                    eventSetter.Event = Control.MouseDoubleClickEvent;
                    eventSetter.Handler = new MouseButtonEventHandler(ListViewItemForJiaoYiMoXing_MouseDoubleClick);
                    ((Style)target).Setters.Add(eventSetter);
                    break;
                case 125:
                    // Id 125 gives tree items drag-over, drop and mouse-move handlers together, so
                    // dragging and dropping between tree nodes works as one unit.
                    EventSetter eventSetter1 = new EventSetter();
                    eventSetter1.Event = DragDrop.DragOverEvent;
                    eventSetter1.Handler = new DragEventHandler(this.treeView_DragOver);
                    ((Style)target).Setters.Add(eventSetter1);
                    EventSetter eventSetter2 = new EventSetter();
                    eventSetter2.Event = DragDrop.DropEvent;
                    eventSetter2.Handler = new DragEventHandler(this.treeView_Drop);
                    ((Style)target).Setters.Add(eventSetter2);
                    EventSetter eventSetter3 = new EventSetter();
                    eventSetter3.Event = UIElement.MouseMoveEvent;
                    eventSetter3.Handler = new MouseEventHandler(this.treeView_MouseMove);
                    ((Style)target).Setters.Add(eventSetter3);
                    break;
            }
        }


        /// <summary>
        /// 绘图控件：DataDefines
        /// </summary>
        private class DataDefines
        {
            public Color drawForeColor;
            public Color background;
            public double stokeThiness;

            public DataDefines()
            {
                // Default drawing colour is opaque white, background a translucent dark grey,
                // stroke width 2.
                drawForeColor = Color.FromArgb(((byte)(255)), ((byte)(255)), ((byte)(255)), ((byte)(255)));
                background = Color.FromArgb(((byte)(68)), ((byte)(68)), ((byte)(68)), ((byte)(68)));
                stokeThiness = 2.0;
            }

        }

        /// <summary>
        /// 绘图控件：DrawData
        /// </summary>
        private class DrawData
        {
            public List<Point> pointList;
            public List<FrameworkElement> elements;
            public bool isMouseDown { get; set; }
            public FrameworkElement currentDrawElement { get; set; }

            public DrawData()
            {
                // Lists start empty rather than null so drawing code can append points and
                // elements at once.
                pointList = new System.Collections.Generic.List<Point>();
                elements = new System.Collections.Generic.List<FrameworkElement>();
            }

        }






        /// <summary>
        /// 版块类型
        /// </summary>
        public class JqbBanKuaiTypeClass
        {
            /// <summary>
            /// 自选
            /// </summary>
            public const string zixuan = "zixuan";
            /// <summary>
            /// 主力
            /// </summary>
            public const string zhuli = "zhuli";
            /// <summary>
            /// 指数
            /// </summary>
            public const string zhishu = "zhishu";
            /// <summary>
            /// 股指
            /// </summary>
            public const string guzhi = "guzhi";
            /// <summary>
            /// 上期所
            /// </summary>
            public const string shfe = "shfe";
            /// <summary>
            /// 大商所
            /// </summary>
            public const string dce = "dce";
            /// <summary>
            /// 郑商所
            /// </summary>
            public const string czce = "czce";
            /// <summary>
            /// 所有版块
            /// </summary>
            public static List<string> allTypeList = new List<string>() { "zixuan", "zhuli", "zhishu", "guzhi", "shfe", "dce", "czce" };

        }

        /// <summary>
        /// 周期类型
        /// </summary>
        public class JqbZhouQiTypeClass
        {

            /// <summary>
            /// 1分钟
            /// </summary>
            public const string z1m = "1m";

            /// <summary>
            /// 2分钟
            /// </summary>
            public const string z2m = "2m";

            /// <summary>
            /// 3分钟
            /// </summary>
            public const string z3m = "3m";

            /// <summary>
            /// 5分钟
            /// </summary>
            public const string z5m = "5m";

            /// <summary>
            /// 10分钟
            /// </summary>
            public const string z10m = "10m";

            /// <summary>
            /// 15分钟
            /// </summary>
            public const string z15m = "15m";

            /// <summary>
            /// 20分钟
            /// </summary>
            public const string z20m = "20m";

            /// <summary>
            /// 25分钟
            /// </summary>
            public const string z25m = "25m";

            /// <summary>
            /// 30分钟
            /// </summary>
            public const string z30m = "30m";

            /// <summary>
            /// 1小时
            /// </summary>
            public const string zh = "h";

            /// <summary>
            /// 2小时
            /// </summary>
            public const string z2h = "2h";

            /// <summary>
            /// 3小时
            /// </summary>
            public const string z3h = "3h";

            /// <summary>
            /// 4小时
            /// </summary>
            public const string z4h = "4h";

            /// <summary>
            /// 1秒钟
            /// </summary>
            public const string z1s = "1s";

            /// <summary>
            /// 5秒钟
            /// </summary>
            public const string z5s = "5s";

            /// <summary>
            /// 10秒钟
            /// </summary>
            public const string z10s = "10s";

            /// <summary>
            /// 15秒钟
            /// </summary>
            public const string z15s = "15s";

            /// <summary>
            /// 20秒钟
            /// </summary>
            public const string z20s = "20s";

            /// <summary>
            /// 25秒钟
            /// </summary>
            public const string z25s = "25s";

            /// <summary>
            /// 30秒钟
            /// </summary>
            public const string z30s = "30s";

            /// <summary>
            /// 1日
            /// </summary>
            public const string zd = "d";

            /// <summary>
            /// 1周
            /// </summary>
            public const string zw = "w";

            /// <summary>
            /// 2周
            /// </summary>
            public const string z2w = "2w";

            /// <summary>
            /// 1月钟
            /// </summary>
            public const string zm = "m";

            /// <summary>
            /// 2月钟
            /// </summary>
            public const string zm2 = "m2";

            /// <summary>
            /// 3月钟
            /// </summary>
            public const string zm3 = "m3";

            /// <summary>
            /// 所有周期
            /// </summary>
            public static List<string> allTypeList = new List<string>() { "1m", "2m", "3m", "5m", "10m", "15m", "20m", "25m", "30m", "h", "2h", "3h", "4h", "1s", "5s", "10s", "15s", "20s", "25s", "30s", "d", "w", "2w", "m", "m2", "m3" };

        }


        /// <summary>
        /// 刷新大盘指数的定时器状态
        /// </summary>
        internal sealed class PriceChangeState
        {
            public DispatcherTimer timer;
            public int index;
            public Window1 Owner;

            /// <summary>
            /// 刷新大盘指数
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="eventArgs"></param>
            public void UpdateStatusBarPrices(object sender, EventArgs eventArgs)
            {
                try
                {
                    // Empty dictionary stops the timer for good; nothing in this handler restarts
                    // it, so adding entries later will not resume rotation by itself.
                    if (myLovePingZhongDict.Count < 1)
                    {
                        timer.Stop();
                        return;
                    }
                    // Wraps back to the first entry once every key has been shown, giving a
                    // round-robin over the dictionary, one key per tick.
                    if (index >= myLovePingZhongDict.Count)
                    {
                        index = 0;
                    }
                    // Keys are re-listed on every tick, so adding or removing entries between
                    // ticks can shift which code a given index names; the wrap above keeps index
                    // in range after a removal.
                    int key = myLovePingZhongDict.Keys.ToList()[index];
                    string zhonglei = JqbGetNameFromLabelForAllPinZhong(key);
                    // Stock codes write to the stock index label and futures codes to the futures
                    // label, so each label keeps its last value while the other kind is shown.
                    if (LorvaRia.ObrivexLabelFenLeiHelp.ObrivexLabelIsGuPiaoPinZhongBool(key))
                    {
                        // A code with no newest quote yet is skipped for this tick, but index
                        // still advances so rotation does not stall on it.
                        if (jqbReportStuctsAllNewestDictionary.ContainsKey(key))
                        {
                            SolbeTix.ObrivexReport jqbReport = jqbReportStuctsAllNewestDictionary[key];

                            // Percent change from last close, rounded to two places. Example: new
                            // 3150, last close 3000 gives 100 * 150 / 3000 = 5.00. A zero last
                            // close makes the float division yield infinity or NaN rather than
                            // throw, so the text shows that value.
                            float zhangFu = (float)Math.Round(100.0f * (jqbReport.mfNewPrice - jqbReport.mfLastClose) / jqbReport.mfLastClose, 2);
                            // Price is shown to one decimal and change to two; the Tag carries the
                            // colour chosen from last close versus new price.
                            Owner.statusBarLabelForDaPanZhiShu.Content = zhonglei + " " + Math.Round(jqbReport.mfNewPrice, 1).ToString() + " " + zhangFu.ToString() + " " + "%";
                            Owner.statusBarLabelForDaPanZhiShu.Tag = ObservableClass.ConvertBrushes.GetFillBrushesForPanKouTextBlock(jqbReport.mfLastClose, jqbReport.mfNewPrice);

                        }
                    }
                    else if (jqbQihuoAllNewestDict.ContainsKey(key))
                    {
                        ObrivexQiHuo jqbQiHuo = jqbQihuoAllNewestDict[key];

                        float zhangFu = (float)Math.Round(100.0f * (jqbQiHuo.mfNewPrice - jqbQiHuo.mfLastClose) / jqbQiHuo.mfLastClose, 2);
                        Owner.statusBarLabelForQihuoZhiShu.Content = zhonglei + " " + Math.Round(jqbQiHuo.mfNewPrice, 1).ToString() + " " + zhangFu.ToString() + " " + "%";
                        Owner.statusBarLabelForQihuoZhiShu.Tag = ObservableClass.ConvertBrushes.GetFillBrushesForPanKouTextBlock(jqbQiHuo.mfLastClose, jqbQiHuo.mfNewPrice);
                    }
                    // Reached only when no exception was thrown; an exception leaves index
                    // unchanged, so the same key is retried on the next tick.
                    index++;
                }
                catch (Exception ex)
                {
                    CJqbErrorLog.SaveErrorLog(ex.ToString());
                }
            }
        }

        /// <summary>
        /// 分时右侧表格
        /// </summary>
        internal sealed class FenShiGridHost
        {
            public Grid gridForFenShiRight;
        }

        /// <summary>
        /// 表格大小改变时平分三列宽度
        /// </summary>
        internal sealed class GridViewColumnsResizer
        {
            public FenShiGridHost Host;
            public double meiGeWidth;
            public GridViewColumn GridViewColumnOne;
            public GridViewColumn GridViewColumnTwo;
            public GridViewColumn GridViewColumnThree;

            public void OnSizeChanged(object sender, SizeChangedEventArgs e)
            {
                // Splits the host grid width into three equal columns, taking 2 off each for
                // borders. Example: 302 wide gives 302 / 3 - 2 = about 98.67 per column.
                meiGeWidth = Host.gridForFenShiRight.ActualWidth / 3.0 - 2.0;
                // Narrow or not-yet-laid-out grids (width under 6) would give a negative width,
                // which a column cannot take, so it is clamped to zero.
                if (meiGeWidth < 0.0)
                {
                    meiGeWidth = 0.0;
                }
                GridViewColumnOne.Width = meiGeWidth;
                GridViewColumnTwo.Width = meiGeWidth;
                GridViewColumnThree.Width = meiGeWidth;
            }
        }

        /// <summary>
        /// 分时右侧表格
        /// </summary>
        internal sealed class ListFenShiGridHost
        {
            public Grid gridForFenShiRight;
        }

        /// <summary>
        /// 表格大小改变时平分三列宽度
        /// </summary>
        internal sealed class DetailListState
        {
            public ListFenShiGridHost Host;
            public double meiGeWidth;
            public GridViewColumn GridViewColumnOne;
            public GridViewColumn GridViewColumnTwo;
            public GridViewColumn GridViewColumnThree;

            public void OnSizeChanged(object sender, SizeChangedEventArgs e)
            {
                // Same three-way split as the other resizers, applied to GridView columns of this
                // list.
                meiGeWidth = Host.gridForFenShiRight.ActualWidth / 3.0 - 2.0;
                if (meiGeWidth < 0.0)
                {
                    meiGeWidth = 0.0;
                }
                GridViewColumnOne.Width = meiGeWidth;
                GridViewColumnTwo.Width = meiGeWidth;
                GridViewColumnThree.Width = meiGeWidth;
            }
        }

        /// <summary>
        /// 分时右侧表格
        /// </summary>
        internal sealed class DataFenShiGridHost
        {
            public Grid gridForFenShiRight;
        }

        /// <summary>
        /// 表格大小改变时平分三列宽度
        /// </summary>
        internal sealed class ColumnGridContext
        {
            public DataFenShiGridHost Host;
            public double meiGeWidth;
            public DataGridTextColumn DataGridColumnOne;
            public DataGridTextColumn DataGridColumnTwo;
            public DataGridTextColumn DataGridColumnThree;

            public void OnSizeChanged(object sender, SizeChangedEventArgs e)
            {
                // DataGrid columns take a DataGridLength, so the computed pixel width is wrapped
                // rather than assigned directly.
                meiGeWidth = Host.gridForFenShiRight.ActualWidth / 3.0 - 2.0;
                if (meiGeWidth < 0.0)
                {
                    meiGeWidth = 0.0;
                }
                DataGridColumnOne.Width = new DataGridLength(meiGeWidth);
                DataGridColumnTwo.Width = new DataGridLength(meiGeWidth);
                DataGridColumnThree.Width = new DataGridLength(meiGeWidth);
            }
        }

        /// <summary>
        /// 分时右侧表格
        /// </summary>
        internal sealed class DataFenShiGridHostList
        {
            public Grid gridForFenShiRight;
        }

        /// <summary>
        /// 表格大小改变时平分三列宽度
        /// </summary>
        internal sealed class RowHolder
        {
            public DataFenShiGridHostList Host;
            public double meiGeWidth;
            public DataGridTextColumn DataGridColumnOne;
            public DataGridTextColumn DataGridColumnTwo;
            public DataGridTextColumn DataGridColumnThree;

            public void OnSizeChanged(object sender, SizeChangedEventArgs e)
            {
                // Same split and clamp, for the second DataGrid host.
                meiGeWidth = Host.gridForFenShiRight.ActualWidth / 3.0 - 2.0;
                if (meiGeWidth < 0.0)
                {
                    meiGeWidth = 0.0;
                }
                DataGridColumnOne.Width = new DataGridLength(meiGeWidth);
                DataGridColumnTwo.Width = new DataGridLength(meiGeWidth);
                DataGridColumnThree.Width = new DataGridLength(meiGeWidth);
            }
        }

        internal sealed partial class DockTimerHandler
        {
            public DispatcherTimer timerForDock;
            public Window1 Owner;
        }


        /// <summary>
        /// 设置模型富文本框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private static void RefreshMoXingRichText(object sender, RoutedEventArgs eventArgs)
        {
            try
            {
                // Blocks Enter and accepts only integers, so the model box always holds a single
                // line of digits.
                ZendeVoMethod.DisableRichTextBoxEnter(richTextBoxForMoXing);
                ZendeVoMethod.SetupOnlyIntergerInRichTextBox(richTextBoxForMoXing);
            }
            catch (Exception err)
            {
                // Failures are only written to the debug output; the box is left as it was.
                CJqbErrorLog.SaveErrorLog(ZendeVoMethod.FangFaErrInfoMsg(err));
            }


        }



        /// <summary>
        /// 设置图形相关性标签的富文本框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InvokeRelatedDllMethod(object sender, MouseEventArgs e)
        {
            try
            {

                // Only acts when the label box has text.
                if (ZendeVoMethod.IsHaveStringInRichTextBox(richTextBoxForXiangGuanXingLabel))
                {
                    ZendeVoMethod.DisableRichTextBoxEnter(richTextBoxForXiangGuanXingLabel);
                    // The plug-in runs only when the first text differs from the stored string, as
                    // that method judges it; the stored copy is refreshed first so repeated mouse
                    // events with the same text do not call it again.
                    if (ZendeVoMethod.IsTwoStringIsIndentify(jqbXiangGuanXingRichTextString, ZendeVoMethod.GetGridFirstTextInRichTextBox(ZendeVoMethod.GetRichTextBoxAndBeginOnePara(richTextBoxForXiangGuanXingLabel))))
                    {
                        jqbXiangGuanXingRichTextString = ZendeVoMethod.GetGridFirstTextInRichTextBox(ZendeVoMethod.GetRichTextBoxAndBeginOnePara(richTextBoxForXiangGuanXingLabel));


                        // Calls the plug-in method named by the configured namespace, class and
                        // method, passing this window.
                        ObrivexMoXingCheckChangedEvent(brineDorNamespaceName, brineDorClassName, brineDorMethodName);



                    }
                }
            }
            catch (Exception err)
            {
                // Errors from the plug-in call are caught here, so a failing plug-in does not
                // break the mouse handler.
                CJqbErrorLog.SaveErrorLog(ZendeVoMethod.FangFaErrInfoMsg(err));
            }

        }


        /// <summary>
        /// 窗口关闭
        /// </summary>
        /// <param name="e"></param>
#if OTHER_VERSION
        private void OnWindowClosing(CancelEventArgs e)
        {

            // Closing logic lives in the shared helper, which receives the event args and so can
            // cancel the close.
            AutoClosingMethod.Window1_closing(this, e);
        }
#endif


    }
}
