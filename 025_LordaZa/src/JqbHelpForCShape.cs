using System.IO;

namespace LordaZa
{
    /// <summary>
    /// 文件夹的检查和创建.
    /// </summary>
    public static class JqbHelpForCShape
    {
        public static bool JqbCheckIsExsitFolder(string folderPath)
        {
            return Directory.Exists(folderPath);
        }

        public static void JqbCreateDirectory(string folderPath)
        {
            Directory.CreateDirectory(folderPath);
        }
    }
}
