/*
 * Keeps three unsigned numbers as plain get/set properties that raise no change events, so a bound
 * view does not see later edits.
 */
namespace ObservableClass
{
    public class JqbXianShouHelpClass
    {
        uint qianTime;
        public uint QianTime
        {
            get { return qianTime; }
            set { qianTime = value; }
        }

        /// <summary>
        /// Unsigned, so a difference such as 3u - 5u wraps to 4294967294 instead of going negative.
        /// </summary>
        uint qianVolume;
        public uint QianVolume
        {
            get { return qianVolume; }
            set { qianVolume = value; }
        }

        uint nowXianshou;
        public uint NowXianshou
        {
            get { return nowXianshou; }
            set { nowXianshou = value; }
        }
    }
}
