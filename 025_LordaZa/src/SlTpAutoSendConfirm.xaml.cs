/*
 * Shows a confirmation window of position rows for stop-loss or take-profit sending, with the kind
 * chosen by the SlTpType argument. The constructor walks the trigger dictionary and keeps keys
 * that also exist in the position-detail dictionary with positive volume. Each matching pair
 * becomes a row through a static builder, which also consults the trade dictionary for an open
 * time. Rows go into an ObservableCollection bound to the grid, and the window closes through its
 * Esc button or the Escape key.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SolbeTix;
using ObservableClass;
using System.Collections.ObjectModel;
using System.Windows.Markup;

namespace LordaZa
{
    public partial class SlTpAutoSendConfirm : Window
    {
        /// <summary>
        /// Public row list. Rows added after binding still show in the grid because the collection
        /// raises change notifications.
        /// </summary>
        public ObservableCollection<SlTpAutoSendConfirmINotifyClass> slTpAutoSendConfirmObservable = new ObservableCollection<SlTpAutoSendConfirmINotifyClass>();

        public SlTpAutoSendConfirm(Dictionary<string, SlChuFaBoolDictPrice> slChuFaBoolDict, Dictionary<string, CThostFtdcInvestorPositionDetailFieldExtend> positionDetailDictExtend, Dictionary<string, CThostFtdcTradeFieldExtend> tradeDict, SlTpType slTp)
        {
            InitializeComponent();

            //绑定dataGrid数据
            dataGrid.ItemsSource = slTpAutoSendConfirmObservable;

            // Only the Tp case sets a title in code; otherwise the window keeps the title it
            // already has.
            if (slTp == SlTpType.Tp)
            {
                this.Title = SlTpString.SlString.tpAutoSendConfirm;
            }


            // Entries whose key is missing from positionDetailDictExtend, or whose volume is zero
            // or less, are skipped, so the grid can end up empty.
            foreach (var key in slChuFaBoolDict)
            {
                if (positionDetailDictExtend.ContainsKey(key.Key))
                {
                    if (positionDetailDictExtend[key.Key].Volume > 0)
                    {
                        SlChuFaBoolDictPrice priceClass = slChuFaBoolDict[key.Key];
                        CThostFtdcInvestorPositionDetailFieldExtend positionDetailExtend = positionDetailDictExtend[key.Key];

                        SlTpAutoSendConfirmINotifyClass slTpAutoSend = SlTpAutoSendObservableFuZhi(priceClass, positionDetailExtend, tradeDict, slTp);
                        slTpAutoSendConfirmObservable.Add(slTpAutoSend);
                    }
                }
            }
        }


        /// <summary>
        /// Copies the price limits, tick and prices from the trigger entry and the position data
        /// from the detail. SLTP holds SL unless slTp is Tp, in which case it holds TP.
        /// </summary>
        private static SlTpAutoSendConfirmINotifyClass SlTpAutoSendObservableFuZhi(SlChuFaBoolDictPrice priceClass, CThostFtdcInvestorPositionDetailFieldExtend positionDetailExtend, Dictionary<string, CThostFtdcTradeFieldExtend> tradeDict, SlTpType slTp)
        {
            SlTpAutoSendConfirmINotifyClass obserClass = new SlTpAutoSendConfirmINotifyClass();

            //同意发送默认为true
            obserClass.SendBool = true;
            obserClass.Maximum = priceClass.maximum;
            obserClass.Minimum = priceClass.minimum;
            obserClass.PriceTick = priceClass.priceTick;

            obserClass.PriceClose = priceClass.priceClose;

            obserClass.SLTP = (float)positionDetailExtend.SL;
            if (slTp == SlTpType.Tp)
            {
                obserClass.SLTP = (float)positionDetailExtend.TP;
            }
            obserClass.PriceHistory = priceClass.priceHis;
            obserClass.PriceNew = priceClass.priceNew;

            obserClass.TradeID = positionDetailExtend.TradeID;   //持仓明细里面的成交编号
            obserClass.InstrumentID = positionDetailExtend.InstrumentID;
            obserClass.Direction = CtpEnumHelp.CtpDirectionToChinese(positionDetailExtend.Direction);
            obserClass.Vol = positionDetailExtend.Volume;

            obserClass.OpenPrice = (float)positionDetailExtend.OpenPrice;
            obserClass.PositionProfitByDate = (float)positionDetailExtend.PositionProfitByDate;
            obserClass.OpenDataTime = positionDetailExtend.OpenDate;

            //非当日的持仓需要检出成交时间
            if (JqbDateHelp.IsLeftDateFirstThanRightDate(positionDetailExtend.TradingDay, positionDetailExtend.OpenDate))
            {
                // The branch runs when the helper returns true for TradingDay against OpenDate.
                // OpenDataTime becomes the matching trade's TradeTime if tradeDict has this key;
                // otherwise OpenDate stays. TodayPosition is set to true in this branch either
                // way.
                string keyTrade = JqbCtpTradeFiledHelp.GetKeyForTradeDict(positionDetailExtend.TradingDay, positionDetailExtend.TradeID, positionDetailExtend.Direction);

                if (tradeDict.ContainsKey(keyTrade))
                {
                    obserClass.OpenDataTime = tradeDict[keyTrade].TradeTime;
                }

                obserClass.TodayPosition = true;
            }


            obserClass.Sender = positionDetailExtend.Sender;
            // Key is taken from the trigger entry rather than from the position detail.
            obserClass.Key = priceClass.key;
            
            return obserClass;
        }

        private void buttonForEsc_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// Runs on KeyUp, so the window closes when Escape is released, not when it is pressed.
        /// </summary>
        private void Window_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                this.Close();
            }
        }
    }
}
