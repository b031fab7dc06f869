using System;

namespace LordaZa
{
    /// <summary>
    /// One product of the quote tree (a row of its category lists, saved with the window state): its label, its name on
    /// the TWS feed, its Yahoo and IB codes (the IB code is "symbol currency"), security type, exchange, currency and
    /// category, as the label dialog edits them.
    /// </summary>
    [Serializable]
    public class TreeViewLabelAndNameClass
    {
        public int Label { get; set; }
        public string TWS { get; set; }
        public string Yahoo { get; set; }
        public string Ib { get; set; }
        public string MySecType { get; set; }
        public string ExChange { get; set; }
        public string Currency { get; set; }
        public string LeiType { get; set; }
    }
}
