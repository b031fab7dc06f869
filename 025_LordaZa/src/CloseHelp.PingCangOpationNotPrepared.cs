namespace LordaZa
{
    public partial class CloseHelp
    {
        /// <summary>
        /// True when a close cannot be sent: no contract, no price or no volume.
        /// </summary>
        private static bool PingCangOpationNotPrepared(string jiaoYiCode, double priceForClose, int vol)
        {
            return string.IsNullOrEmpty(jiaoYiCode) || priceForClose <= 0 || vol <= 0;
        }
    }
}
