using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace LordaZa
{
    /// <summary>
    /// 板块输入预测框: 输入的文字按关键字的开头匹配品种、板块、周期、指标模型四个列表, 匹配的条目列在下拉框里,
    /// 选中条目由窗口的 comboBox_SelectionChanged 处理.
    /// </summary>
    public partial class AutoCompleteTextBox : UserControl
    {
        public List<AutoCompleteEntry> autoCompletionListForLabel = new List<AutoCompleteEntry>();
        public List<AutoCompleteEntry> autoCompletionListForBanKuai = new List<AutoCompleteEntry>();
        public List<AutoCompleteEntry> autoCompletionListForZhouQi = new List<AutoCompleteEntry>();
        public List<AutoCompleteEntry> autoCompletionListForZhiBiaoMoXing = new List<AutoCompleteEntry>();

        /// <summary>
        /// 当前激活的图形文档的名字, 没有时为空串.
        /// </summary>
        public string documentNameActive = "";

        /// <summary>
        /// 为真时回车取下拉框的第一个匹配条目.
        /// </summary>
        public bool IsTextCompletionEnabled { get; set; }

        public double MaxDropDownHeight
        {
            get { return comboBox.MaxDropDownHeight; }
            set { comboBox.MaxDropDownHeight = value; }
        }

        public TextWrapping TextWrapping
        {
            get { return textBox.TextWrapping; }
            set { textBox.TextWrapping = value; }
        }

        public AutoCompleteTextBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 向列表里加一个条目, 同名的条目已在列表中时不加.
        /// </summary>
        public void AddToDefAutoCompleteDictHelp(List<AutoCompleteEntry> list, KeyValuePair<string, string[]> nameAndKeys)
        {
            if (!list.Any(entry => entry.DisplayName == nameAndKeys.Key))
            {
                list.Add(new AutoCompleteEntry(nameAndKeys.Key, nameAndKeys.Value));
            }
        }

        /// <summary>
        /// 关键字以输入的文字开头(不分大小写)的条目, 依次取自品种、板块、周期、指标模型列表.
        /// </summary>
        public IEnumerable<AutoCompleteEntry> FilteredSource(string text)
        {
            return autoCompletionListForLabel.Concat(autoCompletionListForBanKuai).Concat(autoCompletionListForZhouQi).Concat(autoCompletionListForZhiBiaoMoXing)
                .Where(entry => entry.KeywordStrings.Any(key => key != null && key.StartsWith(text, StringComparison.OrdinalIgnoreCase)));
        }

        private void textBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            comboBox.Items.Clear();
            if (textBox.Text.Length > 0)
            {
                foreach (AutoCompleteEntry entry in FilteredSource(textBox.Text))
                {
                    comboBox.Items.Add(entry);
                }
            }
            comboBox.IsDropDownOpen = comboBox.Items.Count > 0;
        }

        private void textBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter && IsTextCompletionEnabled && comboBox.Items.Count > 0)
            {
                comboBox.SelectedIndex = 0;
            }
        }
    }
}
