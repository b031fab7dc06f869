using System.IO;

namespace LordaZa
{
    /// <summary>
    /// 别的程序要打开的设置项: 它把项名写进程序目录下的 TcpFileSendFilePath.txt.
    /// </summary>
    public static class MqWPF
    {
        /// <summary>
        /// 读出项名; 没有该文件时 name 不变.
        /// </summary>
        public static void DesTcpFileSendFilePathField(ref string name)
        {
            string fileName = Path.Combine(Window1.jqbAppStartPath, "TcpFileSendFilePath.txt");
            if (File.Exists(fileName))
            {
                name = File.ReadAllText(fileName).Trim();
            }
        }
    }
}
