namespace ZendeVo
{
    public class ClientMethod
    {
        /// <summary>
        /// The client's data-sorting timer; the window's shutdown steps stop it.
        /// </summary>
        public static System.Timers.Timer JqbShuJuPaiXu = new System.Timers.Timer();
    }
}
