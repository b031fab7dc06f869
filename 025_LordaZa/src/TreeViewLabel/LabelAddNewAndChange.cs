/*
 * Hosts this control as the whole content of its own borderless, topmost window, which is created
 * when the instance is built, and shows a form for a name and a label. The "yes" path checks that
 * both text boxes are filled. While the label box is enabled, it also checks that the label text
 * matches no Label in nine collections held on Window1. It then raises YesEvent and hides the
 * window. The "no" path raises NoEvent and hides the window, and the close button only hides it.
 * Callers subscribe to the events, then call Show or ShowDialog.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace LordaZa.TreeViewLabel
{
    public partial class LabelAddNewAndChange : UserControl
    {
        /// <summary>
        /// 强改的成功失败的发送值记录
        /// </summary>
        public int sendNum;

        public LabelAddNewAndChange()
        {
            // InitializeComponent must run first so the control's contents exist before
            // SetWindowProperty places this control into the window.
            InitializeComponent();
            // Relies on the window already created by the field initializer, which runs before any
            // constructor body.
            SetWindowProperty();
        }
        public LabelAddNewAndChange(string message)
            : this()
        {
        }
        //把本窗口当成参数传播，外部可以判断调用是否成功
        private Window _thisParent = new Window();
        /// <summary>
        /// Read-only access to the hosting window, so callers can inspect or adjust it directly.
        /// </summary>
        public Window ThisParent
        {
            get { return _thisParent; }
        }

        //显示窗体
        public void Show()
        {
            // Both show methods act on the hosting window, not on the control itself.
            this.ThisParent.Show();
        }
        public void ShowDialog()
        {
            this.ThisParent.ShowDialog();
        }

        //设置窗口属性
        private void SetWindowProperty()
        {
            // If any setting throws, the error text is shown and the window is left only partly
            // configured.
            try
            {
                // WPF supports transparency only together with WindowStyle.None, which is set two
                // lines below.
                ThisParent.AllowsTransparency = true;
                ThisParent.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                ThisParent.WindowStyle = WindowStyle.None;
                ThisParent.Topmost = true;
                ThisParent.ShowInTaskbar = false;
                ThisParent.ResizeMode = ResizeMode.NoResize;
                // The window takes the size of this control, since the user cannot resize it.
                ThisParent.SizeToContent = SizeToContent.WidthAndHeight;
                // The window and this control are paired one to one: each instance owns exactly
                // one window.
                ThisParent.Content = this;
                // With no title bar, pressing the left button anywhere on the window drags it.
                ThisParent.MouseLeftButtonDown += new MouseButtonEventHandler(Window1_MouseLeftButtonDown);
            }
            catch (Exception e)
            {
                ObrivexMessageBox.Show(e.Message);
            }
        }
        //弹出窗口拖动
        private void Window1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            (sender as Window).DragMove();
        }

        //按钮“x”关闭窗体
        private void closeButton_Click(object sender, RoutedEventArgs e)
        {
            // Hides rather than closes, so the same window object stays alive, and no event is
            // raised.
            this.ThisParent.Visibility = Visibility.Collapsed;
        }
        //"是"确认按钮
        private void yesButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // This is set on every click before validation, so it reads 99 even when a check
                // below then fails.
                sendNum = 99;
                //判断各类型不能为空
                if ((this.textBoxForName.Text == ""))
                {
                    // On any failed check the method returns early, so no event is raised and the
                    // window stays visible for correction.
                    MessageBox.Show("品种名称不能为空！");
                    return;
                }
                if ((this.textBoxForLabel.Text == ""))
                {
                    MessageBox.Show("标签不能为空！");
                    return;
                }
                #region 经行相应标签是否重复

                // When the label box is disabled, the duplicate search is skipped and any
                // non-empty label goes through.
                if (this.textBoxForLabel.IsEnabled)
                {
                    // The same search repeats over each of the nine collections, and the first
                    // match in any of them stops the method.
                    foreach (TreeViewLabelAndNameClass obrivexTreeViewTempObserCol in Window1.jqbTreeViewObserColForCash)
                    {
                        int index = obrivexTreeViewTempObserCol.Label;
                        // The comparison is on text, so a stored label 7 matches "7" but not "07"
                        // or "7 ".
                        if (index.ToString() == this.textBoxForLabel.Text)
                        {
                            MessageBox.Show("标签同已存储了的标签重复！");
                            return;
                        }
                    }
                    foreach (TreeViewLabelAndNameClass obrivexTreeViewTempObserCol in Window1.jqbTreeViewObserColForIndex)
                    {
                        int index = obrivexTreeViewTempObserCol.Label;
                        if (index.ToString() == this.textBoxForLabel.Text)
                        {
                            MessageBox.Show("标签同已存储了的标签重复！");
                            return;
                        }
                    }
                    foreach (TreeViewLabelAndNameClass obrivexTreeViewTempObserCol in Window1.jqbTreeViewObserColForFut)
                    {
                        int index = obrivexTreeViewTempObserCol.Label;
                        if (index.ToString() == this.textBoxForLabel.Text)
                        {
                            MessageBox.Show("标签同已存储了的标签重复！");
                            return;
                        }
                    }
                    foreach (TreeViewLabelAndNameClass obrivexTreeViewTempObserCol in Window1.jqbTreeViewObserColForOpt)
                    {
                        int index = obrivexTreeViewTempObserCol.Label;
                        if (index.ToString() == this.textBoxForLabel.Text)
                        {
                            MessageBox.Show("标签同已存储了的标签重复！");
                            return;
                        }
                    }
                    foreach (TreeViewLabelAndNameClass obrivexTreeViewTempObserCol in Window1.jqbTreeViewObserColFor500Qiang)
                    {
                        int index = obrivexTreeViewTempObserCol.Label;
                        if (index.ToString() == this.textBoxForLabel.Text)
                        {
                            MessageBox.Show("标签同已存储了的标签重复！");
                            return;
                        }
                    }
                    foreach (TreeViewLabelAndNameClass obrivexTreeViewTempObserCol in Window1.jqbTreeViewObserColForChinaInGlobe)
                    {
                        int index = obrivexTreeViewTempObserCol.Label;
                        if (index.ToString() == this.textBoxForLabel.Text)
                        {
                            MessageBox.Show("标签同已存储了的标签重复！");
                            return;
                        }
                    }
                    foreach (TreeViewLabelAndNameClass obrivexTreeViewTempObserCol in Window1.jqbTreeViewObserColForGangGu)
                    {
                        int index = obrivexTreeViewTempObserCol.Label;
                        if (index.ToString() == this.textBoxForLabel.Text)
                        {
                            MessageBox.Show("标签同已存储了的标签重复！");
                            return;
                        }
                    }
                    foreach (TreeViewLabelAndNameClass obrivexTreeViewTempObserCol in Window1.jqbTreeViewObserColForChinaInGang)
                    {
                        int index = obrivexTreeViewTempObserCol.Label;
                        if (index.ToString() == this.textBoxForLabel.Text)
                        {
                            MessageBox.Show("标签同已存储了的标签重复！");
                            return;
                        }
                    }
                    foreach (TreeViewLabelAndNameClass obrivexTreeViewTempObserCol in Window1.jqbTreeViewObserColForDiy)
                    {
                        int index = obrivexTreeViewTempObserCol.Label;
                        if (index.ToString() == this.textBoxForLabel.Text)
                        {
                            MessageBox.Show("标签同已存储了的标签重复！");
                            return;
                        }
                    }
                }
                #endregion
                // Handlers run before the window hides; if one throws, the catch shows the message
                // and the window stays visible.
                if (YesEvent != null)
                    YesEvent(sender, e);
                this.ThisParent.Visibility = Visibility.Collapsed;
            }
            catch (Exception exception)
            {
                ObrivexMessageBox.Show(exception.Message);
            }
        }
        //"否"按钮
        private void noButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // NoEvent is raised without any checks on the text boxes.
                if (NoEvent != null)
                    NoEvent(sender, e);
                this.ThisParent.Visibility = Visibility.Collapsed;
            }
            catch (Exception exception)
            {
                ObrivexMessageBox.Show(exception.Message);
            }
        }
        /// <summary>
        /// Both events pass on the clicked button and its routed event arguments unchanged.
        /// </summary>
        public delegate void YesEventHandler(object sender, RoutedEventArgs e);
        public event YesEventHandler YesEvent;
        public delegate void NoEventHandler(object sender, RoutedEventArgs e);
        public event NoEventHandler NoEvent;
    }
}
