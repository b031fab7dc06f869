using System.Collections.Generic;
using System.Linq;
using SolbeTix;
using ObrivexOrder;

namespace Tests.EldeLio
{
    /// <summary>Builds the model input from closes (open = close, high = close + 1, low = close - 1), one bar a minute.</summary>
    public static class Bars
    {
        public static InputClassForDll Input(IEnumerable<float> closes, bool newBar = true, int label = 800200)
        {
            List<ObrivexHistory> bars = closes.Select((c, i) => new ObrivexHistory
            {
                mtime = 1600000000u + (uint)i * 60, mfOpen = c, mfHigh = c + 1, mfLow = c - 1, mfClose = c, mfVolume = 10, mfAmount = 10 * c
            }).ToList();
            return new InputClassForDll
            {
                Label = label, HistoryList = bars, HistoryListToday = bars, HistoryListBeforeToday = new List<ObrivexHistory>(),
                ZhouQi = 60, BuySell = new ObrivexBuySellClass(), PanKou = new BrineDorPanKou(),
                CtpZhangHaoClass = new ObrivexCtpZhangHaoClass(), NewBarBool = newBar
            };
        }

        /// <summary>40 bars down from 100, 40 up, 40 down: one upward and one downward cross of any two averages.</summary>
        public static List<float> Wave()
        {
            var c = new List<float>();
            for (int i = 0; i < 40; i++) c.Add(100 - i);
            for (int i = 0; i < 40; i++) c.Add(61 + i);
            for (int i = 0; i < 40; i++) c.Add(100 - i);
            return c;
        }
    }
}
