using System.Windows;

namespace LordaZa
{
    /// <summary>
    /// 子窗口的显示和释放.
    /// </summary>
    public static class WPFAssist
    {
        /// <summary>
        /// 主窗口之上居中显示.
        /// </summary>
        public static void ControlCoreParameterInitAndSet(Window window)
        {
            if (Application.Current != null && Application.Current.MainWindow != window)
            {
                window.Owner = Application.Current.MainWindow;
            }
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            window.Show();
        }

        public static void WindowParameterFree(Window window)
        {
            if (window != null)
            {
                window.Close();
            }
        }
    }
}
