using System;
using System.Collections.Generic;
using System.Windows.Controls;

namespace RalneDex
{
    /// <summary>
    /// 商品输入框: 输入的文本在textBox里, 与关键字开头相符的商品列在comboBox里("代码 名称 ...")
    /// </summary>
    public class AutoCompleteTextBox : UserControl
    {
        public TextBox textBox = new TextBox();
        public ComboBox comboBox = new ComboBox();
        /// <summary>为true时, 下一次文本变化来自选择, 不再重查</summary>
        public bool insertText;
        readonly Dictionary<string, string[]> keywordsDict = new Dictionary<string, string[]>();

        public AutoCompleteTextBox()
        {
            var panel = new DockPanel();
            DockPanel.SetDock(comboBox, Dock.Right);
            comboBox.Width = 20;
            panel.Children.Add(comboBox);
            panel.Children.Add(textBox);
            Content = panel;
            textBox.TextChanged += (s, e) => Match();
        }

        public void Add(string key, string[] keywords)
        {
            keywordsDict[key] = keywords;
        }

        void Match()
        {
            if (insertText)
            {
                insertText = false;
                return;
            }
            comboBox.Items.Clear();
            string text = textBox.Text.Trim();
            if (text.Length == 0) return;
            foreach (var s in keywordsDict)
            {
                foreach (string word in s.Value)
                {
                    if (word != null && word.StartsWith(text, StringComparison.OrdinalIgnoreCase))
                    {
                        comboBox.Items.Add(new ComboBoxItem { Content = string.Join(" ", s.Value) });
                        break;
                    }
                }
            }
            comboBox.IsDropDownOpen = comboBox.HasItems && textBox.IsKeyboardFocused;
        }
    }
}
