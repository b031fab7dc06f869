namespace LordaZa
{
    /// <summary>
    /// Titles of the stop-loss/take-profit windows.
    /// </summary>
    public class SlTpString
    {
        public class SlString
        {
            public const string tpAutoSendConfirm = "止盈自动发单确认";
        }
    }
}
