using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Interop;
using System.Windows.Media;
using ZendeVo;
using SolbeTix;
using ObrivexQiHuoClass;
using ObservableClass;
using System.ServiceModel;
using System.Windows.Threading;
using LordaZa.IbLoginSer4;
using LordaZa.Service3ForQiHuo;
using LordaZa.Service3ForZhuanFaSbujectClient;
using LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost;



namespace LordaZa
{
    public partial class Window1 : CustomWindow, IPublisherServiceCallback, LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback, IMySubscriptionServiceCallback
    {
        /// <summary>
        /// 更新类DictOfObsColl 的 即时委卖委买成交情况等右侧右下行情数值
        /// </summary>
        internal void JqbTuXingRightXinxiGengxin(System.Collections.Generic.Dictionary<int, ObrivexQiHuo> jqbQihuoDict)
        {
            // Any exception is caught here for the whole pass, so a failure on one contract leaves
            // every later panel in the dictionary without this update; the error is only written
            // to the log.
            try
            {
                ObrivexQiHuo temDingDangHeYueInfo;
                int temjqbProductClassCode;
                bool temDeJqbIsHaveTickData;

                KeyValuePair<string, ObrivexPanKouLabelDateObservableCollection> kejqbPatternCodeQihuoObsCollEntry;

                foreach (var ksPatternCodeQiHuoEntry in jqbPanKouLabelDateDictOfObsColl)
                {
                    kejqbPatternCodeQihuoObsCollEntry = ksPatternCodeQiHuoEntry;

                    var tempMuBanCodeFromDictKey = kejqbPatternCodeQihuoObsCollEntry.Key;

                    // Panels are keyed by a template string, while the market data is keyed by the
                    // int code that this conversion produces.
                    temjqbProductClassCode = JqbGetLabelFromLabelTuXing(tempMuBanCodeFromDictKey);


                    if (jqbQihuoDict.ContainsKey(temjqbProductClassCode))
                    {
                        // The built panel (Window1.FuturesQuotePanel) fills the bid/ask slots from every quote; the
                        // tick-data test of another version (InwheelOfFortunetransactionLabelTagFactory)
                        // exists nowhere.
                        temDeJqbIsHaveTickData = true;
                        // The incoming jqbQihuoDict only decides which panels refresh. The values
                        // shown are read from jqbQihuoAllNewestDict, so a code present in the
                        // first but absent from the second throws and ends the pass through the
                        // catch below.
                        temDingDangHeYueInfo = jqbQihuoAllNewestDict[temjqbProductClassCode];

                        for (int i = 0; i < 20; i++)
                        {
                            switch (i)
                            {
                                case 0:
                                    //最新价
                                    jqbPanKouLabelDateDictOfObsColl[tempMuBanCodeFromDictKey][i].Text = temDingDangHeYueInfo.mfNewPrice.ToString();
                                    jqbPanKouLabelDateDictOfObsColl[tempMuBanCodeFromDictKey][i].ColourValue = ConvertBrushes.GetFillBrushesForPanKouTextBlock(temDingDangHeYueInfo.mfLastClose, temDingDangHeYueInfo.mfNewPrice);
                                    break;
                                case 1:
                                    //昨收
                                    jqbPanKouLabelDateDictOfObsColl[tempMuBanCodeFromDictKey][i].Text = temDingDangHeYueInfo.mfLastClose.ToString();
                                    break;

                                case 2:
                                    //涨幅
                                    float tempHeYueZhangDieFuza = temDingDangHeYueInfo.mfNewPrice - temDingDangHeYueInfo.mfLastClose;


                                    float tempHeYueZhangFuJiSuan = 0;
                                    // Percentages are computed only when both the previous close
                                    // and the latest price are above jqbYunXuWuCha. This avoids
                                    // dividing by a zero or near-zero close, and otherwise the
                                    // cell shows 0%. For example, a close of 4000 and a latest
                                    // price of 4040 give 40 / 4000 * 100 = 1%, rounded to two
                                    // decimals.
                                    if (temDingDangHeYueInfo.mfLastClose > jqbYunXuWuCha && temDingDangHeYueInfo.mfNewPrice > jqbYunXuWuCha)
                                    {
                                        tempHeYueZhangFuJiSuan = (float)Math.Round(tempHeYueZhangDieFuza / temDingDangHeYueInfo.mfLastClose * 100, 2);
                                    }


                                    jqbPanKouLabelDateDictOfObsColl[tempMuBanCodeFromDictKey][i].Text = tempHeYueZhangFuJiSuan.ToString() + "%";
                                    // This reuses the colour that case 0 set on cell 0 in this
                                    // same loop, so case 0 must keep running before cases 2 and 4.
                                    jqbPanKouLabelDateDictOfObsColl[tempMuBanCodeFromDictKey][i].ColourValue = jqbPanKouLabelDateDictOfObsColl[tempMuBanCodeFromDictKey][0].ColourValue;
                                    break;

                                case 3:
                                    //开盘

                                    jqbPanKouLabelDateDictOfObsColl[tempMuBanCodeFromDictKey][i].Text = temDingDangHeYueInfo.mfOpen.ToString();
                                    jqbPanKouLabelDateDictOfObsColl[tempMuBanCodeFromDictKey][i].ColourValue = ConvertBrushes.GetFillBrushesForPanKouTextBlock(temDingDangHeYueInfo.mfLastClose, temDingDangHeYueInfo.mfOpen);

                                    break;
                                case 4:
                                    //涨跌

                                    float tempHeYueZhangDie = 0;
                                    // The change is left at 0 under the same guard, so an empty
                                    // close or price shows 0 rather than a negative of the whole
                                    // price.
                                    if (temDingDangHeYueInfo.mfLastClose > jqbYunXuWuCha && temDingDangHeYueInfo.mfNewPrice > jqbYunXuWuCha)
                                    {
                                        tempHeYueZhangDie = (float)Math.Round(temDingDangHeYueInfo.mfNewPrice - temDingDangHeYueInfo.mfLastClose, 2);
                                    }


                                    jqbPanKouLabelDateDictOfObsColl[tempMuBanCodeFromDictKey][i].Text = tempHeYueZhangDie.ToString();
                                    jqbPanKouLabelDateDictOfObsColl[tempMuBanCodeFromDictKey][i].ColourValue = jqbPanKouLabelDateDictOfObsColl[tempMuBanCodeFromDictKey][0].ColourValue;

                                    break;
                                case 5:
                                    //最高价

                                    jqbPanKouLabelDateDictOfObsColl[tempMuBanCodeFromDictKey][i].Text = temDingDangHeYueInfo.mfHigh.ToString();
                                    jqbPanKouLabelDateDictOfObsColl[tempMuBanCodeFromDictKey][i].ColourValue = ConvertBrushes.GetFillBrushesForPanKouTextBlock(temDingDangHeYueInfo.mfLastClose, temDingDangHeYueInfo.mfHigh);

                                    break;

                                case 6:
                                    //振幅

                                    float tempHeYueZhenFu = 0;
                                    if (temDingDangHeYueInfo.mfLastClose > jqbYunXuWuCha && temDingDangHeYueInfo.mfNewPrice > jqbYunXuWuCha)
                                    {
                                        // The amplitude is the day's high minus low over the
                                        // previous close, rounded to one decimal. For example, a
                                        // high of 4100 and a low of 4000 on a close of 4000 give
                                        // 2.5%. The same guard as the change percentage applies,
                                        // even though the latest price is not used in this
                                        // formula.
                                        tempHeYueZhenFu = (float)Math.Round((temDingDangHeYueInfo.mfHigh - temDingDangHeYueInfo.mfLow) / temDingDangHeYueInfo.mfLastClose * 100,1);
                                    }

                                    jqbPanKouLabelDateDictOfObsColl[tempMuBanCodeFromDictKey][i].Text = tempHeYueZhenFu.ToString() + "%";

                                    break;
                                case 7:
                                    //最低价

                                    jqbPanKouLabelDateDictOfObsColl[tempMuBanCodeFromDictKey][i].Text = temDingDangHeYueInfo.mfLow.ToString();
                                    jqbPanKouLabelDateDictOfObsColl[tempMuBanCodeFromDictKey][i].ColourValue = ConvertBrushes.GetFillBrushesForPanKouTextBlock(temDingDangHeYueInfo.mfLastClose, temDingDangHeYueInfo.mfLow);

                                    break;


                                case 8:
                                    //现手

                                    uint tempHeYueChengJiaoLiang = 0;
                                    // The current hand size comes from jqbXianShouDict and shows 0
                                    // when the contract has no entry there.
                                    if (jqbXianShouDict.ContainsKey(temjqbProductClassCode))
                                    {
                                        tempHeYueChengJiaoLiang = jqbXianShouDict[temjqbProductClassCode].NowXianshou;

                                    }

                                    jqbPanKouLabelDateDictOfObsColl[tempMuBanCodeFromDictKey][i].Text = tempHeYueChengJiaoLiang.ToString();
                                    break;

                                case 9:
                                    //增仓

                                    jqbPanKouLabelDateDictOfObsColl[tempMuBanCodeFromDictKey][i].Text =  (temDingDangHeYueInfo.openInterest- temDingDangHeYueInfo.preOpenInterest).ToString();

                                    jqbPanKouLabelDateDictOfObsColl[tempMuBanCodeFromDictKey][i].ColourValue = ConvertBrushes.GetFillBrushesForPanKouTextBlock(temDingDangHeYueInfo.preOpenInterest, temDingDangHeYueInfo.openInterest);
                                    
                                    break;

                                case 10:
                                    //成交量

                                    jqbPanKouLabelDateDictOfObsColl[tempMuBanCodeFromDictKey][i].Text = Math.Round((double)temDingDangHeYueInfo.mfVolume, 2).ToString();

                                    break;

                                case 11:  //持仓量
                                    

                                    jqbPanKouLabelDateDictOfObsColl[tempMuBanCodeFromDictKey][i].Text = (temDingDangHeYueInfo.openInterest).ToString();

                                    break;
                                case 12:
                                    //委比
                                    if (temDeJqbIsHaveTickData)
                                    {
                                        float tempWeiBuJia = temDingDangHeYueInfo.mfBuyVolume1;
                                        float tempWeiSainJia = temDingDangHeYueInfo.mfSellVolume1;
                                        float tempWeiBi = tempWeiBuJia - tempWeiSainJia;
                                        float tempWeiAll = (tempWeiBuJia + tempWeiSainJia);
                                        float tempWeiBiForDispaly = 0;
                                        // The bid/ask ratio is (bid volume - ask volume) / (bid
                                        // volume + ask volume) * 100, rounded to a whole number,
                                        // so it always lies between -100 and 100. For example, a
                                        // bid of 30 and an ask of 10 give 20 / 40 * 100 = 50. When
                                        // both volumes are zero it stays 0.
                                        if (tempWeiAll > jqbYunXuWuCha && temDingDangHeYueInfo.mfNewPrice > jqbYunXuWuCha)
                                        {
                                            tempWeiBiForDispaly = (float)Math.Round((tempWeiBi / tempWeiAll) * 100, 0);
                                        }


                                        jqbPanKouLabelDateDictOfObsColl[tempMuBanCodeFromDictKey][i].Text = tempWeiBiForDispaly.ToString();
                                        jqbPanKouLabelDateDictOfObsColl[tempMuBanCodeFromDictKey][i].ColourValue = ConvertBrushes.GetFillBrushesForPanKouTextBlock(0, tempWeiBiForDispaly);

                                    }
                                    break;
                                case 13:
                                    //委差
                                    if (temDeJqbIsHaveTickData)
                                    {
                                        float tempWeiBuJia=temDingDangHeYueInfo.mfBuyVolume1;
                                        float tempWeiSainJia=temDingDangHeYueInfo.mfSellVolume1;
                                        float tempWeiBi = tempWeiBuJia - tempWeiSainJia;
                                        // The cast to int drops any fractional part of the volume
                                        // difference rather than rounding it.
                                        jqbPanKouLabelDateDictOfObsColl[tempMuBanCodeFromDictKey][i].Text = ((int)tempWeiBi).ToString();
                                        jqbPanKouLabelDateDictOfObsColl[tempMuBanCodeFromDictKey][i].ColourValue = ConvertBrushes.GetFillBrushesForPanKouTextBlock(0, tempWeiBi);
                                        
                                    }
                                    break;
                                    
                                case 14:                   //委买
                                    if (temDeJqbIsHaveTickData)
                                    {
                                        jqbPanKouLabelDateDictOfObsColl[tempMuBanCodeFromDictKey][i].Text = temDingDangHeYueInfo.mfBuyPrice1.ToString();
                                        jqbPanKouLabelDateDictOfObsColl[tempMuBanCodeFromDictKey][i].ColourValue = Brushes.Pink;
                                    }
                                    break;
                                case 15:                     //委买量
                                    if (temDeJqbIsHaveTickData)
                                    {
                                        jqbPanKouLabelDateDictOfObsColl[tempMuBanCodeFromDictKey][i].Text = temDingDangHeYueInfo.mfBuyVolume1.ToString();
                                        jqbPanKouLabelDateDictOfObsColl[tempMuBanCodeFromDictKey][i].ColourValue = Brushes.Pink;
                                    }
                                    break;
                                case 16:
                                    //委卖

                                    if (temDeJqbIsHaveTickData)
                                    {
                                        jqbPanKouLabelDateDictOfObsColl[tempMuBanCodeFromDictKey][i].Text = temDingDangHeYueInfo.mfSellPrice1.ToString();
                                        jqbPanKouLabelDateDictOfObsColl[tempMuBanCodeFromDictKey][i].ColourValue = JqbBrushForDown;


                                    }
                                    break;

                                case 17:
                                    //委卖量
                                    
                                    if (temDeJqbIsHaveTickData)
                                    {

                                        jqbPanKouLabelDateDictOfObsColl[tempMuBanCodeFromDictKey][i].Text = temDingDangHeYueInfo.mfSellVolume1.ToString();
                                        jqbPanKouLabelDateDictOfObsColl[tempMuBanCodeFromDictKey][i].ColourValue =JqbBrushForDown;

                                    }
                                    break;

   



                            }



                        }



                    }

                }


            }
            catch (Exception mfPanbieError)
            {
                LogHelp.LogError(mfPanbieError.ToString());
            }

        }


