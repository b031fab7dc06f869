/*
 * Draws an account's working orders on price charts and keeps those drawings in step with order
 * updates. A snapshot of the account's orders is filtered into orderDictWaiting: only orders with
 * a positive system ID that are neither fully traded nor canceled are kept. Each kept order is
 * drawn on the chart whose label matches its instrument as four elements: a dashed horizontal line
 * at the limit price, a text label, an arrow over the candle nearest its insert time, and a volume
 * label. The elements are kept per sender-and-instrument in lineDict, so later insert,
 * partial-fill, cancel and clear calls can find, update or remove them. The init, insert/update
 * and clear entry points post their work through the given SynchronizationContext, while the
 * per-instrument redraw runs on the caller's thread.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Text;
using System.Windows.Shapes;
using System.Windows.Controls;
using System.Windows.Media;
using System.Threading;
using System.Windows.Input;
using System.Windows.Documents;
using System.Windows;
using SolbeTix;

namespace LordaZa
{
    /// <summary>
    /// All state is static, so every caller shares one set of working orders and one set of drawn
    /// elements.
    /// </summary>
    public class OrderShow
    {
        /// <summary>
        /// Working orders keyed by order key. It stays null until the callback posted by TuXingInit
        /// has run, and each TuXingInit call replaces it with a new dictionary rather than clearing
        /// the old one.
        /// </summary>
        public static Dictionary<string, CThostFtdcOrderFieldExtend> orderDictWaiting;
        /// <summary>
        /// Drawn elements grouped by the key built from the trimmed sender and instrument ID. Each
        /// helper holds the lines, text blocks, volume labels and arrows for that pair's orders.
        /// </summary>
        public static Dictionary<string, JqbLineDictHelpForOrder<string, Line>> lineDict = new Dictionary<string, JqbLineDictHelpForOrder<string, Line>>();
        static double strokeThinkness = 1;
        /// <summary>
        /// The order line uses the same brush as a sell arrow.
        /// </summary>
        static Brush brushForOrder = Window1.JqbBrushForDown;
        static Brush brushForArrowUp = Window1.JqbBrushForUp;
        static Brush brushForArrowDown = Window1.JqbBrushForDown;
        /// <summary>
        /// Close orders get this transparent brush as their arrow stroke. Because the volume label
        /// takes the arrow's stroke as its background, that label also gets no background colour.
        /// </summary>
        static Brush brushForClose = Brushes.Transparent;
        /// <summary>
        /// All order lines share this one collection. It is filled by the static constructor before
        /// any line is created.
        /// </summary>
        public static DoubleCollection jqbStrokeDashArray = new DoubleCollection();

        /// <summary>
        /// With a stroke thickness of 1, the pattern 3, 4 draws 3-unit dashes separated by 4-unit
        /// gaps, since WPF scales dash values by stroke thickness.
        /// </summary>
        static OrderShow()
        {
            jqbStrokeDashArray.Add(3);
            jqbStrokeDashArray.Add(4);
        }
        
        /// <summary>
        /// 委单初始化
        /// </summary>
        /// <param name="jqbCtpTradeDict"></param>
        /// <param name="userId"></param>
        /// <param name="canvasDict"></param>
        /// <param name="kShowCanvansJqbHistoryHightLowDictOfListStoreHelp"></param>
        /// <param name="kDanYuanScanleYHeightDict"></param>
        /// <param name="kDanYuanWidthDict"></param>
        /// <param name="jqbZhiBiaoMoXingInfoDictForMoXingNeiZhi"></param>
        /// <param name="jqbZhiBiaoMoXingInfoDictForMoXingDiy"></param>
        /// <param name="m_Context"></param>
        /// <param name="rowDefStatueDictOfListHelp"></param>
        /// <param name="jqbHistoryDateOfShowForRectsDateDict"></param>
        /// <param name="jqbPeriodForNSecondDict"></param>
        /// <param name="jqbPeriodforMinuteMulDict"></param>
        /// <param name="jqbPeriodForDayMulDict"></param>
        public static void ShowInit(Dictionary<string, ObrivexCtpTradeHelp> jqbCtpTradeDict, string userId, Dictionary<string, List<Canvas>> canvasDict, Dictionary<string, List<List<float>>> kShowCanvansJqbHistoryHightLowDictOfListStoreHelp, Dictionary<string, List<float>> kDanYuanScanleYHeightDict, Dictionary<string, double> kDanYuanWidthDict, Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>> jqbZhiBiaoMoXingInfoDictForMoXingNeiZhi, Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>> jqbZhiBiaoMoXingInfoDictForMoXingDiy, SynchronizationContext m_Context, Dictionary<string, List<string>> rowDefStatueDictOfListHelp, Dictionary<string, List<SolbeTix.ObrivexHistory>> jqbHistoryDateOfShowForRectsDateDict, Dictionary<string, int> jqbPeriodForNSecondDict, Dictionary<string, int> jqbPeriodforMinuteMulDict, Dictionary<string, int> jqbPeriodForDayMulDict)
        {
            // An unknown user ID draws nothing and fails silently.
            if (jqbCtpTradeDict.ContainsKey(userId))
            {
                // Only the selected user's order dictionary is passed on. The other arguments are
                // forwarded unchanged.
                TuXingInit(jqbCtpTradeDict[userId].orderDict, canvasDict, kShowCanvansJqbHistoryHightLowDictOfListStoreHelp, kDanYuanScanleYHeightDict, kDanYuanWidthDict, jqbZhiBiaoMoXingInfoDictForMoXingNeiZhi, jqbZhiBiaoMoXingInfoDictForMoXingDiy, m_Context, rowDefStatueDictOfListHelp, jqbHistoryDateOfShowForRectsDateDict, jqbPeriodForNSecondDict, jqbPeriodforMinuteMulDict, jqbPeriodForDayMulDict);
            }
        }//ShowInit


        #region OrderWaitingShow

        /// <summary>
        /// 委单待成交显示初始化
        /// </summary>
        /// <param name="orderDict"></param>
        /// <param name="canvasDict"></param>
        /// <param name="kShowCanvansJqbHistoryHightLowDictOfListStoreHelp"></param>
        /// <param name="kDanYuanScanleYHeightDict"></param>
        /// <param name="kDanYuanWidthDict"></param>
        /// <param name="jqbZhiBiaoMoXingInfoDictForMoXingNeiZhi"></param>
        /// <param name="jqbZhiBiaoMoXingInfoDictForMoXingDiy"></param>
        /// <param name="m_Context"></param>
        /// <param name="rowDefStatueDictOfListHelp"></param>
        /// <param name="jqbHistoryDateOfShowForRectsDateDict"></param>
        /// <param name="jqbPeriodForNSecondDict"></param>
        /// <param name="jqbPeriodforMinuteMulDict"></param>
        /// <param name="jqbPeriodForDayMulDict"></param>
        public static void TuXingInit(Dictionary<string, CThostFtdcOrderFieldExtend> orderDict, Dictionary<string, List<Canvas>> canvasDict, Dictionary<string, List<List<float>>> kShowCanvansJqbHistoryHightLowDictOfListStoreHelp, Dictionary<string, List<float>> kDanYuanScanleYHeightDict, Dictionary<string, double> kDanYuanWidthDict, Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>> jqbZhiBiaoMoXingInfoDictForMoXingNeiZhi, Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>> jqbZhiBiaoMoXingInfoDictForMoXingDiy, SynchronizationContext m_Context, Dictionary<string, List<string>> rowDefStatueDictOfListHelp, Dictionary<string, List<SolbeTix.ObrivexHistory>> jqbHistoryDateOfShowForRectsDateDict, Dictionary<string, int> jqbPeriodForNSecondDict, Dictionary<string, int> jqbPeriodforMinuteMulDict, Dictionary<string, int> jqbPeriodForDayMulDict)
        {
            //抬高到线程池调用，然后再切换到UI线程调用
            try
            {
                // Building the waiting set and drawing happen inside the posted callback, so both
                // run wherever m_Context dispatches, not on the calling thread.
                SendOrPostCallback method = new SendOrPostCallback(delegate(object a)
                {
                    try
                    {
                        // The waiting set is rebuilt from scratch. Orders that were waiting before
                        // but are absent from orderDict drop out of it, but any elements already
                        // drawn for them stay in lineDict.
                        orderDictWaiting = new Dictionary<string, CThostFtdcOrderFieldExtend>();

                        foreach (KeyValuePair<string, CThostFtdcOrderFieldExtend> order in orderDict)
                        {
                            // An order is kept only if both hold: the integer taken from its
                            // system ID is above 0, and its status is neither AllTraded nor
                            // Canceled. Keys are taken from orderDict as they are, not recomputed
                            // with GetKeyForOrder.
                            if (JqbMethodClass.JqbStringMethodHelp.GetIntFromKey(order.Value.OrderSysID) > 0 && order.Value.OrderStatus != CTPOrderStatusType.AllTraded && order.Value.OrderStatus != CTPOrderStatusType.Canceled)
                            {
                                orderDictWaiting[order.Key] = order.Value;
                            }
                        }

                        // Drawing starts only after the whole waiting set has been built.
                        OrderWaitingShowAll(canvasDict, kShowCanvansJqbHistoryHightLowDictOfListStoreHelp, kDanYuanScanleYHeightDict, kDanYuanWidthDict, rowDefStatueDictOfListHelp, jqbHistoryDateOfShowForRectsDateDict, jqbPeriodForNSecondDict, jqbPeriodforMinuteMulDict, jqbPeriodForDayMulDict);
                    }
                    catch (Exception ex)
                    {
                        WorkLog.Log(ex.ToString());
                    }
                });
                // Post returns at once. Exceptions raised inside the callback are logged there and
                // do not reach the caller.
                m_Context.Post(method, null);
            }
            catch (Exception ex)
            {
                WorkLog.Log(ex.ToString());
            }
        }//TuXingInit



        //全部
        private static void OrderWaitingShowAll(Dictionary<string, List<Canvas>> canvasDict, Dictionary<string, List<List<float>>> kShowCanvansJqbHistoryHightLowDictOfListStoreHelp, Dictionary<string, List<float>> kDanYuanScanleYHeightDict, Dictionary<string, double> kDanYuanWidthDict, Dictionary<string, List<string>> rowDefStatueDictOfListHelp, Dictionary<string, List<SolbeTix.ObrivexHistory>> jqbHistoryDateOfShowForRectsDateDict, Dictionary<string, int> jqbPeriodForNSecondDict, Dictionary<string, int> jqbPeriodforMinuteMulDict, Dictionary<string, int> jqbPeriodForDayMulDict)
        {
            // If no chart has high/low data yet, nothing is drawn. In that case the waiting set
            // still exists, so later updates can be applied to it.
            if (orderDictWaiting != null && kShowCanvansJqbHistoryHightLowDictOfListStoreHelp.Count > 0)
            {
                foreach (KeyValuePair<string, CThostFtdcOrderFieldExtend> orderExtend in orderDictWaiting)//orderDict 并不是原始的ctporderdict，而是所有委单信息，无论是主动还是被动成交
                {
                    OrderWaitingShow(orderExtend.Value, orderExtend.Key, canvasDict, kShowCanvansJqbHistoryHightLowDictOfListStoreHelp, kDanYuanScanleYHeightDict, kDanYuanWidthDict, rowDefStatueDictOfListHelp, jqbHistoryDateOfShowForRectsDateDict, jqbPeriodForNSecondDict, jqbPeriodforMinuteMulDict, jqbPeriodForDayMulDict);
                }
            }
        }//OrderWaitingShowAll


        //委单更新某个账户某个品种的
        public static void OrderWaitingShowRedrawSome(Dictionary<string, List<Canvas>> canvasDict, Dictionary<string, List<List<float>>> kShowCanvansJqbHistoryHightLowDictOfListStoreHelp, Dictionary<string, List<float>> kDanYuanScanleYHeightDict, Dictionary<string, double> kDanYuanWidthDict, string sender, string instrumentId, SynchronizationContext m_Context, Dictionary<string, List<string>> rowDefStatueDictOfListHelp, Dictionary<string, List<SolbeTix.ObrivexHistory>> jqbHistoryDateOfShowForRectsDateDict, Dictionary<string, int> jqbPeriodForNSecondDict, Dictionary<string, int> jqbPeriodforMinuteMulDict, Dictionary<string, int> jqbPeriodForDayMulDict)
        {
            // The pair's existing elements are removed first, so this redraw does not stack new
            // elements on top of old ones. Unlike Init and InsertDelOrUpdate, this method does not
            // post, so the removal and redraw run on the caller's thread.
            ClearSome(m_Context, sender, instrumentId);

            if (orderDictWaiting != null)
            {
                foreach (KeyValuePair<string, CThostFtdcOrderFieldExtend> orderExtend in orderDictWaiting)//orderDict 并不是原始的ctporderdict，而是所有委单信息，无论是主动还是被动成交
                {
                    // Both sender and instrument must match exactly, with case and spacing as
                    // stored. Other pairs' drawings are left untouched.
                    if (string.Equals(orderExtend.Value.Sender, sender) && string.Equals(orderExtend.Value.InstrumentID, instrumentId))
                    {
                        OrderWaitingShow(orderExtend.Value, orderExtend.Key, canvasDict, kShowCanvansJqbHistoryHightLowDictOfListStoreHelp, kDanYuanScanleYHeightDict, kDanYuanWidthDict, rowDefStatueDictOfListHelp, jqbHistoryDateOfShowForRectsDateDict, jqbPeriodForNSecondDict, jqbPeriodforMinuteMulDict, jqbPeriodForDayMulDict);
                    }
                }
            }
        }//OrderWaitingShowRedrawSome

        

        //委单待成交的新增、更新或者删除
        public static void OrderWaitingShowInsertDelOrUpdate(CThostFtdcOrderFieldExtend orderExtend, Dictionary<string, List<Canvas>> canvasDict, Dictionary<string, List<List<float>>> kShowCanvansJqbHistoryHightLowDictOfListStoreHelp, Dictionary<string, List<float>> kDanYuanScanleYHeightDict, Dictionary<string, double> kDanYuanWidthDict, SynchronizationContext m_Context, Dictionary<string, List<string>> rowDefStatueDictOfListHelp, Dictionary<string, List<SolbeTix.ObrivexHistory>> jqbHistoryDateOfShowForRectsDateDict, Dictionary<string, int> jqbPeriodForNSecondDict, Dictionary<string, int> jqbPeriodforMinuteMulDict, Dictionary<string, int> jqbPeriodForDayMulDict)
        {
            //抬高到线程池调用，然后再切换到UI线程调用
            try
            {
                // Lookups, changes to the waiting set and drawing all happen inside the posted
                // callback, in that order.
                SendOrPostCallback method = new SendOrPostCallback(delegate(object a)
                {
                    try
                    {
                        // An order whose system ID does not yield a positive integer is ignored
                        // entirely, matching the filter used in TuXingInit.
                        if (JqbMethodClass.JqbStringMethodHelp.GetIntFromKey(orderExtend.OrderSysID) > 0)
                        {
                            // This key decides whether the order is new. It must match the keys
                            // already in orderDictWaiting for an update or removal to find its
                            // entry.
                            string keyForOrder = JqbMethodClass.JqbStringMethodHelp.GetKeyForOrder(orderExtend);

                            // An unknown order that arrives already fully traded or canceled is
                            // neither stored nor drawn.
                            if (!orderDictWaiting.ContainsKey(keyForOrder))//新增
                            {
                                // A new working order is stored before it is drawn. The drawing
                                // overload recomputes the same key from the order.
                                if (orderExtend.OrderStatus != CTPOrderStatusType.AllTraded && orderExtend.OrderStatus != CTPOrderStatusType.Canceled)
                                {
                                    orderDictWaiting[keyForOrder] = orderExtend;
                                    OrderWaitingShow(orderExtend, canvasDict, kShowCanvansJqbHistoryHightLowDictOfListStoreHelp, kDanYuanScanleYHeightDict, kDanYuanWidthDict, rowDefStatueDictOfListHelp, jqbHistoryDateOfShowForRectsDateDict, jqbPeriodForNSecondDict, jqbPeriodforMinuteMulDict, jqbPeriodForDayMulDict);
                                }
                            }
                            else
                            {
                                // For a known order, statuses other than the two terminal ones and
                                // PartTradedQueueing change nothing.
                                if (orderExtend.OrderStatus == CTPOrderStatusType.AllTraded || orderExtend.OrderStatus == CTPOrderStatusType.Canceled)//委单全部成交或者取消(报单不在内存中)，将图形删掉，得先查找orderDictHelp
                                {
                                    // The order leaves the waiting set before its elements are
                                    // removed from the chart.
                                    orderDictWaiting.Remove(keyForOrder);
                                    //del
                                    RemoveKey(m_Context, orderExtend.Sender, orderExtend.InstrumentID, keyForOrder);
                                }

                                // A partial fill refreshes only the order's texts through
                                // UpdateKey. The line and arrow stay where they were first drawn.
                                if (orderExtend.OrderStatus == CTPOrderStatusType.PartTradedQueueing)//部分成交更新委托量和成交量
                                {
                                    //update
                                    UpdateKey(m_Context, orderExtend.Sender, orderExtend.InstrumentID, keyForOrder, orderExtend);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        WorkLog.Log(ex.ToString());
                    }
                });
                m_Context.Post(method, null);
            }
            catch (Exception ex)
            {
                WorkLog.Log(ex.ToString());
            }
        }//OrderWaitingShowInsertDelOrUpdate


        //委托成交情况展示
        private static void OrderWaitingShow(CThostFtdcOrderFieldExtend orderExtend, Dictionary<string, List<Canvas>> canvasDict, Dictionary<string, List<List<float>>> kShowCanvansJqbHistoryHightLowDictOfListStoreHelp, Dictionary<string, List<float>> kDanYuanScanleYHeightDict, Dictionary<string, double> kDanYuanWidthDict, Dictionary<string, List<string>> rowDefStatueDictOfListHelp, Dictionary<string, List<SolbeTix.ObrivexHistory>> jqbHistoryDateOfShowForRectsDateDict, Dictionary<string, int> jqbPeriodForNSecondDict, Dictionary<string, int> jqbPeriodforMinuteMulDict, Dictionary<string, int> jqbPeriodForDayMulDict)
        {
            // Convenience overload that derives the key with GetKeyForOrder before drawing.
            OrderWaitingShow(orderExtend, JqbMethodClass.JqbStringMethodHelp.GetKeyForOrder(orderExtend), canvasDict, kShowCanvansJqbHistoryHightLowDictOfListStoreHelp, kDanYuanScanleYHeightDict, kDanYuanWidthDict, rowDefStatueDictOfListHelp, jqbHistoryDateOfShowForRectsDateDict, jqbPeriodForNSecondDict, jqbPeriodforMinuteMulDict, jqbPeriodForDayMulDict);
        }//OrderWaitingShow

        //委托成交情况展示
        private static void OrderWaitingShow(CThostFtdcOrderFieldExtend orderExtend,string keyForOrder, Dictionary<string, List<Canvas>> canvasDict, Dictionary<string, List<List<float>>> kShowCanvansJqbHistoryHightLowDictOfListStoreHelp, Dictionary<string, List<float>> kDanYuanScanleYHeightDict, Dictionary<string, double> kDanYuanWidthDict, Dictionary<string, List<string>> rowDefStatueDictOfListHelp, Dictionary<string, List<SolbeTix.ObrivexHistory>> jqbHistoryDateOfShowForRectsDateDict, Dictionary<string, int> jqbPeriodForNSecondDict, Dictionary<string, int> jqbPeriodforMinuteMulDict, Dictionary<string, int> jqbPeriodForDayMulDict)
        {
            // With no chart data at all there is no chart to place the order on, so nothing is
            // drawn.
            if (kShowCanvansJqbHistoryHightLowDictOfListStoreHelp.Count < 1)
            {
                return;
            }

            string sender = orderExtend.Sender;
            string instrumentId = orderExtend.InstrumentID;

            // A non-null result means the sender has indicator-model charts. Their chart label is
            // then resolved from that model dictionary.
            Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>> jqbZhiBiaoMoXingInfoDictDict = JqbCtpHelp.Get_JqbCtpTradeHelpDict_UserId(sender);

            if (jqbZhiBiaoMoXingInfoDictDict != null)
            {
                string forwardKey = JqbCtpHelp.JqbCtpOrderChanged_GetKeyForZhiBiaoMoXingKeyForCanvansDictKey(jqbZhiBiaoMoXingInfoDictDict, sender, instrumentId);

                // Drawing needs a non-blank label that also has high/low data. If either check
                // fails the order is skipped, and there is no fallback to the manual chart lookup
                // below.
                if (!string.IsNullOrWhiteSpace(forwardKey) && kShowCanvansJqbHistoryHightLowDictOfListStoreHelp.ContainsKey(forwardKey) && kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[forwardKey].Count > 0)
                {
                    OrderInfoDraw(orderExtend, keyForOrder, canvasDict, kShowCanvansJqbHistoryHightLowDictOfListStoreHelp, kDanYuanScanleYHeightDict, kDanYuanWidthDict, rowDefStatueDictOfListHelp, jqbHistoryDateOfShowForRectsDateDict, jqbPeriodForNSecondDict, jqbPeriodforMinuteMulDict, jqbPeriodForDayMulDict, sender, instrumentId, forwardKey);
                }
            }
            else
            {
                // Without a model dictionary, the first chart for the instrument with a numeric
                // period is used.
                string labelForTuXing = GetLabelForTuXingForShouDong(canvasDict, kShowCanvansJqbHistoryHightLowDictOfListStoreHelp, rowDefStatueDictOfListHelp, sender, instrumentId);
                if (!string.IsNullOrWhiteSpace(labelForTuXing))
                {
                    OrderInfoDraw(orderExtend, keyForOrder, canvasDict, kShowCanvansJqbHistoryHightLowDictOfListStoreHelp, kDanYuanScanleYHeightDict, kDanYuanWidthDict, rowDefStatueDictOfListHelp, jqbHistoryDateOfShowForRectsDateDict, jqbPeriodForNSecondDict, jqbPeriodforMinuteMulDict, jqbPeriodForDayMulDict, sender, instrumentId, labelForTuXing);
                }
            }
        }//OrderWaitingShow 在K线图上增加一个string,用于标识对应的委托单

        //画
        private static void OrderInfoDraw(CThostFtdcOrderFieldExtend orderExtend, string keyForOrder, Dictionary<string, List<Canvas>> canvasDict, Dictionary<string, List<List<float>>> kShowCanvansJqbHistoryHightLowDictOfListStoreHelp, Dictionary<string, List<float>> kDanYuanScanleYHeightDict, Dictionary<string, double> kDanYuanWidthDict, Dictionary<string, List<string>> rowDefStatueDictOfListHelp, Dictionary<string, List<SolbeTix.ObrivexHistory>> jqbHistoryDateOfShowForRectsDateDict, Dictionary<string, int> jqbPeriodForNSecondDict, Dictionary<string, int> jqbPeriodforMinuteMulDict, Dictionary<string, int> jqbPeriodForDayMulDict, string sender, string instrumentId, string labelForTuXing)
        {
            // Only the first canvas of the chart label is drawn on. The price line, arrow and text
            // positions are computed for that canvas.
            Canvas canvas = canvasDict[labelForTuXing][0];
            // The double limit price is narrowed to float to match the float high/low and scale
            // data.
            float priceTmp = (float)orderExtend.LimitPrice;

            // Sender and instrument are trimmed for this key, so values that differ only by
            // surrounding spaces share one helper.
            string key = JqbMethodClass.JqbStringMethodHelp.GetKeyForSenderAndInstrumentId(sender.Trim(), instrumentId.Trim());
            if (!lineDict.ContainsKey(key))
            {
                // The helper is created with the canvas of the first order drawn for this pair.
                // Later orders for the same pair reuse it, whatever canvas their label resolves
                // to.
                lineDict[key] = new JqbLineDictHelpForOrder<string, Line>(canvas);
            }

            // These four builders must run in this order: the text label is placed from the line's
            // Y, and the volume label is placed from the arrow's position and coloured with its
            // stroke.
            Line line = GetLineForOrder(kShowCanvansJqbHistoryHightLowDictOfListStoreHelp, kDanYuanScanleYHeightDict, labelForTuXing, canvas, priceTmp);
            TextBlock textBlock = GetTextBlockForOrder(orderExtend, line);
            Arrow arrow = JqbGetArrowForOrder(kShowCanvansJqbHistoryHightLowDictOfListStoreHelp, kDanYuanScanleYHeightDict, kDanYuanWidthDict, rowDefStatueDictOfListHelp, jqbHistoryDateOfShowForRectsDateDict, jqbPeriodForNSecondDict, jqbPeriodforMinuteMulDict, jqbPeriodForDayMulDict, orderExtend, labelForTuXing, canvas);
            // The volume shown is the order's original volume, not the traded or remaining volume.
            TextBlock textBlockForVol = GetTextBlockForVol(orderExtend.VolumeTotalOriginal, arrow);

            // Change receives all four elements for this order key; adding them to the canvas is
            // left to the helper.
            lineDict[key].Change(keyForOrder, line, textBlock, textBlockForVol, arrow);
        }//OrderInfoDraw
        
        

        //依据合约参数字典，得到的图形顺排序第一个
        public static string GetLabelForTuXingForShouDong(Dictionary<string, List<Canvas>> canvasDict, Dictionary<string, List<List<float>>> kShowCanvansJqbHistoryHightLowDictOfListStoreHelp, Dictionary<string, List<string>> rowDefStatueDictOfListHelp, string sender, string instrumentId)
        {
            string key;
            // The key list is copied before the loop. The first matching label in the dictionary's
            // enumeration order wins.
            foreach (var v in canvasDict.Keys.ToList())
            {
                // The instrument is taken from the label by GetInstrumentIdFromLabelTuXing and
                // compared case-sensitively.
                if (string.Equals(instrumentId, JqbMethodClass.JqbStringMethodHelp.GetInstrumentIdFromLabelTuXing(v)))
                {
                    if (!string.IsNullOrWhiteSpace(v) && kShowCanvansJqbHistoryHightLowDictOfListStoreHelp.ContainsKey(v) && kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[v].Count > 0)
                    {
                        // Entry 1 of the chart's row state is read without checks. A missing label
                        // or a list shorter than two entries throws, and the posted callbacks
                        // catch and log that exception.
                        string periodKey = rowDefStatueDictOfListHelp[v][1];
                        int tmp = 0;
                        // Only charts whose row-state entry 1 parses as an int qualify. For
                        // example, "15" qualifies and "abc" does not; the parsed value itself is
                        // discarded.
                        bool tag = int.TryParse(periodKey, out tmp);
                        if (tag)
                        {
                            key = v;

                            return key;//只返回一个
                        }
                    }
                }
            }

            // An empty string means no chart qualified. The caller treats a blank result as "do
            // not draw".
            return "";
        }//GetLabelForTuXingForShouDong


        //得到显示委单成交量方向、买入卖出用的箭头
        private static Arrow JqbGetArrowForOrder(Dictionary<string, List<List<float>>> kShowCanvansJqbHistoryHightLowDictOfListStoreHelp, Dictionary<string, List<float>> kDanYuanScanleYHeightDict, Dictionary<string, double> kDanYuanWidthDict, Dictionary<string, List<string>> rowDefStatueDictOfListHelp, Dictionary<string, List<SolbeTix.ObrivexHistory>> jqbHistoryDateOfShowForRectsDateDict, Dictionary<string, int> jqbPeriodForNSecondDict, Dictionary<string, int> jqbPeriodforMinuteMulDict, Dictionary<string, int> jqbPeriodForDayMulDict, CThostFtdcOrderFieldExtend order, string labelForTuXing, Canvas canvas)
        {
            // If no candle matches the order's time, this arrow is returned with none of its
            // position, direction or stroke properties set.
            Arrow arrow = new Arrow();

            //先获取委单下达的期号和成交量
            DateTime tmpTime = JqbMethodClass.JqbDateTimeHelp.ToDateTime(order.InsertDate, order.InsertTime);
            // The order's insert time is converted to the same uint form as ObrivexHistory.mtime, so
            // the two can be compared directly.
            uint time_order = JqbMethodClass.JqbDateTimeHelp.DateTimeToUint(tmpTime);

            //先得到K线期号的idx
            if (jqbHistoryDateOfShowForRectsDateDict.ContainsKey(labelForTuXing) && jqbHistoryDateOfShowForRectsDateDict[labelForTuXing].Count > 0)
            {
                // The times of the displayed bars are copied into a list so a bar time can be
                // looked up with IndexOf.
                List<SolbeTix.ObrivexHistory> timeList_Candle = jqbHistoryDateOfShowForRectsDateDict[labelForTuXing];

                List<uint> uintTimeListTmp = new List<uint>();
                for (int i = 0; i < timeList_Candle.Count; i++)
                {
                    uintTimeListTmp.Add(timeList_Candle[i].mtime);
                }

                if (rowDefStatueDictOfListHelp.ContainsKey(labelForTuXing) && rowDefStatueDictOfListHelp[labelForTuXing].Count > 0)
                {
                    // The bar length comes from the chart's period code, as traced in
                    // JqbZhouQiJSForDll. It falls back to 1 if the code is unknown or a lookup
                    // fails.
                    uint timeSpanTmp = JqbZhouQiJSForDll(labelForTuXing, rowDefStatueDictOfListHelp, jqbPeriodForNSecondDict, jqbPeriodforMinuteMulDict, jqbPeriodForDayMulDict);//得到秒

                    // The order time is snapped to a bar time using the bar length in seconds.
                    uint time_candle = JqbMethodClass.JqbDateTimeHelp.UintOfTimeClosest(time_order, timeSpanTmp);//得到最接近的时间

                    // IndexOf needs an exact match. An order whose snapped time is not among the
                    // shown bars, such as one older than the displayed history, gets no positioned
                    // arrow.
                    int idxTime_Candle = uintTimeListTmp.IndexOf(time_candle);
                    if (idxTime_Candle > -1)
                    {
                        #region 得到该idx的方向和开平仓数量信息

                        arrow.ArrowType = ArrowType.BiaoZhun;
                        // The arrow sits at the centre of its bar's slot. With a width of 8 and
                        // index 3, LeftX is 8 × 3.5 = 28.
                        arrow.LeftX = kDanYuanWidthDict[labelForTuXing] * (idxTime_Candle + 0.5);

                        // The arrow's tip uses the same price-to-Y mapping as the order line, so
                        // the arrow lies on that line.
                        arrow.TopY = jqbGetCanvansYZuoBiaoFromPriceForZhouQi(labelForTuXing, (float)order.LimitPrice, 0, canvas, kShowCanvansJqbHistoryHightLowDictOfListStoreHelp, kDanYuanScanleYHeightDict);
                        // A direction other than Buy or Sell leaves the arrow direction unset. The
                        // offset check below can still set the stroke.
                        switch (order.Direction)
                        {
                            case CTPDirectionType.Buy:
                                arrow.ArrowDirection = ArrowDirection.Up;
                                arrow.Stroke = brushForArrowUp;
                                break;
                            case CTPDirectionType.Sell:
                                arrow.ArrowDirection = ArrowDirection.Down;
                                arrow.Stroke = brushForArrowDown;
                                break;
                        }
                        //开平
                        string frontStr = "";
                        // CombOffsetFlag is a byte array; a null or empty array leaves the label
                        // empty.
                        if (order.CombOffsetFlag != null && order.CombOffsetFlag.Length > 0)
                        {
                            // The bytes are decoded with the system default encoding, and trailing
                            // NUL characters (the default char in arrTmp) are trimmed off.
                            string allStr = Encoding.Default.GetString(order.CombOffsetFlag);
                            char[] arrTmp = new char[1];

                            frontStr = allStr.TrimEnd(arrTmp).ToString();
                        }
                        if (frontStr != null)
                        {
                            // Only an open keeps the buy or sell colour. A close, 'p', or any
                            // other code switches the arrow to the transparent close brush.
                            if (frontStr.Equals("" + JqbCtpHelp.HelpEnumForC.Open))
                            {
                                frontStr = "开";
                            }
                            else if (frontStr.Equals("" + JqbCtpHelp.HelpEnumForC.Close))
                            {
                                frontStr = "平";
                                arrow.Stroke = brushForClose;
                            }
                            else if (frontStr.Equals("" + 'p'))
                            {
                                frontStr = "平";
                                arrow.Stroke = brushForClose;
                            }
                            else
                            {
                                arrow.Stroke = brushForClose;
                            }
                        }
                        else
                        {
                            arrow.Stroke = brushForClose;
                        }
                        // The tooltip carries the Chinese open/close word, or the raw flag text if
                        // the code was not recognised.
                        arrow.OpenCloseFlag = ToolTipStringGet(order, frontStr);

                        #endregion
                    }

                }
            }

            return arrow;
        }//JqbGetArrowForOrder

        /// <summary>
        /// Builds the full order tooltip. OrderSysID and InsertTime are trimmed and must not be
        /// null.
        /// </summary>
        private static string ToolTipStringGet(CThostFtdcOrderFieldExtend order, string kaiPing)
        {
            return string.Concat(new string[] { 
                "报单号:", 
                order.OrderSysID.Trim(), 
                " ,委托价:", 
                order.LimitPrice.ToString(), 
                " ,委托量:", 
                order.VolumeTotalOriginal.ToString(), 
                " ,成交量:", 
                order.VolumeTraded.ToString(), 
                " ,剩余量:", 
                order.VolumeTotal.ToString(), 
                " ,方向:", 
                order.Direction.ToString(), 
                " ,开平:", 
                kaiPing, 
                " ,报单时间:", 
                order.InsertTime.Trim() 
            });
        }

        /// <summary>
        /// Decodes the offset flag the same way as the arrow builder but leaves every brush alone.
        /// It is used when only the text needs refreshing.
        /// </summary>
        private static string ToolTipStringGet(CThostFtdcOrderFieldExtend order)
        {
            string kaiPing = "";
            // An empty or null flag array yields an empty open/close field.
            if (order.CombOffsetFlag != null && order.CombOffsetFlag.Length > 0)
            {
                string allStr = Encoding.Default.GetString(order.CombOffsetFlag);
                char[] arrTmp = new char[1];

                kaiPing = allStr.TrimEnd(arrTmp).ToString();
            }
            if (kaiPing != null)
            {
                // A flag that is not open, close or 'p' is shown as its raw decoded text.
                if (kaiPing.Equals("" + JqbCtpHelp.HelpEnumForC.Open))
                {
                    kaiPing = "开";
                }
                else if (kaiPing.Equals("" + JqbCtpHelp.HelpEnumForC.Close))
                {
                    kaiPing = "平";
                }
                else if (kaiPing.Equals("" + 'p'))
                {
                    kaiPing = "平";
                }
            }

            return ToolTipStringGet(order, kaiPing);
        }

        //画委单图形
        private static Line GetLineForOrder(Dictionary<string, List<List<float>>> kShowCanvansJqbHistoryHightLowDictOfListStoreHelp, Dictionary<string, List<float>> kDanYuanScanleYHeightDict, string labelForTuXing, Canvas canvas, float price)
        {
            // The line spans the full canvas width at the limit price's Y.
            Line line = new Line();
            line.X1 = 0;
            // ActualWidth is 0 until the canvas has been laid out, which would give a zero-length
            // line.
            line.X2 = canvas.ActualWidth;
            // Y1 and Y2 are equal, so the line is horizontal.
            line.Y1 = line.Y2 = jqbGetCanvansYZuoBiaoFromPriceForZhouQi(labelForTuXing, price, 0, canvas, kShowCanvansJqbHistoryHightLowDictOfListStoreHelp, kDanYuanScanleYHeightDict);
            line.Stroke = brushForOrder;
            line.StrokeThickness = strokeThinkness;
            // The line takes the shared dash pattern set up in the static constructor.
            line.StrokeDashArray = jqbStrokeDashArray;

            return line;
        }//GetLineForOrder

        //画Line上的文字信息
        private static TextBlock GetTextBlockForOrder(CThostFtdcOrderFieldExtend order, Line line)
        {
            TextBlock textBlock = new TextBlock();
            // Once any volume has traded, the label switches to the longer format that also shows
            // traded and remaining volume.
            if (order.VolumeTraded > 0)//显示
            {
                textBlock.Text = TextForLineZhuShiGetSomeTrade(order);
            }
            else
            {
                textBlock.Text = string.Concat(new string[] { 
                    "报单号:", 
                    order.OrderSysID.Trim(), 
                    " ,委:", 
                    order.LimitPrice.ToString(), 
                    " ,量:", 
                    order.VolumeTotalOriginal.ToString(), 
                    " ,时:", 
                    order.InsertTime.Trim()
                });
            }
            textBlock.Background = Brushes.Transparent;


            // The top margin is the line's Y minus the block's ActualHeight. A TextBlock that has
            // not yet gone through layout reports an ActualHeight of 0.
            textBlock.Margin = new Thickness(0, line.Y1 - (textBlock.ActualHeight), 0, 0);

            return textBlock;
        }


        
        //得到成交量标示
        public static TextBlock GetTextBlockForVol(int vol, Arrow arrow)
        {
            // Public, so any caller can build a volume label next to an arrow it already has.
            TextBlock textBlock = new TextBlock();
            textBlock.Text = vol.ToString();
            // The background copies the arrow's stroke: a coloured arrow gives a coloured label,
            // and a close arrow's transparent stroke gives no background.
            textBlock.Background = arrow.Stroke;

            // The text size is measured here so the label can be centred on the arrow.
            Size size = JqbMethodClass.JqbUiHelp.GetMeasureStringSize(textBlock);

            // Horizontal centring example: with LeftX 28 and a width of 10, the left margin is 23.
            if (arrow.ArrowDirection == ArrowDirection.Up)
            {
                textBlock.Margin = new Thickness(arrow.LeftX - size.Width / 2, arrow.TopY + 15, 0, 0);
            }
            else
            {
                // For any direction other than Up, the label sits 30 above TopY; for Up it sits 15
                // below.
                textBlock.Margin = new Thickness(arrow.LeftX - size.Width / 2, arrow.TopY - 30, 0, 0);
            }

            return textBlock;
        }//GetTextBlockForVol
        #endregion



        #region Clear

        /// <summary>
        /// Removes every drawn order element and empties both shared dictionaries, all inside one
        /// posted callback.
        /// </summary>
        public static void Clear(SynchronizationContext m_Context)
        {
            //抬高到线程池调用，然后再切换到UI线程调用
            SendOrPostCallback method = new SendOrPostCallback(delegate(object a)
            {
                #region
                try
                {
                    #region
                    // Every helper's elements are detached from their canvases before the
                    // dictionary forgets the helpers.
                    foreach (KeyValuePair<string, JqbLineDictHelpForOrder<string, Line>> jqbLineDictHelpForOrder in OrderShow.lineDict)
                    {
                        RemoveFromCanvas(jqbLineDictHelpForOrder.Value);
                    }
                    #endregion

                    // lineDict is cleared before orderDictWaiting. If orderDictWaiting is still
                    // null, the next line throws after the chart has already been emptied, and the
                    // exception is logged.
                    lineDict.Clear();
                    orderDictWaiting.Clear();
                }
                catch (Exception ex)
                {
                    WorkLog.Log(ex.ToString());
                }
                #endregion
            });
            m_Context.Post(method, null);
        }//Clear


        
        /// <summary>
        /// Runs synchronously and removes one sender/instrument pair's elements and helper; the
        /// waiting set is not touched.
        /// </summary>
        private static void ClearSome(SynchronizationContext m_Context, string sender, string instrumentId)
        {
            try
            {
                string key = JqbMethodClass.JqbStringMethodHelp.GetKeyForSenderAndInstrumentId(sender.Trim(), instrumentId.Trim());
                if (lineDict.ContainsKey(key))
                {
                    // Removing the helper means the next draw for this pair creates a new one,
                    // bound to the canvas then in use.
                    RemoveFromCanvas(lineDict[key]);
                    lineDict.Remove(key);
                }
            }
            catch (Exception ex)
            {
                WorkLog.Log(ex.ToString());
            }
        }//ClearSome

        /// <summary>
        /// Takes one entry's lines, labels and arrows off the Canvas they are on; elements with
        /// another kind of parent, or none, are left as they are.
        /// </summary>
        private static void RemoveFromCanvas(JqbLineDictHelpForOrder<string, Line> helpForOrder)
        {
            // The same check runs for lines, text labels, volume labels and arrows: each element
            // is removed only from a parent that is a Canvas.
            foreach (Line line in helpForOrder.lineList)
            {
                if (line != null)
                {
                    if (line.Parent != null)
                    {
                        Canvas canvasFather = line.Parent as Canvas;
                        if (canvasFather != null)
                        {
                            canvasFather.Children.Remove(line);
                        }
                    }
                }
            }

            foreach (TextBlock textBlock in helpForOrder.textBlockList)
            {
                if (textBlock != null)
                {
                    if (textBlock.Parent != null)
                    {
                        Canvas canvasFather = textBlock.Parent as Canvas;
                        if (canvasFather != null)
                        {
                            canvasFather.Children.Remove(textBlock);
                        }
                    }
                }
            }

            foreach (TextBlock textBlock in helpForOrder.textBlockListForVol)
            {
                if (textBlock != null)
                {
                    if (textBlock.Parent != null)
                    {
                        Canvas canvasFather = textBlock.Parent as Canvas;
                        if (canvasFather != null)
                        {
                            canvasFather.Children.Remove(textBlock);
                        }
                    }
                }
            }

            foreach (Arrow arrow in helpForOrder.arrowList)
            {
                if (arrow != null)
                {
                    if (arrow.Parent != null)
                    {
                        Canvas canvasFather = arrow.Parent as Canvas;
                        if (canvasFather != null)
                        {
                            canvasFather.Children.Remove(arrow);
                        }
                    }
                }
            }
        }
        #endregion


        #region RemoveKey,UpdateKey
        /// <summary>
        /// Drops one order's elements from its pair's helper. If the pair has no helper, nothing
        /// happens.
        /// </summary>
        private static void RemoveKey(SynchronizationContext m_Context, string sender, string instrumentId, string keyForOrder)
        {
            try
            {
                string key = JqbMethodClass.JqbStringMethodHelp.GetKeyForSenderAndInstrumentId(sender.Trim(), instrumentId.Trim());
                if (lineDict.ContainsKey(key))
                {
                    // The helper's Remove is called with the order key used when the elements were
                    // added by Change.
                    lineDict[key].Remove(keyForOrder);
                }
            }
            catch (Exception ex)
            {
                WorkLog.Log(ex.ToString());
            }
        }//RemoveKey
        
        /// <summary>
        /// Refreshes one order's label and tooltip after a partial fill. If the pair has no helper,
        /// nothing happens.
        /// </summary>
        private static void UpdateKey(SynchronizationContext m_Context, string sender, string instrumentId, string keyForOrder, CThostFtdcOrderFieldExtend order)
        {
            try
            {
                string key = JqbMethodClass.JqbStringMethodHelp.GetKeyForSenderAndInstrumentId(sender.Trim(), instrumentId.Trim());
                if (lineDict.ContainsKey(key))
                {
                    // The line label always uses the traded-volume format here, since a partial
                    // fill means some volume has traded.
                    string trade = TextForLineZhuShiGetSomeTrade(order);

                    // The second argument is passed as null. Only the label text and the tooltip
                    // built by ToolTipStringGet(order) are handed to the helper.
                    lineDict[key].Update(keyForOrder, null, trade, ToolTipStringGet(order));
                }
            }
            catch (Exception ex)
            {
                WorkLog.Log(ex.ToString());
            }
        }//UpdateKey
        //一些有成交的
        private static string TextForLineZhuShiGetSomeTrade(CThostFtdcOrderFieldExtend order)
        {
            // Line-label text for an order that has trades. Besides ID, price, original volume and
            // time, it shows traded and remaining volume.
            string text = string.Concat(new string[] { 
                        "报单号:", 
                        order.OrderSysID.Trim(), 
                        " ,委:", 
                        order.LimitPrice.ToString(), 
                        " ,量:", 
                        order.VolumeTotalOriginal.ToString(), 
                        " ,成交:",
                        order.VolumeTraded.ToString(), 
                        " ,总量:", 
                        order.VolumeTotal.ToString(), 
                        " ,时:", 
                        order.InsertTime.Trim() 
                    });
            return text;
        }//TextForLineZhuShiGetSomeTrade
        #endregion



        #region
        //先输入合约得到相应的字典(图形顺序排序过了)，然后找到对应的key，如rb1605_1，从key中提取labelForTuXing
        public static string GetLabelForTuXingFromMoXingDictWithSenderAndInstrumentId(Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>> jqbZhiBiaoMoXingInfoDictDict, string sender, string instrumentId)
        {
            // A sender with no entry in the model dictionary yields an empty string.
            if (jqbZhiBiaoMoXingInfoDictDict.ContainsKey(sender))
            {
                foreach (string v in jqbZhiBiaoMoXingInfoDictDict[sender].Keys)//jqbZhiBiaoMoXingInfoDictDict[sender]中已经包含了系统模型和自定义
                {
                    // The first label whose parsed instrument equals instrumentId wins, in the
                    // order the keys are enumerated.
                    if (string.Equals(instrumentId, JqbMethodClass.JqbStringMethodHelp.GetInstrumentIdFromLabelTuXing(v)))
                    {
                        return v;
                    }
                }
            }

            // An empty string means no label was found.
            return "";
        }//GetLabelForTuXingFromMoXingDictWithSenderAndInstrumentId

        //015为指标类型，0为k线图，15为周期
        public static int JqbGetLabelFromLabelTuXing(string labelForTuXing)
        {
            // Integer division drops the last three digits of the number taken from the label. For
            // example, 15042 becomes 15.
            return JqbMethodClass.JqbStringMethodHelp.GetIntFromKey(labelForTuXing) / 1000;
        }

        //得到委单的Y轴坐标
        public static double jqbGetCanvansYZuoBiaoFromPriceForZhouQi(string labelForTuXing, float priceTmp, int indexOfCanvas, Canvas canvas, Dictionary<string, List<List<float>>> kShowCanvansJqbHistoryHightLowDictOfListStoreHelp, Dictionary<string, List<float>> kDanYuanScanleYHeightDict)
        {
            try
            {
                // The price stored at index 2 of the chart's high/low list maps to the canvas's
                // vertical centre. Higher prices map upward. Example: with height 400, centre
                // price 3500, scale 2 and price 3510, Y is 200 − 10 × 2 = 180.
                double r = canvas.ActualHeight / 2 - ((priceTmp - kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvas][2]) * kDanYuanScanleYHeightDict[labelForTuXing][indexOfCanvas]);

                return r;
            }
            catch (Exception)
            {
                // Any failure here, such as a missing label or a short list, puts the element at Y
                // 0, the top edge of the canvas.
                return 0;
            }
        }//jqbGetCanvansYZuoBiaoFromPriceForZhouQi

        #endregion


        //得到一个期号对应多少秒
        public static uint JqbZhouQiJSForDll(string labelForTuXing, Dictionary<string, List<string>> rowDefStatueDictOfListHelp, Dictionary<string, int> jqbPeriodForNSecondDict, Dictionary<string, int> jqbPeriodforMinuteMulDict, Dictionary<string, int> jqbPeriodForDayMulDict)
        {
            try
            {
                // Entry 0 of the chart's row state holds the period code.
                string idx = "";
                if (rowDefStatueDictOfListHelp.ContainsKey(labelForTuXing))
                {
                    idx = rowDefStatueDictOfListHelp[labelForTuXing][0];
                }
                else
                {
                    // A label with no row state borrows the code of the Window1.keyfu1 entry. The
                    // cases below still look up their period values by the original label.
                    idx = rowDefStatueDictOfListHelp[Window1.keyfu1][0];
                }

                switch (idx)
                {
                    case "T":
                        // For T, M and D the value stored for the label is returned as it is. A
                        // missing label throws and the method returns 1.
                        return (uint)jqbPeriodForNSecondDict[labelForTuXing];
                    case "S":
                        // S is a fixed 60 seconds.
                        return 60;
                    case "M":
                        return (uint)jqbPeriodforMinuteMulDict[labelForTuXing];
                    case "PLACEHOLDER_ONE_DAY":
                        // This code is a fixed 86400, the number of seconds in one day.
                        return 86400;
                    case "D":
                        return (uint)jqbPeriodForDayMulDict[labelForTuXing];
                }

                // An unrecognised code gives 1, so bar times are snapped at one-second steps.
                return 1;
            }
            catch (Exception ex)
            {
                WorkLog.Log(ex.ToString());
            }

            // Reached only after a logged exception, and also gives 1.
            return 1;
        }



    }//OrderShow
}//LordaZa
