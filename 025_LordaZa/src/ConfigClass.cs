namespace LordaZa
{
    /// <summary>
    /// Folders of the program's data. APPDataPath is empty: the data sit beside the program, where
    /// the trading journal (SqliteHelpForOrder, CtpTradeLogData) keeps them.
    /// </summary>
    public class ConfigClass
    {
        public static string APPDataPath = "";
    }
}
