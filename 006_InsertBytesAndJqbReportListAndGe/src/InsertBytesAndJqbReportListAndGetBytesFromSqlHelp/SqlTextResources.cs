namespace InsertBytesAndJqbReportListAndGetBytesFromSqlHelp
{
    /// <summary>
    /// The obfuscator's hidden table of SQL texts, connection strings and messages. Its texts are
    /// not recovered: every id gives an empty string.
    /// </summary>
    public class SqlTextResources
    {
        public static string GetText(int id)
        {
            return string.Empty;
        }
    }
}
