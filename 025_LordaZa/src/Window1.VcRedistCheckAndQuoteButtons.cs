/*
 * Checks whether the x86 Visual C++ 2008 runtime is registered and offers to run a bundled
 * installer when it is not, and handles the buttons that switch one quote grid between futures
 * rows and stock rows. The registry probe gives a yes/no to CheckVc2008Installed, which prompts
 * only on no. The grid handlers share jqbdataGrid1ForHangQingBiao, the status field
 * jqbHangqingbiaoStatus and row collections padded up to the count of jqbLabelListForShowTmp. The
 * quote-table button restores and binds the futures view; the stock button rebuilds the trailing
 * columns and rebinds to stock rows. Depending on the handler, errors are either logged through
 * CJqbErrorLog or shown in a message box.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.IO;


using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Shapes;
using System.Windows.Threading;
using System.ServiceModel;
using System.ServiceModel.Channels;
using SolbeTix;

using ClientMethodClass;
using System.ServiceModel.Description;
using ZendeVo;
using System.Windows.Media.Effects;
using ObservableClass;
using AvalonDock;
using System.Windows.Interop;
using System.Windows.Controls.Primitives;
using Microsoft.Win32;


namespace LordaZa {
    /// <summary>
    /// Window1.xaml 的交互逻辑
    /// </summary>
    public partial class Window1 : LordaZa.CustomWindow, LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback, LordaZa.IbLoginSer4.IMySubscriptionServiceCallback {

        /// <summary>
        /// Prompts the user to install the runtime only when the registry probe says it is absent;
        /// any exception is shown to the user rather than logged.
        /// </summary>
        public void CheckVc2008Installed()
        {
            try
            {
                string strwind = "";
                string messageBoxText = "Do you want to install vc2008-redist.exe?";
                // A registry read that throws also yields false, so an unreadable key leads to the
                // same install prompt as a missing one.
                if (!IsRedVc2008Exit())
                {
                    strwind = "vc2008Redist";
                    // The folder passed is jqbAppStartPath with "file" appended directly, so the
                    // launched path becomes that folder, then vc2008RedistX86, then vc2008Redist.
                    InstallMessageBox(string.Concat(Window1.jqbAppStartPath, "file"), messageBoxText, strwind);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Shows an OK/Cancel box and, on OK, starts the file named by fileName inside the
        /// vc2008RedistX86 subfolder of sourceDir.
        /// </summary>
        private static void InstallMessageBox(string sourceDir, string messageBoxText, string fileName)
        {
            try
            {
                string caption = "Install vc2008 RedistX";

                MessageBoxButton button = MessageBoxButton.OKCancel;
                MessageBoxImage icon = MessageBoxImage.Asterisk;

                // MessageBox.Show blocks until the user answers, so nothing below runs before a
                // choice is made.
                MessageBoxResult result = MessageBox.Show(messageBoxText, caption, button, icon);

                switch (result)
                {
                    case MessageBoxResult.OK:
                        // Process.Start returns once the process is launched; it does not wait for
                        // the installer to finish.
                        System.Diagnostics.Process.Start(System.IO.Path.Combine(sourceDir, "vc2008RedistX86", fileName));

                        // The calling thread is held for a fixed 20 seconds after the launch,
                        // whether or not the installer has finished by then.
                        System.Threading.Thread.Sleep(20000);

                        break;
                    // Closing the box with the window's close button also yields Cancel for an
                    // OK/Cancel box, so nothing is launched in that case either.
                    case MessageBoxResult.Cancel:
                        break;

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        private static bool IsRedVc2008Exit() {
            string key = "SOFTWARE\\Microsoft\\VisualStudio\\9.0\\VC\\VCRedist\\x86";

            return IsRegeditExit(key, "Installed");
        }
        /// <summary>
        /// Returns true only when the HKLM subkey opens and has a value whose name equals name; a
        /// missing key, a missing value or any exception gives false.
        /// </summary>
        private static bool IsRegeditExit(string key, string name) {
            bool rel = false;

            try {
                // The key is opened read-only (the false argument), which is enough for listing
                // value names.
                RegistryKey hkml = Registry.LocalMachine;
                // The key passed in already starts with "SOFTWARE\", so it is opened directly
                // under HKLM, and the full path looked up is
                // SOFTWARE\Microsoft\VisualStudio\9.0\VC\VCRedist\x86.
                RegistryKey vcRed = hkml.OpenSubKey(key, false);
                if (vcRed != null) {
                    // Value names are listed, not subkeys, so "Installed" must be a value on the
                    // x86 key itself.
                    string[] subkeyNames = vcRed.GetValueNames();
                    foreach (string skName in subkeyNames) {
                        // The == comparison is ordinal and case-sensitive, so a value named
                        // "installed" would not match "Installed".
                        if (skName == name) {
                            rel = true;
                            return rel;
                        }
                    }

                }
                return rel;
            }
            catch (Exception) {
                // Exceptions such as a denied registry access are swallowed and reported as
                // absent.
                return rel;
            }
        }

        #region 对照表TaskList的界面响应
        /// <summary>
        /// Switches the quote table back to the futures view and brings its document to the front.
        /// </summary>
        private void Button_ClickForHangQingBiao(object sender, RoutedEventArgs e) {
            try {
                jqbHangqingbiaoStatus = jqbConstClass.JqbAppNameQiHuo;
                // A closed document is no longer in Documents, so it is rebuilt from the saved
                // jqbHangqingbiaoSaveTmp and reattached to the dock manager before it can be
                // shown.
                if (!this.jqbDockManager.Documents.Contains(QuoteDocument)) {
                    QuoteDocument = jqbHangqingbiaoSaveTmp;
                    QuoteDocument.DockingManager = this.jqbDockManager;
                    // The futures collection is bound only when the document is being restored;
                    // while it is still docked, ItemsSource is left as it is.
                    jqbdataGrid1ForHangQingBiao.ItemsSource = jqbGridViewObserCollForQihuo;
                }

                QuoteDocument.Show();
                QuoteDocument.Activate();
            }
            catch (System.Exception ex) {
                CJqbErrorLog.SaveErrorLog(ex.ToString());
            }
        }
        #endregion
        #region 响应按钮button_Click
        private void guPiaoButton_Click(object sender, RoutedEventArgs e) {
            try {
                // One stock row per shown label (the label check buttons of another version are not in this window).
                while (jqbGridViewObservableCollection.Count < jqbLabelListForShowTmp.Count) jqbGridViewObservableCollection.Add(new JqbReportObservableClass());
                // Example: with 27 columns, 12 are removed to get back to 15, then the 12 added
                // below bring it to 27 again. Repeated clicks therefore keep the count steady
                // instead of growing it. A grid with 15 or fewer columns loses none.
                int itemCount = jqbdataGrid1ForHangQingBiao.Columns.Count;

                var columnCount = 15;
                if (itemCount > columnCount) {
                    for (int i = 0; i < itemCount - columnCount; i++)
                    {
                        // Removal always takes the last column, so the first 15 are kept in their
                        // order.
                        jqbdataGrid1ForHangQingBiao.Columns.RemoveAt(jqbdataGrid1ForHangQingBiao.Columns.Count - 1);
                    }
                }


                ObservableCollection<DataGridColumn> lInnerJqbdataGridxx = jqbdataGrid1ForHangQingBiao.Columns;
                DataGridTextColumn DataGridTextColumn01 = new DataGridTextColumn();
                DataGridTextColumn01.Header = "JqbQhEx_IF";
                // Each added column binds to element 0 of the row's li_qh_ddjcWithoutNolmal list,
                // S20 through S31 in order. A WPF binding that cannot resolve does not throw; it
                // shows an empty cell.
                DataGridTextColumn01.Binding = new System.Windows.Data.Binding("li_qh_ddjcWithoutNolmal[0].S20");
                lInnerJqbdataGridxx.Add(DataGridTextColumn01);

                ObservableCollection<DataGridColumn> lInnerJqbdataGridxx1 = jqbdataGrid1ForHangQingBiao.Columns;
                DataGridTextColumn DataGridTextColumn02 = new DataGridTextColumn();
                DataGridTextColumn02.Header = "JqbQhEx_IH";

                DataGridTextColumn02.Binding = new System.Windows.Data.Binding("li_qh_ddjcWithoutNolmal[0].S21");
                lInnerJqbdataGridxx1.Add(DataGridTextColumn02);

                ObservableCollection<DataGridColumn> lInnerJqbdataGridxx2 = jqbdataGrid1ForHangQingBiao.Columns;
                DataGridTextColumn DataGridTextColumn03 = new DataGridTextColumn();
                DataGridTextColumn03.Header = "JqbQhEx_IL";

                DataGridTextColumn03.Binding = new System.Windows.Data.Binding("li_qh_ddjcWithoutNolmal[0].S22");
                lInnerJqbdataGridxx2.Add(DataGridTextColumn03);

                ObservableCollection<DataGridColumn> lInnerJqbdataGridxx3 = jqbdataGrid1ForHangQingBiao.Columns;
                DataGridTextColumn DataGridTextColumn04 = new DataGridTextColumn();
                DataGridTextColumn04.Header = "JqbQhEx_LC";

                DataGridTextColumn04.Binding = new System.Windows.Data.Binding("li_qh_ddjcWithoutNolmal[0].S23");
                lInnerJqbdataGridxx3.Add(DataGridTextColumn04);

                ObservableCollection<DataGridColumn> lInnerJqbdataGridxx4 = jqbdataGrid1ForHangQingBiao.Columns;
                DataGridTextColumn DataGridTextColumn05 = new DataGridTextColumn();
                DataGridTextColumn05.Header = "JqbQhEx_JZ";

                DataGridTextColumn05.Binding = new System.Windows.Data.Binding("li_qh_ddjcWithoutNolmal[0].S24");
                lInnerJqbdataGridxx4.Add(DataGridTextColumn05);

                ObservableCollection<DataGridColumn> lInnerJqbdataGridxx5 = jqbdataGrid1ForHangQingBiao.Columns;
                DataGridTextColumn DataGridTextColumn06 = new DataGridTextColumn();
                DataGridTextColumn06.Header = "JqbQhEx_Op";

                DataGridTextColumn06.Binding = new System.Windows.Data.Binding("li_qh_ddjcWithoutNolmal[0].S25");
                lInnerJqbdataGridxx5.Add(DataGridTextColumn06);

                ObservableCollection<DataGridColumn> lInnerJqbdataGridxx6 = jqbdataGrid1ForHangQingBiao.Columns;
                DataGridTextColumn DataGridTextColumn07 = new DataGridTextColumn();
                DataGridTextColumn07.Header = "JqbQhEx_OI";

                DataGridTextColumn07.Binding = new System.Windows.Data.Binding("li_qh_ddjcWithoutNolmal[0].S26");
                lInnerJqbdataGridxx6.Add(DataGridTextColumn07);

                ObservableCollection<DataGridColumn> lInnerJqbdataGridxx7 = jqbdataGrid1ForHangQingBiao.Columns;
                DataGridTextColumn DataGridTextColumn08 = new DataGridTextColumn();
                DataGridTextColumn08.Header = "JqbQhEx_PC";

                DataGridTextColumn08.Binding = new System.Windows.Data.Binding("li_qh_ddjcWithoutNolmal[0].S27");
                lInnerJqbdataGridxx7.Add(DataGridTextColumn08);

                ObservableCollection<DataGridColumn> lInnerJqbdataGridxx8 = jqbdataGrid1ForHangQingBiao.Columns;
                DataGridTextColumn DataGridTextColumn09 = new DataGridTextColumn();
                DataGridTextColumn09.Header = "JqbQhEx_ED";

                DataGridTextColumn09.Binding = new System.Windows.Data.Binding("li_qh_ddjcWithoutNolmal[0].S28");
                lInnerJqbdataGridxx8.Add(DataGridTextColumn09);

                ObservableCollection<DataGridColumn> lInnerJqbdataGridxx9 = jqbdataGrid1ForHangQingBiao.Columns;
                DataGridTextColumn DataGridTextColumn010 = new DataGridTextColumn();
                DataGridTextColumn010.Header = "JqbQhEx_VL";

                DataGridTextColumn010.Binding = new System.Windows.Data.Binding("li_qh_ddjcWithoutNolmal[0].S29");
                lInnerJqbdataGridxx9.Add(DataGridTextColumn010);

                ObservableCollection<DataGridColumn> lInnerJqbdataGridxx10 = jqbdataGrid1ForHangQingBiao.Columns;
                DataGridTextColumn DataGridTextColumn011 = new DataGridTextColumn();
                DataGridTextColumn011.Header = "JqbQhEx_RA";

                DataGridTextColumn011.Binding = new System.Windows.Data.Binding("li_qh_ddjcWithoutNolmal[0].S30");
                lInnerJqbdataGridxx10.Add(DataGridTextColumn011);

                ObservableCollection<DataGridColumn> lInnerJqbdataGridxx11 = jqbdataGrid1ForHangQingBiao.Columns;
                DataGridTextColumn DataGridTextColumn012 = new DataGridTextColumn();
                DataGridTextColumn012.Header = "JqbQhEx_VP";

                DataGridTextColumn012.Binding = new System.Windows.Data.Binding("li_qh_ddjcWithoutNolmal[0].S31");
                lInnerJqbdataGridxx11.Add(DataGridTextColumn012);

                // The columns are changed before the rows are swapped, so the new bindings resolve
                // against stock rows.
                jqbdataGrid1ForHangQingBiao.ItemsSource = jqbGridViewObservableCollection;


                // The status marks that the table now shows the stock view; the quote-table
                // button sets it back to the futures view.
                jqbHangqingbiaoStatus = jqbConstClass.JqbAppNameMiaoJing;

            }
            catch (System.Exception ex) {
                CJqbErrorLog.SaveErrorLog(ex.ToString());
            }

        }
        #region qihuoButton button_Click
        /// <summary>
        /// Click handler that delegates to JqbQiHuoButtonClick and shows any exception in a message
        /// box.
        /// </summary>
        private void qiHuoButton_Click(object sender, RoutedEventArgs e) {
            try {
                this.JqbQiHuoButtonClick();
            }
            catch (System.Exception ex) {
                MessageBox.Show(ex.ToString());
            }
        }
          
        /// <summary>
        /// Runs the same padding on the UI thread from another thread. Dispatcher.Invoke is
        /// synchronous, so the caller waits until the UI thread is idle enough to run it at
        /// SystemIdle priority.
        /// </summary>
        private void JqbQiHuoButtonClickForDuiZhaoBiaoUpdateDispatcher()
        {
            this.Dispatcher.Invoke(new Action(
                () =>
                {
                    try
                    {
                        this.JqbQiHuoButtonClick();
              
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }

                }
                ), DispatcherPriority.SystemIdle, null);
        }
        /// <summary>
        /// Only adds futures rows until their count reaches the shown label count. Rows are never
        /// removed, and ItemsSource is not changed here.
        /// </summary>
        private void JqbQiHuoButtonClick()
        {
            try
            {
                // One futures row per shown label.
                while (jqbGridViewObserCollForQihuo.Count < jqbLabelListForShowTmp.Count) jqbGridViewObserCollForQihuo.Add(new JqbQiHuoObservableClass());
               
            }
            catch (System.Exception ex)
            {
                CJqbErrorLog.SaveErrorLog(ex.ToString());
            }
        }


        #endregion
        /// <summary>
        /// Empty handler, so this button's click has no effect.
        /// </summary>
        private void buttonZiXun_Click(object sender, RoutedEventArgs e) {
           

        }


        #endregion
        #region 其他自定义的函数
        /// <summary>
        /// Empty handler; closing the quote-table document runs nothing here.
        /// </summary>
        private void jqbhangqingbiao_Closed(object sender, EventArgs e) {
           
        }
        /// <summary>
        /// Builds the sector buttons and shows any failure in a message box instead of logging it.
        /// </summary>
        public void JqbAutoMakeBanKuaiButtons() {
            try {
                // One button per sector classification, each opening its groups (Window1.SectorButtonsAndTwsControl); the
                // option/test button builders of another version (HelpfunGetSecurityStrDictAndObColl)
                // exist nowhere.
                JqbCreateButonForHangYeBanKuai();

            }
            catch (System.Exception ex) {
                MessageBox.Show(ex.ToString());
            }
        }


        #endregion

    }
}
