namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Writes an error to the client error log.
    /// </summary>
    public static class SaveErrorLog
    {
        public static void Log(object error) { LordaZa.CJqbErrorLog.SaveErrorLog(System.Convert.ToString(error)); }
    }
}
