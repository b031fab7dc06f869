using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using SolbeTix;

namespace ClientMethodClass
{
    /// <summary>
    /// 回测窗口的设置保存与载入(JSON 文件)和提示
    /// </summary>
    public class ClientMethodClass
    {
        /// <summary>文件的标记决定其中对象的类型</summary>
        static readonly Dictionary<string, Type> typeOfTag = new Dictionary<string, Type>
        {
            { "jqbZhiBiaoMoXingINfo", typeof(ObrivexZhiBiaoMoXingInfoClass) },
            { "jqbZhiBiaoMoXingYouHua", typeof(ObrivexZhiBiaoMoXingInfoForYouHuaClass) },
        };

        public static void SetAllWndsCanAndShow(Window window)
        {
            window.IsEnabled = true;
        }

        public static void SaveDataToJsonFile(string tag, string fileName, object obj, string directory)
        {
            Directory.CreateDirectory(directory);
            using (FileStream stream = File.Create(Path.Combine(directory, fileName)))
            {
                new DataContractJsonSerializer(typeOfTag[tag]).WriteObject(stream, obj);
            }
        }

        /// <summary>读出文件中的对象, 返回文件的路径</summary>
        public static string LoadFileFromJsonClass(string tag, string fileName, ref object obj, string directory)
        {
            string path = Path.Combine(directory, fileName);
            using (FileStream stream = File.OpenRead(path))
            {
                obj = new DataContractJsonSerializer(typeOfTag[tag]).ReadObject(stream);
            }
            return path;
        }

        public static string GetTitleAndContent(string title, string content)
        {
            return title + Environment.NewLine + content;
        }

        public static void ShowMessage(string message)
        {
            MessageBox.Show(message);
        }

        public static string GetExceptionHandled(Exception ex)
        {
            return ex.ToString();
        }

        public static void ShowExceptionHandled(string message)
        {
            MessageBox.Show(message);
        }

        /// <summary>列表没有选中项时选中第一项</summary>
        public static void HaveItemAndSelect(ComboBox comboBox, string name)
        {
            if (comboBox.SelectedIndex < 0 && comboBox.Items.Count > 0)
            {
                comboBox.SelectedIndex = 0;
            }
        }

        /// <summary>参数表格的列: 名称、类型、默认值、当前值</summary>
        public static void AddColumnDatagrid(RalneDex.MainWindow window, ObrivexZhiBiaoMoXingInfoClass info)
        {
            DataGrid grid = window.dataGridForInputCanShu;
            if (grid.Columns.Count > 0)
            {
                return;
            }
            grid.AutoGenerateColumns = false;
            foreach (string property in new[] { "Name", "CanShuLeiXing", "ValueDefaul", "ValueCurrent" })
            {
                grid.Columns.Add(new DataGridTextColumn { Header = property, Binding = new Binding(property) });
            }
        }

        public static void CleanLable(Label label, string name)
        {
            label.Content = "";
        }
    }
}
