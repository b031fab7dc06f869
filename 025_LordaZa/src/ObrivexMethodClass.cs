using System;
using System.Collections.Generic;
using ObrivexQiHuoClass;
using SolbeTix;

namespace LordaZa
{
    /// <summary>
    /// The IB data collection of Window1_Ib: tick sizes and the first book level into the newest quotes, and the
    /// 5-second real-time bars into the window's stock and futures quote paths.
    /// </summary>
    public static class ObrivexMethodClass
    {
        /// <summary>IB size ticks: 0 bid size, 3 ask size, 8 volume.</summary>
        public static void CaiJiAddTickSize(Window1 window, AxTWSLib._DTwsEvents_tickSizeEvent e)
        {
            if (Window1.jqbReportStuctsAllNewestDictionary.ContainsKey(e.id))
            {
                ObrivexReport report = Window1.jqbReportStuctsAllNewestDictionary[e.id];
                switch (e.tickType)
                {
                    case 0: report.mfBuyVolume1 = e.size; break;
                    case 3: report.mfSellVolume1 = e.size; break;
                    case 8: report.mfVolume = e.size; break;
                }
            }
            else if (Window1.jqbQihuoAllNewestDict.ContainsKey(e.id))
            {
                ObrivexQiHuo qiHuo = Window1.jqbQihuoAllNewestDict[e.id];
                switch (e.tickType)
                {
                    case 0: qiHuo.mfBuyVolume1 = e.size; break;
                    case 3: qiHuo.mfSellVolume1 = e.size; break;
                    case 8: qiHuo.mfVolume = e.size; break;
                }
            }
        }

        /// <summary>IB book rows: position 0 is the first level; side 1 bid, 0 ask; operation 2 deletes the row.</summary>
        public static void CaiJiAddMKTDepth(Window1 window, AxTWSLib._DTwsEvents_updateMktDepthEvent e)
        {
            if (e.position != 0)
            {
                return;
            }
            float price = e.operation == 2 ? 0 : (float)e.price;
            int size = e.operation == 2 ? 0 : e.size;
            if (Window1.jqbReportStuctsAllNewestDictionary.ContainsKey(e.id))
            {
                ObrivexReport report = Window1.jqbReportStuctsAllNewestDictionary[e.id];
                if (e.side == 1) { report.mfBuyPrice1 = price; report.mfBuyVolume1 = size; }
                else { report.mfSellPrice1 = price; report.mfSellVolume1 = size; }
            }
            else if (Window1.jqbQihuoAllNewestDict.ContainsKey(e.id))
            {
                ObrivexQiHuo qiHuo = Window1.jqbQihuoAllNewestDict[e.id];
                if (e.side == 1) { qiHuo.mfBuyPrice1 = price; qiHuo.mfBuyVolume1 = size; }
                else { qiHuo.mfSellPrice1 = price; qiHuo.mfSellVolume1 = size; }
            }
        }

        /// <summary>A stock's real-time bar goes the way of the relay's stock quotes.</summary>
        public static void CaiJieRealBarOneDataSaveLocal(Window1 window, List<ObrivexReport> obrivexReportList)
        {
            window.JqbGuPiaoRecedDataMainMethod(obrivexReportList);
        }

        /// <summary>A future's real-time bar goes the way of the futures quote channels.</summary>
        public static void CaiJieQiHuoRealBarOneDataSaveLocal(Window1 window, List<ObrivexQiHuoForTrans> obrivexQiHuoForTransList)
        {
            List<ObrivexQiHuo> obrivexQiHuoList = new List<ObrivexQiHuo>();
            foreach (ObrivexQiHuoForTrans obrivexQiHuoForTrans in obrivexQiHuoForTransList)
            {
                ObrivexQiHuo obrivexQiHuo = new ObrivexQiHuo();
                LorvaRia.QiHuoCopier.CopyTradeQuoteToQuote(obrivexQiHuo, obrivexQiHuoForTrans);
                obrivexQiHuoList.Add(obrivexQiHuo);
            }
            window.JqbQihuoRecevedDataMainMethod(obrivexQiHuoList, "IB");
        }

        /// <summary>The label whose bar came in last, with the time, on the status bar.</summary>
        public static void CaiJieRealBarStatusDataSaveLocal(Window1 window, string label)
        {
            window.statusBarLabelForDongTaiZiXun.Content = label + "  " + DateTime.Now.ToString();
        }
    }
}
