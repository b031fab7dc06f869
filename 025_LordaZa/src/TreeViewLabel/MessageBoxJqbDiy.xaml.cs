using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace LordaZa.TreeViewLabel
{
    /// <summary>
    /// 自定义的确认框: 一句提示和确定/取消两个按钮, 在自己的无边框窗口里显示; 按钮关闭窗口后发出 YesEvent 或 NoEvent.
    /// </summary>
    public partial class MessageBoxJqbDiy : UserControl
    {
        private Window _thisParent = new Window();

        public MessageBoxJqbDiy(string message)
        {
            InitializeComponent();
            textBlockForMessage.Text = message;
            ThisParent.WindowStyle = WindowStyle.None;
            ThisParent.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            ThisParent.ResizeMode = ResizeMode.NoResize;
            ThisParent.SizeToContent = SizeToContent.WidthAndHeight;
            ThisParent.Topmost = true;
            ThisParent.ShowInTaskbar = false;
            ThisParent.Content = this;
            ThisParent.MouseLeftButtonDown += (sender, e) => ThisParent.DragMove();
        }

        public Window ThisParent
        {
            get { return _thisParent; }
        }

        public void Show()
        {
            ThisParent.Show();
        }

        public delegate void YesEventHandler(object sender, RoutedEventArgs e);
        public event YesEventHandler YesEvent;
        public delegate void NoEventHandler(object sender, RoutedEventArgs e);
        public event NoEventHandler NoEvent;

        private void yesButton_Click(object sender, RoutedEventArgs e)
        {
            ThisParent.Hide();
            if (YesEvent != null)
                YesEvent(this, e);
        }

        private void noButton_Click(object sender, RoutedEventArgs e)
        {
            ThisParent.Hide();
            if (NoEvent != null)
                NoEvent(this, e);
        }
    }
}
