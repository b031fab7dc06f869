using System.Threading;

namespace LordaZa
{
    /// <summary>
    /// Waits the SQLite journal needs between creating a file and its table.
    /// </summary>
    public class BaseForm
    {
        public static void ThreadSleep(int millisecondsTimeout)
        {
            Thread.Sleep(millisecondsTimeout);
        }
    }
}
