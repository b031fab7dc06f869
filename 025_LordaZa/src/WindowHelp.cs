/*
 * Centres a WPF window on the primary screen without leaving it visible. For example, a 1920-wide
 * screen and an 800-wide window give Left 560.
 */
using System.Windows;
using System.Windows.Controls;
using LordaZa;

namespace LordaZa
{
    public class WindowHelp
    {
        public WindowHelp()
        {
        }

        public static void WindowsShowHide(Window xiaDanBanGaoJi)
        {
            xiaDanBanGaoJi.WindowStartupLocation = WindowStartupLocation.Manual;
            xiaDanBanGaoJi.Left = -10000;
            xiaDanBanGaoJi.Top = -10000;
            // Showing and hiding the window at -10000 runs layout, so ActualWidth and ActualHeight
            // are set before centring; the window ends hidden.
            xiaDanBanGaoJi.Show();
            xiaDanBanGaoJi.Hide();
            xiaDanBanGaoJi.Left = (SystemParameters.PrimaryScreenWidth - xiaDanBanGaoJi.ActualWidth)/2;
            xiaDanBanGaoJi.Top = (SystemParameters.PrimaryScreenHeight - xiaDanBanGaoJi.ActualHeight)/2;
        }
    }
}
