namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: A favourites button's labels become the quote table's rows (Window1.JqbDataGridUpdate喜爱和自定义版本按钮动作, the call of the button's click lambda in Window1.SectorButtonsAndTwsControl).
    /// </summary>
    public static class LabelSelectionApplier
    {
        public static void Invoke(LordaZa.Window1 window, System.Collections.Generic.List<int> labels) { window.JqbDataGridUpdate喜爱和自定义版本按钮动作(labels); }
    }
}
