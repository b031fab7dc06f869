using System.Windows;

namespace DorbeVel
{
    /// <summary>
    /// 消息显示
    /// </summary>
    public static class MyMessageShow
    {
        /// <summary>
        /// 短消息写入日志表格
        /// </summary>
        public static void JqbShortMsgShowNormal(string content)
        {
            Application.Current.Dispatcher.BeginInvoke(new System.Action(() => MainWindow.ObrivexLogInsert(content)));
        }

        public static void JqbNormalMsgShow(Window owner, string content)
        {
            owner.Dispatcher.BeginInvoke(new System.Action(() => owner.Title = content));
        }
    }
}
