using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Shapes;

namespace LordaZa
{
    /// <summary>
    /// 无边框窗口的基类(Window1.xaml 的根元素): 标题栏的还原、最小化、关闭三个按钮; 按下左键拖动窗口, 按下左、下、右、左下、右下五个
    /// 名为 left/bottom/right/leftbottom/rightbottom 的边框矩形改变窗口大小.
    /// </summary>
    /// <summary>
    /// 标题栏关闭按钮的事件.
    /// </summary>
    public delegate void CloseEventHandler(object sender, RoutedEventArgs e);

    public class CustomWindow : Window
    {
        /// <summary>
        /// 标题栏的关闭按钮按下; 没有处理方法时直接关闭窗口.
        /// </summary>
        public event CloseEventHandler CloseEvent;

        protected void CustomWindowCloseButton_Click(object sender, RoutedEventArgs e)
        {
            if (CloseEvent != null)
                CloseEvent(this, e);
            else
                Close();
        }

        protected void CustomWindowMinimizeButton_Click(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }

        protected void CustomWindowRestoreButton_Click(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState == WindowState.Maximized ? WindowState.Normal : WindowState.Maximized;
        }

        private const int WM_SYSCOMMAND = 0x112;
        private const int SC_SIZE = 0xF000;

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            Rectangle rect = e.OriginalSource as Rectangle;
            int direction = 0;
            if (rect != null)
            {
                switch (rect.Name)
                {
                    case "left": direction = 1; break;
                    case "right": direction = 2; break;
                    case "bottom": direction = 6; break;
                    case "leftbottom": direction = 7; break;
                    case "rightbottom": direction = 8; break;
                }
            }
            if (direction != 0)
            {
                SendMessage(new WindowInteropHelper(this).Handle, WM_SYSCOMMAND, (IntPtr)(SC_SIZE + direction), IntPtr.Zero);
            }
            else if (e.ButtonState == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }
    }
}
