namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: menuItem.ToolTip = text; model properties panel.ItemsSource.
    /// </summary>
    public static class SetToolTipOrPanelTag
    {
        public static void SetValue(System.Windows.FrameworkElement element, object toolTip) { element.ToolTip = toolTip; }

        public static void Invoke(LordaZa.MoXing.ZhiBiaoMoXingShuXing panel, System.Collections.Generic.List<string> nameIndexAndLabel) { panel.Tag = nameIndexAndLabel; }
    }
}
