using System.Windows;

namespace LordaZa
{
    /// <summary>
    /// 提示框.
    /// </summary>
    public static class ObrivexMessageBox
    {
        public static void Show(string message)
        {
            MessageBox.Show(message);
        }

        public static void ShowTiShiBox(string title, string message)
        {
            MessageBox.Show(message, title);
        }
    }
}
