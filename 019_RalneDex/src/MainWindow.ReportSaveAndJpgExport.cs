/*
 * Saves a backtest report from the main window and renders parts of it to JPEG files. After the
 * user picks a name in a save dialog, JqbSaveReport creates a folder of that name under the report
 * directory and stores the folder path in the directoryNewFull field. It then writes order
 * details, the equity list, the suggestion form and the latest model settings as XML, plus an HTML
 * model file. It also starts a dispatcher timer served by a GridExportHandler, and captures
 * gridForReport to 报告汇总.jpg. Both ExportToJpg overloads render a visual at 96 dpi with its
 * RenderTransform temporarily cleared, then JPEG-encode it. A separate combo-box handler switches
 * the optimisation target controls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using CTPInterop;
using SolbeTix;
using ZendeVo;
using RalneDex;
using ObrivexOrder;
using ObrivexQiHuoClass;
using LorvaRia;
using RenveNix;
using Visifire.Charts;

namespace RalneDex
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window, RalneDex.Service3ForSubDataBase.IMySubscriptionService3Callback
    {
        #region 优化选择菜单
        /// <summary>
        /// Picks the target controls and status text from the chosen optimisation mode, testing
        /// substrings in order. Any entry containing "利润" disables the target combo and shows the
        /// max-profit text. Only entries containing "预测最大盈亏比" enable the target combo.
        /// </summary>
        private void comboBoxForYouHua_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // When nothing is selected, or the item's text is empty, the controls are left
                // unchanged. A non-string item makes the cast below throw, and the error is only
                // logged.
                if (comboBoxForYouHua.SelectedItem != null && !String.IsNullOrEmpty(comboBoxForYouHua.SelectedItem.ToString()))
                {
                    // The "利润" test runs first, so an entry containing both substrings takes this
                    // branch.
                    if (((string)comboBoxForYouHua.SelectedItem).Contains("利润"))
                    {
                        comboBoxForMuBiao.IsEnabled = false;
                        labelForJinDu.Content = "优化至最大利润！";
                    }
                    else if (((string)comboBoxForYouHua.SelectedItem).Contains("预测最大盈亏比"))
                    {
                        comboBoxForMuBiao.IsEnabled = true;
                        labelForJinDu.Content = "优化至最小亏损！";
                    }
                    else
                    {
                        comboBoxForMuBiao.IsEnabled = false;
                        labelForJinDu.Content = "优化至最小亏损！";
                    }
                }
            }
            catch (Exception ex)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }
        #endregion


        #region JqbSaveReport用于保存报告
        /// <summary>
        /// Every failure in the save chain ends here as a log entry, so the user sees no error
        /// message.
        /// </summary>
        private void buttonForSaveReport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                JqbSaveReport();
            }
            catch (Exception ex)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }

        private void JqbSaveReport()//生成当次报告函数
        {
            try
            {
                // This is a relative path, so the Exists and CreateDirectory check runs against
                // the process's current directory. The dialog and the output files use the same
                // name combined with obrivexAppStartPath, which may point to a different folder.
                string jqbBaoGaoRiZhi = "报告日志";
                //创建文件夹
                if (!Directory.Exists(jqbBaoGaoRiZhi))
                {
                    Directory.CreateDirectory(jqbBaoGaoRiZhi);
                }

                #region 保存文件对话框
                // The filter is empty and the default name is "Jqb". Only the chosen name is used:
                // the folder comes from the report directory, not from where the user browses.
                Microsoft.Win32.SaveFileDialog sf = new Microsoft.Win32.SaveFileDialog();
                sf.Filter = "";
                sf.Title = "请输入报告文件名";
                sf.FileName = "Jqb";
                sf.InitialDirectory = Path.Combine(obrivexAppStartPath, jqbBaoGaoRiZhi);
                #endregion

                string shoudaoLujing = Path.Combine(obrivexAppStartPath, jqbBaoGaoRiZhi); //文件全路径名 采集到的路径（还缺结尾"\"）     
                #region 显示保存对话框及文件名设定
                // Cancelling the dialog writes nothing and leaves the selected tab unchanged.
                if (sf.ShowDialog() == true)
                {
                    //设置 明细单
                    string sforD = sf.SafeFileName.Split('.')[0];
                    // sforD is the chosen name up to its first dot, so "Jqb.test.xml" gives "Jqb".
                    // Every output file then goes into 报告日志\Jqb and is prefixed "Jqb". An existing
                    // folder is reused.
                    directoryNewFull = Path.Combine(shoudaoLujing, sforD); //目录文件名 
                    if (!Directory.Exists(directoryNewFull))
                    {
                        Directory.CreateDirectory(directoryNewFull);
                    }


                    // This snapshot of the grid's collection feeds both the order-detail XML and
                    // the HTML file below.
                    List<OrderMinXiDataGridClass> jqbOrderMinXiList = jqbOrderMinXiDataGridObsCollection.ToList();
                    var jqbOrderMinXiFileName = Path.Combine(directoryNewFull, sforD + "明细单.xml");
                    Serializer.Save(jqbOrderMinXiList, jqbOrderMinXiFileName);

                    //设置 权益表单
                    var jqbQuanYiFileName = Path.Combine(directoryNewFull, sforD + "权益表单.xml");
                    Serializer.Save(jqbQuanYiFileName, obrivexQuanYiList);

                    //设置 建议表单
                    string jianYiBiaoDanName = Path.Combine(directoryNewFull, sforD + "建议表单.xml");
                    // The last two arguments are the fee per trade and the total fee. For example,
                    // a fee of 5 with 120 trades gives 5 × 120 = 600.
                    JqbTestClientLib.JqbSaveToXml(jianYiBiaoDanName, nameToShow, zhouQiString, dateTimeStar, dateTimeEnd, fuPanMoXing, volForData, volForTick, zhiLiangData,
                        JqbTestClientLib.shouXuFeiMeiShou, JqbTestClientLib.shouXuFeiMeiShou * ReportHomeJiShuanHelp.SummaryTrades交易总数);

                    // This only starts a timer and returns at once, so its tick work runs on later
                    // dispatcher ticks, after the rest of this method.
                    SaveReportMainJpg();

                    #region 优化完成．保存当次最近结果
                    Serializer.Save(obrivexZhiBiaoMoXingInfoForYouHua, Path.Combine(directoryNewFull, sforD + "zzTestClientZuiJinWanChengZhiBiao.xml"));
                    StringBuilder sbMoXingCan = new StringBuilder();
                    // Builds "name:value;" pairs, using the default value when no current value is
                    // set, for example "周期:20;止损:5;".
                    foreach (var itemCan in obrivexZhiBiaoMoXingInfoForYouHua.canShuDict)
                    {
                        if (itemCan.Value.valueCurrent != null)
                        {
                            sbMoXingCan.Append(itemCan.Value.name.ToString() + ":" + itemCan.Value.valueCurrent.ToString() + ";");
                        }
                        else
                        {
                            sbMoXingCan.Append(itemCan.Value.name.ToString() + ":" + itemCan.Value.valueDefaul.ToString() + ";");
                        }
                    }
                    // The HTML writer receives a folder path with a trailing backslash appended.
                    var lujing = directoryNewFull + "\\";
                    var zuiJinBaoGaoMingCheng = obrivexZhiBiaoMoXingInfoForYouHua.methodName;
                    // The end balance is cast to float before formatting, so the printed figure
                    // carries float precision only.
                    float zuiJinBaoGaoHuaWei = (float)ReportHomeJiShuanHelp.balanceEnd结束资金;
                    MoXingHtmCreateHelp.WriteFile(
                        zuiJinBaoGaoMingCheng, zuiJinBaoGaoHuaWei.ToString(), sbMoXingCan.ToString(), jqbOrderMinXiList, lujing, false);//权益单日
                    #endregion

                    #region 保存报告成jpg
                    // The save button is hidden so it does not appear in the image. Fixing Height
                    // and Width to the current actual size holds the layout during the capture,
                    // and the button is shown again afterwards.
                    buttonForSaveReport.Visibility = System.Windows.Visibility.Hidden;
                    gridForReport.Height = gridForReport.ActualHeight;
                    gridForReport.Width = gridForReport.ActualWidth;
                    ExportToJpg(directoryNewFull + "\\报告汇总.jpg", gridForReport);
                    buttonForSaveReport.Visibility = System.Windows.Visibility.Visible;
                    #endregion

                    // Resets the chart tab index, then switches the main tab control to its fourth
                    // tab.
                    indexOfTabcontrolChart = 0;
                    tabControl1.SelectedIndex = 3;
                }
                #endregion
            }
            catch (Exception ex)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }
        #endregion


        #region SaveReportMainTimerMethod用于保存报告中的内容
        /// <summary>
        /// The handler gets a reference to this window and a DispatcherTimer that fires every
        /// timeSpan, and each tick runs its OnExportGridTick. The timer is started here, and
        /// nothing in this method stops it. Any error while setting it up is only logged.
        /// </summary>
        private void SaveReportMainJpg()
        {
            try
            {
                GridExportHandler gridExport = new GridExportHandler();
                gridExport.mainWindow = this;
                gridExport.timeForBalColumn = new DispatcherTimer();
                gridExport.timeForBalColumn.Interval = timeSpan;
                gridExport.timeForBalColumn.Tick += gridExport.OnExportGridTick;
                gridExport.timeForBalColumn.Start();
            }
            catch (Exception ex)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }
        #endregion 保存报告中的内容


        #region 图表打印成Jpg
        /// <summary>
        /// A null path returns without writing. The transform is removed for the render and
        /// restored afterwards, so the image shows the chart untransformed. The pixel size is
        /// ActualWidth and ActualHeight truncated to int.
        /// </summary>
        public void ExportToJpg(string path, Chart surface)
        {
            try
            {
                if (path == null)
                    return;
                Transform transform = surface.RenderTransform;
                surface.RenderTransform = null;
                // RenderTargetBitmap 将可视化对象渲染为 96 dpi 的位图
                RenderTargetBitmap rtb = new RenderTargetBitmap((int)surface.ActualWidth, (int)surface.ActualHeight, 96, 96, PixelFormats.Default);
                rtb.Render(surface);
                // JpegBitmapEncoder 将位图编码为有损压缩的 JPEG 图像
                using (FileStream fs = new FileStream(path, FileMode.Create))
                {
                    JpegBitmapEncoder encoder = new JpegBitmapEncoder();
                    encoder.Frames.Add(BitmapFrame.Create(rtb));
                    encoder.Save(fs);
                }
                surface.RenderTransform = transform;
            }
            catch (Exception ex)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }
        #endregion


        #region Grid打印成Jpg
        /// <summary>
        /// Same steps as the Chart overload. JqbSaveReport calls this one for the report grid after
        /// fixing the grid's size.
        /// </summary>
        public  void ExportToJpg(string path, Grid surface)
        {
            try
            {
                if (path == null)
                    return;
                Transform transform = surface.RenderTransform;
                surface.RenderTransform = null;
                // RenderTargetBitmap 将可视化对象渲染为 96 dpi 的位图
                RenderTargetBitmap rtb = new RenderTargetBitmap((int)surface.ActualWidth, (int)surface.ActualHeight, 96, 96, PixelFormats.Default);
                rtb.Render(surface);
                // JpegBitmapEncoder 将位图编码为有损压缩的 JPEG 图像

                using (FileStream fs = new FileStream(path, FileMode.Create))
                {
                    JpegBitmapEncoder encoder = new JpegBitmapEncoder();
                    encoder.Frames.Add(BitmapFrame.Create(rtb));
                    encoder.Save(fs);
                }
                surface.RenderTransform = transform;
            }
            catch (Exception ex)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }
        #endregion
    }


}