        /// <summary>
        /// 这个是更新Dict[string,JqbPanKouChengJiaoMingXiObservableCollection]的值
        /// 期货盘口交易明细成交实时盘面的更新
        /// </summary>
        /// <returns>无返回值</returns>
#if OTHER_VERSION
        void JqbPanKouMinXiGengXin(System.Collections.Generic.Dictionary<int, ObrivexReport> jqbReportDict)
        {


            // Each incoming report adds one row to the top of that contract's trade list. Any
            // exception stops the rest of the pass and is only logged.
            try
            {
                ObrivexReport temMzhuifeng;
                int temjqbProductClassCode;
                KeyValuePair<string, JqbPanKouChengJiaoMingXiObservableCollection> kejqbPatternCodeQihuoPanKouMinXiObsCollEntry;

                foreach (var jqbPatternCodeQihuoPanKouMinXiObsCollEntry in jqbPanKouChengJiaoMingXiDictOfObserColl)
                {
                    kejqbPatternCodeQihuoPanKouMinXiObsCollEntry = jqbPatternCodeQihuoPanKouMinXiObsCollEntry;
                    var tempMuBanCodeFromDictKey = kejqbPatternCodeQihuoPanKouMinXiObsCollEntry.Key;

                    temjqbProductClassCode = ChangeSignalReferanceCodeToCodes(tempMuBanCodeFromDictKey);


                    if (jqbReportDict.ContainsKey(temjqbProductClassCode))
                    {

                        temMzhuifeng = jqbReportDict[temjqbProductClassCode];

                        // The new row is inserted at index 0, so First() on the following lines
                        // always returns this row.
                        jqbPanKouChengJiaoMingXiDictOfObserColl[tempMuBanCodeFromDictKey].Insert(0, new JqbPanKouChengJiaoMingXiClass());


                        JqbPanKouChengJiaoMingXiClass tempQuChuZuiZuixinChengjiao = (from temp in jqbPanKouChengJiaoMingXiDictOfObserColl[tempMuBanCodeFromDictKey]
                                                                                     select temp).First();

                        // Convert.ToDateTime throws on an unparseable mtime. The empty row
                        // inserted above has already been added, so it stays in the list without a
                        // time.
                        DateTime tempTime = Convert.ToDateTime(temMzhuifeng.mtime);

                        tempQuChuZuiZuixinChengjiao.jqbTime = tempTime.ToLongTimeString();

                        XianShouShendu(System.Linq.Enumerable.First(jqbPanKouChengJiaoMingXiDictOfObserColl[tempMuBanCodeFromDictKey]), temMzhuifeng.mfNewPrice);


                        // The indexer throws when the code has no entry in jqbXianShouDict. This
                        // is unlike the quote panel, which falls back to 0, so the row keeps its
                        // default hand size and the pass ends in the catch.
                        System.Linq.Enumerable.First(jqbPanKouChengJiaoMingXiDictOfObserColl[tempMuBanCodeFromDictKey]).mfXianShou = jqbXianShouDict[temjqbProductClassCode].mfXianShou;

                        // Once the list grows past 20 rows, the 10 oldest rows at the bottom are
                        // removed. A list of 21 therefore drops to 11, which keeps trimming
                        // infrequent while bounding the list's length.
                        if (jqbPanKouChengJiaoMingXiDictOfObserColl[tempMuBanCodeFromDictKey].Count > 20)
                        {
                            for (int i = 0; i < 10; i++)
                            {
                                // Last() is evaluated again on each iteration, so every pass
                                // removes the row that is currently last.
                                jqbPanKouChengJiaoMingXiDictOfObserColl[tempMuBanCodeFromDictKey].Remove(System.Linq.Enumerable.Last(jqbPanKouChengJiaoMingXiDictOfObserColl[tempMuBanCodeFromDictKey]));
                            }

                        }



                    }
                }


            }
            catch (Exception mfpanKouMinXiError)
            {
                JqbLogClass.WriteToFile(mfpanKouMinXiError.ToString());
            }






        }
#endif





    }

}
