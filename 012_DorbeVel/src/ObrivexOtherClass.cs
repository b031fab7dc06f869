using System;

namespace DorbeVel
{
    /// <summary>
    /// 客户端日志
    /// </summary>
    public static class ObrivexOtherClass
    {
        /// <summary>
        /// 按日志类别、事项和结果写一行, 显示在日志表格中
        /// </summary>
        public static void ObrivexClientLogWriteByRiZhi(string leiBie, string shiXiang, string jieGuo)
        {
            string content = leiBie + " " + shiXiang + " " + jieGuo;
            Console.WriteLine(DateTime.Now + " " + content);
            if (System.Windows.Application.Current != null)
            {
                System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() => MainWindow.ObrivexLogInsert(content)));
            }
        }
    }
}
