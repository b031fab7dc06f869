namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: File.Delete(path).
    /// </summary>
    public static class FileDelete
    {
        public static void Invoke(string path) { System.IO.File.Delete(path); }
    }
}
