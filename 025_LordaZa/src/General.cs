using AvalonDock;

namespace LordaZa
{
    /// <summary>
    /// 主窗口停靠区里的文档页.
    /// </summary>
    public static class General
    {
        /// <summary>
        /// 加一个文档页(名字、标题、内容)到主窗口的停靠区并显示.
        /// </summary>
        public static void AddNewFloatingWindowWithTitle(Window1 window, string name, string title, object content)
        {
            DocumentContent document = new DocumentContent();
            document.Name = name;
            document.Title = title;
            document.Content = content;
            document.Show(window.jqbDockManager);
        }
    }
}
