using System;
using System.Collections.Generic;
using ObrivexOrder;

namespace SolbeTix
{
    /// <summary>
    /// What the client hands a formula on each call.
    /// </summary>
    [Serializable]
    public class InputClassForDll
    {
        public int Label;
        public List<ObrivexHistory> HistoryList;
        public List<ObrivexHistory> HistoryListToday;
        public List<ObrivexHistory> HistoryListBeforeToday;
        public uint ZhouQi;
        public ObrivexBuySellClass BuySell;
        public BrineDorPanKou PanKou;
        public ObrivexCtpZhangHaoClass CtpZhangHaoClass;
        public bool NewBarBool;
    }
}
