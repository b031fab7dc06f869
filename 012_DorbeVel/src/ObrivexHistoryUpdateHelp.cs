using System;
using System.IO;

namespace DorbeVel
{
    public static class ObrivexHistoryUpdateHelp
    {
        /// <summary>
        /// 没有网络时保存到本地: 程序目录下的 {名称}_{序号}.txt, 追加写入
        /// </summary>
        public static void SaveToLocal(string content, string name, string xuHao)
        {
            File.AppendAllText(MainWindow.obrivexAppStartPath + name + "_" + xuHao + ".txt", DateTime.Now + Environment.NewLine + content + Environment.NewLine);
        }
    }
}
