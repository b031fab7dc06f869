using System.Collections.Generic;

namespace LordaZa
{
    /// <summary>
    /// A row of the label tree's item template (Window1.xaml, treeViewRoot): its text, three icon files
    /// with their tool tips, the model toggle and its child rows.
    /// </summary>
    public class TreeInfo
    {
        public string Text { get; set; }
        public string IconA { get; set; }
        public string IconB { get; set; }
        public string IconC { get; set; }
        public string treeviewForZhuBiNengLi { get; set; }
        public string treeviewForSecondNengLi { get; set; }
        public string IconCTip { get; set; }
        public bool ModelOrStyle { get; set; }
        public List<TreeInfo> MenuChildren { get; set; }
    }
}
