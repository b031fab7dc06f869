/*
 * Static helpers convert between trading-API flag codes and enums, the application's string
 * constants, and text labels. The two byte-array methods decode a GBK buffer, strip trailing NUL
 * characters, and match what is left against flag constants. StatusMsg does only the decode and
 * trim. The other methods are switches from one enum or constant to another, and most fall back to
 * a fixed value such as Buy, Net, an empty label or the enum's default when nothing matches. The
 * class has no fields, so the methods share no state and can be called in any order.
 */
using System;
using System.Text;
using SolbeTix;
using System.Windows.Controls;

namespace LordaZa
{
    public class CtpEnumHelp
    {
        /// <summary>
        /// 根据委托的组合开平标志获取中文含义
        /// </summary>
        public static string JqbGetOrderComOffsetFlagChineseName(byte[] comOffsetFlag)
        {
            // Stays empty for a null or zero-length array, so such input matches no case below and
            // the method returns an empty string.
            var ctpEn = "";
            if (comOffsetFlag != null && comOffsetFlag.Length > 0)
            {
                // Example: an ASCII flag byte followed by zero padding decodes to that character
                // plus NULs, and TrimEnd removes only those trailing NULs, leaving a one-character
                // code for the switch.
                string ctpEnumele = System.Text.Encoding.GetEncoding("GBK").GetString(comOffsetFlag);
                char[] chr = {(char) 0};
                //注意.Net中不存在\0，c语言中的\0表示.Net中的chr(0)
                ctpEn = ctpEnumele.TrimEnd(chr);
            }

            // Only the open, close and force-close codes are translated; any other trimmed code
            // falls through and is returned unchanged as raw flag text.
            switch (ctpEn)
            {
                case ctpConstWords.OffsetFlagTypeEnumOpen:
                    ctpEn = ConstWordMyLove.CtpEnumHelpOrderOpen;
                    break;
                case ctpConstWords.OffsetFlagTypeCly:
                    ctpEn = ConstWordMyLove.CtpEnumHelpOrderClose;
                    break;
                case ctpConstWords.OffsetFlagTypeForceClose:
                    ctpEn = ConstWordMyLove.CtpEnumHelpOrderForceClose;
                    break;
            }

            return ctpEn;
        }

        /// <summary>
        /// 根据委托的组合开平标志获取开平类型
        /// </summary>
        public static OffsetFlagType JqbGetOrderComOffsetFlag(byte[] comOffsetFlag)
        {
            var ctpEn = "";
            if (comOffsetFlag != null && comOffsetFlag.Length > 0)
            {
                string ctpEnumele = System.Text.Encoding.GetEncoding("GBK").GetString(comOffsetFlag);
                char[] chr = {(char) 0};
                //注意.Net中不存在\0，c语言中的\0表示.Net中的chr(0)
                ctpEn = ctpEnumele.TrimEnd(chr);
            }

            switch (ctpEn)
            {
                case ctpConstWords.OffsetFlagTypeEnumOpen:
                    return OffsetFlagType.Open;
                case ctpConstWords.OffsetFlagTypeCly:
                    return OffsetFlagType.Close;
                case ctpConstWords.OffsetFlagTypeForceClose:
                    // The force-close code maps to ForceClose, as OffsetFlagTypeGet does.
                    return OffsetFlagType.ForceClose;
            }

            // Reached for any unmatched code and for a null or empty array, so those inputs all
            // read as Open.
            return OffsetFlagType.Open;
        }

        /// <summary>
        /// 获得错误信息
        /// </summary>
        public static string StatusMsg(byte[] statusMsg)
        {
            // Unlike the two methods above, there is no null or length check here, so the array
            // must not be null; an empty array gives an empty string.
            string ctpEnumele = System.Text.Encoding.GetEncoding("GBK").GetString(statusMsg);
            char[] chr = {(char) 0};
            // Only trailing NULs are removed, so text after an embedded NUL is kept, e.g.
            // "ab\0cd\0\0" becomes "ab\0cd".
            return ctpEnumele.TrimEnd(chr);
        }

        /// <summary>
        /// 将ctp的买卖方向转换为中文含义
        /// </summary>
        public static String CtpDirectionToChinese(CTPDirectionType ctpDirection)
        {
            switch (ctpDirection)
            {
                case CTPDirectionType.Buy:
                    return ConstWordMyLove.CtpEnumHelpCtpBuy;
                case CTPDirectionType.Sell:
                    return ConstWordMyLove.CtpEnumHelpCtpSell;
                // Any value other than Buy or Sell yields an empty label rather than an exception.
                default:
                    return "";
            }
        }

        /// <summary>
        ///  ctp平仓方向
        /// </summary>
        public static CTPDirectionType CtpDirectionForClose(CTPDirectionType ctpDirectionOpened)
        {
            // Returns the opposite side: Buy gives Sell, Sell gives Buy, and any other value gives
            // Buy.
            switch (ctpDirectionOpened)
            {
                case CTPDirectionType.Buy:
                    return CTPDirectionType.Sell;
                case CTPDirectionType.Sell:
                    return CTPDirectionType.Buy;
                default:
                    return CTPDirectionType.Buy;
            }
        }

        /// <summary>
        /// 根据数据库里的positiondata的字段，生成CTP 持仓方向的枚举类型 
        /// </summary>
        public static CTPDirectionType CtpDirectionTypeGet(string direction)
        {
            // A null string matches no case in a C# string switch, so null, like any unknown text,
            // returns Buy.
            switch (direction)
            {
                case Jqb_CONST.Kong_Open:
                    return CTPDirectionType.Buy;
                case Jqb_CONST.Duo_Open:
                    return CTPDirectionType.Sell;
                default:
                    return CTPDirectionType.Buy;
            }
        }

