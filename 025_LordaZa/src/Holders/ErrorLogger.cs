namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Writes an error to the client error log.
    /// </summary>
    public static class ErrorLogger
    {
        public static void Call(object error) { LordaZa.CJqbErrorLog.SaveErrorLog(System.Convert.ToString(error)); }

        public static void Invoke(object error) { LordaZa.CJqbErrorLog.SaveErrorLog(System.Convert.ToString(error)); }
    }
}
