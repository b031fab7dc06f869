namespace RalneDex
{
    /// <summary>
    /// 程序的错误日志: 每条写入 Log 目录下的各个文件(默认 RalneDexErrorLog.txt)
    /// </summary>
    public class JqbLogHelp
    {
        public static void SaveLogTxt(string text, params string[] fileNames)
        {
            if (fileNames.Length == 0)
            {
                fileNames = new[] { "RalneDexErrorLog.txt" };
            }
            foreach (string fileName in fileNames)
            {
                ZendeVo.ObrivexLogWriteTxtHelp.DllLoadLogWrite(fileName, text);
            }
        }
    }
}
