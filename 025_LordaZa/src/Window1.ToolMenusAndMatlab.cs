namespace LordaZa
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Shapes;
    using System.IO;
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Windows.Automation;
    using Microsoft.Win32;
    using ClientMethodClass;
    using SolbeTix;

    public partial class Window1 : CustomWindow, LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback, LordaZa.IbLoginSer4.IMySubscriptionServiceCallback
    {
#if OTHER_VERSION
        // Uncalled pieces of another version (README, "Left out of the build"): ObrivexLinePosition,
        // FanHuiFuQiHuo, Dialogs, ObrivexGongGongJiChuClass and the history fields qzsj/time exist nowhere.
        // 创建分时图竖线
        // creating vertical lines of the intraday chart
        private void CreateFenShiTuShuXianMul(int label, string labelForTuXing, int i)
        {
            List<Line> linesForShuXian;
            int j;
            int countOfShuXian;
            System.Collections.ObjectModel.ObservableCollection<ObrivexLinePosition> obrivexLinesFenShiShuXianDataObservableCollection;
            try
            {
                countOfShuXian = 0;
                // Night-session instruments get 9 intervals (10 lines), others 8 intervals (9
                // lines); the loop makes countOfShuXian + 1 lines so both canvas edges get one.
                if (FanHuiFuQiHuo.ObrivexIsYeShiPingZhongLabel(label))
                {
                    countOfShuXian = 9;
                }
                else
                {
                    countOfShuXian = 8;
                }

                linesForShuXian = new List<Line>();

                obrivexLinesFenShiShuXianDataObservableCollection = new System.Collections.ObjectModel.ObservableCollection<ObrivexLinePosition>();

                // The line coordinates live in ObrivexLinePosition objects bound to each Line, so
                // resizing only rewrites these objects and the lines follow through the bindings;
                // no Line is recreated.
                System.Windows.SizeChangedEventHandler SizeChangedEventHandlerForCanvasForFenShi = delegate (object senders, SizeChangedEventArgs es)
                {
                    for (int s = 0; s < countOfShuXian + 1; s++)
                    {
                        // The handler rebuilds only the three size-dependent coordinates; Y1 stays
                        // 0 from creation. It indexes 0..countOfShuXian, so it must be attached
                        // only after the loop below has filled every position, or it would throw
                        // on a missing index.
                        obrivexLinesFenShiShuXianDataObservableCollection[s].X1 = canvansList[labelForTuXing][i].Width * s / countOfShuXian;
                        obrivexLinesFenShiShuXianDataObservableCollection[s].X2 = canvansList[labelForTuXing][i].Width * s / countOfShuXian;
                        obrivexLinesFenShiShuXianDataObservableCollection[s].Y2 = canvansList[labelForTuXing][i].Height;
                    }
                };

                for (j = 0; j < countOfShuXian + 1; j++)
                {
                    linesForShuXian.Add(new Line());
                    // Odd-numbered lines are dashed and even ones solid, so the edges and every
                    // second division are drawn solid.
                    if (j % 2 == 1)
                    {
                        linesForShuXian[j].Stroke = jqbBrushForZuoBiaoLine;
                        linesForShuXian[j].StrokeDashArray = jqbStrokeDashArray;
                    }
                    else
                    {
                        linesForShuXian[j].Stroke = jqbBrushForZuoBiaoLine;
                    }
                    linesForShuXian[j].StrokeThickness = jqbStrokeThinknessForLineWangGeZhong05;
                    obrivexLinesFenShiShuXianDataObservableCollection.Add(new ObrivexLinePosition());
                    //线的操作坐标
                    obrivexLinesFenShiShuXianDataObservableCollection[j].X1 = canvansList[labelForTuXing][i].Width * j / countOfShuXian;
                    obrivexLinesFenShiShuXianDataObservableCollection[j].Y1 = 0D;
                    obrivexLinesFenShiShuXianDataObservableCollection[j].X2 = canvansList[labelForTuXing][i].Width * j / countOfShuXian;
                    obrivexLinesFenShiShuXianDataObservableCollection[j].Y2 = canvansList[labelForTuXing][i].Height;

                    //控件的对应操作的Line变量设置
                    linesForShuXian[j].DataContext = obrivexLinesFenShiShuXianDataObservableCollection[j];
                    //绑定到
                    linesForShuXian[j].SetBinding(System.Windows.Shapes.Line.X1Property, "X1");
                    linesForShuXian[j].SetBinding(System.Windows.Shapes.Line.Y1Property, "Y1");
                    linesForShuXian[j].SetBinding(System.Windows.Shapes.Line.X2Property, "X2");
                    linesForShuXian[j].SetBinding(System.Windows.Shapes.Line.Y2Property, "Y2");
                    //增加文档对象
                    canvansList[labelForTuXing][i].Children.Add(linesForShuXian[j]);
                }
                //需要控件加载后才能去重新设置值
                canvansList[labelForTuXing][i].SizeChanged += SizeChangedEventHandlerForCanvasForFenShi;
            }
            catch (Exception er)
            {
                ObrivexMessageBox.Show(er.ToString());
            }
        }

        // 一分钟数据检查：去掉空时间的数据并按时间排序
        // checking one-minute data: dropping empty times and sorting by time
        void ObrivexMinuteOneDataCheck(int label)
        {
            try
            {
                // Records whose qzsj equals the shared null date are dropped before sorting; the
                // result replaces the list, so callers holding the old list reference keep the
                // unfiltered data. Filtering uses qzsj while ordering uses time.
                jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[label] = jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[label].Where(ObrivexCategID => ObrivexCategID.qzsj != ObrivexGongGongJiChuClass.ObrivexGongGongDataClass.obrivexNullDateTime).OrderBy(ObrivexD => ObrivexD.time).ToList();
                jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label] = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label].Where(ObrivexCategID => ObrivexCategID.qzsj != ObrivexGongGongJiChuClass.ObrivexGongGongDataClass.obrivexNullDateTime).OrderBy(ObrivexD => ObrivexD.time).ToList();
            }
            catch (Exception er)
            {
                ObrivexMessageBox.Show(er.ToString());
            }
        }
