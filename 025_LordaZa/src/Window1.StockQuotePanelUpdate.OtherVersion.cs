using System;
using System.Collections.Generic;
using System.Windows;
using System.ServiceModel;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Media;
using System.Windows.Input;
using System.Collections.Concurrent;
using SolbeTix;
using ObservableClass;
using ClientMethodClass;
using LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost;
    using LordaZa.Service3ForZhuanFaSbujectClient;
        using LordaZa.Service3ForQiHuo;
          using LordaZa.IbLoginSer4;
using System.Windows.Threading;
using SolbeTix;
using RenveNix;
namespace LordaZa
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : CustomWindow,
        PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback,
        Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback,
        Service3ForQiHuo.IMySubscriptionService3Callback,
        IbLoginSer4.IMySubscriptionServiceCallback,
        System.Windows.Markup.IComponentConnector,
    System.Windows.Markup.IStyleConnector
    {
        //жФґжХ∞жНЃе§ДзРЖ
#if OTHER_VERSION
        void JqbTuXingRightXinxiGengxin(Dictionary<int, ObrivexReport> jqbReportDict)
        {
            // Any exception thrown while filling the rows ends the whole update, so the
            // instruments after the failing one keep their old values until the next call. The
            // message is only written to the console.
            try
            {
                #region
                // Only instruments that already have a label collection in the panel are
                // refreshed. The loop changes label values and never adds or removes keys, so
                // enumerating the dictionary here does not change its contents.
                foreach (var panKouItem in jqbPanKouLabelDateDictOfObsColl)
                {
                    string mJqbGongYongBianMa = panKouItem.Key;
                    //ж†єжНЃеЕґдї£з†БиОЈеПЦReportDict
                    int gongyongcd = getJqbGongYongBianMaFromCdmcDictByCdMc(mJqbGongYongBianMa);
                    bool gyBmIsGuPiao = gongyongcd.IsGuPiao();
                    // An instrument whose code is not in this batch of reports is skipped
                    // entirely, and its rows keep the texts and colours from an earlier update.
                    if (jqbReportDict.ContainsKey(gongyongcd))
                    {
                        var jqbReportStruct = jqbReportStuctsAllNewestDictionary[gongyongcd];
                        // The loop runs from 0 to 35, but cases 34 and 35 and the default all
                        // skip, so only rows 0 to 33 are written. Because the indexes go in
                        // ascending order, row 0's colour is set before rows 2 and 4 copy it.
                        for (int i = 0; i < 36; ++i)
                        {
                            // Inside this switch, continue moves straight to the next row index
                            // and leaves the current label untouched. Break ends the case once
                            // both the text and the colour have been set.
                            switch (i)
                            {
                                case 34://34	ејЇдЇЛдїЈ
                                    continue;
                                case 35://35	ињЮзї≠жґ®иЈМжЈ±еЇ¶
                                    continue;
                                case 0://0жЬАжЦ∞дїЈ
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].Text = jqbReportStruct.mfNewPrice.jToCY();
                                    // The colour compares the newest price with the previous close
                                    // through KeRiOrDate. Rows 3, 5 and 7 use the same comparison
                                    // for the open, high and low prices.
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].ColourValue
                                        = jqbReportStruct.mfLastClose.KeRiOrDate(jqbReportStruct.mfNewPrice);
                                    break;
                                case 1://1жШ®жФґ
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].Text = jqbReportStruct.mfLastClose.jToCY();
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].ColourValue
                                        = Brushes.White;
                                    break;
                                case 2://2гААжґ®иЈМ
                                    float zhangdie = jqbReportStruct.mfNewPrice - jqbReportStruct.mfLastClose;
                                    float zhangdiefu = 0f;
                                    // The percentage is computed only when both the previous close
                                    // and the newest price are above the jqbYunXuWuCha tolerance.
                                    // Otherwise it stays 0, which avoids dividing by a zero close
                                    // and showing a change before any trade exists. Example: a
                                    // close of 10 and a newest price of 10.5 give a change of 0.5
                                    // and a display of "5%", rounded to 2 decimals.
                                    if ((jqbReportStruct.mfLastClose > jqbYunXuWuCha) && (jqbReportStruct.mfNewPrice > jqbYunXuWuCha))
                                    {
                                        zhangdiefu = (float)Math.Round(zhangdie / jqbReportStruct.mfLastClose * 100, 2);
                                    }
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].Text = zhangdiefu.jToCY() + "%";
                                    // Rows 2 and 4 take their colour from row 0, which was already
                                    // filled in this pass. Moving row 0 later in the order would
                                    // make them show the previous update's colour.
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].ColourValue
                                        = jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][0].ColourValue;
                                    break;
                                case 3://3љдїК
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].Text = jqbReportStruct.mfOpen.jToCY();
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].ColourValue
                                        = jqbReportStruct.mfLastClose.KeRiOrDate(jqbReportStruct.mfOpen);
                                    break;
                                case 4://4 жґ®иЈМ
                                    float tempOpen4 = 0f;
                                    // This uses the same guard as row 2, so the absolute change
                                    // shows 0 rather than a negative number equal to the close
                                    // when no newest price has arrived yet.
                                    if ((jqbReportStruct.mfLastClose > jqbYunXuWuCha) && (jqbReportStruct.mfNewPrice > jqbYunXuWuCha))
                                    {
                                        tempOpen4 = (float)Math.Round((jqbReportStruct.mfNewPrice - jqbReportStruct.mfLastClose), 2);
                                    }
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].Text = tempOpen4.jToCY();
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].ColourValue
                                        = jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][0].ColourValue;
                                    break;
                                case 5://5жЬАйЂШ
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].Text = jqbReportStruct.mfHigh.jToCY();
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].ColourValue
                                        = jqbReportStruct.mfLastClose.KeRiOrDate(jqbReportStruct.mfHigh);
                                    break;
                                case 6://6жМѓеєЕ
                                    float zhenfu = 0f;
                                    // The guard checks the newest price, but the amplitude itself
                                    // uses the high and the low. Example: a high of 11, a low of
                                    // 9.8 and a previous close of 10 give 1.2 / 10 * 100, shown as
                                    // "12%" and rounded to 1 decimal.
                                    if ((jqbReportStruct.mfLastClose > jqbYunXuWuCha) && (jqbReportStruct.mfNewPrice > jqbYunXuWuCha))
                                    {
                                        zhenfu = (float)Math.Round((float)((jqbReportStruct.mfHigh - jqbReportStruct.mfLow) / jqbReportStruct.mfLastClose * 100), 1);
                                    }
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].Text = zhenfu.jToCY() + "%";
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].ColourValue
                                        = Brushes.White;
                                    break;
                                case 7://7жЬАдљО
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].Text = jqbReportStruct.mfLow.jToCY();
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].ColourValue
                                        = jqbReportStruct.mfLastClose.KeRiOrDate(jqbReportStruct.mfLow);
                                    break;
                                case 8://8 жНҐжЙЛ
                                    // The value in jqbXianShouDict is cast to UInt32, so any
                                    // fraction is dropped. If the instrument has no entry there,
                                    // the row shows 0.
                                    UInt32 huanshouConvert = 0U;
                                    if (jqbXianShouDict.ContainsKey(gongyongcd))
                                    {
                                        huanshouConvert = (UInt32)jqbXianShouDict[gongyongcd];
                                    }
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].Text = huanshouConvert.jToCY();
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].ColourValue
                                     = Brushes.White;
                                    break;
                                case 9://9 йЗПжѓФ
                                    float tempLiangBi = 0f;
                                    // This row needs an entry in jqbCaiWuDataDict. Without one, or
                                    // when the scaled share count is within tolerance of zero, the
                                    // row shows "0%".
                                    if (jqbCaiWuDataDict.ContainsKey(gongyongcd))
                                    {
                                        // The share count is divided by 10000 and rounded to 3
                                        // decimals. The result must be above the tolerance before
                                        // it is used as a divisor.
                                        float tempLpcLpc = (float)Math.Round((jqbCaiWuDataDict[gongyongcd].CwLiuTongGuBen / 10000f), 3);
                                        if (tempLpcLpc > jqbYunXuWuCha)
                                        {
                                            // Volume divided by the scaled share count, then by
                                            // 10000. Example: a share count of 50,000,000 scales
                                            // to 5000, and a volume of 1,000,000 gives 1,000,000 /
                                            // 5000 / 10000 = 0.02, shown as "0.02%".
                                            tempLiangBi = (float)Math.Round(jqbReportStruct.mfVolume / tempLpcLpc / 10000, 2);
                                        }
                                    }
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].Text = tempLiangBi.jToCY() + "%";
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].ColourValue
                                     = Brushes.White;
                                    break;
                                case 10://10жАїжЙЛ
                                    // The volume is passed through WanShou with 2, and the result
                                    // is formatted with the same jToCY used for every other row.
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].Text = jqbReportStruct.mfVolume.WanShou(2).jToCY();
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].ColourValue
                                     = Brushes.White;
                                    break;
                                case 11://11 жАїйЗС
                                    // The turnover is divided by 100,000,000 and rounded to 3
                                    // decimals. Example: 123,456,789 becomes 1.235.
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].Text = ((float)Math.Round(jqbReportStruct.mfAmount / 100000000, 3)).jToCY();
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].ColourValue
                                  = Brushes.White;
                                    break;
                                case 12://12 е§ЦзЫШ
                                    // Rows 12 to 33 are filled only for instruments where IsGuPiao
                                    // is true. For any other instrument these labels are never
                                    // written here, so they keep whatever content they held
                                    // before.
                                    if (!gyBmIsGuPiao)
                                    {
                                        continue;
                                    }
                                    // The five bid volumes are summed into one total, and the five
                                    // ask volumes into another.
                                    float jqbPanKouPutAllVol = jqbReportStruct.mfBuyVolume1 + jqbReportStruct.mfBuyVolume2 + jqbReportStruct.mfBuyVolume3 + jqbReportStruct.mfBuyVolume4
                                        + jqbReportStruct.mfBuyVolume5;
                                    float jqbPanKouPutOutAllVol = jqbReportStruct.mfSellVolume1 + jqbReportStruct.mfSellVolume2 + jqbReportStruct.mfSellVolume3 + jqbReportStruct.mfSellVolume4
                                        + jqbReportStruct.mfSellVolume5;
                                    float jqbGuPiaoPankou = jqbPanKouPutAllVol - jqbPanKouPutOutAllVol;
                                    float jqbPutinOrOutAll = jqbPanKouPutAllVol + jqbPanKouPutOutAllVol;
                                    float jqbGuPiaoPankouBiLi = 0f;
                                    // Example: bids totalling 600 and asks totalling 400 give (600
                                    // - 400) / 1000 * 100 = 20, rounded to a whole number. When
                                    // both sides are empty the total is not above the tolerance
                                    // and the row shows 0.
                                    if (jqbPutinOrOutAll > jqbYunXuWuCha)
                                    {
                                        jqbGuPiaoPankouBiLi = (float)Math.Round((jqbGuPiaoPankou / jqbPutinOrOutAll * 100), 0);
                                    }
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].Text = jqbGuPiaoPankouBiLi.jToCY();
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].ColourValue
                                  = 0f.KeRiOrDate(jqbGuPiaoPankouBiLi);
                                    break;
                                case 13://13 е§ЦйЗС
                                    if (!gyBmIsGuPiao)
                                    {
                                        continue;
                                    }
                                    // This repeats the sums from row 12, because variables
                                    // declared inside a case block can't be reused in the next
                                    // case under a different name.
                                    float jqbPanKouPutAllVol2 = jqbReportStruct.mfBuyVolume1 + jqbReportStruct.mfBuyVolume2 + jqbReportStruct.mfBuyVolume3 + jqbReportStruct.mfBuyVolume4
                                        + jqbReportStruct.mfBuyVolume5;
                                    float jqbPanKouPutOutAllVol2 = jqbReportStruct.mfSellVolume1 + jqbReportStruct.mfSellVolume2 + jqbReportStruct.mfSellVolume3 + jqbReportStruct.mfSellVolume4
                                        + jqbReportStruct.mfSellVolume5;
                                    float jqbGuPiaoPankou2 = jqbPanKouPutAllVol2 - jqbPanKouPutOutAllVol2;
                                    // The difference between the bid total and the ask total is
                                    // cast to int, which truncates toward zero. For example,
                                    // -200.7 is shown as -200.
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].Text = ((int)jqbGuPiaoPankou2).jToCY();
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].ColourValue
                                  = 0f.KeRiOrDate(jqbGuPiaoPankou2);
                                    break;
                                case 14://14 е§Ця1(mfBuyPrice1.jToCY())
                                    if (!gyBmIsGuPiao)
                                    {
                                        continue;
                                    }
                                    // Bid prices and volumes, rows 14 to 23, alternate price and
                                    // volume for levels 1 to 5. They are always red, whatever the
                                    // price.
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].Text = jqbReportStruct.mfBuyPrice1.jToCY();
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].ColourValue
                                        = Brushes.Red;
                                    break;
                                case 15://15 д№∞1йЗПmfBuyVolume1.toСЄСCY
                                    if (!gyBmIsGuPiao)
                                    {
                                        continue;
                                    }
                                    // Each volume is cast to int before formatting, so a
                                    // fractional volume is truncated toward zero.
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].Text = ((int)jqbReportStruct.mfBuyVolume1).jToCY();
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].ColourValue
                                        = Brushes.Red;
                                    break;
                                case 16://16 д№∞2
                                    if (!gyBmIsGuPiao)
                                    {
                                        continue;
                                    }
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].Text = jqbReportStruct.mfBuyPrice2.jToCY();
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].ColourValue
                                        = Brushes.Red;
                                    break;
                                case 17://17 д№∞2йЗП
                                    if (!gyBmIsGuPiao)
                                    {
                                        continue;
                                    }
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].Text = ((int)jqbReportStruct.mfBuyVolume2).jToCY();
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].ColourValue
                                        = Brushes.Red;
                                    break;
                                case 18://18 д№∞3
                                    if (!gyBmIsGuPiao)
                                    {
                                        continue;
                                    }
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].Text = jqbReportStruct.mfBuyPrice3.jToCY();
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].ColourValue
                                        = Brushes.Red;
                                    break;
                                case 19://19 д№∞3йЗП
                                    if (!gyBmIsGuPiao)
                                    {
                                        continue;
                                    }
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].Text = ((int)jqbReportStruct.mfBuyVolume3).jToCY();
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].ColourValue
                                        = Brushes.Red;
                                    break;
                                case 20://20 д№∞4
                                    if (!gyBmIsGuPiao)
                                    {
                                        continue;
                                    }
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].Text = jqbReportStruct.mfBuyPrice4.jToCY();
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].ColourValue
                                        = Brushes.Red;
                                    break;
                                case 21://21 д№∞4йЗП
                                    if (!gyBmIsGuPiao)
                                    {
                                        continue;
                                    }
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].Text = ((int)jqbReportStruct.mfBuyVolume4).jToCY();
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].ColourValue
                                        = Brushes.Red;
                                    break;
                                case 22://22 д№∞5
                                    if (!gyBmIsGuPiao)
                                    {
                                        continue;
                                    }
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].Text = jqbReportStruct.mfBuyPrice5.jToCY();
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].ColourValue
                                        = Brushes.Red;
                                    break;
                                case 23://23 д№∞5йЗП
                                    if (!gyBmIsGuPiao)
                                    {
                                        continue;
                                    }
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].Text = ((int)jqbReportStruct.mfBuyVolume5).jToCY();
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].ColourValue
                                        = Brushes.Red;
                                    break;
                                case 24://24 еНЦ1
                                    if (!gyBmIsGuPiao)
                                    {
                                        continue;
                                    }
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].Text = jqbReportStruct.mfSellPrice1.jToCY();
                                    // Ask prices and volumes, rows 24 to 33, follow the same
                                    // price-then-volume pattern as the bids. They always use
                                    // jqbBrushForGreenDiy.
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].ColourValue
                                        = jqbBrushForGreenDiy;
                                    break;
                                case 25://25 еНЦ1йЗП
                                    if (!gyBmIsGuPiao)
                                    {
                                        continue;
                                    }
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].Text = ((int)jqbReportStruct.mfSellVolume1).jToCY();
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].ColourValue
                                        = jqbBrushForGreenDiy;
                                    break;
                                case 26://26 еНЦ2
                                    if (!gyBmIsGuPiao)
                                    {
                                        continue;
                                    }
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].Text = jqbReportStruct.mfSellPrice2.jToCY();
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].ColourValue
                                        = jqbBrushForGreenDiy;
                                    break;
                                case 27://27 еНЦ2йЗП
                                    if (!gyBmIsGuPiao)
                                    {
                                        continue;
                                    }
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].Text = ((int)jqbReportStruct.mfSellVolume2).jToCY();
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].ColourValue
                                        = jqbBrushForGreenDiy;
                                    break;
                                case 28://28 еНЦ3
                                    if (!gyBmIsGuPiao)
                                    {
                                        continue;
                                    }
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].Text = jqbReportStruct.mfSellPrice3.jToCY();
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].ColourValue
                                        = jqbBrushForGreenDiy;
                                    break;
                                case 29:
                                    if (!gyBmIsGuPiao)
                                    {
                                        continue;
                                    }
                                    // Row 29 is the volume at ask level 3, matching the layout of
                                    // rows 25 and 27.
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].Text = ((int)jqbReportStruct.mfSellVolume3).jToCY();
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].ColourValue
                                        = jqbBrushForGreenDiy;
                                    break;
                                case 30://30 еНЦ4
                                    if (!gyBmIsGuPiao)
                                    {
                                        continue;
                                    }
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].Text = jqbReportStruct.mfSellPrice4.jToCY();
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].ColourValue
                                        = jqbBrushForGreenDiy;
                                    break;
                                case 31://31 еНЦ4йЗП
                                    if (!gyBmIsGuPiao)
                                    {
                                        continue;
                                    }
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].Text = ((int)jqbReportStruct.mfSellVolume4).jToCY();
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].ColourValue
                                        = jqbBrushForGreenDiy;
                                    break;
                                case 32://32 еНЦ5
                                    if (!gyBmIsGuPiao)
                                    {
                                        continue;
                                    }
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].Text = jqbReportStruct.mfSellPrice5.jToCY();
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].ColourValue
                                        = jqbBrushForGreenDiy;
                                    break;
                                case 33://33 еНЦ5йЗП
                                    if (!gyBmIsGuPiao)
                                    {
                                        continue;
                                    }
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].Text = ((int)jqbReportStruct.mfSellVolume5).jToCY();
                                    jqbPanKouLabelDateDictOfObsColl[mJqbGongYongBianMa][i].ColourValue
                                        = jqbBrushForGreenDiy;
                                    break;
                                // Any index with no case of its own leaves its label unchanged.
                                default:
                                    continue;
                            }
                        }
                    }
                }

                #endregion
            }
            catch (Exception ee)
            {
                Console.WriteLine(ee.Message);
            }
        }
#endif
    }
}