        /// <summary>
        ///  从中文含义里获取买卖方向
        /// </summary>
        public static CTPDirectionType CtpDirectionTypeGetFromChinese(string direction)
        {
            // Reverses CtpDirectionToChinese for its two labels; the empty label that method gives
            // for unknown input comes back here as Buy.
            switch (direction)
            {
                case ConstWordMyLove.CtpEnumHelpCtpBuy:
                    return CTPDirectionType.Buy;
                case ConstWordMyLove.CtpEnumHelpCtpSell:
                    return CTPDirectionType.Sell;
                default:
                    return CTPDirectionType.Buy;
            }
        }

        /// <summary>
        /// 获取 PositionDirectionType 转换为中文含义
        /// </summary>
        public static string PositionDirectionToChinese(PositionDirectionType positionDirection)
        {
            // Buy and Sell labels come from Net and Short, matching the pairing in
            // CtpDirectionToPositionType.
            switch (positionDirection)
            {
                case PositionDirectionType.Net:
                    return ConstWordMyLove.CtpEnumHelpCtpBuy;
                case PositionDirectionType.Short:
                    return ConstWordMyLove.CtpEnumHelpCtpSell;
                // Long is given the separate CtpEnumHelpCtpDuo label; any other value returns an
                // empty string.
                case PositionDirectionType.Long:
                    return ConstWordMyLove.CtpEnumHelpCtpDuo;
                default:
                    return "";
            }
        }

        /// <summary>
        /// 将ctp的买卖方向转换为数据库的持仓方向
        /// </summary>
        public static PositionDirectionType CtpDirectionToPositionType(CTPDirectionType ctpDirection)
        {
            // Any value other than Buy or Sell also gives Net, so a Net result does not show
            // whether the input was Buy.
            switch (ctpDirection)
            {
                case CTPDirectionType.Buy:
                    return PositionDirectionType.Net;
                case CTPDirectionType.Sell:
                    return PositionDirectionType.Short;
                default:
                    return PositionDirectionType.Net;
            }
        }

        /// <summary>
        ///  投机套保标志的中文含义
        /// </summary>
        public static string HedgeFlagTypeToChinese(HedgeFlagType hedgeFlag)
        {
            // Only Speculation gets its own label; every other value, including ones with no named
            // member, returns haveHedge.
            if (hedgeFlag == HedgeFlagType.Speculation)
            {
                return ConstWordMyLove.CtpEnumHelpSpeculation;
            }
            else
            {
                return ConstWordMyLove.haveHedge;
            }
        }

        /// <summary>
        /// 从字符串获取开平仓类型
        /// </summary>
        public static OffsetFlagType OffsetFlagTypeGet(string offsetFlagTypt)
        {
            switch (offsetFlagTypt)
            {
                case Jqb_CONST.Kai_Open:
                    return OffsetFlagType.Open;
                case Jqb_CONST.Ping_Close:
                    return OffsetFlagType.Close;
                case Jqb_CONST.QiangPing_ForceClose:
                    return OffsetFlagType.ForceClose;
                case Jqb_CONST.PingJin_CloseToday:
                    return OffsetFlagType.CloseToday;
                case Jqb_CONST.CloseYesterday:
                    return OffsetFlagType.CloseYesterday;
            }
            // An unmatched or null string returns the enum's zero value, which need not be one of
            // the five flags above.
            return default(OffsetFlagType);
        }

        /// <summary>
        /// 获取HedgeFlagType
        /// </summary>
        public static HedgeFlagType HedgeFlagTypeGet(string hedgeFlagType)
        {
            switch (hedgeFlagType)
            {
                case Jqb_CONST.TouJi_Speculation:
                    return HedgeFlagType.Speculation;
                case Jqb_CONST.TaoBao_BottomLine:
                    return HedgeFlagType.Hedge;
            }

            // Unmatched text returns the zero value of HedgeFlagType rather than throwing.
            return default(HedgeFlagType);
        }

        /// <summary>
        /// 生成交易类型的枚举类型 
        /// </summary>
        public static TradeType TradeTypeGet(string tradeType)
        {
            switch (tradeType)
            {
                case Jqb_CONST.NormalTrade:
                    return TradeType.Common;
                case Jqb_CONST.AndThenDual:
                    return TradeType.OptionsExecution;
                case Jqb_CONST.CrossWeightDual:
                    return TradeType.OTC;
                case Jqb_CONST.TwoCrossWeightDual:
                    return TradeType.EFPDerived;
                case Jqb_CONST.tradeType4:
                    return TradeType.CombinationDerived;
            }

            // Unknown trade-type text falls back to the zero value of TradeType.
            return default(TradeType);
        }

        /// <summary>
        /// 价格来源类型的枚举
        /// </summary>
        public static PriceSourceType PriceSourceTypeGet(string priceSourceType)
        {
            // Kong_Open and Duo_Open, the constants CtpDirectionTypeGet also reads, select
            // LastPrice and Sell here, and PriceSourceTypePrice1 selects Buy; anything else gives
            // the enum's zero value.
            switch (priceSourceType)
            {
                case Jqb_CONST.Kong_Open:
                    return PriceSourceType.LastPrice;
                case Jqb_CONST.PriceSourceTypePrice1:
                    return PriceSourceType.Buy;
                case Jqb_CONST.Duo_Open:
                    return PriceSourceType.Sell;
            }

            return default(PriceSourceType);
        }

        /// <summary>
        /// 获取交易角色类型
        /// </summary>
        public static TradingRoleType TradingRoleTypeGet(string tradignRoleType)
        {
            return default(TradingRoleType);
        }
    }
}
