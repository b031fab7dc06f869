using System.Windows.Controls;

namespace DorbeVel
{
    public static class MemberListOfTextBox
    {
        /// <summary>
        /// 允许或冻结窗口的输入框和选择框
        /// </summary>
        public static void JqbFreezeComboBoxClass(MainWindow window, bool isEnabled)
        {
            foreach (Control control in new Control[] { window.comboBoxForShangPing, window.comboBoxForZhouQi, window.comboBoxForSource, window.buttonForDown })
            {
                control.IsEnabled = isEnabled;
            }
        }
    }
}
