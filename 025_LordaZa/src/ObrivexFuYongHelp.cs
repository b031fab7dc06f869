using System;
using System.Collections.Generic;
using LorvaRia;
using ObrivexQiHuoClass;
using SolbeTix;

namespace LordaZa
{
    /// <summary>
    /// CTP 行情通道的深度行情 -> 窗口的期货报价 (ObrivexQiHuo), 与中转服务器推送的期货报价走同一条路: 更新最新报价字典, 画分钟图.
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
        /// 生成报价并交给窗口: 在接收数据锁内更新最新期货报价, 再在界面线程上画分钟图. tongDao 为通道号("1"/"2"), 记在出错日志里.
        /// </summary>
        public static void ShengChengAndShengChanCallBacks(Window1 window, CThostFtdcDepthMarketDataField depthMarketData, string tongDao)
        {
            try
            {
                List<ObrivexQiHuo> obrivexQiHuoList = new List<ObrivexQiHuo> { ShengCheng(depthMarketData) };
                lock (Window1.jqbLockForRecData)
                {
                    Window1.JqbQihuoAllNewestDictGenXin(obrivexQiHuoList);
                }
                // CTP 的回调不在界面线程上, 画图交给界面线程.
                Window1.m_Context.Post(state => window.JqbTuXin15MinuteGengxin(QiHuoCopier.ObrivexListToDict(obrivexQiHuoList)), null);
            }
            catch (Exception ex)
            {
                LogHelp.LogError("CTP通道" + tongDao + ": " + ex.ToString());
            }
        }
    }
}
