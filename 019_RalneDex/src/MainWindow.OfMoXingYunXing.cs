/*
 * Sets up parts of the main window: info labels filled from a loaded indicator model, data grids
 * bound to their observable collections, and a periodic timer that trims the log grid. Working
 * folders are created on demand relative to the current directory. The cluster grid gets a context
 * menu whose change item opens a password dialog for the selected row, routing its Yes event to a
 * context object that holds that row and this window. Most steps catch any exception and show it
 * in a message box instead of propagating it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using SolbeTix;
using ObrivexOrder;

namespace RalneDex
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Copies the model's descriptive fields into the window title and the about labels, each
        /// prefixed with a fixed caption; a failure on any label, such as a null canShuDict, stops
        /// the rest and is reported in a message box.
        /// </summary>
        private void TitleAndAboutUpdate(ObrivexZhiBiaoMoXingInfoForYouHuaClass jqbZhiBiaoMoXing)
        {
            try
            {
                // Appends to the existing Title rather than replacing it.
                Title = Title + @"张三智能交易系统测试系统(2010年3月18日11:33:17 eMail:zhangsan@mail.example)" + @" ";
                labelZhuTi.Content = @"客户端名称" + jqbZhiBiaoMoXing.methodName;
                labelForMethodName.Content = @"指标名称" + jqbZhiBiaoMoXing.methodName;
                labelForCompany.Content = @"数据源" + jqbZhiBiaoMoXing.company;  
                labelForCanShuDictCount.Content = @"参数结构体数" + jqbZhiBiaoMoXing.canShuDict.Count;  
                labelForCopyright.Content = @"基于API或者开放接口的特点" + jqbZhiBiaoMoXing.copyright;   
                labelForDescription.Content = @"软件描述" + jqbZhiBiaoMoXing.description;
                labelForDllPath.Content = @"DLL路径" + jqbZhiBiaoMoXing.dllPath;                
                labelForLastWriteDateTime.Content = @"Dll最后一次写入时间" + jqbZhiBiaoMoXing.lastWriteDataTime.ToString();                   

                labelForClassName.Content = @"Dll类名" + jqbZhiBiaoMoXing.className;               
                labelForNamespace.Content = @"dll名称空间" + jqbZhiBiaoMoXing.nameSpace;               
                labelForProduct.Content = @"软件产品名称" + jqbZhiBiaoMoXing.product;               
                labelForSize.Content = @"DLL文件字节长度" + jqbZhiBiaoMoXing.size + @"字节";               
                labelForTitle.Content = @"软件标题" + jqbZhiBiaoMoXing.title;              
                labelForVer.Content = @"软件版本号" + jqbZhiBiaoMoXing.version;                
            }
            catch (Exception error)
            {
                MessageBox.Show(error.ToString());
            }
        }

        /// <summary>
        /// Custom accessors combine subscribers into the yesEventDelegate field, so whatever raises
        /// YesEvent invokes that field.
        /// </summary>
        public event YesEventHandler YesEvent
        {
            add { yesEventDelegate += value; }
            remove { yesEventDelegate -= value; }
        }

        public event NoEventHandler NoEvent
        {
            add { noEventDelegate += value; }
            remove { noEventDelegate -= value; }
        }

        /// <summary>
        /// Binds each grid to its collection, so later adds and removes on those collections appear
        /// in the grids without further calls.
        /// </summary>
        private void JqbSetDataGridItemsSource()
        {
            try
            {
                dataGridForInputCanShu.ItemsSource = jqbZhiBiaoMoXingDataGridObervalCollection;
                dataGridForChengJiaoMinXi.ItemsSource = jqbOrderMinXiDataGridObsCollection;
                dataGridForLog.ItemsSource = obrivexLogDataGridObsCollection;

                dataGridForReportViewAndUnion.ItemsSource = jqbReportUnionObservColl;
                dataGridForCloundSet.ItemsSource = jqbCloundSetDataGridCollection;


                // Each call creates and starts another timer; the local variable is the only
                // reference the code keeps.
                var DispatcherTimerForLog = new DispatcherTimer();
                DispatcherTimerForLog.Tick += dispatcherTimerForCheckLogCounts_Tick;
                // Ten minutes (hours, minutes, seconds).
                DispatcherTimerForLog.Interval = new TimeSpan(0, 10, 0);
                DispatcherTimerForLog.Start();
            }
            catch (Exception error)
            {
                MessageBox.Show(error.ToString());
            }
        }

        /// <summary>
        /// Runs on the UI thread because it comes from a DispatcherTimer, so clearing the bound
        /// collection is safe for the grid.
        /// </summary>
        private void dispatcherTimerForCheckLogCounts_Tick(object sender, EventArgs e)
        {
            // Clears everything rather than trimming to a size: with 11 entries the log is
            // emptied, with 10 it is kept.
            if (obrivexLogDataGridObsCollection.Count > 10)
                obrivexLogDataGridObsCollection.Clear();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Opens the fixed web address by starting a process whose target is the URL rather
            // than an executable.
            var process = new Process();
            process.StartInfo = new ProcessStartInfo(@"http://www.site.example/");
            process.Start();
        }

        /// <summary>
        /// Each folder is created only if it does not exist, using relative paths resolved against
        /// the current working directory.
        /// </summary>
        private static void JqbDesForCheckDirectory()
        {
            string templateTXTDirectory = "Template";
            string titlebarXMLdirector = "TitleBar";
            // One try covers all five checks, so an exception on one folder skips the ones after
            // it.
            try
            {
                if (!Directory.Exists(templateTXTDirectory))
                {
                    Directory.CreateDirectory(templateTXTDirectory);
                }

                if (!Directory.Exists(titlebarXMLdirector))
                {
                    Directory.CreateDirectory(titlebarXMLdirector);
                }

                if (!Directory.Exists("报表Ｗ"))
                {
                    Directory.CreateDirectory("报表Ｗ");
                }

                if (!Directory.Exists("绑定ＸＭＬ文档"))
                {
                    Directory.CreateDirectory("绑定ＸＭＬ文档");
                }

                if (!Directory.Exists("策略数据"))
                {
                    Directory.CreateDirectory("策略数据");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Replaces the grid's context menu with a new one holding the change item, a separator and
        /// a count item, with handlers bound to a context object that keeps diyu and this window.
        /// </summary>
        public void CloundSetDataGridContentMenuInit(string diyu)
        {
            var tmpVar = new CloundSetMenuContext();
            tmpVar.diyu = diyu;
            tmpVar.mainWindow = this;
            dataGridForCloundSet.ContextMenu = new ContextMenu();
            tmpVar.miForChange = new MenuItem();
            tmpVar.miForChange.Header = "修改集群配置";
            tmpVar.miForChange.ToolTip = "修改集群配置";
            tmpVar.miForChange.Click += miForChange_Click;
            dataGridForCloundSet.ContextMenu.Items.Add(tmpVar.miForChange);
            // The change item starts disabled; the grid's SelectionChanged is routed to the
            // context object's handler.
            tmpVar.miForChange.IsEnabled = false;
            // Every call adds another SelectionChanged subscription without removing earlier ones.
            dataGridForCloundSet.SelectionChanged +=
                new SelectionChangedEventHandler(tmpVar.OnSelectionChanged);

            var sep1 = new Separator();
            dataGridForCloundSet.ContextMenu.Items.Add(sep1);

            var miForCloudSetDataGridCount = new MenuItem();
            miForCloudSetDataGridCount.Header = "（已知）MU、Ci数量";
            miForCloudSetDataGridCount.ToolTip = "（已知）MU、Ci数量";
            miForCloudSetDataGridCount.Click += tmpVar.OnOpenFolderClick;
            dataGridForCloundSet.ContextMenu.Items.Add(miForCloudSetDataGridCount);
        }

        private void miForChange_Click(object sender, RoutedEventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, so this range check keeps the Items
            // lookup in bounds.
            if (dataGridForCloundSet.SelectedIndex > -1 &&
                dataGridForCloundSet.SelectedIndex <
                dataGridForCloundSet.Items.Count)
            {
                var rowContext = new CloundSetRowContext();
                rowContext.cloundDataGrid =
                    dataGridForCloundSet.Items[dataGridForCloundSet.SelectedIndex] as ObrivexCloundSetDataGrid;
                // A row that is not a ObrivexCloundSetDataGrid (such as the placeholder new-item row)
                // yields null and opens no dialog.
                if (rowContext.cloundDataGrid != null)
                {
                    // Shows the non-modal dialog first and then fills it: the address box holds
                    // diyu and is locked, and the password box holds the stored password.
                    var td = rowContext.cloundDataGrid;
                    var passwordChangeSet = new PasswordChangeContext();
                    passwordChangeSet.gridHolder = rowContext;
                    passwordChangeSet.mainWindow = this;
                    passwordChangeSet.passwordChangeSet = new PasswordChange();
                    passwordChangeSet.passwordChangeSet.Show();
                    passwordChangeSet.passwordChangeSet.textBoxForIp.Text = td.diyu;
                    passwordChangeSet.passwordChangeSet.textBoxForIp.IsEnabled = false;
                    passwordChangeSet.passwordChangeSet.password.Password = td.userPsw;
                    // Only the user named exactly "root" may edit the password; any other name,
                    // including null, leaves the box disabled.
                    if (td.userName == "root")
                    {
                        passwordChangeSet.passwordChangeSet.password.IsEnabled = true;
                    }
                    else
                    {
                        passwordChangeSet.passwordChangeSet.password.IsEnabled = false;
                    }
    
                    // Saving goes through the context object, which holds the selected row and
                    // this window.
                    passwordChangeSet.passwordChangeSet.YesEvent += new YesEventHandler(
                        passwordChangeSet.OnSavePasswordClick);
                    // The No event is subscribed with a lambda that does nothing.
                    passwordChangeSet.passwordChangeSet.NoEvent +=
                        new NoEventHandler(
                            (bd, i) =>
                            {
                            });
                }
            }
        }
    }
}
