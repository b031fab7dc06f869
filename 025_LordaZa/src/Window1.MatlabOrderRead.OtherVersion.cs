/*
 * Reads order rows from a MATLAB global workspace and turns them into a batch of order objects for
 * delayed sending. It also fills tree-view collections from XML configuration files and looks up
 * colour values from an XML file. JqbOrderRecingDataFromMatlab reads a delay value and an order
 * matrix. Each matrix row is converted according to its kind column, and the batch goes to
 * JqbOrderSendAfterWaiting only if every row passes its width check. Failures are written to the
 * log or to the error list view and are never rethrown.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.ServiceModel;
using System.Windows.Forms.Integration;
using System.Security.Cryptography;
using System.Windows.Interop;
using CTPInterop;
using System.Windows.Threading;
using System.Windows.Media.Effects;
using Xceed.Wpf.Toolkit;
using System.Timers;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.IO.Pipes;
using System.Windows.Automation;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
namespace LordaZa
{
    public partial class Window1 : CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback, IbLoginSer4.IMySubscriptionServiceCallback
    {
        /// <summary>
        /// Loads nine tree-view collections from XML files, but only when jqbSetForDataIbBool is
        /// true; otherwise it does nothing.
        /// </summary>
        private void WaiPanPinZhongSeri()
        {
            try
            {
                if (jqbSetForDataIbBool == true)
                {
                    // directoryForPeiZhiFile is placed directly between "/ShiPanPingZhong" and the
                    // file name, so it must supply its own leading and trailing separators.
                    JqbShiPanXiaZaiFunctionsClass.DisplayTreeView(jqbTreeViewObserColForCash, jqbAppStartPath + "/ShiPanPingZhong" + directoryForPeiZhiFile + "DisplayCash.Xml");
                    JqbShiPanXiaZaiFunctionsClass.DisplayTreeView(jqbTreeViewObserColForIndex, jqbAppStartPath + "/ShiPanPingZhong" + directoryForPeiZhiFile + "DisplayIndex.Xml");
                    JqbShiPanXiaZaiFunctionsClass.DisplayTreeView(jqbTreeViewObserColForFut, jqbAppStartPath + "/ShiPanPingZhong" + directoryForPeiZhiFile + "DisplayFutOrStk.Xml");
                    JqbShiPanXiaZaiFunctionsClass.DisplayTreeView(jqbTreeViewObserColForOpt, jqbAppStartPath + "/ShiPanPingZhong" + directoryForPeiZhiFile + "DisplayOpt.Xml");
                    JqbShiPanXiaZaiFunctionsClass.DisplayTreeView(jqbTreeViewObserColFor500Qiang, jqbAppStartPath + "/ShiPanPingZhong" + directoryForPeiZhiFile + "DisplayOpt500Qiang.Xml");
                    JqbShiPanXiaZaiFunctionsClass.DisplayTreeView(jqbTreeViewObserColForGangGu, jqbAppStartPath + "/ShiPanPingZhong" + directoryForPeiZhiFile + "DisplayGangGu.Xml");
                    JqbShiPanXiaZaiFunctionsClass.DisplayTreeView(jqbTreeViewObserColForChinaInGlobe, jqbAppStartPath + "/ShiPanPingZhong" + directoryForPeiZhiFile + "DisplayZhongGuoGaiNian.Xml");
                    JqbShiPanXiaZaiFunctionsClass.DisplayTreeView(jqbTreeViewObserColForChinaInGang, jqbAppStartPath + "/ShiPanPingZhong" + directoryForPeiZhiFile + "DisplayZhongGuoGaiNianInGang.Xml");
                    JqbShiPanXiaZaiFunctionsClass.DisplayTreeView(jqbTreeViewObserColForDiy, jqbAppStartPath + "/ShiPanPingZhong" + directoryForPeiZhiFile + "DiyFuWu.Xml");

                }
            }
            catch (Exception ex)
            {
                // The loads share one try block, so when one file fails, the files after it are
                // not loaded. Only the log entry records the failure.
                JqbLogClass.JqbAddToLog(SolbeTixMethodClass.JqbMethodOfTheClass(ex));

            }
        }

        /// <summary>
        /// Uses the incoming string as a key into ColorPeiZhi.Xml and returns the value found. If
        /// anything throws, the original key comes back unchanged, so callers always get a string
        /// to work with.
        /// </summary>
        private string JqbDesColorTheam(string color)
        {
            try
            {
                string pathForPeiZhiColor = jqbAppStartPath + "/ShiPanPingZhong" + directoryForPeiZhiFile + @"ColorPeiZhi.Xml";
                // The result is cast to string, so a null lookup result is returned as null rather
                // than falling back to the key.
                color = (string)JqbMoXingYouHuaTplLib.JqbFileIOClass.JqbGetStringFormXml(color, pathForPeiZhiColor);
                return color;
            }
            catch (Exception exception)
            {
                JqbLogClass.JqbAddToLog(SolbeTixMethodClass.JqbMethodOfTheClass(exception));
                return color;
            }
        }

        private void JqbOrderForTuXinDrawAndRedraw(String labelForTuXing, List<ObrivexOrderClass> jqbOrderList)
        {

        }

        /// <summary>
        /// 从matlab获取数据。
        /// </summary>
        private void JqbOrderRecingDataFromMatlab()
        {
            // Starts at 0 so that the send check at the end has a defined value. Any exception
            // before assignment jumps to the catch block, so nothing is sent.
            int waitingTimeBeforeSendOrder = 0;
            List<ObrivexOrderClass> jqbOrderList = new List<ObrivexOrderClass>();
            try
            {
                // This one value serves two purposes: it is the delay passed to the sender, and it
                // is the fallback order reference for rows whose own reference is out of range.
                waitingTimeBeforeSendOrder = (int)matlab.GetVariable("waitingTimeBeforeSendOrder", "global");
                jqbListViewForLog.Items.Insert(0, waitingTimeBeforeSendOrder.ToString());
                // Each row of this matrix describes one order, and columns are addressed by fixed
                // indexes below.
                double[,] allOrderInfo = (double[,])matlab.GetVariable("allOrderInfo", "global");

                if (allOrderInfo != null && allOrderInfo.Length > 0)
                {
                    int orderNum = allOrderInfo.GetLength(0);
                    // Computes the column count as total elements divided by rows. For example, a
                    // 3-row matrix with 48 elements gives a width of 16.
                    int width = allOrderInfo.Length / orderNum;
                    ItemCollection itemsLog = jqbListViewForLog.Items;
                    int upForLogCount = 0;
                    itemsLog.Insert(upForLogCount, "JqbCount > '" + allOrderInfo.Length + "'" + orderNum);
                    for (int i = 0; i < orderNum; i++)
                    {
                        // Width is the same for every row, so a matrix with three or fewer columns
                        // skips all rows and produces an empty batch.
                        if (width > 3)
                        {
                            // Column 1 holds the order reference. A value of 0 or anything above
                            // 999999 is replaced by waitingTimeBeforeSendOrder; for example, 0
                            // becomes 500 when the delay is 500.
                            int ctpOrderRef = (int)allOrderInfo[i, 1];
                            if (ctpOrderRef < 1 || ctpOrderRef > 999999)
                            {
                                ctpOrderRef = waitingTimeBeforeSendOrder;
                            }

                            // Column 2 selects the order kind after truncation, so 1.9 becomes 1.
                            // Kinds of 0 or below skip the row without any message.
                            int myOrderKind = (int)(allOrderInfo[i, 2]);
                            if (myOrderKind <= 0)
                                continue;
                            switch (myOrderKind)
                            {
                                case 1:
                                    //1，表示，普通动态下单函数动态设置下单参数。
                                    if (width < 16)
                                    {
                                        // Returning here abandons the whole batch, including
                                        // orders already built from earlier rows, because sending
                                        // happens only after the loop.
                                        jqbListViewForErrorInfo.Items.Insert(0, "Matlab行数或者列数小于设定的函数接受数据行数或者列数，导致不能下单！设定的列数最低16，实际传过来的列数：" + width);
                                        return;
                                    }
                                    jqbOrderList.Add(new ObrivexOrderClass());
                                    // Records the entry's zero-based position in the list.
                                    jqbOrderList.Last().JqbOrderChaoShiShuLiang = jqbOrderList.Count - 1;
                                    jqbOrderList.Last().JqbOrderDingDanRenShu = ctpOrderRef;
                                    jqbOrderList.Last().JqbOrderHeYueDaiMa = @"rb1904";
                                    jqbOrderList.Last().JqbInputOrderField = new CThostFtdcInputOrderField();
                                    jqbOrderList.Last().JqbInputOrderField.JqbOrderJiaGeLeiXing = OrderPriceType.LimitPrice;
                                    // Column 4 is truncated to a byte and then read as the
                                    // direction enum.
                                    jqbOrderList.Last().JqbInputOrderField.JqbOrderBuySellType = (CTPDirectionType)((byte)allOrderInfo[i, 4]);

                                    CThostFtdcInputOrderField lastInputOrder = jqbOrderList.Last().JqbInputOrderField;
                                    // The offset flag is a five-byte array: column 5's byte comes
                                    // first and the remaining four bytes are zero.
                                    byte[] temBytes1 = { (byte)allOrderInfo[i, 5], 0, 0, 0, 0 };
                                    lastInputOrder.CombOffsetFlag = temBytes1;
                                    CThostFtdcInputOrderField temlob = jqbOrderList.Last().JqbInputOrderField;
                                    // The hedge flag uses a fixed first byte for every kind-1
                                    // order, regardless of the row.
                                    byte[] temBytes = { 49, 0, 0, 0, 0 };
                                    temlob.CombHedgeFlag = temBytes;
                                    // Column 7 becomes the limit price unchanged, and column 8
                                    // becomes the volume after truncation.
                                    jqbOrderList.Last().JqbInputOrderField.JqbLimitPrice = allOrderInfo[i, 7];
                                    jqbOrderList.Last().JqbInputOrderField.JqbOrderHand = (int)allOrderInfo[i, 8];
                                    // The remaining fields are fixed for every kind-1 order:
                                    // good-for-day, any volume, minimum volume 1, immediate
                                    // trigger, and not a forced close.
                                    jqbOrderList.Last().JqbInputOrderField.JqbTimeCondition = TimeConditionType.GFD;
                                    jqbOrderList.Last().JqbInputOrderField.JqbOrderVolumeCondition = VolumeConditionType.AV;
                                    jqbOrderList.Last().JqbInputOrderField.MinVolume = 1;
                                    jqbOrderList.Last().JqbInputOrderField.JqbOrderTiaoJianType = ContingentConditionType.Immediately;
                                    jqbOrderList.Last().JqbInputOrderField.JqbOrderQiangPingYuanYin = ForceCloseReasonType.NotForceClose;
                                    jqbOrderList.Last().JqbInputOrderField.JqbOrderZiDongXunHuan = true;
                                    jqbOrderList.Last().JqbInputOrderField.JqbCompleArgu = false;
                                    jqbOrderList.Last().JqbInputOrderField.JqbOrderName = JqbStrtctFromOrderGetInformClass.JqbStrtctFromOrder(ctpOrderRef);
                                    break;
                                case 2:
                                    // Kind 2 reads only columns 3 to 5, so six columns are enough.
                                    // It builds a JqbMatlabOrderArguClass instead of an input
                                    // order field.
                                    if (width < 6)
                                    {
                                        jqbListViewForErrorInfo.Items.Insert(0, "Matlab行数或者列数小于设定的函数接受数据行数或者列数，导致不能下单！设定的列数最低16，实际传过来的列数：" + width);
                                        return;
                                    }

                                    jqbOrderList.Add(new ObrivexOrderClass());
                                    jqbOrderList.Last().JqbOrderChaoShiShuLiang = jqbOrderList.Count - 1;
                                    jqbOrderList.Last().JqbOrderDingDanRenShu = ctpOrderRef;
                                    jqbOrderList.Last().JqbOrderHeYueDaiMa = @"rb1904";
                                    jqbOrderList.Last().JqbMatlabOrderArgu = new JqbMatlabOrderArguClass();
                                    jqbOrderList.Last().JqbMatlabOrderArgu.JqbOrderName = JqbStrtctFromOrderGetInformClass.JqbStrtctFromOrder(ctpOrderRef);
                                    jqbOrderList.Last().JqbMatlabOrderArgu.JqbOrderRef = JqbStrtctFromOrderGetInformClass.JqbOrderRefFromOrder(ctpOrderRef);
                                    jqbOrderList.Last().JqbMatlabOrderArgu.JqbOrderJiaGeLeiXing = (int)allOrderInfo[i, 3];
                                    // Column 4 is truncated to int before being stored, so 3550.5
                                    // is stored as 3550.
                                    jqbOrderList.Last().JqbMatlabOrderArgu.JqbLimitPrice = (int)allOrderInfo[i, 4];

                                    ItemCollection itemsWeiTuoHisInfo = jqbListViewForWeiTuoHisInfo.Items;
                                    int upForCenterItemCollection = 0;
                                    int orderJiaGeLeiXing = jqbOrderList.Last().JqbMatlabOrderArgu.JqbOrderJiaGeLeiXing;
                                    // The history line shows column 4 as the raw double text,
                                    // together with the truncated column 3 value.
                                    itemsWeiTuoHisInfo.Insert(upForCenterItemCollection, "在" + allOrderInfo[i, 4].ToString() + "手数为：" + orderJiaGeLeiXing);
                                    // Column 5 is stored as the default string form of the double.
                                    jqbOrderList.Last().JqbMatlabOrderArgu.JqbOrderBaoDanHaoJi = allOrderInfo[i, 5].ToString();
                                    break;
                                // Kinds 3 and 4 are accepted but add nothing to the batch.
                                case 3:
                                case 4:
                                    break;
                                default:
                                    // An unknown kind only adds an error line; the loop continues
                                    // with the next row, so valid rows are still sent.
                                    jqbListViewForErrorInfo.Items.Insert(0, "Matlab发过来的数据错误！函数JqbOrderRecingDataFromMatlab传过来的allOrderInfo[i, 2]小于等于0或者大于等于3不在范围"
                                                                               + myOrderKind);
                                    break;
                            }

                        }
                    }
                }
                // Sends only when the delay is strictly between 0 and 999999 and at least one
                // order was built, labelling the batch with the source "Matlab".
                if (waitingTimeBeforeSendOrder > 0 && waitingTimeBeforeSendOrder < 999999 && jqbOrderList.Count > 0)
                {
                    JqbOrderSendAfterWaiting(waitingTimeBeforeSendOrder, jqbOrderList, "Matlab");
                }
            }
            catch (Exception exception)
            {
                // Any exception while reading or converting discards the whole batch. The message
                // is prefixed with this method's name.
                jqbListViewForErrorInfo.Items.Insert(0, "jqbOrderRecingDataFromMatlab" + SolbeTixMethodClass.JqbMethodOfTheClass(exception));
            }
        }
    }
}
