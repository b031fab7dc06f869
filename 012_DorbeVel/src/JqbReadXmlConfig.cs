using System;
using System.IO;
using System.Xml.Linq;

namespace DorbeVel
{
    /// <summary>
    /// 界面配置 JqbConfig.xml: 商品、周期、日期格式、列格式、分隔符、是否含列名
    /// </summary>
    public static class JqbReadXmlConfig
    {
        static string PathOfConfig()
        {
            return MainWindow.obrivexAppStartPath + "JqbConfig.xml";
        }

        /// <summary>
        /// 没有配置文件时界面保持默认
        /// </summary>
        public static void JqbConfigXmlRead(MainWindow window)
        {
            if (!File.Exists(PathOfConfig()))
            {
                return;
            }
            XElement config = XElement.Load(PathOfConfig());
            window.comboBoxForShangPing.textBox.Text = (string)config.Element("ShangPing") ?? "";
            window.checkBoxForColumnsHave.IsChecked = (bool?)config.Element("ColumnsHave") ?? false;
            SelectIndex(window.comboBoxForZhouQi, (int?)config.Element("ZhouQi"));
            SelectIndex(window.comboBoxForDateTimeStyle, (int?)config.Element("DateTimeStyle"));
            SelectIndex(window.comboBoxForColumnsStyle, (int?)config.Element("ColumnsStyle"));
            SelectIndex(window.comboBoxForSplit, (int?)config.Element("Split"));
        }

        /// <summary>
        /// 选中项写到配置文件
        /// </summary>
        public static void JqbConfigXmlSave(MainWindow window)
        {
            new XElement("JqbConfig",
                new XElement("ShangPing", window.comboBoxForShangPing.textBox.Text),
                new XElement("ColumnsHave", window.checkBoxForColumnsHave.IsChecked == true),
                new XElement("ZhouQi", window.comboBoxForZhouQi.SelectedIndex),
                new XElement("DateTimeStyle", window.comboBoxForDateTimeStyle.SelectedIndex),
                new XElement("ColumnsStyle", window.comboBoxForColumnsStyle.SelectedIndex),
                new XElement("Split", window.comboBoxForSplit.SelectedIndex)).Save(PathOfConfig());
        }

        static void SelectIndex(System.Windows.Controls.ComboBox comboBox, int? index)
        {
            if (index != null && index < comboBox.Items.Count)
            {
                comboBox.SelectedIndex = index.Value;
            }
        }
    }
}
