namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: File.Exists(path).
    /// </summary>
    public static class FileExists
    {
        public static bool Invoke(string path) { return System.IO.File.Exists(path); }
    }
}
