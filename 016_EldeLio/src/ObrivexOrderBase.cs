/*
 * Builds order-insert and cancel requests by appending a new ObrivexOrderClass to a caller's list
 * and filling either its CTP input-order field or its order-action field. Nothing is sent here;
 * the list is the output, and OrderLeiBie tags which of the two fields the entry carries.
 */
using System.Collections.Generic;
using SolbeTix;
namespace EldeLio
{
    /// <summary>
    /// 生成报单及撤单请求
    /// </summary>
    public class ObrivexOrderBase
    {
        public static void ObrivexOrderInsert(List<SolbeTix.ObrivexOrderClass> obrivexOrderList, string instrumentId, float price, CTPDirectionType direct, int volume, OffsetFlagType flag)
        {
            obrivexOrderList.Add(new ObrivexOrderClass());
            // The entry was just appended, so Count - 1 is its index.
            int count = obrivexOrderList.Count-1;
            obrivexOrderList[count].OrderForCtpInput = new CThostFtdcInputOrderField();
            obrivexOrderList[count].OrderLeiBie = "CtpOrderInsert";
            obrivexOrderList[count].OrderForCtpInput.InstrumentID = instrumentId;
            obrivexOrderList[count].OrderForCtpInput.OrderPriceType = OrderPriceType.LimitPrice;
            obrivexOrderList[count].OrderForCtpInput.Direction = direct;
            // The CTP combined flag fields are five-byte arrays; only the first byte carries the
            // offset (or hedge) flag, and the rest are zero.
            obrivexOrderList[count].OrderForCtpInput.CombOffsetFlag = new byte[5]{(byte)flag,0,0,0,0};
            obrivexOrderList[count].OrderForCtpInput.CombHedgeFlag = new byte[5] { (byte)HedgeFlagType.Speculation, 0, 0, 0, 0 };
            // This makes a limit order at price for the whole volume, good for the day (GFD), with
            // any fill size (AV), a minimum of 1, and active at once.
            obrivexOrderList[count].OrderForCtpInput.LimitPrice = price;
            obrivexOrderList[count].OrderForCtpInput.VolumeTotalOriginal = volume;
            obrivexOrderList[count].OrderForCtpInput.TimeCondition = TimeConditionType.GFD;
            obrivexOrderList[count].OrderForCtpInput.VolumeCondition = VolumeConditionType.AV;
            obrivexOrderList[count].OrderForCtpInput.MinVolume = 1;
            obrivexOrderList[count].OrderForCtpInput.ContingentCondition = ContingentConditionType.Immediately;
            obrivexOrderList[count].OrderForCtpInput.ForceCloseReason = ForceCloseReasonType.NotForceClose;
            obrivexOrderList[count].OrderForCtpInput.IsAutoSuspend = true;
            obrivexOrderList[count].OrderForCtpInput.UserForceClose = false;
        }
        /// <summary>
        /// A cancel names the target order by FrontID, SessionID and OrderRef, together with
        /// instrument and exchange; other action fields are not set here.
        /// </summary>
        public static void ObrivexOrderDel(List<SolbeTix.ObrivexOrderClass> obrivexOrderList, string instrumentId, string exChangeId, int frontId, int sessionId, string orderRef)
        {
            obrivexOrderList.Add(new ObrivexOrderClass());
            int count = obrivexOrderList.Count - 1;
            obrivexOrderList[count].OrderForCtpAction = new SolbeTix.CThostFtdcInputOrderActionField();
            obrivexOrderList[count].OrderLeiBie = "CtpOrderAction";
            obrivexOrderList[count].OrderForCtpAction.InstrumentID = instrumentId;
            obrivexOrderList[count].OrderForCtpAction.ExchangeID = exChangeId;
            obrivexOrderList[count].OrderForCtpAction.FrontID = frontId;
            obrivexOrderList[count].OrderForCtpAction.SessionID = sessionId;
            obrivexOrderList[count].OrderForCtpAction.OrderRef = orderRef;
        }
    }
}
