/*
 * Draws trade marks on chart canvases and keeps them in the static lineDict, grouped under a
 * sender-and-instrument key, so they can be redrawn or removed later. For each trade it places a
 * triangle arrow at the trade price and a wide marker arrow near the bar that matches the trade
 * time. It also adds a volume label and, for closing trades, one line back to each opening trade
 * the close refers to. ShowInit/TuXingInit, TradeShowInsertDelOrUpdate and Clear post their work
 * to the supplied SynchronizationContext. OrderWaitingShowRedrawSome instead removes the pair's
 * old shapes and redraws on the caller's thread. Every drawing path goes through OrderWaitingShow,
 * which picks the indicator label, then TradeInfoDraw, which finds the bar index through
 * ObrivexGetArrowBaseData and builds the shapes; after drawing, position detail records are
 * matched back to their opening trades by open date, trade id and direction, and those trades'
 * prices are updated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using SolbeTix;
using System.Windows.Shapes;
using System.Windows.Media.Animation;
using System.Threading;

namespace LordaZa
{
    /// <summary>
    /// 交易相关的展现
    /// 确认：开仓代码，平仓代码
    /// 1.开仓箭头方向：多，向上箭头；空，向下箭头
    /// 2.开仓价格线：开始的点开始x坐标，结束点picwidth，y坐标成交价格对应的点
    /// 3.开仓线来源于指令，可以使用四种线，灰色的点划，红色实线，绿色实线，橙色虚线，这种注记，使用注记控件实现
    /// 4.平仓类型与线-四个类型，一般平仓黑色的线，强平，止损，止赢，在线上显示标注， 开仓是红绿，这里黑色，然后标注，标注时最好一起标注，原来的方法，一起调用，标注堆在一起了
    /// 5.开仓，主图开仓位置出现，intervalHistory表大量表左上角有调整平仓的，怎样调整到当前水平位置，DrawGraph(list, _width, _lineWidth, _minHeight, _rowDefHeight);在kchartshow中
    /// 5.1平仓线的触发时间始终是交易时间，画图，可以选择某一个点开始的，开仓点是带x坐标的，开仓线，hour volume
    /// 6.交易线的端点
    /// 7.文字标注，--平仓时的注记
    /// TradeShow
    /// 反向开仓时，成对的开仓成交确认，唯一键为tradeId+direction
    /// 被平掉的仓位删除
    /// CloseVolume，持久化记录还剩余多少
    /// 成交有3个部分，日内、当途、自动转成交，自动转的成交量大于当途的成交量。
    /// 成交回报更新tradeShow，带情况进行更新(暂时定义从trade.trade中分析)，遍历TradeDictExtend，从openDate,tradeid,direction寻找同一交易
    /// 持仓从PositionDetailDictExtend，更新price,volume,CloseVolume
    /// </summary>
    public class TradeShow
    {
        /// <summary>
        /// Entries are created lazily in TradeInfoDraw, each bound to the canvas seen when it was
        /// first created, and they are removed by ClearSome or Clear. The dictionary has no locking
        /// of its own; the posting entry points read and write it only inside callbacks that run on
        /// the context they are given.
        /// </summary>
        public static Dictionary<string, ObrivexLineDictHelpForTrade<string, Line>> lineDict = new Dictionary<string, ObrivexLineDictHelpForTrade<string, Line>>();//sender+instrumentId为key，成交成对的，带各类线
        /// <summary>
        /// Stroke thickness given to every open-to-close line built by GetLineForLianXian.
        /// </summary>
        static double strokeThinkness = 1;//线的粗细
        /// <summary>
        /// Fraction of the canvas ActualHeight used as the gap between a bar's low or high and the
        /// wide marker arrow in ObrivexGetArrowForZhiLin. On a canvas 400 pixels high the gap is
        /// 400 × 0.05 = 20.
        /// </summary>
        static float juLiBiLiForZhiLinArrow = 0.05f;//为止损格外做标注时，标注对于最低与最高值的距离比例

        static System.Windows.Media.Brush brushForOrder = Window1.JqbBrushForDown;
        /// <summary>
        /// Stroke for buy-direction arrows, for open-to-close lines where the price moved in the
        /// position's favour, and the default colour in UpdateKey.
        /// </summary>
        static System.Windows.Media.Brush brushForArrowUp = System.Windows.Media.Brushes.DarkRed;//箭头方向
        /// <summary>
        /// Stroke for sell-direction arrows and for open-to-close lines that did not gain, which
        /// includes a close at exactly the opening price.
        /// </summary>
        static System.Windows.Media.Brush brushForArrowDown = Window1.JqbBrushForDown;//箭头方向
        /// <summary>
        /// Mark colour of the wide arrow for every non-opening trade, and the colour UpdateKey
        /// gives a position whose volume has reached zero.
        /// </summary>
        static System.Windows.Media.Brush brushForClose = System.Windows.Media.Brushes.Gray;//箭头方向
        /// <summary>
        /// Colour UpdateKey gives a position that still holds volume but has part of it closed.
        /// </summary>
        static System.Windows.Media.Brush brushForArrowPriceTradeSome = System.Windows.Media.Brushes.DarkBlue;//箭头的拐点
        #region 初始化交易线 ShowInit
        /// <summary>
        /// 初始化交易线
        /// </summary>
        /// <param name="obrivexCtpTradeDict"></param>
        /// <param name="userId"></param>
        /// <param name="canvasDict"></param>
        /// <param name="kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp"></param>
        /// <param name="kDanYuanScanleYHeightDict"></param>
        /// <param name="kDanYuanWidthDict"></param>
        /// <param name="obrivexZhiBiaoMoXingInfoDictForMoXingNeiZhi"></param>
        /// <param name="obrivexZhiBiaoMoXingInfoDictForMoXingDiy"></param>
        /// <param name="m_Context"></param>
        public static void ShowInit(Dictionary<string, ObrivexCtpTradeHelp> obrivexCtpTradeDict, string userId, Dictionary<string, List<Canvas>> canvasDict,
            Dictionary<string, List<List<float>>> kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp,
            Dictionary<string, List<float>> kDanYuanScanleYHeightDict, Dictionary<string, double> kDanYuanWidthDict,
            Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>> obrivexZhiBiaoMoXingInfoDictForMoXingNeiZhi,
            Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>> obrivexZhiBiaoMoXingInfoDictForMoXingDiy,
            SynchronizationContext m_Context,
            Dictionary<string, List<string>> rowDefStatueDictOfListHelp,
            Dictionary<string, List<ObrivexHistory>> obrivexHistoryDateOfShowForRectsDateDict,
            Dictionary<string, int> obrivexPeriodForNSecondDict,
            Dictionary<string, int> obrivexPeriodforMinuteMulDict,
            Dictionary<string, int> obrivexPeriodForDayMulDict)
        {
            // Nothing is drawn for a user not found in obrivexCtpTradeDict. Otherwise the same
            // lookup is repeated to pull that user's trade dictionary, close-source dictionary and
            // position-detail dictionary, which are the data TuXingInit draws from.
            if (ObrivexCommonMethodClass.ObrivexJudgeUserIdIsInCtpTradeDict(obrivexCtpTradeDict, userId))
            {
                // This call returns as soon as TuXingInit has posted its callback; the shapes
                // appear later, when the context runs it.
                TuXingInit(ObrivexCommonMethodClass.ObrivexGetObrivexCtpTradeHelp(obrivexCtpTradeDict, userId).tradeDictForShow, ObrivexCommonMethodClass.ObrivexGetObrivexCtpTradeHelp(obrivexCtpTradeDict, userId).closeSourceDict, ObrivexCommonMethodClass.ObrivexGetObrivexCtpTradeHelp(obrivexCtpTradeDict, userId).positionDetailDictExtend, canvasDict,
                    kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp,
                    kDanYuanScanleYHeightDict, kDanYuanWidthDict,
                    obrivexZhiBiaoMoXingInfoDictForMoXingNeiZhi,
                    obrivexZhiBiaoMoXingInfoDictForMoXingDiy,
                    m_Context, rowDefStatueDictOfListHelp,
                    obrivexHistoryDateOfShowForRectsDateDict,
                    obrivexPeriodForNSecondDict,
                    obrivexPeriodforMinuteMulDict,
                    obrivexPeriodForDayMulDict);
            }
        }
        /// <summary>
        /// 初始化的时候，未考虑多账户
        /// </summary>
        /// <param name="tradeDictForShow"></param>
        /// <param name="closeSourceDict"></param>
        /// <param name="positionDetailDictExtend"></param>
        /// <param name="canvasDict"></param>
        /// <param name="kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp"></param>
        /// <param name="kDanYuanScanleYHeightDict"></param>
        /// <param name="kDanYuanWidthDict"></param>
        /// <param name="obrivexZhiBiaoMoXingInfoDictForMoXingNeiZhi"></param>
        /// <param name="obrivexZhiBiaoMoXingInfoDictForMoXingDiy"></param>
        /// <param name="m_Context"></param>
        /// <param name="rowDefStatueDictOfListHelp"></param>
        /// <param name="obrivexHistoryDateOfShowForRectsDateDict"></param>
        /// <param name="obrivexPeriodForNSecondDict"></param>
        /// <param name="obrivexPeriodforMinuteMulDict"></param>
        /// <param name="obrivexPeriodForDayMulDict"></param>
        public static void TuXingInit(Dictionary<string, Dictionary<string, CThostFtdcTradeFieldExtend>> tradeDictForShow,
            Dictionary<string, Dictionary<string, List<string>>> closeSourceDict,
            Dictionary<string, CThostFtdcInvestorPositionDetailFieldExtend> positionDetailDictExtend,
            Dictionary<string, List<Canvas>> canvasDict,
            Dictionary<string, List<List<float>>> kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp,
            Dictionary<string, List<float>> kDanYuanScanleYHeightDict, Dictionary<string, double> kDanYuanWidthDict,
            Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>> obrivexZhiBiaoMoXingInfoDictForMoXingNeiZhi,
            Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>> obrivexZhiBiaoMoXingInfoDictForMoXingDiy,
            SynchronizationContext m_Context, Dictionary<string, List<string>> rowDefStatueDictOfListHelp, Dictionary<string, List<ObrivexHistory>> obrivexHistoryDateOfShowForRectsDateDict, Dictionary<string, int> obrivexPeriodForNSecondDict, Dictionary<string, int> obrivexPeriodforMinuteMulDict, Dictionary<string, int> obrivexPeriodForDayMulDict)
        {
            // The outer try only guards building and posting the callback; a null m_Context, for
            // example, makes Post throw and is logged here. Errors during drawing happen later on
            // the context's thread and never reach this frame, which is why the callback has its
            // own try.
            try
            {
                // The lambda captures the dictionary parameters, which are references, so drawing
                // sees their contents as they stand when the callback runs, not when it was
                // posted.
                System.Threading.SendOrPostCallback d = new SendOrPostCallback(
                    (object state) =>
                    {
                        // Any failure while drawing is logged and swallowed, so one bad record
                        // does not take down the context's message loop.
                        try
                        {
                            OrderWaitingShowAll(tradeDictForShow, closeSourceDict, positionDetailDictExtend,
                                canvasDict, kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp, kDanYuanScanleYHeightDict, kDanYuanWidthDict,
                                rowDefStatueDictOfListHelp, obrivexHistoryDateOfShowForRectsDateDict, obrivexPeriodForNSecondDict, obrivexPeriodforMinuteMulDict, obrivexPeriodForDayMulDict);
                        }
                        catch (Exception ex)
                        {
                            ObrivexLogHelp.ObrivexLogForException(Convert.ToString(ex));
                        }
                    }
                );

                SynchronizationContext threadContextForUpdate = m_Context;
                // Post queues the callback and returns without waiting, so callers cannot assume
                // any line exists when TuXingInit returns.
                threadContextForUpdate.Post(d, null);
            }
            catch (Exception ex)
            {
                ObrivexLogHelp.ObrivexLogForException(Convert.ToString(ex));
            }
        }

        /// <summary>
        /// tradeDictForShow
        /// closeSourceDict
        /// 从头画交易图形
        /// </summary>
        /// <param name="tradeDictForShow"></param>
        /// <param name="closeSourceDict"></param>
        /// <param name="positionDetailDictExtend"></param>
        /// <param name="canvasDict"></param>
        /// <param name="kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp"></param>
        /// <param name="kDanYuanScanleYHeightDict"></param>
        /// <param name="kDanYuanWidthDict"></param>
        /// <param name="rowDefStatueDictOfListHelp"></param>
        /// <param name="obrivexHistoryDateOfShowForRectsDateDict"></param>
        /// <param name="obrivexPeriodForNSecondDict"></param>
        /// <param name="obrivexPeriodforMinuteMulDict"></param>
        /// <param name="obrivexPeriodForDayMulDict"></param>
        private static void OrderWaitingShowAll(Dictionary<string, Dictionary<string, CThostFtdcTradeFieldExtend>> tradeDictForShow,
            Dictionary<string, Dictionary<string, List<string>>> closeSourceDict,
            Dictionary<string, CThostFtdcInvestorPositionDetailFieldExtend> positionDetailDictExtend,
            Dictionary<string, List<Canvas>> canvasDict,
            Dictionary<string, List<List<float>>> kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp,
            Dictionary<string, List<float>> kDanYuanScanleYHeightDict, Dictionary<string, double> kDanYuanWidthDict,
            Dictionary<string, List<string>> rowDefStatueDictOfListHelp,
            Dictionary<string, List<ObrivexHistory>> obrivexHistoryDateOfShowForRectsDateDict,
            Dictionary<string, int> obrivexPeriodForNSecondDict,
            Dictionary<string, int> obrivexPeriodforMinuteMulDict,
            Dictionary<string, int> obrivexPeriodForDayMulDict)
        {
            // A null trade dictionary or an empty high-low dictionary stops everything: no trade
            // is drawn and no position is updated. The high-low data is required because prices
            // are mapped to canvas y values through it.
            if (tradeDictForShow != null && kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp.Count > 0)
            {
                //开仓
                foreach (KeyValuePair<string, Dictionary<string, CThostFtdcTradeFieldExtend>> element in tradeDictForShow)
                {
                    // Outer keys are sender-and-instrument keys and inner keys are per-trade keys;
                    // the inner key is passed on explicitly so the shapes are registered under the
                    // same key the trade is stored under.
                    foreach (KeyValuePair<string, CThostFtdcTradeFieldExtend> element2 in element.Value)
                    {
                        CThostFtdcTradeFieldExtend trade = element2.Value;
                        // Only closing trades get a non-empty list, namely the keys of the opening
                        // trades they closed, which become connecting lines.
                        List<string> openTradeKeyList = OpenTradeKeyListGet(trade, element.Key, element2.Key, closeSourceDict);//相应开仓数据集
                        // Drawing from stored data passes false, so an opening trade's price arrow
                        // keeps the gray mark rather than taking the arrow's own brush.
                        bool updateBool = false;
                        OrderWaitingShow(trade, element2.Key, canvasDict, kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp, kDanYuanScanleYHeightDict, kDanYuanWidthDict,
                        rowDefStatueDictOfListHelp, obrivexHistoryDateOfShowForRectsDateDict,
                        obrivexPeriodForNSecondDict,
                        obrivexPeriodforMinuteMulDict,
                        obrivexPeriodForDayMulDict, updateBool, openTradeKeyList, tradeDictForShow);
                    }
                }

                //成交回报时，或者初始化时，分当日平仓与隔日平仓
                //看起来更新是一样的，根据openTradeKeyList来
                List<string> listKey = positionDetailDictExtend.Keys.ToList();
                // Keys were copied with ToList, so this loop does not enumerate the dictionary
                // itself and is not broken if the dictionary changes while positions are updated.
                foreach (string element in listKey)
                {
                    // Only positions with volume above zero go on to update the price of their
                    // opening trade.
                    PositionInfoUpdate(tradeDictForShow, positionDetailDictExtend, element);
                }
            }

        }

        /// <summary>
        /// 回报必须确认是否完整
        /// 所得开仓数据是否为空值都必须有
        /// </summary>
        /// <param name="tradeExtend">交易相应的回报消息，进行判断是开仓回报或者平仓回报，点击状态置为红色，唯一标识没有来推进委托状态的回报</param>
        /// <returns>开仓交易键集合，通过发送信息唯一标识查找</returns>
        private static List<string> OpenTradeKeyListGet(CThostFtdcTradeFieldExtend tradeExtend, string keyForSenderInstrument, string keyForTradeDict, Dictionary<string, Dictionary<string, List<string>>> closeSourceDict)
        {
            // Default result for opening trades and for closing trades without a close-source
            // record: an empty list, which means no connecting lines get drawn.
            List<string> openTradeKeyList = new List<string>();
            // Both levels must match: closeSourceDict is keyed first by sender-and-instrument and
            // then by the closing trade's key. For a close stored as trade K under pair P the
            // result is closeSourceDict[P][K]; an opening trade skips the lookup and gets the
            // empty list.
            if (tradeExtend.OffsetFlag != OffsetFlagType.Open && closeSourceDict.ContainsKey(keyForSenderInstrument) && closeSourceDict[keyForSenderInstrument].ContainsKey(keyForTradeDict))
            {
                // The stored list itself is returned, not a copy, so anything later done to it by
                // a caller is also seen in closeSourceDict.
                openTradeKeyList = closeSourceDict[keyForSenderInstrument][keyForTradeDict];
            }
            return openTradeKeyList;
        }

        /// <summary>
        /// 使用改交易合约名，更新交易线
        /// </summary>
        /// <param name="tradeDictForShow">交易数据集</param>
        /// <param name="closeSourceDict">平仓数据键集合对应的开仓数据集</param>
        /// <param name="m_Context"></param>
        /// <param name="canvasDict">画板集合</param>
        /// <param name="kDanYuanScanleYHeightDict">单根集合缩放比例</param>
        /// <param name="kDanYuanWidthDict">单根集合宽度</param>
        /// <param name="sender">发送</param>
        /// <param name="instrumentId">合约key</param>
        public static void OrderWaitingShowRedrawSome(Dictionary<string, Dictionary<string, CThostFtdcTradeFieldExtend>> tradeDictForShow, Dictionary<string, Dictionary<string, List<string>>> closeSourceDict,
            Dictionary<string, CThostFtdcInvestorPositionDetailFieldExtend> positionDetailDictExtend,
            Dictionary<string, List<Canvas>> canvasDict,
            Dictionary<string, List<List<float>>> kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp,
            Dictionary<string, List<float>> kDanYuanScanleYHeightDict, Dictionary<string, double> kDanYuanWidthDict,
            string sender, string instrumentId, SynchronizationContext m_Context,
            Dictionary<string, List<string>> rowDefStatueDictOfListHelp,
            Dictionary<string, List<ObrivexHistory>> obrivexHistoryDateOfShowForRectsDateDict,
            Dictionary<string, int> obrivexPeriodForNSecondDict,
            Dictionary<string, int> obrivexPeriodforMinuteMulDict,
            Dictionary<string, int> obrivexPeriodForDayMulDict)
        {//首先得删除已有的
            //去掉已有的trade
            ClearSome(m_Context, sender, instrumentId);
            // Old shapes for this sender and instrument were removed and their lineDict entry
            // dropped just above, so this loop rebuilds the entry from scratch and binds it to the
            // canvas the first trade resolves to. Nothing here is posted to m_Context; Canvas
            // children are changed on the calling thread.
            foreach (KeyValuePair<string, Dictionary<string, CThostFtdcTradeFieldExtend>> element in tradeDictForShow)
            {
                foreach (KeyValuePair<string, CThostFtdcTradeFieldExtend> element2 in element.Value)
                {
                    CThostFtdcTradeFieldExtend trade = element2.Value;
                    // Only trades whose own Sender and InstrumentID fields match are redrawn; the
                    // outer dictionary key is not compared, so matching goes by the record's
                    // fields.
                    if (trade.Sender == sender && trade.InstrumentID == instrumentId)
                    {
                        List<string> openTradeKeyList = OpenTradeKeyListGet(trade, element.Key, element2.Key, closeSourceDict);//相应开仓数据集
                        // false keeps opening price arrows on the gray mark, the same as in the
                        // full initial drawing.
                        bool updateBool = false;
                        OrderWaitingShow(trade, element2.Key, canvasDict, kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp, kDanYuanScanleYHeightDict, kDanYuanWidthDict,
                       rowDefStatueDictOfListHelp, obrivexHistoryDateOfShowForRectsDateDict,
                       obrivexPeriodForNSecondDict,
                       obrivexPeriodforMinuteMulDict,
                       obrivexPeriodForDayMulDict, updateBool, openTradeKeyList, tradeDictForShow);
                    }
                }
            }
            // Copy of the keys so the loop below does not enumerate the position dictionary
            // directly.
            List<string> listKey = positionDetailDictExtend.Keys.ToList();
            foreach (string element in listKey)
            {
                // Positions of other senders or instruments are left alone; matching ones with
                // positive volume update the price of their opening trade.
                if (positionDetailDictExtend[element].Sender == sender && positionDetailDictExtend[element].InstrumentID == instrumentId)
                {
                    PositionInfoUpdate(tradeDictForShow, positionDetailDictExtend, element);
                }
            }
        }

        /// <summary>
        /// 成交回报时，在界面线程上插入或更新交易线，平仓时同时更新持仓数据
        /// </summary>
        /// <param name="tradeExtend">成交数据</param>
        /// <param name="openTradeKeyList">平仓时对应的开仓交易键集合</param>
        /// <param name="closeAllBool"></param>
        /// <param name="tradeDictForShow">交易数据集</param>
        /// <param name="positionDetailDictExtend">持仓数据集</param>
        /// <param name="canvasDict">画布集合</param>
        /// <param name="kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp"></param>
        /// <param name="kDanYuanScanleYHeightDict"></param>
        /// <param name="kDanYuanWidthDict"></param>
        /// <param name="m_Context">上下文</param>
        /// <param name="rowDefStatueDictOfListHelp"></param>
        /// <param name="obrivexHistoryDateOfShowForRectsDateDict"></param>
        /// <param name="obrivexPeriodForNSecondDict"></param>
        /// <param name="obrivexPeriodforMinuteMulDict"></param>
        /// <param name="obrivexPeriodForDayMulDict"></param>
        public static void TradeShowInsertDelOrUpdate(CThostFtdcTradeFieldExtend tradeExtend, List<string> openTradeKeyList, bool closeAllBool,
            Dictionary<string, Dictionary<string, CThostFtdcTradeFieldExtend>> tradeDictForShow,
            Dictionary<string, CThostFtdcInvestorPositionDetailFieldExtend> positionDetailDictExtend,
            Dictionary<string, List<Canvas>> canvasDict,
            Dictionary<string, List<List<float>>> kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp,
            Dictionary<string, List<float>> kDanYuanScanleYHeightDict, Dictionary<string, double> kDanYuanWidthDict,
            SynchronizationContext m_Context,
            Dictionary<string, List<string>> rowDefStatueDictOfListHelp,
            Dictionary<string, List<ObrivexHistory>> obrivexHistoryDateOfShowForRectsDateDict,
            Dictionary<string, int> obrivexPeriodForNSecondDict,
            Dictionary<string, int> obrivexPeriodforMinuteMulDict,
            Dictionary<string, int> obrivexPeriodForDayMulDict)
        {
            // Same posting pattern as TuXingInit: the outer try covers building and posting the
            // callback, the inner one covers the drawing and position updates that run later on
            // the context's thread.
            try
            {
                System.Threading.SendOrPostCallback d = new SendOrPostCallback(
                    (object state) =>
                    {
                        try
                        {
                            // A trade with an empty order system id is ignored entirely; a null
                            // OrderSysID throws inside the callback and is logged by the inner
                            // catch.
                            if (tradeExtend.OrderSysID.Length > 0)
                            {
                                // true marks a live trade report: if the trade opens a position,
                                // its price arrow takes the arrow's own brush as mark instead of
                                // gray, which sets it apart from trades drawn from stored data.
                                bool updateBool = true;
                                // This overload builds the registry key from the trade through
                                // ObrivexGetKeyForTrade(trade) instead of taking a key from a
                                // stored dictionary.
                                OrderWaitingShow(tradeExtend, canvasDict, kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp, kDanYuanScanleYHeightDict, kDanYuanWidthDict,
                                    rowDefStatueDictOfListHelp, obrivexHistoryDateOfShowForRectsDateDict,
                                    obrivexPeriodForNSecondDict,
                                    obrivexPeriodforMinuteMulDict,
                                    obrivexPeriodForDayMulDict, updateBool, openTradeKeyList, tradeDictForShow);
                                // Only closing trades touch positions, and only those named in
                                // openTradeKeyList. Every key must exist in
                                // positionDetailDictExtend; a missing one throws, is logged, and
                                // the remaining keys are not processed.
                                if (tradeExtend.OffsetFlag != OffsetFlagType.Open)
                                {
                                    PositionInfoUpdate(tradeDictForShow, positionDetailDictExtend, openTradeKeyList, tradeExtend.Sender, tradeExtend.InstrumentID);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            ObrivexLogHelp.ObrivexLogForException(Convert.ToString(ex));
                        }
                    }
                );

                SynchronizationContext threadContextForUpdate = m_Context;
                threadContextForUpdate.Post(d, null);
            }
            catch (Exception ex)
            {
                ObrivexLogHelp.ObrivexLogForException(Convert.ToString(ex));
            }
        }
        #endregion

        #region 绘制
        #region 开仓平仓连线集合 GetLineListLianXian
        /// <summary>
        /// 关联指标有数据时，获取开仓与平仓之间的连线集合
        /// </summary>
        /// <param name="tradeExtend">平仓数据</param>
        /// <param name="openTradeKeyList">开仓数据键集</param>
        /// <param name="tradeDictForShow">交易数据集</param>
        /// <param name="canvasDict">画布集</param>
        /// <param name="kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp">关联指标最高最低集合</param>
        /// <param name="kDanYuanScanleYHeightDict">缩放比例集</param>
        /// <param name="kDanYuanWidthDict">宽度集合</param>
        /// <param name="rowDefStatueDictOfListHelp">周期集</param>
        /// <param name="obrivexHistoryDateOfShowForRectsDateDict">序列化数据集</param>
        /// <param name="obrivexPeriodForNSecondDict">周期秒集</param>
        /// <param name="obrivexPeriodforMinuteMulDict">周期分钟</param>
        /// <param name="obrivexPeriodForDayMulDict">周期日</param>
        /// <param name="indexForOpen">成交对应的指标x坐标</param>
        /// <param name="labelForTuXing">指标key</param>
        /// <returns></returns>
        private static List<Line> GetLineListLianXian(CThostFtdcTradeFieldExtend tradeExtend, List<string> openTradeKeyList,
            Dictionary<string, Dictionary<string, CThostFtdcTradeFieldExtend>> tradeDictForShow,
            Dictionary<string, List<Canvas>> canvasDict,
            Dictionary<string, List<List<float>>> kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp,
            Dictionary<string, List<float>> kDanYuanScanleYHeightDict, Dictionary<string, double> kDanYuanWidthDict,
            Dictionary<string, List<string>> rowDefStatueDictOfListHelp,
            Dictionary<string, List<ObrivexHistory>> obrivexHistoryDateOfShowForRectsDateDict,
            Dictionary<string, int> obrivexPeriodForNSecondDict,
            Dictionary<string, int> obrivexPeriodforMinuteMulDict,
            Dictionary<string, int> obrivexPeriodForDayMulDict, int indexForOpen, string labelForTuXing)
        {
            // Stays empty when the label has no high-low data, so a chart without that data gets
            // no connecting lines.
            List<Line> lineListForLianXian = new List<Line>();
            if (kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp.ContainsKey(labelForTuXing) && kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp[labelForTuXing].Count > 0)
            {
                // The first canvas registered for the label is used, the same one TradeInfoDraw
                // draws the arrows on.
                Canvas canvas = canvasDict[labelForTuXing][0];
                // indexForOpen here carries the bar index of the trade being drawn, and
                // LineLianXianCreate uses it as the closing end of every line it builds.
                lineListForLianXian = LineLianXianCreate(openTradeKeyList, tradeExtend, tradeDictForShow, kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp,
                    kDanYuanScanleYHeightDict, kDanYuanWidthDict, labelForTuXing, canvas, indexForOpen, rowDefStatueDictOfListHelp, obrivexHistoryDateOfShowForRectsDateDict,
                    obrivexPeriodForNSecondDict, obrivexPeriodforMinuteMulDict, obrivexPeriodForDayMulDict);
            }
            return lineListForLianXian;
        }
        #endregion

        #region 调用 TuXingInit方法，绘制交易线
        /// <summary>
        /// 以成交数据生成的键绘制交易线
        /// </summary>
        /// <param name="trade">交易数据</param>
        /// <param name="canvasDict">关联画布的集合</param>
        /// <param name="kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp">关联指标最高最低集合</param>
        /// <param name="kDanYuanScanleYHeightDict">关联指标缩放比例</param>
        /// <param name="kDanYuanWidthDict">关联指标宽度</param>
        /// <param name="rowDefStatueDictOfListHelp">获取关联指标周期</param>
        /// <param name="obrivexHistoryDateOfShowForRectsDateDict">关联指标序列化数据</param>
        /// <param name="obrivexPeriodForNSecondDict"></param>
        /// <param name="obrivexPeriodforMinuteMulDict"></param>
        /// <param name="obrivexPeriodForDayMulDict"></param>
        /// <param name="updateBool">是否更新</param>
        /// <param name="openTradeKeyList">平仓时，开仓交易集</param>
        /// <param name="tradeDictForShow">交易数据集</param>
        private static void OrderWaitingShow(CThostFtdcTradeFieldExtend trade,
            Dictionary<string, List<Canvas>> canvasDict,
            Dictionary<string, List<List<float>>> kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp,
            Dictionary<string, List<float>> kDanYuanScanleYHeightDict, Dictionary<string, double> kDanYuanWidthDict,
            Dictionary<string, List<string>> rowDefStatueDictOfListHelp,
            Dictionary<string, List<ObrivexHistory>> obrivexHistoryDateOfShowForRectsDateDict,
            Dictionary<string, int> obrivexPeriodForNSecondDict,
            Dictionary<string, int> obrivexPeriodforMinuteMulDict,
            Dictionary<string, int> obrivexPeriodForDayMulDict,
            bool updateBool, List<string> openTradeKeyList, Dictionary<string, Dictionary<string, CThostFtdcTradeFieldExtend>> tradeDictForShow)
        {
            // Used for live trade reports, where no stored dictionary key is at hand; the key is
            // built from the trade by ObrivexGetKeyForTrade and then the keyed overload does the
            // work.
            OrderWaitingShow(trade, ObrivexCommonMethodClass.ObrivexGetKeyForTrade(trade), canvasDict, kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp, kDanYuanScanleYHeightDict, kDanYuanWidthDict,
                rowDefStatueDictOfListHelp, obrivexHistoryDateOfShowForRectsDateDict,
                obrivexPeriodForNSecondDict,
                obrivexPeriodforMinuteMulDict,
                obrivexPeriodForDayMulDict, updateBool, openTradeKeyList, tradeDictForShow);
        }

        /// <summary>
        /// 从tradeDictForShow中：执行交易线绘制操作
        /// 先确定交易跟随的指标，有模型配置时取模型对应的指标，否则取默认指标
        /// </summary>
        /// <param name="trade">交易数据</param>
        /// <param name="keyForOrder">交易键</param>
        /// <param name="canvasDict">关联画布的集合</param>
        /// <param name="kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp">关联指标最高最低集合</param>
        /// <param name="kDanYuanScanleYHeightDict">关联指标缩放比例</param>
        /// <param name="kDanYuanWidthDict">关联指标宽度</param>
        /// <param name="rowDefStatueDictOfListHelp">获取关联指标周期</param>
        /// <param name="obrivexHistoryDateOfShowForRectsDateDict">关联指标序列化数据</param>
        /// <param name="obrivexPeriodForNSecondDict"></param>
        /// <param name="obrivexPeriodforMinuteMulDict"></param>
        /// <param name="obrivexPeriodForDayMulDict"></param>
        /// <param name="updateBool">是否更新</param>
        /// <param name="openTradeKeyList">平仓时，开仓交易集</param>
        /// <param name="tradeDictForShow">交易数据集</param>
        private static void OrderWaitingShow(CThostFtdcTradeFieldExtend trade, string keyForOrder,
            Dictionary<string, List<Canvas>> canvasDict,
            Dictionary<string, List<List<float>>> kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp,
            Dictionary<string, List<float>> kDanYuanScanleYHeightDict, Dictionary<string, double> kDanYuanWidthDict,
            Dictionary<string, List<string>> rowDefStatueDictOfListHelp,
            Dictionary<string, List<ObrivexHistory>> obrivexHistoryDateOfShowForRectsDateDict,
            Dictionary<string, int> obrivexPeriodForNSecondDict,
            Dictionary<string, int> obrivexPeriodforMinuteMulDict,
            Dictionary<string, int> obrivexPeriodForDayMulDict,
            bool updateBool, List<string> openTradeKeyList, Dictionary<string, Dictionary<string, CThostFtdcTradeFieldExtend>> tradeDictForShow)
        {
            // Any exception while drawing one trade is logged and swallowed, so the callers' loops
            // carry on with the next trade.
            try
            {
                // With no high-low data for any label no price can be placed, so the method stops
                // before any label lookup.
                if (kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp.Count < 1)
                {
                    return;
                }
                string sender = trade.Sender;
                string instrumentId = trade.InstrumentID;
                // A sender that has a model dictionary uses the label the model gives for this
                // instrument. Without one, a default label is chosen from the canvases, the
                // high-low data and the period lists.
                Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>> moXingDict = ObrivexCommonMethodClass.ObrivexGetMoXingDict(sender);
                if (moXingDict != null)
                {
                    string labelForTuXing = ObrivexCommonMethodClass.ObrivexGetLabelForTuXing(moXingDict, sender, instrumentId);
                    // In the model branch the label must also have non-empty high-low data. If it
                    // does not, the trade is skipped; the default label is not tried as a
                    // fallback.
                    if (!string.IsNullOrEmpty(labelForTuXing) && kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp.ContainsKey(labelForTuXing) && kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp[labelForTuXing].Count > 0)
                    {
                        TradeInfoDraw(trade, keyForOrder, canvasDict, kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp, kDanYuanScanleYHeightDict, kDanYuanWidthDict,
                            rowDefStatueDictOfListHelp, obrivexHistoryDateOfShowForRectsDateDict,
                            obrivexPeriodForNSecondDict,
                            obrivexPeriodforMinuteMulDict,
                            obrivexPeriodForDayMulDict, updateBool, openTradeKeyList, tradeDictForShow, sender, instrumentId, labelForTuXing);
                    }
                }
                else
                {
                    // Here only a non-empty label is checked before drawing; TradeInfoDraw then
                    // indexes canvasDict with it directly.
                    string labelForTuXing = ObrivexCommonMethodClass.ObrivexGetLabelForTuXingDefault(canvasDict, kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp, rowDefStatueDictOfListHelp, sender, instrumentId);
                    if (!string.IsNullOrEmpty(labelForTuXing))
                    {
                        TradeInfoDraw(trade, keyForOrder, canvasDict, kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp, kDanYuanScanleYHeightDict, kDanYuanWidthDict,
                            rowDefStatueDictOfListHelp, obrivexHistoryDateOfShowForRectsDateDict,
                            obrivexPeriodForNSecondDict,
                            obrivexPeriodforMinuteMulDict,
                            obrivexPeriodForDayMulDict, updateBool, openTradeKeyList, tradeDictForShow, sender, instrumentId, labelForTuXing);
                    }
                }
            }
            catch (Exception ex)
            {
                ObrivexLogHelp.ObrivexLogForException(Convert.ToString(ex));
            }
        }

        /// <summary>
        /// 执行交易线绘制操作
        /// 初始化线集合
        /// 初始化箭头集合
        /// 分开仓，平仓(3类)，开仓分开仓线，箭头，隔夜开仓  线集合，开仓价格标注---arrowList，labelList
        /// 分历史开仓，历史平仓，/画圆圈
        /// 需要以主图交易画布为基准，参考LiChartDoWhatYouLike,设置一些参数相对主图设置参数，扩展字符画在canvas上
        /// </summary>
        /// <param name="trade">交易数据</param>
        /// <param name="keyForOrder">交易键</param>
        /// <param name="canvasDict">关联画布的集合</param>
        /// <param name="kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp">关联指标最高最低集合</param>
        /// <param name="kDanYuanScanleYHeightDict">关联指标缩放比例</param>
        /// <param name="kDanYuanWidthDict">关联指标宽度</param>
        /// <param name="rowDefStatueDictOfListHelp">获取关联指标周期</param>
        /// <param name="obrivexHistoryDateOfShowForRectsDateDict">关联指标序列化数据</param>
        /// <param name="obrivexPeriodForNSecondDict"></param>
        /// <param name="obrivexPeriodforMinuteMulDict"></param>
        /// <param name="obrivexPeriodForDayMulDict"></param>
        /// <param name="updateBool">是否更新，根本新成交回报可能以前成交或者新的，需要成交对的标示是1.以前没成交，即无就显示，
        /// 2.无以前的成交，即以前仅有轧差，则显示所有交易数据
        /// 3.全部剔除
        /// </param>
        /// <param name="openTradeKeyList">平仓时，开仓交易集</param>
        /// <param name="tradeDictForShow">交易数据集</param>
        /// <param name="sender">发送</param>
        /// <param name="instrumentId">合约</param>
        /// <param name="labelForTuXing">标注关联指标</param>
        private static void TradeInfoDraw(CThostFtdcTradeFieldExtend trade, string keyForOrder,
            Dictionary<string, List<Canvas>> canvasDict,
            Dictionary<string, List<List<float>>> kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp,
            Dictionary<string, List<float>> kDanYuanScanleYHeightDict, Dictionary<string, double> kDanYuanWidthDict,
            Dictionary<string, List<string>> rowDefStatueDictOfListHelp,
            Dictionary<string, List<ObrivexHistory>> obrivexHistoryDateOfShowForRectsDateDict,
            Dictionary<string, int> obrivexPeriodForNSecondDict,
            Dictionary<string, int> obrivexPeriodforMinuteMulDict,
            Dictionary<string, int> obrivexPeriodForDayMulDict,
            bool updateBool, List<string> openTradeKeyList, Dictionary<string, Dictionary<string, CThostFtdcTradeFieldExtend>> tradeDictForShow,
            string sender, string instrumentId, string labelForTuXing)
        {
            // canvasDict must hold a non-empty list for the label, or this indexing throws and
            // OrderWaitingShow logs it.
            Canvas canvas = canvasDict[labelForTuXing][0];
            string keyForTradeLines = ObrivexCommonMethodClass.ObrivexGetKeyForTrade(sender, instrumentId);
            // The helper is created once per sender-and-instrument key, with the canvas current at
            // that moment. Later trades for the same key reuse it even if their label resolves to
            // another canvas.
            if (!lineDict.ContainsKey(keyForTradeLines))
            {
                lineDict.Add(keyForTradeLines, new ObrivexLineDictHelpForTrade<string, Line>(canvas));
            }
            // index and obrivexHistoryList are filled by ObrivexGetArrowForPrice and then reused
            // by the marker arrow and the connecting lines, so the price arrow has to be built
            // first.
            int index = -1;
            List<ObrivexHistory> obrivexHistoryList;
            // index stays -1 when the trade time matches no shown bar; the arrow then comes back
            // with none of its type, position or colour set, but it is still stored.
            Arrow arrowForOpenPrice = ObrivexGetArrowForPrice(kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp, kDanYuanScanleYHeightDict, kDanYuanWidthDict, rowDefStatueDictOfListHelp, obrivexHistoryDateOfShowForRectsDateDict, obrivexPeriodForNSecondDict, obrivexPeriodforMinuteMulDict, obrivexPeriodForDayMulDict, trade, labelForTuXing, canvas, out index, out obrivexHistoryList, updateBool);
            // The wide arrow sits at the bar centre, offset from the bar's low for buys or from
            // its high for sells.
            Arrow arrowForTrade = ObrivexGetArrowForZhiLin(kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp, kDanYuanScanleYHeightDict, kDanYuanWidthDict, rowDefStatueDictOfListHelp, obrivexHistoryDateOfShowForRectsDateDict, obrivexPeriodForNSecondDict, obrivexPeriodforMinuteMulDict, obrivexPeriodForDayMulDict, trade, labelForTuXing, canvas, index, obrivexHistoryList);
            // The label is built from the trade volume together with the wide arrow.
            TextBlock volumeLabel = ObrivexGetTextBlockForVol(trade.Volume, arrowForTrade);
            // For a closing trade this gives one line per opening trade found on the shown bars;
            // for an opening trade the key list is empty and so is the result.
            List<Line> lineListForLianXian = GetLineListLianXian(trade,
            openTradeKeyList,
            tradeDictForShow,
                    canvasDict,
                    kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp,
                    kDanYuanScanleYHeightDict, kDanYuanWidthDict, rowDefStatueDictOfListHelp, obrivexHistoryDateOfShowForRectsDateDict, obrivexPeriodForNSecondDict, obrivexPeriodforMinuteMulDict, obrivexPeriodForDayMulDict, index, labelForTuXing
                    );
            // The trade-line slot is passed as null; every other shape for this trade is stored
            // under keyForOrder inside the helper for this sender and instrument.
            lineDict[keyForTradeLines].addTradeInfoToLineDict(keyForOrder, null, volumeLabel, arrowForOpenPrice, arrowForTrade, lineListForLianXian);
        }
        #endregion

        #region 绘制开仓价格趋势线 ObrivexGetArrowForPrice
        /// <summary>
        /// 根据成交信息，在对应画布上，绘制开仓价格趋势线
        /// 例如，成交价格1000，坐标对应最高最低坐标，k线0的几何中心，向上100
        /// 成交数据，指标数据，大集合的坐标，绘图位置，绘图坐标
        /// 移位计划，canvas格子不固定大小了
        /// </summary>
        /// <param name="trade">成交信息</param>
        /// <param name="kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp">曲线字典和及b开始结束坐标</param>
        /// <param name="kDanYuanScanleYHeightDict">各坐标下的k线填充比例</param>
        /// <param name="kDanYuanWidthDict">各坐标下的k线宽度</param>
        /// <param name="index">序号</param>
        /// <param name="obrivexHistoryList">序列化的序号</param>
        /// <param name="rowDefStatueDictOfListHelp">周期字典集合</param>
        /// <param name="obrivexHistoryDateOfShowForRectsDateDict">序列化数据集</param>
        /// <param name="obrivexPeriodForNSecondDict">周期字典秒集合</param>
        /// <param name="obrivexPeriodforMinuteMulDict">周期字典分钟集合</param>
        /// <param name="obrivexPeriodForDayMulDict">周期字典日集合</param>
        /// <returns></returns>
        private static Arrow ObrivexGetArrowForPrice(
            Dictionary<string, List<List<float>>> kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp,
            Dictionary<string, List<float>> kDanYuanScanleYHeightDict, Dictionary<string, double> kDanYuanWidthDict,
            Dictionary<string, List<string>> rowDefStatueDictOfListHelp,
            Dictionary<string, List<ObrivexHistory>> obrivexHistoryDateOfShowForRectsDateDict,
            Dictionary<string, int> obrivexPeriodForNSecondDict,
            Dictionary<string, int> obrivexPeriodforMinuteMulDict,
            Dictionary<string, int> obrivexPeriodForDayMulDict,
           CThostFtdcTradeFieldExtend trade, string labelForTuXing, Canvas canvas, out int index, out List<ObrivexHistory> obrivexHistoryList, bool updateBool)
        {
            // Finds the bar whose stored time equals the trade time converted to the chart period;
            // -1 when there is none.
            ObrivexGetArrowBaseData(rowDefStatueDictOfListHelp,
                obrivexHistoryDateOfShowForRectsDateDict,
                 obrivexPeriodForNSecondDict,
                obrivexPeriodforMinuteMulDict,
                 obrivexPeriodForDayMulDict, trade, labelForTuXing, out index, out obrivexHistoryList);
            // A new arrow is returned even when no bar matches; it is simply left unconfigured.
            Arrow arrow = new Arrow();//箭头
            if (index > -1)
            {
                ObrivexHistory jqbhistory = obrivexHistoryList[index];
                arrow.ObrivexSetArrowType(ArrowType.SanJiaoXing);
                // The y point is the trade price passed through ObrivexCanvasGetString with the
                // label's high-low and scale data, the same conversion used for both ends of the
                // connecting lines.
                arrow.ObrivexSetPointY(ObrivexMyHistoryChart.KLineDrawMethod.ObrivexCanvasGetString(labelForTuXing, (float)trade.Price, 0, canvas, kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp, kDanYuanScanleYHeightDict));
                // Directions other than Buy and Sell leave the stroke at the Arrow default.
                switch (trade.Direction)
                {
                    case CTPDirectionType.Buy:
                        arrow.Stroke = brushForArrowUp;
                        break;
                    case CTPDirectionType.Sell:
                        arrow.Stroke = brushForArrowDown;
                        break;
                    default:
                        break;
                }
                // Gray is the default mark; only a live opening trade replaces it below.
                arrow.ObrivexSetArrowMarkeBrush(System.Windows.Media.Brushes.Gray);
                switch (trade.OffsetFlag)
                {
                    case OffsetFlagType.Open:
                        //如果执行的是添加，需要判断是否与原来的顺序不同
                        if (updateBool)
                        {
                            // Reached only when updateBool is true, that is for trades arriving
                            // through TradeShowInsertDelOrUpdate. A freshly reported open is then
                            // marked with the arrow's own brush, while trades drawn from stored
                            // data stay gray.
                            arrow.ObrivexSetArrowMarkeBrush(arrow.ObrivexGetArrowBrush());
                        }
                        arrow.ObrivexSetArrowDirectionType(ArrowDirection.Right);
                        // Opening arrows point right from a spot left of the bar centre, shifted
                        // by half of Window1.jqbKDanYuanJianGeBiLi bar widths. With width 10,
                        // index 4 and a ratio of 0.2 the x is 10 × (4.5 − 0.1) = 44.
                        arrow.ObrivexSetArrowContextForArrowOut(kDanYuanWidthDict[labelForTuXing] * (index + 0.5 - Window1.jqbKDanYuanJianGeBiLi / 2f));
                        //左下角点
                        break;
                    default:
                        arrow.ObrivexSetArrowDirectionType(ArrowDirection.Left);
                        // Closing trades, and any flag other than Open, point left from the
                        // mirrored spot right of the centre; with the same numbers the x is 10 ×
                        // (4.5 + 0.1) = 46.
                        arrow.ObrivexSetArrowContextForArrowOut(kDanYuanWidthDict[labelForTuXing] * (index + 0.5 + Window1.jqbKDanYuanJianGeBiLi / 2f));
                        break;
                }
                arrow.ToolTip = ToolTipGet(trade);
            }
            return arrow;
        }
        #endregion
        #region 绘制止盈、损箭头 ObrivexGetArrowForZhiLin
        /// <summary>
        /// 根据交易集合、跟随画布及指标、指标相关的指标坐标、相关序列化数据绘制止盈止损箭头
        /// </summary>
        /// <param name="kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp">集合</param>
        /// <param name="kDanYuanScanleYHeightDict">缩放比例</param>
        /// <param name="kDanYuanWidthDict">宽度</param>
        /// <param name="rowDefStatueDictOfListHelp">周期</param>
        /// <param name="obrivexHistoryDateOfShowForRectsDateDict">序列化数据集</param>
        /// <param name="obrivexPeriodForNSecondDict">画布秒数字典</param>
        /// <param name="obrivexPeriodforMinuteMulDict">画布分钟数缩进字典</param>
        /// <param name="obrivexPeriodForDayMulDict">画布日缩进字典</param>
        /// <param name="trade">交易数据集</param>
        /// <param name="labelForTuXing">"KLine"</param>
        /// <param name="canvas">画布</param>
        /// <param name="index">指标数据所在的坐标</param>
        /// <param name="obrivexHistoryList">序列化的数据集</param>
        /// <returns></returns>
        private static Arrow ObrivexGetArrowForZhiLin(
            Dictionary<string, List<List<float>>> kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp,
            Dictionary<string, List<float>> kDanYuanScanleYHeightDict, Dictionary<string, double> kDanYuanWidthDict,
            Dictionary<string, List<string>> rowDefStatueDictOfListHelp,
            Dictionary<string, List<ObrivexHistory>> obrivexHistoryDateOfShowForRectsDateDict,
            Dictionary<string, int> obrivexPeriodForNSecondDict,
            Dictionary<string, int> obrivexPeriodforMinuteMulDict,
            Dictionary<string, int> obrivexPeriodForDayMulDict,
            CThostFtdcTradeFieldExtend trade, string labelForTuXing, Canvas canvas, int index, List<ObrivexHistory> obrivexHistoryList
            )
        {

            // Left unconfigured when index is -1, matching the price arrow of the same trade.
            Arrow arrow = new Arrow();//箭头
            if (index > -1)
            {
                ObrivexHistory jqbhistory = obrivexHistoryList[index];
                arrow.ObrivexSetArrowType(ArrowType.KuanXing);//止盈损使用指标的曲线绘制端点
                // juLi is 5% of the canvas's current ActualHeight. A canvas that has not been laid
                // out yet has height 0, so the arrow then lands exactly on the bar's low or high.
                float y = 0;
                //判断止损位置
                float juLi = (float)canvas.ActualHeight * juLiBiLiForZhiLinArrow;
                // This arrow sits at the bar centre, width × (index + 0.5); with width 10 and
                // index 4 that is 45, between the two price-arrow positions 44 and 46.
                arrow.ObrivexSetArrowContextForArrowOut(kDanYuanWidthDict[labelForTuXing] * (index + 0.5));
                // Directions other than Buy and Sell leave both y and stroke unset.
                switch (trade.Direction)
                {
                    case CTPDirectionType.Buy://多头最低仓位，+juLi
                        arrow.ObrivexSetArrowDirectionType(ArrowDirection.Up);
                        arrow.Stroke = brushForArrowUp;
                        // The bar's low is converted to a canvas y and then moved by juLi; with a
                        // canvas 400 high the shift is 20.
                        y = (float)jqbhistory.mfLow;
                        arrow.ObrivexSetPointY(ObrivexMyHistoryChart.KLineDrawMethod.ObrivexCanvasGetString(labelForTuXing, y, 0, canvas, kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp, kDanYuanScanleYHeightDict));
                        arrow.ObrivexSetPointY(arrow.ObrivexGetArrowPointY() + juLi);
                        break;
                    case CTPDirectionType.Sell://空头最高仓位，-juLi
                        arrow.ObrivexSetArrowDirectionType(ArrowDirection.Down);
                        arrow.Stroke = brushForArrowDown;
                        // The bar's high is converted the same way and moved by juLi in the other
                        // direction.
                        y = (float)jqbhistory.mfHigh;
                        arrow.ObrivexSetPointY(ObrivexMyHistoryChart.KLineDrawMethod.ObrivexCanvasGetString(labelForTuXing, y, 0, canvas, kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp, kDanYuanScanleYHeightDict));
                        arrow.ObrivexSetPointY(arrow.ObrivexGetArrowPointY() - juLi);
                        break;
                }
                // Opening trades take the arrow's own brush as their mark; every other offset flag
                // gets the gray close brush.
                switch (trade.OffsetFlag)
                {
                    case OffsetFlagType.Open:
                        arrow.ObrivexSetArrowMarkeBrush(arrow.ObrivexGetArrowBrush());
                        break;
                    default:
                        arrow.ObrivexSetArrowMarkeBrush(brushForClose);
                        break;
                }

                arrow.ToolTip = ToolTipGet(trade);
            }
            return arrow;
        }
        #endregion
        #region 成交文本 ToolTipGet
        /// <summary>
        /// 成交信息提示
        /// </summary>
        /// <param name="trade">交易</param>
        /// <returns>提示信息</returns>
        private static string ToolTipGet(CThostFtdcTradeFieldExtend trade)
        {
            // Plain concatenation of the trade's id, price, volume, direction, offset flag, sender
            // and time; both arrows of a trade show it.
            return string.Concat("TradeID:", trade.TradeID, " price:", Convert.ToString(trade.Price), " vol:", Convert.ToString(trade.Volume), " Direction:", Convert.ToString(trade.Direction), " OffsetFlag:", Convert.ToString(trade.OffsetFlag), " Sender:", trade.Sender, " Time:", trade.TradeTime);
        }
        #endregion
        #region 交易相关指标数据 ObrivexGetArrowBaseData
        /// <summary>
        /// 获取交易相关指标的数据
        /// </summary>
        /// <param name="rowDefStatueDictOfListHelp">指标周期字典</param>
        /// <param name="obrivexHistoryDateOfShowForRectsDateDict"></param>
        /// <param name="obrivexPeriodForNSecondDict"></param>
        /// <param name="obrivexPeriodforMinuteMulDict"></param>
        /// <param name="obrivexPeriodForDayMulDict"></param>
        /// <param name="trade">交易数据</param>
        /// <param name="labelForTuXing">指标key</param>
        /// <param name="index">查询索引</param>
        /// <param name="obrivexHistoryList">指标序列化数据</param>
        private static void ObrivexGetArrowBaseData(Dictionary<string, List<string>> rowDefStatueDictOfListHelp,
            Dictionary<string, List<ObrivexHistory>> obrivexHistoryDateOfShowForRectsDateDict,
            Dictionary<string, int> obrivexPeriodForNSecondDict,
            Dictionary<string, int> obrivexPeriodforMinuteMulDict,
            Dictionary<string, int> obrivexPeriodForDayMulDict,
            CThostFtdcTradeFieldExtend trade, string labelForTuXing, out int index, out List<ObrivexHistory> obrivexHistoryList)
        {
            // The trade date and time are joined into one DateTime and then turned into the same
            // uint form the bars keep in mtime.
            DateTime dateTimeForTrade = ObrivexTime.ObrivexConvertStringDateAndTimeToDateTime(trade.TradeDate, trade.TradeTime);
            uint uintForDateTimeForTrade = ObrivexTime.ObrivexConvertDateTimeToUint(dateTimeForTrade);
            // Defaults are no match and an empty list, which is what comes back when the label has
            // no bars.
            index = -1;
            obrivexHistoryList = new List<ObrivexHistory>();
            if (obrivexHistoryDateOfShowForRectsDateDict.ContainsKey(labelForTuXing) && obrivexHistoryDateOfShowForRectsDateDict[labelForTuXing].Count > 0)
            {
                // The dictionary's own list is handed back, not a copy, so callers index the live
                // bar list.
                obrivexHistoryList = obrivexHistoryDateOfShowForRectsDateDict[labelForTuXing];
                //下面操作的是转成uint
                List<uint> list = new List<uint>();
                // Bar times are copied into a separate list so IndexOf can search for a uint
                // value; this is rebuilt on every call.
                for (int i = 0; i < obrivexHistoryList.Count; i++)
                {
                    list.Add(obrivexHistoryList[i].mtime);
                }
                // Without period information for the label the index stays -1, even though bars
                // exist and the list is returned.
                if (rowDefStatueDictOfListHelp.ContainsKey(labelForTuXing) && rowDefStatueDictOfListHelp[labelForTuXing].Count > 0)
                {
                    uint uintperodDivideSecondMul = ObrivexPeriod.ObrivexConvertCanvasPeriodToSecondMul(labelForTuXing, rowDefStatueDictOfListHelp, obrivexPeriodForNSecondDict, obrivexPeriodforMinuteMulDict, obrivexPeriodForDayMulDict);
                    // The trade time is converted with the period's second multiplier into the
                    // value that is compared against each bar's mtime.
                    uint indexForDateTimeForTrade = ObrivexTime.ObrivexConvertToPerodTimeEleUintTranferStoreBeTime(uintForDateTimeForTrade, uintperodDivideSecondMul);
                    // IndexOf returns the first exact match; a converted time equal to no bar time
                    // gives -1.
                    index = list.IndexOf(indexForDateTimeForTrade);
                }
            }
        }
        #endregion
        #region 绘制开仓与平仓对应线 LineLianXianCreate
        /// <summary>
        /// 绘制开仓线与平仓线
        /// </summary>
        /// <param name="openTradeKeyList">开仓数据集</param>
        /// <param name="tradeExtendClose">平仓数据</param>
        /// <param name="tradeDictForShow">交易数据集</param>
        /// <param name="kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp">画布字典集bb</param>
        /// <param name="kDanYuanScanleYHeightDict">缩放比例集</param>
        /// <param name="kDanYuanWidthDict">宽度集合</param>
        /// <param name="labelForTuXing">最低最高数据行为</param>
        /// <param name="canvas">画布</param>
        /// <param name="indexForClose">平仓对应的指标x坐标</param>
        /// <param name="rowDefStatueDictOfListHelp">周期集</param>
        /// <param name="obrivexHistoryDateOfShowForRectsDateDict">序列化数据集</param>
        /// <param name="obrivexPeriodForNSecondDict">周期秒集</param>
        /// <param name="obrivexPeriodforMinuteMulDict">周期分钟</param>
        /// <param name="obrivexPeriodForDayMulDict">周期日</param>
        /// <returns></returns>
        private static List<Line> LineLianXianCreate(List<string> openTradeKeyList,
            CThostFtdcTradeFieldExtend tradeExtendClose,
            Dictionary<string, Dictionary<string, CThostFtdcTradeFieldExtend>> tradeDictForShow,
            Dictionary<string, List<List<float>>> kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp,
            Dictionary<string, List<float>> kDanYuanScanleYHeightDict, Dictionary<string, double> kDanYuanWidthDict, string labelForTuXing,
            Canvas canvas, int indexForClose,
            Dictionary<string, List<string>> rowDefStatueDictOfListHelp,
            Dictionary<string, List<ObrivexHistory>> obrivexHistoryDateOfShowForRectsDateDict,
            Dictionary<string, int> obrivexPeriodForNSecondDict,
            Dictionary<string, int> obrivexPeriodforMinuteMulDict,
            Dictionary<string, int> obrivexPeriodForDayMulDict
            )
        {
            List<Line> lineListForLianXian = new List<Line>();//开仓与平仓之间的线集合
            // The pair key comes from the closing trade, so the opening trades are looked up under
            // the same sender and instrument.
            string keyForSenderInstrument = ObrivexCommonMethodClass.ObrivexGetKeyForTrade(tradeExtendClose.Sender, tradeExtendClose.InstrumentID);
            // No open keys, or no trades stored for this pair, gives an empty list.
            if (openTradeKeyList.Count > 0 && tradeDictForShow.ContainsKey(keyForSenderInstrument))
            {//开平仓画线
                foreach (string element in openTradeKeyList)
                {
                    // Open keys that are not in tradeDictForShow are skipped without a line.
                    if (tradeDictForShow[keyForSenderInstrument].ContainsKey(element))
                    {
                        CThostFtdcTradeFieldExtend tradeExtendOpen = tradeDictForShow[keyForSenderInstrument][element];
                        int indexForOpen = -1;
                        List<ObrivexHistory> obrivexHistoryList = new List<ObrivexHistory>();
                        // Each opening trade's bar is found the same way as for the arrows,
                        // against the same label and period.
                        ObrivexGetArrowBaseData(rowDefStatueDictOfListHelp, obrivexHistoryDateOfShowForRectsDateDict, obrivexPeriodForNSecondDict, obrivexPeriodforMinuteMulDict,
                            obrivexPeriodForDayMulDict, tradeExtendOpen, labelForTuXing, out indexForOpen, out obrivexHistoryList);
                        // Only opening trades that land on a shown bar get a line.
                        if (indexForOpen > -1)
                        {
                            lineListForLianXian.Add(GetLineForLianXian(kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp,
                                kDanYuanScanleYHeightDict, kDanYuanWidthDict, labelForTuXing, indexForOpen, indexForClose, canvas, tradeExtendOpen, tradeExtendClose));

                        }
                    }
                }
            }
            return lineListForLianXian;
        }
        #endregion
        #region 绘制开仓平仓之间轧差线 GetLineForLianXian
        /// <summary>
        /// 获取lineforLianXian
        /// </summary>
        /// <param name="kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp"></param>
        /// <param name="kDanYuanScanleYHeightDict"></param>
        /// <param name="kDanYuanWidthDict"></param>
        /// <param name="indexForOpen">开仓指标index</param>
        /// <param name="indexForClose">平仓指标index</param>
        /// <param name="labelForTuXing">指标KEY</param>
        /// <param name="canvas"></param>
        /// <returns></returns>
        private static Line GetLineForLianXian(
            Dictionary<string, List<List<float>>> kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp,
            Dictionary<string, List<float>> kDanYuanScanleYHeightDict, Dictionary<string, double> kDanYuanWidthDict, string labelForTuXing,
            int indexForOpen, int indexForClose,
            Canvas canvas, CThostFtdcTradeFieldExtend tradeExtendOpen, CThostFtdcTradeFieldExtend tradeExtendClose
            )
        {
            Line line = new Line();
            // Both ends sit at bar centres: width × (index + 0.5). With width 10 and bars 2 and 7
            // the ends are at x 25 and 75.
            line.X1 = kDanYuanWidthDict[labelForTuXing] * (indexForOpen + 0.5);
            line.X2 = kDanYuanWidthDict[labelForTuXing] * (indexForClose + 0.5);
            // The y ends are the two trade prices converted through the label's high-low data, so
            // the slope of the line follows the price change from open to close.
            line.Y1 = ObrivexMyHistoryChart.KLineDrawMethod.ObrivexCanvasGetString(labelForTuXing, (float)tradeExtendOpen.Price, 0, canvas, kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp, kDanYuanScanleYHeightDict);
            line.Y2 = ObrivexMyHistoryChart.KLineDrawMethod.ObrivexCanvasGetString(labelForTuXing, (float)tradeExtendClose.Price, 0, canvas, kShowCanvansObrivexHistoryHightLowDictOfListStoreHelp, kDanYuanScanleYHeightDict);
            line.StrokeThickness = strokeThinkness;
            // priceMinus is the gain per unit in the position's favour: close minus open for a buy
            // open, open minus close for anything else.
            double priceMinus = 0;
            // Buy open at 1000: a close at 1010 gives priceMinus 10 and the up brush, at 995 it
            // gives −5 and the down brush, and at 1000 it gives 0 and the down brush.
            if (tradeExtendOpen.Direction == SolbeTix.CTPDirectionType.Buy)
            {
                priceMinus = tradeExtendClose.Price - tradeExtendOpen.Price;
                if (tradeExtendClose.Price > tradeExtendOpen.Price)
                {
                    line.Stroke = brushForArrowUp;
                }
                else
                {
                    line.Stroke = brushForArrowDown;
                }
            }
            else
            {
                // Sell open at 1000: a close at 990 gives priceMinus 10 and the up brush; a close
                // at 1010 gives −10 and the down brush.
                priceMinus = tradeExtendOpen.Price - tradeExtendClose.Price;
                if (tradeExtendClose.Price < tradeExtendOpen.Price)
                {
                    line.Stroke = brushForArrowUp;
                }
                else
                {
                    line.Stroke = brushForArrowDown;
                }
            }
            // The tooltip shows the price difference and both trades' ids, prices and volumes.
            line.ToolTip = string.Concat("价格差：", priceMinus, "买入开仓：", tradeExtendOpen.TradeID, " 委托价格：", Convert.ToString(tradeExtendOpen.Price), " 交易量：", Convert.ToString(tradeExtendOpen.Volume), "          卖出平仓：", tradeExtendClose.TradeID, " 委托价格：", Convert.ToString(tradeExtendClose.Price), " 交易量：", Convert.ToString(tradeExtendClose.Volume));
            return line;
        }
        #endregion
        #endregion
        #region Clear  清除交易线
        /// <summary>
        /// 清除交易线
        /// </summary>
        /// <param name="m_Context">上下文</param>
        public static void Clear(SynchronizationContext m_Context)
        {
            // All shapes come off their canvases and the registry is emptied inside a callback
            // posted to m_Context, so this happens later on that context's thread.
            System.Threading.SendOrPostCallback d = new SendOrPostCallback(
                (object state) =>
                {
                    try
                    {
                        // Shapes are removed for every entry before the dictionary is cleared,
                        // because removal reads each entry's shape lists.
                        foreach (KeyValuePair<string, ObrivexLineDictHelpForTrade<string, Line>> element in lineDict)
                        {
                            RemoveShapes(element.Value);
                        }
                        lineDict.Clear();
                    }
                    catch (Exception ex)
                    {
                        JbqLogMethodClass.ObrivexLogForException(Convert.ToString(ex));
                    }
                });
            SynchronizationContext threadContextForUpdate = m_Context;
            // Post is not wrapped in a try here, so an exception from posting reaches the caller.
            threadContextForUpdate.Post(d, null);
        }
        /// <summary>
        /// 清除交易线，一部分
        /// 后期如果涉及到其他数据源则key需要发生变化，不同用户，有差异
        /// 主要这份配置其实包含了账户信息，对应账户对应的交易线
        /// </summary>
        /// <param name="m_Context"></param>
        /// <param name="sender"></param>
        /// <param name="instrumentId"></param>
        private static void ClearSome(SynchronizationContext m_Context, string sender, string instrumentId)
        {
            // Runs at once on the calling thread, so the removal is finished before
            // OrderWaitingShowRedrawSome starts redrawing.
            try
            {
                // Same key form as TradeInfoDraw uses, so this removes exactly the entry that
                // drawing created for this sender and instrument.
                string keyForTradeLines = ObrivexCommonMethodClass.ObrivexGetKeyForTrade(sender, instrumentId);
                // Does nothing when the pair has no entry. Dropping the entry makes the next
                // TradeInfoDraw create a new helper bound to the current canvas.
                if (lineDict.ContainsKey(keyForTradeLines))
                {
                    RemoveShapes(lineDict[keyForTradeLines]);
                    lineDict.Remove(keyForTradeLines);
                }
            }
            catch (Exception ex)
            {
                JbqLogMethodClass.ObrivexLogForException(Convert.ToString(ex));
            }
        }

        /// <summary>
        /// Takes one entry's trade lines, volume labels, arrows and open-to-close lines off the
        /// Canvas they are on.
        /// </summary>
        private static void RemoveShapes(ObrivexLineDictHelpForTrade<string, Line> helpForTrade)
        {
            // Each shape is removed only when its parent is a Canvas; shapes never added to one,
            // or already taken off, are skipped.
            foreach (Line element2 in helpForTrade.lineList)
            {
                if (element2 != null && element2.Parent != null && element2.Parent as Canvas != null)
                {
                    ((Canvas)(element2.Parent)).Children.Remove(element2);
                }
            }
            foreach (TextBlock element2 in helpForTrade.textBlockListForVol)
            {
                if (element2 != null && element2.Parent != null && element2.Parent as Canvas != null)
                {
                    ((Canvas)(element2.Parent)).Children.Remove(element2);
                }
            }
            foreach (Arrow element2 in helpForTrade.arrowListForZhiLin)
            {
                if (element2 != null && element2.Parent != null && element2.Parent as Canvas != null)
                {
                    ((Canvas)(element2.Parent)).Children.Remove(element2);
                }
            }
            foreach (Arrow element2 in helpForTrade.arrowListForPrice)
            {
                if (element2 != null && element2.Parent != null && element2.Parent as Canvas != null)
                {
                    ((Canvas)(element2.Parent)).Children.Remove(element2);
                }
            }
            // lineListForLianXian holds one list of connecting lines per stored trade, and any of
            // these inner lists may be null.
            foreach (List<Line> element2 in helpForTrade.lineListForLianXian)
            {
                if (element2 != null)
                {
                    foreach (Line linea in element2)
                    {
                        // Checks only that the parent is a Canvas; the as-cast yields null for a
                        // missing parent.
                        if (linea != null && linea.Parent as Canvas != null)
                        {
                            ((Canvas)(linea.Parent)).Children.Remove(linea);
                        }
                    }
                }
            }
        }
        #endregion

        #region 没有平仓对应开仓组时，调用，更新持仓数据，与当日平仓数据，当日平仓数据流
        /// <summary>
        /// TradeInfoUpdate——PositionInfoUpdate  包括了交易线更新的操作，kline画线
        /// precondition：删除已有轧差线，下方的TradeDrawBrushes自动行为
        /// 交易界面关注的数据成对数据，pair：提示trade的操作过的下单相关超链接，pair使用Senderid，下单操作自动添加，包括（日期，
        /// pair属性操作之后，tiplist提醒仅对应当前操作日期期间下单，persistence记录每次下单成交记录
        /// </summary>
        /// <param name="tradeDictForShow"></param> 
        /// <param name="positionDetailDictExtend"></param> 
        /// <param name="keyForPositionDetailDict"></param> 
        private static void PositionInfoUpdate(Dictionary<string, Dictionary<string, CThostFtdcTradeFieldExtend>> tradeDictForShow,
            Dictionary<string, CThostFtdcInvestorPositionDetailFieldExtend> positionDetailDictExtend, string keyForPositionDetailDict)
        {
            // The key must exist; the callers pass keys taken from this same dictionary.
            CThostFtdcInvestorPositionDetailFieldExtend positionDetailExtend = positionDetailDictExtend[keyForPositionDetailDict];
            // Positions with zero or negative volume are skipped, so a fully closed position
            // leaves its opening trade unchanged.
            if (positionDetailExtend.Volume > 0)
            {
                PositionInfoUpdateCommon(tradeDictForShow, positionDetailExtend);
            }
        }
        /// <summary>
        /// 分sender，分tradeid，分direction ， 持仓数据及交易数据更新
        /// </summary>
        /// <param name="tradeDictForShow"></param>
        /// <param name="positionDetailDictExtend"></param>
        /// <param name="openTradeKeyList"></param>
        /// <param name="sender"></param>
        /// <param name="instrumentId"></param>
        private static void PositionInfoUpdate(Dictionary<string, Dictionary<string, CThostFtdcTradeFieldExtend>> tradeDictForShow,
            Dictionary<string, CThostFtdcInvestorPositionDetailFieldExtend> positionDetailDictExtend, List<string> openTradeKeyList, string sender, string instrumentId)
        {
            // Each open trade key is combined with sender and instrument to form the position key.
            // Unlike the single-key overload, volume is not checked here, so a position closed to
            // zero still updates its trade.
            foreach (string keyForPositionDetailDict in openTradeKeyList)
            {
                string positionDetailExtendKey = ObrivexCommonMethodClass.ObrivexGetKeyForTrade(keyForPositionDetailDict, sender, instrumentId);
                // Direct indexing: a key absent from positionDetailDictExtend throws
                // KeyNotFoundException and ends the loop.
                CThostFtdcInvestorPositionDetailFieldExtend positionDetailExtend = positionDetailDictExtend[positionDetailExtendKey];
                PositionInfoUpdateCommon(tradeDictForShow, positionDetailExtend);
            }
        }
        /// <summary>
        /// 通用持仓更新交易
        /// </summary>
        /// <param name="tradeDictForShow"></param>
        /// <param name="positionDetailExtend"></param>
        private static void PositionInfoUpdateCommon(Dictionary<string, Dictionary<string, CThostFtdcTradeFieldExtend>> tradeDictForShow, CThostFtdcInvestorPositionDetailFieldExtend positionDetailExtend)
        {
            // The sender-and-instrument key selects the trade set; open date, trade id and
            // direction then identify the opening trade within it.
            string keyForTradeDict = ObrivexCommonMethodClass.ObrivexGetKeyForTrade(positionDetailExtend.Sender, positionDetailExtend.InstrumentID);
            string keyTradeKeyHelp = ObrivexCommonMethodClass.ObrivexGetKeyForTrade(positionDetailExtend.OpenDate, positionDetailExtend.TradeID, positionDetailExtend.Direction);
            // A position whose opening trade is not in tradeDictForShow is ignored.
            if (tradeDictForShow.ContainsKey(keyForTradeDict) && tradeDictForShow[keyForTradeDict].ContainsKey(keyTradeKeyHelp))
            {
                CThostFtdcTradeFieldExtend tradeExtend = tradeDictForShow[keyForTradeDict][keyTradeKeyHelp];
                // The trade record stored in tradeDictForShow is updated from the position, and
                // the drawing code later reads from that same record.
                ObrivexCommonMethodClass.ObrivexUpdatePositionPrice(tradeExtend, positionDetailExtend);
            }
        }

        /// <summary>
        /// lineDict在交易改变时没有更新数据源，导致平仓时没有找到真正的开仓线，则超链之间的线没有创建，mark上去
        /// </summary>
        /// <param name="tradeExtend">交易数据，取sender和instrument</param>
        /// <param name="positionDetailExtend">持仓数据信息</param>
        private static void UpdateKey(CThostFtdcTradeFieldExtend tradeExtend, CThostFtdcInvestorPositionDetailFieldExtend positionDetailExtend)
        {
            try
            {
                // Does nothing when no lines exist for this sender and instrument.
                string keyForTradeLines = ObrivexCommonMethodClass.ObrivexGetKeyForTrade(tradeExtend.Sender, tradeExtend.InstrumentID);
                if (lineDict.ContainsKey(keyForTradeLines))
                {
                    // Trade key built from trade date, trade id and direction to find this trade's
                    // shapes in the helper.
                    string keyForTrade = ObrivexCommonMethodClass.ObrivexGetKeyForTrade(tradeExtend.TradeDate, tradeExtend.TradeID, tradeExtend.Direction);
                    // Starts with the buy colour; Sell switches it, and any other direction keeps
                    // it.
                    System.Windows.Media.Brush brush = brushForArrowUp;
                    switch (tradeExtend.Direction)
                    {
                        case CTPDirectionType.Buy:
                            brush = brushForArrowUp;
                            break;
                        case CTPDirectionType.Sell:
                            brush = brushForArrowDown;
                            break;
                    }
                    // Three outcomes: volume held with some closed gives dark blue and a tooltip
                    // with held and closed volume; volume held with nothing closed gives the
                    // direction colour; no volume left gives gray. For example, Volume 3 and
                    // CloseVolume 1 gives dark blue, and Volume 0 gives gray.
                    if (positionDetailExtend.Volume > 0)
                    {
                        if (positionDetailExtend.CloseVolume > 0)
                        {
                            lineDict[keyForTradeLines].UpdateColorTradeey(keyForTrade, null, null, ToolTipGet(tradeExtend, positionDetailExtend), brushForArrowPriceTradeSome);//变黄色
                        }
                        else
                        {
                            lineDict[keyForTradeLines].UpdateColorTradeey(keyForTrade, null, null, ToolTipGet(tradeExtend), brush);//标示红色或者绿色，但是仓位回淌则变黄色
                        }
                    }
                    else
                    {
                        lineDict[keyForTradeLines].UpdateColorTradeey(keyForTrade, null, null, ToolTipGet(tradeExtend), brushForClose);//标示灰色
                    }
                }
            }
            catch (Exception ex)
            {
                JbqLogMethodClass.ObrivexLogForException(Convert.ToString(ex));
            }
        }

        /// <summary>
        /// 交易的信息
        /// </summary>
        /// <param name="trade"></param>
        /// <param name="positionDetailExtend"></param>
        /// <returns></returns>
        private static string ToolTipGet(CThostFtdcTradeFieldExtend trade, CThostFtdcInvestorPositionDetailFieldExtend positionDetailExtend)
        {
            // Same text as the one-argument overload, followed by the position's held volume and
            // closed volume.
            return string.Concat("TradeID:", trade.TradeID, " price:", Convert.ToString(trade.Price), " vol:", Convert.ToString(trade.Volume), " Direction:", Convert.ToString(trade.Direction), " OffsetFlag:", Convert.ToString(trade.OffsetFlag), " Sender:", trade.Sender, " Time:", trade.TradeTime, " 持仓", Convert.ToString(positionDetailExtend.Volume), " 已平仓", Convert.ToString(positionDetailExtend.CloseVolume));
        }
        #endregion
    }
}
