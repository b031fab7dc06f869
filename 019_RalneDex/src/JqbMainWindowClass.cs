namespace RalneDex
{
    /// <summary>
    /// 共享设置文件的名字(共享页的设置在程序目录下, 每行一项)
    /// </summary>
    public class JqbMainWindowClass
    {
        public const string JqbCloundConfigName = "CloundGongXiangSet.txt";
    }
}
