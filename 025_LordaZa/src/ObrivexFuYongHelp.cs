using System;
using LorvaRia;
using ObrivexQiHuoClass;
using SolbeTix;

namespace LordaZa
{
    /// <summary>
    /// CTP 行情通道的深度行情 -> 窗口的期货报价 (ObrivexQiHuo), 交给窗口的 CTP 行情入口.
    /// </summary>
    public class ObrivexFuYongHelp
    {
        /// <summary>
        /// 生成报价: 合约代码 -> 品种标签, 更新时间(HH:mm:ss) -> 当天的毫秒数, 最新价/成交量/买一/卖一.
        /// </summary>
        public static ObrivexQiHuo ShengCheng(CThostFtdcDepthMarketDataField depthMarketData)
        {
            ObrivexQiHuo obrivexQiHuo = new ObrivexQiHuo();
            obrivexQiHuo.mlabel = ObrivexGetLabelAndName.ObrivexGetLabelForInstrumIdCtp(depthMarketData.InstrumentID);
            TimeSpan updateTime;
            if (TimeSpan.TryParse(depthMarketData.UpdateTime, out updateTime))
            {
                obrivexQiHuo.mtime = (uint)updateTime.TotalMilliseconds;
            }
            obrivexQiHuo.mfNewPrice = (float)depthMarketData.LastPrice;
            obrivexQiHuo.mfVolume = depthMarketData.Volume;
            obrivexQiHuo.mfBuyPrice1 = (float)depthMarketData.BidPrice1;
            obrivexQiHuo.mfBuyVolume1 = depthMarketData.BidVolume1;
            obrivexQiHuo.mfSellPrice1 = (float)depthMarketData.AskPrice1;
            obrivexQiHuo.mfSellVolume1 = depthMarketData.AskVolume1;
            return obrivexQiHuo;
        }

        /// <summary>
        /// 生成报价并交给窗口的 CTP 行情入口 (JqbCtpRecMarketData), tongDao 为通道号("1"/"2").
        /// </summary>
        public static void ShengChengAndShengChanCallBacks(Window1 window, CThostFtdcDepthMarketDataField depthMarketData, string tongDao)
        {
            window.JqbCtpRecMarketData(ShengCheng(depthMarketData), tongDao);
        }
    }
}
