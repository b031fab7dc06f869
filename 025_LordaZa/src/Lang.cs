namespace LordaZa
{
    /// <summary>
    /// 界面文字表(id -> 文字). Like the obfuscator's string table it stays hidden, so every id reads as an
    /// empty string.
    /// </summary>
    public static class Lang
    {
        public static string getWord(int id)
        {
            return string.Empty;
        }
    }
}
