/*
 * Nested helper classes hold a MainWindow reference and a few values so that event handlers and
 * timer ticks can act on the window. They save the backtest settings to a text file and enable or
 * disable a menu item based on the cloud-set grid selection. They also start a process and then
 * reload that grid, save an edited IP and password back to a grid row, export the report grid as
 * an image on a timer tick, and pass machine info for one column to the window. Callers must fill
 * each context's fields before hooking up its handler, because the handlers read those fields
 * directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
using System.Linq;
using System.Runtime.CompilerServices ;
using System.Windows.Media.Animation;
using System.Threading.Tasks;
using System.Diagnostics;
using System.IO.Compression;
using System.ServiceModel.Channels;
using SolbeTix;
using ObservableClass;
using ZendeVo;
using Visifire.Charts;
using System.Windows.Threading;
using System.ServiceModel.Description;
using LorvaRia;
using ClientMethodClass;
using System.Windows.Resources;
using ObrivexQiHuoClass;
using RalneDex.Service3ForSubDataBase;


namespace RalneDex
{
    public partial class MainWindow : Window,IMySubscriptionService3Callback
    {

        /// <summary>
        /// Bundles the window, an integer label and a directory path into one object; the code here
        /// only declares these fields.
        /// </summary>
        internal sealed class ReportContext
        {
            public MainWindow mainWindow;
            public int label;
            public string directory;
        }

        /// <summary>
        /// Each field becomes one line of the status file, in declaration order, so the field order
        /// is the file's line layout.
        /// </summary>
        internal sealed class SettingsSaver
        {
            public string nameForEa;
            public string zhouQi;
            public string label;
            public string pinZhongZhongWen;
            public string blanceStar;
            public string fuPanMoXing;
            public string orderDirect;
            public string dateTimeStart;
            public string dateTimeEnd;
            public string shouXuFei;
            public string xiaoLvMoShi;
            public string countOfNeed;
            public string youHua;
            public string muBiao;
            public string tuBiaoZhuTi;
            public string tuBiaoZhouQiDiy;
            public string tuBiaoChartStyle;

            public void SaveSettings()
            {
                string path = System.IO.Path.Combine(MainWindow.obrivexAppStartPath, "TestResult\\ObtemexTestClientStatus.txt");
                // The TestResult folder may not exist yet. CreateDirectory does nothing if it is
                // already there, so calling it on every save is harmless.
                Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
                List<string> lines = new List<string>();
                lines.Add(nameForEa);
                lines.Add(zhouQi);
                lines.Add(label);
                lines.Add(pinZhongZhongWen);
                lines.Add(blanceStar);
                lines.Add(fuPanMoXing);
                lines.Add(orderDirect);
                lines.Add(dateTimeStart);
                lines.Add(dateTimeEnd);
                lines.Add(shouXuFei);
                lines.Add(xiaoLvMoShi);
                lines.Add(countOfNeed);
                lines.Add(youHua);
                lines.Add(muBiao);
                lines.Add(tuBiaoZhuTi);
                lines.Add(tuBiaoZhouQiDiy);
                lines.Add(tuBiaoChartStyle);
                lines.Add(MainWindow.miForShowWuXiaoJieGuoBool.ToString());
                File.WriteAllLines(path, lines);
            }
        }

        internal sealed class CloundSetMenuContext
        {
            public MenuItem miForChange;
            public MainWindow mainWindow;
            public string diyu;

            /// <summary>
            /// Only a selected row whose State is empty enables the change item. A row with any
            /// other State, or no selection or a non-ObrivexCloundSetDataGrid item, disables it.
            /// </summary>
            public void OnSelectionChanged(object sender, SelectionChangedEventArgs args)
            {
                ObrivexCloundSetDataGrid cloundSetDataGrid = mainWindow.dataGridForCloundSet.SelectedItem as ObrivexCloundSetDataGrid;
                if (cloundSetDataGrid != null)
                {
                    if (cloundSetDataGrid.State == "")
                    {
                        miForChange.IsEnabled = true;
                        return;
                    }
                    miForChange.IsEnabled = false;
                    return;
                }
                miForChange.IsEnabled = false;
            }

            public void OnOpenFolderClick(object sender, RoutedEventArgs args)
            {
                // The collection is cleared before the process starts, and
                // ObrivexCloundSetDataGridShowLoad fills it again afterwards. This avoids keeping
                // stale rows.
                mainWindow.jqbCloundSetDataGridCollection.Clear();
                string fileName = System.IO.Path.Combine(MainWindow.obrivexAppStartPath, "");
                // The diyu field is passed as the command-line arguments of the started process.
                ProcessStartInfo startInfo = new ProcessStartInfo(fileName, diyu);
                startInfo.WindowStyle = ProcessWindowStyle.Normal;
                Process.Start(startInfo);
                mainWindow.ObrivexCloundSetDataGridShowLoad();
            }
        }

        internal sealed class CloundSetRowContext
        {
            /// <summary>
            /// Wrapping the row in its own object lets several handlers share and update the same
            /// row reference.
            /// </summary>
            public ObrivexCloundSetDataGrid cloundDataGrid;
        }

        internal sealed class PasswordChangeContext
        {
            public CloundSetRowContext gridHolder;
            public PasswordChange passwordChangeSet;
            public MainWindow mainWindow;

            public void OnSavePasswordClick(object sender, RoutedEventArgs args)
            {
                // Copies the dialog's IP text and password into the shared row object.
                // ObrivexCloundSetDataGridCollSave then persists the whole collection, so the row
                // must already be in that collection for the change to be saved.
                gridHolder.cloundDataGrid.ip = passwordChangeSet.textBoxForIp.Text;
                gridHolder.cloundDataGrid.password = passwordChangeSet.password.Password;
                mainWindow.ObrivexCloundSetDataGridCollSave();
            }
        }

        internal sealed class ChartSaveContext
        {
            public MainWindow mainWindow;
            /// <summary>
            /// Only the window reference and a flag are held; nothing in this code reads them.
            /// </summary>
            public bool unionBool;
        }

        internal sealed class GridExportHandler
        {
            public DispatcherTimer timeForBalColumn;
            public MainWindow mainWindow;

            /// <summary>
            /// Acts as a one-shot export that runs only after the timer fires. The timer is stopped
            /// only on success. An exception shows a message box and leaves the timer running, so
            /// the export is tried again on the next tick with the save button still hidden.
            /// </summary>
            public void OnExportGridTick(object sender, EventArgs args)
            {
                try
                {
                    // The save button is hidden during the capture so it does not appear in the
                    // exported image, then shown again.
                    mainWindow.buttonForSaveReport.Visibility = Visibility.Hidden;
                    mainWindow.ExportToJpg(System.IO.Path.Combine(mainWindow.directoryNewFull, ""), mainWindow.gridForReport);
                    mainWindow.buttonForSaveReport.Visibility = Visibility.Visible;
                    // After the export, the window switches to the tab at index 6.
                    mainWindow.tabControl1.SelectedIndex = 6;
                    timeForBalColumn.Stop();
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.ToString());
                }
            }
        }

        internal sealed class MachineInfoHandler
        {
            /// <summary>
            /// The column index is fixed when the handler is created, so each timer tick reports on
            /// that same column.
            /// </summary>
            public int indexOfCol;
            public MainWindow mainWindow;

            /// <summary>
            /// Passes a newly created ObrivexMachineInfo on every tick along with the column index.
            /// </summary>
            public void OnMachineInfoTick(object sender, EventArgs args)
            {
                ObrivexMachineInfo machineInfo = new ObrivexMachineInfo();
                mainWindow.JqbCloundDataGridColCpuChange(indexOfCol, machineInfo);
            }
        }
    }
}
