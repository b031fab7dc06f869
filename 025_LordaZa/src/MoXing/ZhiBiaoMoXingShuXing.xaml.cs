/*
 * Shows a model's metadata and an editable parameter table inside a borderless, topmost window
 * that the control creates and hosts itself in. The constructor binds the data grid to an
 * observable row collection and wraps the control in that window. SetItemsSource copies each
 * canShuDict entry into a grid row and fills the labels. Edits flow back through
 * JqbGetZhiBiaoMoXingInfoAndCheckUpdateDataGrid, which runs when a cell loses focus and before
 * saving. Save and load pass the info object through the JqbHelp serialize helpers under the
 * "model" folder, and Yes and No raise events and then close the window.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SolbeTix;
using ObservableClass;
using System.Collections.ObjectModel;

namespace LordaZa.MoXing
{
    /// <summary>
    /// ZhiBiaoMoXingShuXing.xaml 的交互逻辑
    /// </summary>
    public partial class ZhiBiaoMoXingShuXing : UserControl
    {
        /// <summary>
        /// Host window created together with the control; Show, ShowDialog and every button close
        /// act on this one instance, and a WPF window cannot be shown again after Close.
        /// </summary>
        Window _thisParent = new Window();
        /// <summary>
        /// Info object whose canShuDict entries receive the values edited in the grid;
        /// SetItemsSource replaces it, and save and load read and update it.
        /// </summary>
        public ObrivexZhiBiaoMoXingInfoClass jqbZhiBiaoMoXingInfo = new ObrivexZhiBiaoMoXingInfoClass();
        /// <summary>
        /// Grid rows, one per canShuDict entry in dictionary enumeration order; it is cleared and
        /// refilled rather than replaced, so the ItemsSource binding set in JqbSetTabItems stays
        /// valid.
        /// </summary>
        private ObservableCollection<ZhiBiaoMoXingShuXingDataGridClassForTrade> jqbZhiBiaoMoXingDataGridObervalCollection = new ObservableCollection<ZhiBiaoMoXingShuXingDataGridClassForTrade>();

        public int sendNum = 0;


        /// <summary>
        /// InitializeComponent must run first because dataGrid1, used by JqbSetTabItems, is created
        /// from the XAML.
        /// </summary>
        public ZhiBiaoMoXingShuXing()
        {
            this.InitializeComponent();
            this.JqbSetTabItems();
            this.SetWindowProperty();
        }
        public ZhiBiaoMoXingShuXing(string message)
            : this()
        {

        }


        /// <summary>
        /// Stores the given info, rebuilds the rows and writes the labels; any exception, such as a
        /// null canShuDict, is shown in an alert instead of being thrown, leaving the labels unset.
        /// </summary>
        public void SetItemsSource(ObrivexZhiBiaoMoXingInfoClass jqbZhiBiaoMoXing)
        {
            try
            {
                this.jqbZhiBiaoMoXingInfo = jqbZhiBiaoMoXing;
                // Clearing first keeps rows from an earlier model from remaining when the control
                // is reused.
                this.jqbZhiBiaoMoXingDataGridObervalCollection.Clear();

                foreach (var canShuKeyValue in this.jqbZhiBiaoMoXingInfo.canShuDict)
                {
                    // Last() is the row just added, so each entry's name, type, default and
                    // current value go into its own row; a dictionary with 2 entries gives 2 rows.
                    this.jqbZhiBiaoMoXingDataGridObervalCollection.Add(new ZhiBiaoMoXingShuXingDataGridClassForTrade());
                    this.jqbZhiBiaoMoXingDataGridObervalCollection.Last().name = canShuKeyValue.Value.name;
                    this.jqbZhiBiaoMoXingDataGridObervalCollection.Last().type = canShuKeyValue.Value.type;
                    this.jqbZhiBiaoMoXingDataGridObervalCollection.Last().valueDefaul = canShuKeyValue.Value.valueDefaul;
                    this.jqbZhiBiaoMoXingDataGridObervalCollection.Last().valueCurrent = canShuKeyValue.Value.valueCurrent;
                }
                // Lets XAML bindings resolve against this control's public members.
                this.DataContext = this;

                this.label1.Content = "指标函数名称：" + (this.jqbZhiBiaoMoXingInfo.methodName).ToString();
                this.labelForMethodName.Content = "   函数名称：" + jqbZhiBiaoMoXing.methodName;
               
                
                this.labelForCompany.Content = "   公司：" + jqbZhiBiaoMoXing.company;
                // Shows the number of parameter entries, which matches the row count built above.
                this.labelForCanShuDictCount.Content = "   参数组数：" + jqbZhiBiaoMoXing.canShuDict.Count;
                this.labelForCopyright.Content = "   版权：" + jqbZhiBiaoMoXing.copyright;
                this.labelForDescription.Content = "   功能描述：" + jqbZhiBiaoMoXing.description;

                this.labelForDllPath.Content = "   DLL文件路径：" + jqbZhiBiaoMoXing.dllPath;
                this.labelForLastWriteDateTime.Content = "   创建日期：" + jqbZhiBiaoMoXing.lastWriteDataTime.ToString();
                this.labelForClassName.Content = "   类名：" + jqbZhiBiaoMoXing.className;
                this.labelForNamespace.Content = "   命名空间：" + jqbZhiBiaoMoXing.nameSpace;
                this.labelForProduct.Content = "   产品：" + jqbZhiBiaoMoXing.product;
                // The size is shown as a plain number followed by the byte unit.
                this.labelForSize.Content = "   文件大小：" + jqbZhiBiaoMoXing.size.ToString() + "字节";
                this.labelForTitle.Content = "   函数名：" + jqbZhiBiaoMoXing.title;
                this.labelForVer.Content = "   版本号：" + jqbZhiBiaoMoXing.version;
                
            }
            catch (Exception err)
            {
                jqbTalkBoxHelp.ShowAlertConfigMessage(err.ToString());
            }
            return;
        }

        public Window ThisParent
        {
            get
            {
                return this._thisParent;
            }
        }


        public void Show()
        {
            this.ThisParent.Show();
        }
        /// <summary>
        /// Blocks the caller until the window closes through one of the buttons.
        /// </summary>
        public void ShowDialog()
        {
            this.ThisParent.ShowDialog();
        }
        /// <summary>
        /// This method is called from the constructor, so the parent window has this control as
        /// its content before it is shown.
        /// </summary>
        private void SetWindowProperty()
        {
            try
            {

                // WPF requires WindowStyle.None when AllowsTransparency is true, so the style is
                // set before transparency.
                this.ThisParent.Topmost = true;
                this.ThisParent.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                this.ThisParent.WindowStyle = WindowStyle.None;
                this.ThisParent.AllowsTransparency = true;
                this.ThisParent.ShowInTaskbar = false;
                // A null background together with transparency leaves only the control's own
                // visuals visible.
                this.ThisParent.Background = null;
                this.ThisParent.SizeToContent = SizeToContent.WidthAndHeight;
                // SizeToContent makes the window fit the control's measured size.
                this.ThisParent.Content = this;
                // With no title bar, this handler lets the user drag the window by its body.
                this.ThisParent.MouseLeftButtonDown += Window1_MouseLeftButtonDown;

            }
            catch (Exception err)
            {
                jqbTalkBoxHelp.ShowAlertConfigMessage(err.ToString());
            }
        }

        // 拖动窗口
        void Window1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            (sender as Window).DragMove();
        }

        private void closeButton_Click(object sender, RoutedEventArgs e)
        {
            this.ThisParent.Close();
        }

        /// <summary>
        /// 认可窗口内容
        /// </summary>
        public event YesEventHandler YesEvent;
        public delegate void YesEventHandler(object sender, RoutedEventArgs e);

        /// <summary>
        /// The event fires before Close, so subscribers can still read the grid and info while the
        /// window exists.
        /// </summary>
        private void yesButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.YesEvent != null)
            {
                this.YesEvent(sender, e);
            }
            this.ThisParent.Close();
        }

        public event NoEventHandler NoEvent;
        public delegate void NoEventHandler(object sender, RoutedEventArgs e);

        /// <summary>
        /// Closes the window whether or not anyone handles NoEvent.
        /// </summary>
        private void noButton_Click(object sender, RoutedEventArgs e)
        {

            if (this.NoEvent != null)
            {
                this.NoEvent(sender, e);
            }
            this.ThisParent.Close();
        }


        private void JqbSetTabItems()
        {
            this.dataGrid1.ItemsSource = this.jqbZhiBiaoMoXingDataGridObervalCollection;
        }

        /// <summary>
        /// Pushes grid edits into canShuDict and returns the same info field, which the callers
        /// assign back to it. Only a non-empty cell value that differs from the stored one is
        /// passed to UIHelper.JqbSetValueByType; for example, a row showing "5" with "3" stored has
        /// the returned value's text written to both the row and the dictionary. A null result
        /// leaves both untouched.
        /// </summary>
        public SolbeTix.ObrivexZhiBiaoMoXingInfoClass JqbGetZhiBiaoMoXingInfoAndCheckUpdateDataGrid()
        {
            try
            {
                // Forces a layout pass before the rows are read.
                this.UpdateLayout();
                for (int i = 0; i < this.jqbZhiBiaoMoXingDataGridObervalCollection.Count; i++)
                {
                    var sx = this.jqbZhiBiaoMoXingDataGridObervalCollection[i];
                    string key = sx.name;
                    if (!this.jqbZhiBiaoMoXingInfo.canShuDict.ContainsKey(key))
                    {
                        // Stops the whole loop, not just this row, so rows after the first unknown
                        // name are not written back.
                        break;
                    }
                    if (!string.IsNullOrEmpty(sx.valueCurrent) && this.jqbZhiBiaoMoXingInfo.canShuDict[key].valueCurrent != sx.valueCurrent)
                    {
                        var value = UIHelper.JqbSetValueByType(sx.type, sx.valueCurrent, sx.valueDefaul);
                        if (value != null)
                        {
                            this.jqbZhiBiaoMoXingDataGridObervalCollection[i].valueCurrent = value.ToString();
                            if (this.jqbZhiBiaoMoXingInfo.canShuDict.ContainsKey(key))
                            {
                                this.jqbZhiBiaoMoXingInfo.canShuDict[key].valueCurrent = value.ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                jqbTalkBoxHelp.ShowAlertConfigMessage(err.ToString());
            }
            return (this.jqbZhiBiaoMoXingInfo);
        }

        /// <summary>
        /// Restores defaults in the grid rows only; canShuDict picks them up the next time
        /// JqbGetZhiBiaoMoXingInfoAndCheckUpdateDataGrid runs, on a cell losing focus or on save.
        /// </summary>
        private void buttonForReset_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                foreach (var sx in this.jqbZhiBiaoMoXingDataGridObervalCollection)
                {
                    sx.valueCurrent = sx.valueDefaul;
                }
            }
            catch (Exception err)
            {
                jqbTalkBoxHelp.ShowAlertConfigMessage(err.ToString());
            }
        }

        private void buttonForSaveSet_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string folderPath = "model";
                // The type name goes through UIHelper and is combined with the folder name to
                // label the saved settings.
                string className = UIHelper.JqbGetStringOfOBjectString(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                if (!JqbHelpForCShape.JqbCheckIsExsitFolder(folderPath))
                {
                    JqbHelpForCShape.JqbCreateDirectory(folderPath);
                }
                // Grid edits are pulled into the info first, so the saved object matches what the
                // grid shows.
                this.jqbZhiBiaoMoXingInfo = JqbGetZhiBiaoMoXingInfoAndCheckUpdateDataGrid();
                JqbHelp.JqbJsonSerializeObject<ObrivexZhiBiaoMoXingInfoClass>("model", "mloption", this.jqbZhiBiaoMoXingInfo, className + "." + folderPath);
            }
            catch (Exception err)
            {
                jqbTalkBoxHelp.ShowAlertConfigMessage(err.ToString());
            }
        }

        /// <summary>
        /// Loads saved settings and accepts them only if class name, namespace, parameter count,
        /// names in both directions and each parameter's type all match; the first mismatch shows a
        /// message and returns with nothing changed.
        /// </summary>
        private void buttonForLoadSet_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string folderPath = "model";
                string className = UIHelper.JqbGetStringOfOBjectString(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                if (!JqbHelpForCShape.JqbCheckIsExsitFolder(folderPath))
                {
                    JqbHelpForCShape.JqbCreateDirectory(folderPath);
                }
                // This instance is replaced by the out argument of the deserialize call.
                ObrivexZhiBiaoMoXingInfoClass jqbZhiBiaoMoXingInfoNew = new ObrivexZhiBiaoMoXingInfoClass();
                string loadedName = JqbHelp.JqbJsonDeserializeObject<ObrivexZhiBiaoMoXingInfoClass>("model", "mloption", out jqbZhiBiaoMoXingInfoNew, className + "." + folderPath);
                if (jqbZhiBiaoMoXingInfoNew.className != this.jqbZhiBiaoMoXingInfo.className)
                {
                    jqbTalkBoxHelp.ShowAlertMessage(loadedName + "的类名不一致否则无法运行！");
                    return;
                }
                if (jqbZhiBiaoMoXingInfoNew.nameSpace != this.jqbZhiBiaoMoXingInfo.nameSpace)
                {
                    jqbTalkBoxHelp.ShowAlertMessage(loadedName + "的命名空间不一致否则无法运行！");
                    return;
                }
                if (jqbZhiBiaoMoXingInfoNew.canShuDict.Count != this.jqbZhiBiaoMoXingInfo.canShuDict.Count)
                {
                    jqbTalkBoxHelp.ShowAlertMessage(loadedName + "的参数个数不一致！");
                    return;
                }

                // Every loaded name must exist in the current model; the next loop checks the
                // reverse direction and the types.
                foreach (CanShu csNeiCun in jqbZhiBiaoMoXingInfoNew.canShuDict.Values.ToList())
                {
                    if (!this.jqbZhiBiaoMoXingInfo.canShuDict.ContainsKey(csNeiCun.name))
                    {
                        jqbTalkBoxHelp.ShowAlertMessage(loadedName + "的参数名称不一致！");
                        return;
                    }
                }
                foreach (CanShu csNeiCun in this.jqbZhiBiaoMoXingInfo.canShuDict.Values.ToList())
                {
                    if (!jqbZhiBiaoMoXingInfoNew.canShuDict.ContainsKey(csNeiCun.name))
                    {
                        jqbTalkBoxHelp.ShowAlertMessage(loadedName + "的参数名称不一致！");
                        return;
                    }
                    if (jqbZhiBiaoMoXingInfoNew.canShuDict[csNeiCun.name].type != csNeiCun.type)
                    {
                        jqbTalkBoxHelp.ShowAlertMessage(jqbZhiBiaoMoXingInfoNew.canShuDict[csNeiCun.name].type + "”类型不一致，参数名模型是为：“" + csNeiCun.type + "”");
                        return;
                    }
                }

                // Only current values are taken from the file; defaults, types and the model's
                // metadata are kept as they are.
                foreach (CanShu csNeiCun in jqbZhiBiaoMoXingInfoNew.canShuDict.Values.ToList())
                {
                    if (this.jqbZhiBiaoMoXingInfo.canShuDict.ContainsKey(csNeiCun.name))
                    {
                        this.jqbZhiBiaoMoXingInfo.canShuDict[csNeiCun.name].valueCurrent = csNeiCun.valueCurrent;
                    }
                }
                // Rows are rebuilt from the updated dictionary, the same way as in SetItemsSource,
                // so the grid shows the loaded values.
                this.jqbZhiBiaoMoXingDataGridObervalCollection.Clear();
                foreach (var canShuKeyValue in this.jqbZhiBiaoMoXingInfo.canShuDict)
                {
                    this.jqbZhiBiaoMoXingDataGridObervalCollection.Add(new ZhiBiaoMoXingShuXingDataGridClassForTrade());
                    this.jqbZhiBiaoMoXingDataGridObervalCollection.Last().name = canShuKeyValue.Value.name;
                    this.jqbZhiBiaoMoXingDataGridObervalCollection.Last().type = canShuKeyValue.Value.type;
                    this.jqbZhiBiaoMoXingDataGridObervalCollection.Last().valueDefaul = canShuKeyValue.Value.valueDefaul;
                    this.jqbZhiBiaoMoXingDataGridObervalCollection.Last().valueCurrent = canShuKeyValue.Value.valueCurrent;
                }

            }
            catch (Exception err)
            {
                jqbTalkBoxHelp.ShowAlertConfigMessage(err.ToString());
            }
        }

        /// <summary>
        /// Runs whenever a grid text cell loses keyboard focus, so canShuDict follows edits without
        /// waiting for save.
        /// </summary>
        private void DataGridTextColumn_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            try
            {
                this.jqbZhiBiaoMoXingInfo = JqbGetZhiBiaoMoXingInfoAndCheckUpdateDataGrid();
            }
            catch (Exception err)
            {
                jqbTalkBoxHelp.ShowAlertConfigMessage(err.ToString());
            }
        }
    }

}
