using System;

namespace SolbeTix
{
    /// <summary>
    /// A finished bar handed on with its label.
    /// </summary>
    [Serializable]
    public class ObrivexHistoryGuoDu
    {
        public uint mtime;
        public Single mfOpen;
        public Single mfHigh;
        public Single mfLow;
        public Single mfClose;
        public Single mfVolume;
        public Single mfAmount;
        public int mlabel;
    }
}
