using System.Windows;

namespace LordaZa
{
    /// <summary>
    /// 提示框: 配置出错的和一般的提示.
    /// </summary>
    public static class jqbTalkBoxHelp
    {
        public static void ShowAlertConfigMessage(string message)
        {
            MessageBox.Show(message, "配置", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        public static void ShowAlertMessage(string message)
        {
            MessageBox.Show(message);
        }
    }
}
