using ObrivexQiHuoClass;
using SolbeTix;

namespace LordaZa
{
    /// <summary>
    /// A stop-loss/take-profit check of one position detail against the newest quote: whether it
    /// triggered, and the quote's prices the confirm window (SlTpAutoSendConfirm) shows and closes at.
    /// </summary>
    public class SlChuFaBoolDictPrice
    {
        public CThostFtdcInvestorPositionDetailFieldExtend positionDetailExtend;
        public bool chuFaBool;
        public string key;
        public double priceClose;
        public double maximum;
        public double minimum;
        public double priceTick;
        public float priceHis;
        public float priceNew;

        public SlChuFaBoolDictPrice(CThostFtdcInvestorPositionDetailFieldExtend positionDetailExtend, ObrivexQiHuo qiHuo, bool chuFaBool, int priceTick)
        {
            this.positionDetailExtend = positionDetailExtend;
            this.chuFaBool = chuFaBool;
            this.key = StringHelp.GetPositionCombinationKey(positionDetailExtend.OpenDate, positionDetailExtend.TradeID, (int)positionDetailExtend.Direction, positionDetailExtend.Sender, positionDetailExtend.InstrumentID);
            this.priceClose = qiHuo.closePrice;
            this.maximum = qiHuo.upperLimitPrice;
            this.minimum = qiHuo.lowerLimitPrice;
            this.priceTick = priceTick;
            this.priceHis = qiHuo.mfLastClose;
            this.priceNew = qiHuo.mfNewPrice;
        }
    }
}
