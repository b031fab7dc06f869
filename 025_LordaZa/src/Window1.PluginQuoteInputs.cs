using System;
using System.Collections.Generic;
using SolbeTix;
using ZendeVo;
using ClientMethodClass;
using GalleRix;
using ObrivexQiHuoClass;
using LorvaRia;
using MyLovePingZhongClass;

namespace LordaZa
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1
    {
        /// <summary>
        /// Appends one label-to-ObrivexBuySellClass map of best bid and ask to listObjectIn; any
        /// exception is logged and swallowed.
        /// </summary>
#if OTHER_VERSION
        private void BrineDorInBuySell(int labelEnter, string moXingName, List<object> listObjectIn, 
            bool xiangGuanXingBool)//交易买1买2是卖1卖2
        {
            try
            {

                // The false branch covers every watched instrument; the true branch keeps only
                // those related to moXingName plus labelEnter, and both produce the same
                // dictionary shape keyed by label.
                if (xiangGuanXingBool == false)
                {
                    Dictionary<int, ObrivexBuySellClass> jqbBuySellDictionary = new Dictionary<int,ObrivexBuySellClass>();
                    foreach (var label in myLovePingZhongDict.Keys)
                    {
                        if (ClientServiceStatus.IsFuture(label))
                        {
                            // A watched future with no latest quote yet is skipped rather than
                            // given a default entry, so consumers must expect labels missing from
                            // the result.
                            if (jqbQihuoAllNewestDict.ContainsKey(label))
                            {
                                ObrivexQiHuo jqbQiHuoYuan = jqbQihuoAllNewestDict[label];
                                ObrivexBuySellClass jqbBuySellQuanxian = new ObrivexBuySellClass();
                                BrineDorInBuySellFuZhiForQihuo(jqbQiHuoYuan, jqbBuySellQuanxian);
                                // Add cannot hit a duplicate key here because each label comes
                                // once from the keys of myLovePingZhongDict.
                                jqbBuySellDictionary.Add(label, jqbBuySellQuanxian);
                            }
                        }
                        else
                        {
                            if (jqbReportStuctsAllNewestDictionary.ContainsKey(label))
                            {
                                ObrivexReport jqbReport = jqbReportStuctsAllNewestDictionary[label];
                                ObrivexBuySellClass jqbBuySellOne = new ObrivexBuySellClass();
                                BrineDorInBuySellFuZhiForGuPiao(jqbReport, jqbBuySellOne);
                                jqbBuySellDictionary.Add(label, jqbBuySellOne);
                            }
                        }
                    }
                    // Exactly one dictionary is appended per call when no exception occurs; it may
                    // be empty when no watched instrument has a latest quote, so callers get an
                    // empty map rather than nothing.
                    listObjectIn.Add(jqbBuySellDictionary);
                }
                else
                {
                    Dictionary<int, ObrivexBuySellClass> jqbBuySellDictionary = new Dictionary<int, ObrivexBuySellClass>();
                    foreach (var label in myLovePingZhongDict.Keys)
                    {
                        // Indexing the model dictionary with moXingName throws
                        // KeyNotFoundException when the model has no entry; the catch below then
                        // logs it and nothing is added to listObjectIn, so the caller's list is
                        // one element short.
                        if ((jqbJiaoYiMoXingNamAndXiangGuanXingLabelDict[moXingName].Contains(label)) || labelEnter == label)
                        {
                            if (ClientServiceStatus.IsFuture(label))
                            {
                                if (jqbQihuoAllNewestDict.ContainsKey(label))
                                {
                                    ObrivexQiHuo jqbQiHuoYuan = jqbQihuoAllNewestDict[label];
                                    ObrivexBuySellClass jqbBuySellQuanxian = new ObrivexBuySellClass();
                                    BrineDorInBuySellFuZhiForQihuo(jqbQiHuoYuan, jqbBuySellQuanxian);
                                    jqbBuySellDictionary.Add(label, jqbBuySellQuanxian);
                                }
                            }
                            else
                            {
                                if (jqbReportStuctsAllNewestDictionary.ContainsKey(label))
                                {
                                    ObrivexReport jqbReport = jqbReportStuctsAllNewestDictionary[label];
                                    ObrivexBuySellClass jqbBuySellOne = new ObrivexBuySellClass();
                                    BrineDorInBuySellFuZhiForGuPiao(jqbReport, jqbBuySellOne);
                                    jqbBuySellDictionary.Add(label, jqbBuySellOne);
                                }
                            }
                        }
                    }
                    listObjectIn.Add(jqbBuySellDictionary);

                }
            }
            catch (Exception e)
            {
                logger.Error(CommonMehtods.ExceptionHelper(e));
            }
        }
#endif

        /// <summary>
        /// Appends a single ObrivexBuySellClass for one label, used for custom indicators; moXingName
        /// is not read.
        /// </summary>
#if OTHER_VERSION
        private void BrineDorInBuySellForDiyZhiBiao(int label, string moXingName, List<object> listObjectIn)//交易买1买2是卖1卖2
        {
            try
            {
                ObrivexBuySellClass jqbBuySellOne = new ObrivexBuySellClass();
                if (ClientServiceStatus.IsFuture(label))
                {
                    if (jqbQihuoAllNewestDict.ContainsKey(label))
                    {
                        ObrivexQiHuo jqbQiHuo = jqbQihuoAllNewestDict[label];
                        BrineDorInBuySellFuZhiForQihuo(jqbQiHuo, jqbBuySellOne);
                    }
                }
                else
                {
                    if (jqbReportStuctsAllNewestDictionary.ContainsKey(label))
                    {
                        ObrivexReport jqbReport = jqbReportStuctsAllNewestDictionary[label];
                        BrineDorInBuySellFuZhiForGuPiao(jqbReport, jqbBuySellOne);
                    }
                }
                // Unlike the dictionary versions, this always appends an object, so a label with
                // no latest quote yields a ObrivexBuySellClass left at its defaults instead of no
                // entry.
                listObjectIn.Add(jqbBuySellOne);
            }
            catch (Exception e)
            {
                logger.Error(CommonMehtods.ExceptionHelper(e));
            }
        }
#endif

        /// <summary>
        /// Copies only the first level of the book for a stock: best bid and best ask with their
        /// volumes.
        /// </summary>
        private static void BrineDorInBuySellFuZhiForGuPiao(ObrivexReport jqbReport, ObrivexBuySellClass jqbBuySell)
        {
            try
            {
                jqbBuySell.BuyPrice1 = jqbReport.mfBuyPrice1;
                jqbBuySell.BuyVolume1 = jqbReport.mfBuyVolume1;
                jqbBuySell.SellPrice1 = jqbReport.mfSellPrice1;
                jqbBuySell.SellVolume1 = jqbReport.mfSellVolume1;
            }

            catch (Exception e)
            {
                CJqbErrorLog.SaveErrorLog(e.ToString());

            }
        }
        /// <summary>
        /// Copies only the first level of the book for a future, the same four fields as the stock
        /// version.
        /// </summary>
        private static void BrineDorInBuySellFuZhiForQihuo(ObrivexQiHuo jqbQiHuo, ObrivexBuySellClass jqbBuySell)
        {

            try
            {
                jqbBuySell.BuyPrice1 = jqbQiHuo.mfBuyPrice1;
                jqbBuySell.BuyVolume1 = jqbQiHuo.mfBuyVolume1;
                jqbBuySell.SellPrice1 = jqbQiHuo.mfSellPrice1;
                jqbBuySell.SellVolume1 = jqbQiHuo.mfSellVolume1;
            }

            catch (Exception e)
            {
                CJqbErrorLog.SaveErrorLog(e.ToString());

            }
        }


        /// <summary>
        /// Builds a label-to-BrineDorPanKou map of price snapshots for watched instruments, filtered
        /// by model relation the same way as BrineDorInBuySell, and appends it to listObjectIn.
        /// </summary>
#if OTHER_VERSION
        private void BrineDorInPanKou(int labelEnter, string moXingName, List<object> listObjectIn,
            bool xiangGuanXingBool)
        {
            try
            {

                if (!xiangGuanXingBool)
                {
                    Dictionary<int, BrineDorPanKou> mapLabelQiHuo = new Dictionary<int, BrineDorPanKou>();
                    foreach (var label in myLovePingZhongDict.Keys)
                    {
                        if (ClientServiceStatus.IsFuture(label))
                        {
                            if (jqbQihuoAllNewestDict.ContainsKey(label))
                            {
                                ObrivexQiHuo quote = jqbQihuoAllNewestDict[label];
                                BrineDorPanKou jqbPanKou = new BrineDorPanKou();
                                BrineDorInPanKouFuZhiForQiHuo(quote, jqbPanKou);
                                mapLabelQiHuo.Add(label, jqbPanKou);
                            }
                        }
                        else if (jqbReportStuctsAllNewestDictionary.ContainsKey(label))
                        {
                            ObrivexReport report = jqbReportStuctsAllNewestDictionary[label];
                            BrineDorPanKou jqbPanKou = new BrineDorPanKou();
                            BrineDorInPanKouFuZhiForGuPiao(report, jqbPanKou);
                            mapLabelQiHuo.Add(label, jqbPanKou);
                        }

                    }
                    listObjectIn.Add(mapLabelQiHuo);
                }
                else
                {
                    Dictionary<int, BrineDorPanKou> mapLabelQiHuo = new Dictionary<int, BrineDorPanKou>();
                    foreach (var label in myLovePingZhongDict.Keys)
                    {
                        // Same lookup as in BrineDorInBuySell: an unknown model name throws here, is
                        // logged, and no dictionary is appended to listObjectIn.
                        if ((jqbJiaoYiMoXingNamAndXiangGuanXingLabelDict[moXingName].Contains(label)) || labelEnter == label)
                        {
                            if (ClientServiceStatus.IsFuture(label))
                            {
                                if (jqbQihuoAllNewestDict.ContainsKey(label))
                                {
                                    ObrivexQiHuo quote = jqbQihuoAllNewestDict[label];
                                    BrineDorPanKou jqbPanKou = new BrineDorPanKou();
                                    BrineDorInPanKouFuZhiForQiHuo(quote, jqbPanKou);
                                    mapLabelQiHuo.Add(label, jqbPanKou);
                                }
                            }
                            else if (jqbReportStuctsAllNewestDictionary.ContainsKey(label))
                            {
                                ObrivexReport report = jqbReportStuctsAllNewestDictionary[label];
                                BrineDorPanKou jqbPanKou = new BrineDorPanKou();
                                BrineDorInPanKouFuZhiForGuPiao(report, jqbPanKou);
                                mapLabelQiHuo.Add(label, jqbPanKou);
                            }
                        }
                    }
                    listObjectIn.Add(mapLabelQiHuo);
                }



            }
            catch (Exception e)
            {
                logger.Error(CommonMehtods.ExceptionHelper(e));
            }
        }
#endif

        /// <summary>
        /// Appends a single BrineDorPanKou for one label, used for custom indicators; moXingName is
        /// not read.
        /// </summary>
#if OTHER_VERSION
        private void BrineDorInPanKouForDiyZhiBiao(int label, string moXingName, List<object> listObjectIn)
        {
            try
            {

                BrineDorPanKou jqbPanKou = new BrineDorPanKou();
                if (ClientServiceStatus.IsFuture(label))
                {
                    if (jqbQihuoAllNewestDict.ContainsKey(label))
                    {
                        ObrivexQiHuo quote = jqbQihuoAllNewestDict[label];
                        BrineDorInPanKouFuZhiForQiHuo(quote, jqbPanKou);
                    }
                }
                else if (jqbReportStuctsAllNewestDictionary.ContainsKey(label))
                {
                    ObrivexReport report = jqbReportStuctsAllNewestDictionary[label];
                    BrineDorInPanKouFuZhiForGuPiao(report, jqbPanKou);
                }

                // A label with no latest quote still gets a BrineDorPanKou left at its defaults,
                // keeping the appended element count at one per call.
                listObjectIn.Add(jqbPanKou);
            }
            catch (Exception e)
            {
                logger.Error(CommonMehtods.ExceptionHelper(e));
            }
        }
#endif



        private static void BrineDorInPanKouFuZhiForQiHuo(ObrivexQiHuo jqbQiHuo, BrineDorPanKou jqbPanKou)
        {
            try
            {


                jqbPanKou.lowerLimitPrice = jqbQiHuo.lowerLimitPrice;
                jqbPanKou.mfHigh = jqbQiHuo.mfHigh;
                jqbPanKou.mfLastClose = jqbQiHuo.mfLastClose;
                jqbPanKou.mfLow = jqbQiHuo.mfLow;
                jqbPanKou.mfNewPrice = jqbQiHuo.mfNewPrice;
                jqbPanKou.mfOpen = jqbQiHuo.mfOpen;
                jqbPanKou.mfVolume = jqbQiHuo.mfVolume;
                jqbPanKou.openInterest = jqbQiHuo.openInterest;
                jqbPanKou.preClosePrice = jqbQiHuo.preClosePrice;
                jqbPanKou.preOpenInterest = jqbQiHuo.preOpenInterest;
                jqbPanKou.settlePrice = jqbQiHuo.settlePrice;
                jqbPanKou.upperLimitPrice = jqbQiHuo.upperLimitPrice;
            }
            catch (Exception e)
            {
                CJqbErrorLog.SaveErrorLog(e.ToString());
            }
        }
        /// <summary>
        /// Stocks fill only open, high, low, last close, new price and volume; the futures-only
        /// fields such as limits, settle price and open interest keep their defaults.
        /// </summary>
        private static void BrineDorInPanKouFuZhiForGuPiao(ObrivexReport jqbReport, BrineDorPanKou jqbPanKou)
        {
            try
            {
                jqbPanKou.mfHigh = jqbReport.mfHigh;
                jqbPanKou.mfLastClose = jqbReport.mfLastClose;
                jqbPanKou.mfLow = jqbReport.mfLow;
                jqbPanKou.mfNewPrice = jqbReport.mfNewPrice;
                jqbPanKou.mfOpen = jqbReport.mfOpen;
                // The cast to int drops any fractional part, and a stock volume beyond the int
                // range does not fit, so the panel volume can differ from the report's value for
                // very large or fractional volumes.
                jqbPanKou.mfVolume = (int)jqbReport.mfVolume;
            }
            catch (Exception e)
            {
                CJqbErrorLog.SaveErrorLog(e.ToString());
            }
        }



    }

}
