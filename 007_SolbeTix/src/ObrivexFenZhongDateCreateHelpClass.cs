namespace SolbeTix
{
    /// <summary>
    /// Per-label state of a bar builder: the start of the current period, or the current period
    /// count.
    /// </summary>
    public class ObrivexFenZhongDateCreateHelpClass
    {
        private uint currentDate;
        private long count;
        public int nowDaiMaInt;
        public double PriceTmp;

        public void SetCurrentDate(uint time)
        {
            currentDate = time;
        }

        public uint GetCurrentDate()
        {
            return currentDate;
        }

        public void SetAll(long count)
        {
            this.count = count;
        }

        public long getCount()
        {
            return count;
        }
    }
}
