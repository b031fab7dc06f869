/*
 * A user control that creates its own borderless, transparent window, puts itself in it as content
 * and shows it centered on screen through Show or ShowDialog. The constructor sets up the window
 * and fills the label from a resource lookup, and any exception there goes to a message box
 * instead of the caller. The Yes and No buttons raise their events and then close the window. A
 * further button starts the help file named in resources as a separate process.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
namespace LordaZa.Controls
{
    /// <summary>
    /// About.xaml 的交互逻辑
    /// </summary>
    public partial class About : UserControl
    {
        /// <summary>
        /// One window is created per control and never replaced, so Show, ShowDialog and Close all
        /// act on it; a WPF window cannot be shown again once it is closed.
        /// </summary>
        Window _thisParent = new Window();
        public Window ThisParent
        {
            get
            {
                return _thisParent;
            }
        }
        public int sendNum = 0;
        public About()
        {
            try
            {
                this.InitializeComponent();
                this.SetWindowProperty();
                this.labelForAbout.Content = ResourceHelper.GetString(ResourceToken.AboutLongTime, Statics.ClientPublicVar.PublicAboutLongTime);
            }
            catch (System.Exception ex)
            {
                // The constructor still returns after a failure, possibly with a window that is
                // only partly set up.
                ObrivexMessageBox.Show(ex.Message);
            }
        }
        public About(string message):this()
        {

        }
        public void Show()
        {
            this.ThisParent.Show();
        }
        public void ShowDialog()
        {
            this.ThisParent.ShowDialog();
        }
        private void SetWindowProperty()
        {
            try
            {
                this.ThisParent.ShowInTaskbar = true;
                this.ThisParent.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                // WPF requires WindowStyle.None whenever AllowsTransparency is true, and both must
                // be set before the window is first shown.
                this.ThisParent.WindowStyle = WindowStyle.None;
                this.ThisParent.AllowsTransparency = true;
                this.ThisParent.Topmost = false;
                this.ThisParent.Owner = null;
                this.ThisParent.SizeToContent = SizeToContent.WidthAndHeight;
                this.ThisParent.Content = this;
                // The window has no title bar, so pressing the left button anywhere on it is how
                // the user drags it.
                this.ThisParent.MouseLeftButtonDown += new MouseButtonEventHandler(Window1_MouseLeftButtonDown);
            }
            catch (System.Exception ex)
            {
                ObrivexMessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// DragMove only works while the left mouse button is down, which holds inside this
        /// handler.
        /// </summary>
        void Window1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            (sender as Window).DragMove();
        }


        private void closeButton_Click(object sender, RoutedEventArgs e)
        {
            this.ThisParent.Close();
        }

        public delegate void YesEventHandler(object sender, RoutedEventArgs e);
        public event YesEventHandler YesEvent;

        public delegate void NoEventHandler(object sender, RoutedEventArgs e);
        public event NoEventHandler NoEvent;

        public delegate void ResetEventHandler(object sender, RoutedEventArgs e);
        public event ResetEventHandler ResetEvent;

        /// <summary>
        /// Subscribers run before Close, so they can still read the control; the window closes even
        /// when nobody has subscribed.
        /// </summary>
        private void yesButton_Click(object sender, RoutedEventArgs e)
        {
            if (YesEvent != null)
                YesEvent(sender, e);
            this.ThisParent.Close();
        }

        private void noButton_Click(object sender, RoutedEventArgs e)
        {
            if (NoEvent != null)
                NoEvent(sender, e);
            this.ThisParent.Close();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                System.Diagnostics.Process _process = new System.Diagnostics.Process();
                _process.StartInfo.FileName = ResourceHelper.GetString(ResourceToken.helpFileName);
                _process.Start();
            }
            catch (System.Exception _aex)
            {
                // A launch failure, such as a missing file, is shown to the user rather than
                // thrown.
                ObrivexMessageBox.Show(_aex.Message);
            }
        }
    }
}
