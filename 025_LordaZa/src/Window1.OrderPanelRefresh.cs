/*
 * Refreshes a futures order-entry panel for the contract typed in jqbComboBoxForPinZhong. It reads
 * that contract's latest quote from jqbQihuoAllNewestDict and derives a default limit price from
 * the best bid or ask, shifted by configured tick offsets and clamped to the limit prices. It then
 * fills the price dropdown with a ladder around the quote. The default volume comes either from
 * the account's affordable open lots or from the closable quantity in the CTP position grid. Any
 * exception is written to the log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Windows.Threading;
using System.Diagnostics.Contracts;
using System.Windows.Interop;

namespace LordaZa
{
    /// <summary>
    /// Window1.xaml 的交互逻辑
    /// </summary>
    public partial class Window1 :  CustomWindow, Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, 
        Service3ForQiHuo.IMySubscriptionService3Callback, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, IbLoginSer4.IMySubscriptionServiceCallback
    {
        /// <summary>
        /// Reads the open/close and buy/sell radio buttons every time it runs, so it must be called
        /// again after either choice or the selected contract changes.
        /// </summary>
        void JqbCtpXiaDanBanGengXing()
        {
            try
            {
                // Clears jqbCtpPriceBuySellClicked on every refresh, before any early return, so
                // it is zero even when no contract is selected.
                jqbCtpPriceBuySellClicked = 0;
                // Contract text of 0 or 1 characters leaves the panel untouched; longer text that
                // is not numeric makes Convert.ToInt32 throw, which the catch below logs.
                if (jqbComboBoxForPinZhong.Text.Length < 2)
                {
                    return;
                }
                int mintPinZhongId = Convert.ToInt32(jqbComboBoxForPinZhong.Text);
                // Without a quote for the id nothing else can be computed, so the user is told to
                // pick a product (with a timestamp) and the rest of the panel is left as it was.
                if (!jqbQihuoAllNewestDict.ContainsKey(mintPinZhongId))
                {
                    statusBarLabelForDongTaiZiXun.Content = "请选择产品!" + DateTime.Now.ToString();
                    return;
                }
                string mstrSellDaIMACinCode = LorvaRia.ObrivexGetLabelAndName.GetQihuoJiaoYiCode(mintPinZhongId);
                string mstrContractCode = jqbComboBoxForPinZhong.Text.Trim();
                float mfPriceJiaShuDian = 1f;
                // The price step for the offsets below is the contract's price tick (as the quick
                // buy and sell take it); the contract's multiplier (as the position query takes it)
                // is the one in the open-volume formula.
                CtpCodeAttr.GetHasMeasureCodePriceFromNotMeasureCode(mstrSellDaIMACinCode, 0, out mfPriceJiaShuDian);
                int mintHeYueChengShu = JqbQiHuoAttributeHelp.JqbGetVolumeMultipleForClient(mstrSellDaIMACinCode);
                string mstrConDesc = "";
                string mstrConDesc1 = LorvaRia.ObrivexGetLabelAndName.GetQihuoName(mintPinZhongId);
                jqbCtplabelForPinZhongName.Content = mstrConDesc1;
                // Fallback order volume of 1 lot, replaced below by the open default; the close
                // branch does not use it.
                int mintDoubleOrderTimes = 1;
                // Stays 0 if neither the buy nor the sell radio button is checked, and that 0
                // becomes the default price.
                float mdoubleMayMinPrice1 = 0f;
                if (jqbQihuoAllNewestDict.ContainsKey(mintPinZhongId))
                {
                    if (jqbRadioButtonOpen.IsChecked == true)
                    {
                        if (jqbRadioButtonForBuy.IsChecked == true)
                        {
                            // A buying order starts at the best ask plus the offset in ticks and
                            // is capped at the upper limit price, e.g. ask 3500, tick 1, offset 2
                            // gives 3502.
                            mdoubleMayMinPrice1 = jqbQihuoAllNewestDict[mintPinZhongId].mfSellPrice1 + jqbCtpOrderSetClass.forPriceOpen * mfPriceJiaShuDian;
                            mdoubleMayMinPrice1 = Math.Min(mdoubleMayMinPrice1, jqbQihuoAllNewestDict[mintPinZhongId].upperLimitPrice);
                        }
                        if (jqbRadioButtonSell.IsChecked == true)
                        {
                            // A selling order starts at the best bid minus the offset in ticks and
                            // is floored at the lower limit price, e.g. bid 3499, tick 1, offset 2
                            // gives 3497.
                            mdoubleMayMinPrice1 = jqbQihuoAllNewestDict[mintPinZhongId].mfBuyPrice1 - jqbCtpOrderSetClass.forPriceOpen * mfPriceJiaShuDian;
                            mdoubleMayMinPrice1 = Math.Max(mdoubleMayMinPrice1, jqbQihuoAllNewestDict[mintPinZhongId].lowerLimitPrice);
                        }
                    }
                    if (jqbRadioButtonForClose.IsChecked == true)
                    {
                        if (jqbRadioButtonForBuy.IsChecked == true)
                        {
                            mdoubleMayMinPrice1 = jqbQihuoAllNewestDict[mintPinZhongId].mfSellPrice1 + jqbCtpOrderSetClass.forPriceClose * mfPriceJiaShuDian;
                            mdoubleMayMinPrice1 = Math.Min(mdoubleMayMinPrice1, jqbQihuoAllNewestDict[mintPinZhongId].upperLimitPrice);
                        }
                        if (jqbRadioButtonSell.IsChecked == true)
                        {
                            mdoubleMayMinPrice1 = jqbQihuoAllNewestDict[mintPinZhongId].mfBuyPrice1 - jqbCtpOrderSetClass.forPriceClose * mfPriceJiaShuDian;
                            mdoubleMayMinPrice1 = Math.Max(mdoubleMayMinPrice1, jqbQihuoAllNewestDict[mintPinZhongId].lowerLimitPrice);
                        }
                    }
                    // Buy1 shows the best bid (mfBuyPrice1) and Sell1 the best ask (mfSellPrice1).
                    jqbButtonForBuy1.Content = jqbQihuoAllNewestDict[mintPinZhongId].mfBuyPrice1.ToString();
                    jqbButtonForSell1.Content = jqbQihuoAllNewestDict[mintPinZhongId].mfSellPrice1.ToString();
                    // The ladder is built top-down: upper limit, ask +20/+10/+5/+2 ticks, ask,
                    // bid, bid −2/−5/−10/−20 ticks, lower limit.
                    List<float> lstfloat = new List<float>();
                    lstfloat.Add(jqbQihuoAllNewestDict[mintPinZhongId].upperLimitPrice);
                    // Only a side whose price exceeds jqbYunXuWuCha adds its five entries, so a
                    // missing or zero quote on that side adds none.
                    if (jqbQihuoAllNewestDict[mintPinZhongId].mfSellPrice1 > jqbYunXuWuCha)
                    {
                        lstfloat.Add(jqbQihuoAllNewestDict[mintPinZhongId].mfSellPrice1 + 20 * mfPriceJiaShuDian);
                        lstfloat.Add(jqbQihuoAllNewestDict[mintPinZhongId].mfSellPrice1 + 10 * mfPriceJiaShuDian);
                        lstfloat.Add(jqbQihuoAllNewestDict[mintPinZhongId].mfSellPrice1 + 5 * mfPriceJiaShuDian);
                        lstfloat.Add(jqbQihuoAllNewestDict[mintPinZhongId].mfSellPrice1 + 2 * mfPriceJiaShuDian);
                        lstfloat.Add(jqbQihuoAllNewestDict[mintPinZhongId].mfSellPrice1);
                    }
                    if (jqbQihuoAllNewestDict[mintPinZhongId].mfBuyPrice1 > jqbYunXuWuCha)
                    {
                        lstfloat.Add(jqbQihuoAllNewestDict[mintPinZhongId].mfBuyPrice1);
                        lstfloat.Add(jqbQihuoAllNewestDict[mintPinZhongId].mfBuyPrice1 - 2 * mfPriceJiaShuDian);
                        lstfloat.Add(jqbQihuoAllNewestDict[mintPinZhongId].mfBuyPrice1 - 5 * mfPriceJiaShuDian);
                        lstfloat.Add(jqbQihuoAllNewestDict[mintPinZhongId].mfBuyPrice1 - 10 * mfPriceJiaShuDian);
                        lstfloat.Add(jqbQihuoAllNewestDict[mintPinZhongId].mfBuyPrice1 - 20 * mfPriceJiaShuDian);
                    }
                    lstfloat.Add(jqbQihuoAllNewestDict[mintPinZhongId].lowerLimitPrice);

                    // Exact float match: if the default price is already a ladder entry (offset 2
                    // in the examples above), the list keeps its build order. Otherwise the price
                    // is inserted and the whole list is sorted into descending order.
                    if (!lstfloat.Contains(mdoubleMayMinPrice1))
                    {
                        lstfloat.Add(mdoubleMayMinPrice1);
                        lstfloat.Sort();
                        lstfloat.Reverse();
                    }

                    jqbComboBoxForPrice.Items.Clear();
                    foreach (float singleFloat in lstfloat)
                    {
                        jqbComboBoxForPrice.Items.Add(singleFloat);
                    }
                    // Selects the computed default price in the dropdown even when the ladder was
                    // not re-sorted.
                    jqbComboBoxForPrice.Text = Convert.ToString(mdoubleMayMinPrice1);
                }



                if (jqbRadioButtonOpen.IsChecked == true)
                {
                    mintDoubleOrderTimes = jqbCtpOrderSetClass.volOpen;
                    // A per-contract entry in jqbCtpOrderVolDict overrides the global default
                    // volume.
                    if (jqbCtpOrderSetClass.jqbCtpOrderVolDict.ContainsKey(mstrContractCode))
                    {
                        mintDoubleOrderTimes = jqbCtpOrderSetClass.jqbCtpOrderVolDict[mstrContractCode];
                    }
                    // Affordable lots = floor(Available ÷ (price × 1.001 × multiplier × 0.13)).
                    // With Available 100000, price 3500 and multiplier 10, the divisor is 4554.55
                    // and the result is 21 lots.
                    int mintAccountCanKaiDuo = (int)Math.Floor(jqbCtpAccount.Available / (mdoubleMayMinPrice1 * 1.001 * mintHeYueChengShu * 0.13f));
                    jqbLabelForMayVolForOpenAndClose.Content = "可开:" + mintAccountCanKaiDuo.ToString() + ",手";
                    // The default volume never exceeds what the account can afford: min(21,
                    // configured volume) in the example above.
                    jqbComboBoxForVol.Text = Convert.ToString(Math.Min(mintAccountCanKaiDuo, mintDoubleOrderTimes));
                }

                // Starts at "可平:" with volume 0, so a contract with no matching position shows
                // nothing to close.
                if (jqbRadioButtonForClose.IsChecked == true)
                {
                    jqbLabelForMayVolForOpenAndClose.Content = "可平:";
                    jqbComboBoxForVol.Text = "0";
                    foreach (var singeCang in jqbGridViewFroZahngHaoCangDanObservColForCtp)
                    {
                        if (singeCang.InstrumentID == mstrSellDaIMACinCode && singeCang.Direction == "买")
                        {
                            if (jqbRadioButtonSell.IsChecked == true)
                            {

                                // With frozen lots the label reads available->total--frozen, e.g.
                                // Position 5 and DongJieVol 2 show "可平:3->5--2".
                                if (singeCang.DongJieVol > 0)
                                {
                                    jqbLabelForMayVolForOpenAndClose.Content = "可平:" + (singeCang.Position - singeCang.DongJieVol).ToString()
                                    + "->" + singeCang.Position.ToString() + "--" + singeCang.DongJieVol.ToString();
                                }
                                else
                                {
                                    jqbLabelForMayVolForOpenAndClose.Content = "可平:" + singeCang.Position;
                                }
                                // The default close volume is the unfrozen quantity; if several
                                // rows match, the last one in the collection sets the label and
                                // volume.
                                jqbComboBoxForVol.Text = (singeCang.Position-singeCang.DongJieVol).ToString();
                            }
                        }
                        if (singeCang.InstrumentID == mstrSellDaIMACinCode && singeCang.Direction == "卖")
                        {
                            if (jqbRadioButtonForBuy.IsChecked == true)
                            {
                                if (singeCang.DongJieVol > 0)
                                {
                                    jqbLabelForMayVolForOpenAndClose.Content = "可平:" + (singeCang.Position - singeCang.DongJieVol).ToString()
                                    + "->" + singeCang.Position.ToString() + "--" + singeCang.DongJieVol.ToString();
                                }
                                else
                                {
                                    jqbLabelForMayVolForOpenAndClose.Content = "可平:" + singeCang.Position;
                                }
                                jqbComboBoxForVol.Text = (singeCang.Position - singeCang.DongJieVol).ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure at any step is only logged, so controls already set earlier in this
                // refresh keep their new values.
                LogHelp.LogHelper.WriteLog(ex.ToString());
            }
        }
    }
}
