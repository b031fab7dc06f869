/*
 * Builds a new grid row from a position detail, turning direction and hedge flag into their
 * ToString text and prices, profit and margin into float. The direction text, trade id and open
 * date copied here are what the close-today helper compares to find a detail's row.
 */
using CTPInterop;
using ObservableClass;

namespace LordaZa
{
    public class JqbPostionDetailObservableHelp
    {
        public JqbPostionDetailObservableHelp()
        {
        }

        public static ObservableClass.ObrivexPostionDetailObservableClassForCtp JqbPostionDetailFuZhiToObservable(SolbeTix.CThostFtdcInvestorPositionDetailField postionDetail)
        {
            ObservableClass.ObrivexPostionDetailObservableClassForCtp jqbPositionDetailObservableForCtp = new ObservableClass.ObrivexPostionDetailObservableClassForCtp();

            jqbPositionDetailObservableForCtp.Direction = postionDetail.Direction.ToString();
            jqbPositionDetailObservableForCtp.HedgeFlag = postionDetail.HedgeFlag.ToString();

            jqbPositionDetailObservableForCtp.InstrumentID = postionDetail.InstrumentID;
            jqbPositionDetailObservableForCtp.ExchangeID = postionDetail.ExchangeID;

            jqbPositionDetailObservableForCtp.OpenPrice = (float)(postionDetail.OpenPrice);
            jqbPositionDetailObservableForCtp.OpenDate = postionDetail.OpenDate;
            // CurrentPrice starts at the open price, as no market price is taken here.
            jqbPositionDetailObservableForCtp.CurrentPrice = (float)(postionDetail.OpenPrice);
            jqbPositionDetailObservableForCtp.Profit = (float)(postionDetail.PositionProfitByTrade);
            jqbPositionDetailObservableForCtp.Strategy = "";
            // Status text is looked up in the language table by a fixed id.
            jqbPositionDetailObservableForCtp.Status = LanguageTool.GetLanguageString(143769);
            jqbPositionDetailObservableForCtp.TradeID = postionDetail.TradeID;

            jqbPositionDetailObservableForCtp.Margin = (float)(postionDetail.Margin);
            // The open and closed volume text fields come from Volume and CloseVolume.
            jqbPositionDetailObservableForCtp.OPForText = postionDetail.Volume;
            jqbPositionDetailObservableForCtp.ClosedPForText = postionDetail.CloseVolume;
            return jqbPositionDetailObservableForCtp;
        }
    }
}
