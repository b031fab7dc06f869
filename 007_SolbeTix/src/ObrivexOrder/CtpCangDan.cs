namespace ObrivexOrder
{
    /// <summary>
    /// A position row (仓单) of one instrument and direction ("买" or "卖").
    /// </summary>
    [System.Serializable]
    public class CtpCangDan
    {
        public string InstrumentID;
        public string Direction;
        public int Position;
        public int YdPosition;
        public int OpenVolume;
        public int DongJieVol;
        public float ChiChangJunJia;
    }
}
