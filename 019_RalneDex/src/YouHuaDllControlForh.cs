using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using SolbeTix;

namespace RalneDex
{
    /// <summary>
    /// 模型列表: 模型目录变化后, 内置模型和自定义模型重新列入模型选择框, 原来的选择仍在列表中时保留
    /// </summary>
    public class YouHuaDllControlForh
    {
        public static void ListBindMoXingToComboBox(ComboBox comboBox, Dictionary<string, ObrivexZhiBiaoMoXingInfoForYouHuaClass> neiZhiDict,
            Dictionary<string, ObrivexZhiBiaoMoXingInfoForYouHuaClass> diyDict)
        {
            comboBox.Dispatcher.Invoke(() =>
            {
                object selected = comboBox.SelectedItem;
                comboBox.Items.Clear();
                foreach (string name in neiZhiDict.Keys.Concat(diyDict.Keys).Distinct().ToList())
                {
                    comboBox.Items.Add(name);
                }
                comboBox.SelectedItem = selected;
            });
        }
    }
}