#endif
    }
}
namespace LordaZa
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Documents;
    using System.Windows.Interop;
    using System.Windows.Shapes;
    using System.Timers;
    using Microsoft.Win32;
    using ClientMethodClass;
   
    public partial class Window1
    {
        private void MenuItemHuiTu_Click(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        private void MenuItemBiaoZun_Click(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        // 显示或隐藏模型面板
        // showing or hiding the model panel
        private void MenuItemstackPanelForMoXing_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                if (stackPanelForMoXing.Visibility == Visibility.Visible)
                {
                    stackPanelForMoXing.Visibility = Visibility.Collapsed;
                }
                else
                {
                    stackPanelForMoXing.Visibility = Visibility.Visible;
                }

            }
            catch (Exception er)
            {
                ObrivexMessageBox.Show(er.ToString());
            }
        }

        //调用或关闭可以实时输入命令的matlab软件
        //invoke or close matlab software which execute immediately command
        private void MenuItemMatlabComWin_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                if (matlab == null)
                {
                    MatlabInit();
                    return;
                }

                // The COM visible property is an integer flag here: 0 hides the session window and
                // 1 shows it, so each click toggles it.
                if (matlab.visible == 0)
                {
                    matlab.visible = 1;
                    return;
                }
                else
                {
                    matlab.visible = 0;
                    return;
                }
            }
            catch (Exception er)
            {
                //重新初始化matlab再打开
                MatlabInit();
                CJqbErrorLog.SaveErrorLog("MatlabComWin: " + er.GetBaseException());
            }

        }
        /// <summary>The MATLAB engine the charts, models and account export talk to; null until MatlabInit.</summary>
        private MLApp.MLApp matlab;

        //matlab初始化
        //initial matlab
        private void MatlabInit()
        {
            try
            {

                Type matlabType = Type.GetTypeFromProgID("Matlab.Application") ?? typeof(MLApp.MLAppClass);
                matlab = Activator.CreateInstance(matlabType) as MLApp.MLApp;
                string dbm = jqbAppStartPath + @"\ShangJi\SlnSouS";
                string JoPath = dbm + @"\JMatLab";
                string madList = dbm + @"\MatLabFS";
                // Both subfolders are created in advance so the cd commands below do not fail on a
                // fresh install.
                if (!Directory.Exists(JoPath))
                {
                    Directory.CreateDirectory(JoPath);
                }
                if (!Directory.Exists(madList))
                {
                    Directory.CreateDirectory(madList);
                }
                //初始化赋值，文件初始化工作目录
                matlab.Execute(@"cd('" + dbm.Replace("'", "''") + "')");
                matlab.Execute(@"cd('" + JoPath.Replace("'", "''") + "')");
                matlab.Execute(@"cd('" + madList.Replace("'", "''") + "')");
            }
            catch (Exception er)
            {
                ObrivexMessageBox.Show(er.ToString());
            }
        }

        // 解决方案资源管理器
        // Solution Explorer
        private void MenuItemSlnOutChange_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                string fileName = @"SlnOutChange.exe";

                // The program is looked for, and started, in the application start folder.
                if (!System.IO.File.Exists(System.IO.Path.Combine(Window1.jqbAppStartPath, fileName)))
                {
                    CJqbErrorLog.SaveErrorLog(fileName + @" is not exist!");
                }
                else
                {
                    System.Diagnostics.ProcessStartInfo process = new System.Diagnostics.ProcessStartInfo();
                    //指定应用程序或文档的文件名
                    process.FileName = System.IO.Path.Combine(Window1.jqbAppStartPath, fileName);
                    //表示将在一个正常的窗口中运行应用程序。
                    process.WindowStyle = ProcessWindowStyle.Normal;
                    // A document opens with its program (shell), as on .NET Framework.
                    process.UseShellExecute = true;
                    Process.Start(process);
                }
            }
            catch (Exception er)
            {
                ObrivexMessageBox.Show(er.ToString());
            }
        }

        // 根据label和0，1判断是期货的品种文字名还是报价label
        // get label name and judge if it is variety or not by label and 0,1
        public static string ObrivexGetLabelNameMul(int label)
        {
            try
            {
                // Labels outside 1..999999 yield an empty name rather than an exception.
                if (label < 1 || label > 999999)
                {
                    return "";
                }

                // The name is the one the newest quote of the label carries (futures and quote
                // labels alike); a label whose first quote has not arrived has no name yet. (The
                // fallbacks of another version, a SQLite main-contract table and LorvaRia's quote
                // metadata, exist nowhere.)
                SolbeTix.ObrivexReport report;
                if (Window1.jqbReportStuctsAllNewestDictionary.TryGetValue(label, out report) && report.mszName != null)
                {
                    return report.mszName;
                }
            }
            catch (Exception er)
            {
                ObrivexMessageBox.Show(er.ToString());
            }
            // Every failure path, including caught exceptions, ends with an empty string, so
            // callers never receive null.
            return "";

        }

        //设置启动参数，设置之后，会保存
        //set initial parameters which will save after set
        private void MenuItemForSetForStart_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            JqbSetForStartTradeAndDataInit(true);
        }
    }
}
