namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: encoding.GetString(bytes).
    /// </summary>
    public static class EncodingGetString
    {
        public static string GetString(System.Text.Encoding encoding, byte[] bytes) { return encoding.GetString(bytes); }
    }
}
