using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SolbeTix;
using ObrivexOrder;
using Xunit;

namespace Tests.JqbZhiBiaoNeiZhiZhuTu
{
    /// <summary>
    /// Bars for the indicator plug-ins, and a run the way the host makes one (create the class by
    /// reflection, call it through InterfaceForDll).
    /// </summary>
    public static class IndicatorBars
    {
        /// <summary>Bar 0 starts at 9:25 (UTC+8); close 15..25 in a saw (C = 20 + (7i mod 11) - 5),
        /// open C + (3i mod 5) - 2, high max(O,C) + 1 + i mod 2, low min(O,C) - 1 (- 1 more every
        /// third bar), volume 10(i+1), amount 100 x volume x (H+L)/2, so a stock's AVL is (H+L)/2.</summary>
        public static InputClassForDll Input(int count)
        {
            var bars = new List<ObrivexHistory>();
            for (int i = 0; i < count; i++)
            {
                float c = 20 + (i * 7) % 11 - 5, o = c + (i * 3) % 5 - 2;
                float h = Math.Max(o, c) + 1 + i % 2, l = Math.Min(o, c) - 1 - (i % 3 == 0 ? 1 : 0);
                bars.Add(Bar(i, o, h, l, c));
            }
            return Wrap(bars);
        }

        public static InputClassForDll Flat(int count, float price)
        {
            return Wrap(Enumerable.Range(0, count).Select(i => Bar(i, price, price, price, price)).ToList());
        }

        static ObrivexHistory Bar(int i, float o, float h, float l, float c)
        {
            float v = 10 * (i + 1);
            return new ObrivexHistory { mtime = 1600046700u + (uint)i * 60, mfOpen = o, mfHigh = h, mfLow = l, mfClose = c, mfVolume = v, mfAmount = v * 100 * (h + l) / 2 };
        }

        static InputClassForDll Wrap(List<ObrivexHistory> bars)
        {
            return new InputClassForDll
            {
                Label = 600000, HistoryList = bars, HistoryListToday = bars, HistoryListBeforeToday = new List<ObrivexHistory>(),
                ZhouQi = 60, BuySell = new ObrivexBuySellClass(), PanKou = new BrineDorPanKou(),
                CtpZhangHaoClass = new ObrivexCtpZhangHaoClass(), NewBarBool = true
            };
        }

        public static OutputClassForDll Run(Assembly plugin, string className, InputClassForDll input)
        {
            Type type = plugin.GetTypes().Single(t => t.Name == className);
            return ((InterfaceForDll)Activator.CreateInstance(type)).ZhiBiao指标(input);
        }

        /// <summary>"Q0".."Q5": the drawn curves in order; "J": the bars list; "P": the points list.</summary>
        public static List<float> Line(OutputClassForDll output, string line)
        {
            if (line == "J") return output.JuXingList;
            if (line == "P") return output.PointList;
            return output.QuXianList[line[1] - '0'];
        }

        public static void Near(double expected, double actual)
        {
            Assert.Equal(expected, actual, 1e-4 * Math.Abs(expected) + 1e-6);
        }
    }
}
