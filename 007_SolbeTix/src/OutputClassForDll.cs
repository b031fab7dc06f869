using System;
using System.Collections.Generic;

namespace SolbeTix
{
    /// <summary>
    /// What a formula hands back: lines to draw, texts, debug output and orders.
    /// </summary>
    [Serializable]
    public class OutputClassForDll
    {
        public List<List<float>> QuXianList;
        public List<float> ChuiZhiXianList;
        public List<float> ShuiPingXianList;
        public List<float> JuXingList;
        public List<float> PointList;
        public List<string> TextBlockListOut;
        public string DebugStringOut;
        public List<ObrivexOrderClass> ObrivexOrderList;
    }
}
