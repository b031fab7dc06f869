using System.IO;
using System.Xml.Linq;

namespace DorbeVel
{
    /// <summary>
    /// 界面配置 JqbConfig.xml: 商品和是否含列名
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
        }

        public static void JqbConfigXmlSave(MainWindow window)
        {
            new XElement("JqbConfig",
                new XElement("ShangPing", window.comboBoxForShangPing.textBox.Text),
                new XElement("ColumnsHave", window.checkBoxForColumnsHave.IsChecked == true)).Save(PathOfConfig());
        }
    }
}
