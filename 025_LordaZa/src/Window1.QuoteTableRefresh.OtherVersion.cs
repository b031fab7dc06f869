using System;
using System.Collections.Generic;
using System.Windows;
using SolbeTix;
namespace LordaZa
{
    public partial class Window1
    {
#if OTHER_VERSION
        public void JqbGuPiaoDictShowOnDatagridMul(Dictionary<Int32, SolbeTix.ObrivexReport> jqbReportDict)
        { 
            try
            {

            #region 股票数据

            // The mode string must match exactly. Any value other than "stock" or "qihuo" leaves
            // both tables unchanged.
            if (jqbHangqingbiaoStatus == "stock")
            {
                foreach (Int32 jqbLabel in this.jqbLabelListForShowTmp)
                {
                    if (jqbReportDict.ContainsKey(jqbLabel))
                    {
                        // IndexOf returns the first position of the label, so a label listed twice
                        // always updates the same row. The loop also searches the list once per
                        // label.
                        int addIndex = this.jqbLabelListForShowTmp.IndexOf(jqbLabel);

                        // Labels whose position is past the end of the grid collection are
                        // skipped, because the list of labels and the rows can differ in length.
                        if (addIndex < this.jqbGridViewObservableCollection.Count)
                        {

                            //----基本----//
                            this.jqbGridViewObservableCollection[addIndex].fNewPrice = (float)jqbReportDict[jqbLabel].mfNewPrice;
                            this.jqbGridViewObservableCollection[addIndex].fBuyPrice1 = (float)jqbReportDict[jqbLabel].mfBuyPrice1;
                            this.jqbGridViewObservableCollection[addIndex].fBuyVolume1 = (float)jqbReportDict[jqbLabel].mfBuyVolume1;
                            this.jqbGridViewObservableCollection[addIndex].fSellPrice1 = (float)jqbReportDict[jqbLabel].mfSellPrice1;
                            this.jqbGridViewObservableCollection[addIndex].fSellVolume1 = (float)jqbReportDict[jqbLabel].mfSellVolume1;

                            this.jqbGridViewObservableCollection[addIndex].szName = (string)jqbReportDict[jqbLabel].mszName;

                            this.jqbGridViewObservableCollection[addIndex].fOpen = (float)jqbReportDict[jqbLabel].mfOpen;
                            this.jqbGridViewObservableCollection[addIndex].Label = (Int32)jqbReportDict[jqbLabel].mlabel;
                            this.jqbGridViewObservableCollection[addIndex].fHigh = (float)jqbReportDict[jqbLabel].mfHigh;
                            this.jqbGridViewObservableCollection[addIndex].fLow = (float)jqbReportDict[jqbLabel].mfLow;
                            this.jqbGridViewObservableCollection[addIndex].fLastClose = (float)jqbReportDict[jqbLabel].mfLastClose;
                            // The volume goes through a two-decimal text round trip. float.Parse
                            // uses the current culture, the same culture ToString wrote with.
                            this.jqbGridViewObservableCollection[addIndex].fVolume = float.Parse((jqbReportDict[jqbLabel].mfVolume).ToString("f2"));
                            // The amount is shown in units of 1e8. For example, 250000000 becomes
                            // 2.5, rounded to three decimals.
                            this.jqbGridViewObservableCollection[addIndex].fAmount = (float)Math.Round(jqbReportDict[jqbLabel].mfAmount / 100000000, 3);

                            //----求得----//
                            if (this.jqbGridViewObservableCollection[addIndex].fLastClose != 0)  //当日均价
                                                      {
                                    // This is the ratio of the new price to the last close,
                                    // rounded to one decimal. For example, 10.5 / 10 = 1.05, which
                                    // shows as about 1.1.
                                    this.jqbGridViewObservableCollection[addIndex].fDayAveragePrice = (float)Math.Round(jqbReportDict[jqbLabel].mfNewPrice / this.jqbGridViewObservableCollection[addIndex].fLastClose, 1); 
                              
                            
                            }

                            if (jqbReportDict[jqbLabel].mfLastClose != 0)  //涨幅
                                                      {
                                    // The day range as a percent of the last close. For example,
                                    // high 11 and low 10 against a close of 10 give 10.0.
                                    this.jqbGridViewObservableCollection[addIndex].fZhangFuRangeDay = (float)Math.Round(100 * (jqbReportDict[jqbLabel].mfHigh - jqbReportDict[jqbLabel].mfLow) / jqbReportDict[jqbLabel].mfLastClose, 1); 
                            }

                            float mBuyVolumeSum = jqbReportDict[jqbLabel].mfBuyVolume1 + jqbReportDict[jqbLabel].mfBuyVolume2 + jqbReportDict[jqbLabel].mfBuyVolume3 + jqbReportDict[jqbLabel].mfBuyVolume4 + jqbReportDict[jqbLabel].mfBuyVolume5;
                            float mSellVolumeSum = jqbReportDict[jqbLabel].mfSellVolume1 + jqbReportDict[jqbLabel].mfSellVolume2 + jqbReportDict[jqbLabel].mfSellVolume3 + jqbReportDict[jqbLabel].mfSellVolume4 + jqbReportDict[jqbLabel].mfSellVolume5;


                            // This check reads fWeightedVolumePrice before it is recomputed
                            // further down. On the first refresh it therefore sees the row's
                            // initial value, and afterwards the value from the previous batch, so
                            // the imbalance appears one batch after the weighted value first
                            // becomes nonzero.
                            if (mBuyVolumeSum + mSellVolumeSum != 0 && this.jqbGridViewObservableCollection[addIndex].fWeightedVolumePrice != 0)  //委差
                            {
               
                                    // Order imbalance is the share of buy minus sell volume across
                                    // five levels, as a whole percent. For example, buy 300 and
                                    // sell 100 give 100*200/400 = 50.
                                    this.jqbGridViewObservableCollection[addIndex].fWeiCha = (float)Math.Round(100 * ((mBuyVolumeSum - mSellVolumeSum) / (mBuyVolumeSum + mSellVolumeSum)), 0); //买卖盘
                                
                            }

                            if (this.jqbGridViewObservableCollection[addIndex].fLiutongguShu != 0)  //换手率
                            {
                                
                                    // Turnover divides volume by the float share count held on the
                                    // row, then by 10000. The float share count is never written
                                    // here, so it must already be set.
                                    this.jqbGridViewObservableCollection[addIndex].fHuanShouLv = (float)Math.Round((jqbReportDict[jqbLabel].mfVolume / this.jqbGridViewObservableCollection[addIndex].fLiutongguShu / 10000), 2);
                               
                            }

                            if (this.jqbGridViewObservableCollection[addIndex].fMeiguShouyi != 0) //市盈率
                            {
                                
                                    // P/E uses earnings per share kept on the row. The value stays
                                    // unchanged while that field is zero.
                                    this.jqbGridViewObservableCollection[addIndex].fShiyinglv = (float)Math.Round((jqbReportDict[jqbLabel].mfNewPrice / this.jqbGridViewObservableCollection[addIndex].fMeiguShouyi), 1);

                                
                            }

                            // Weighted value is the new price times total shares. It is always
                            // overwritten, even when the total shares are zero.
                            this.jqbGridViewObservableCollection[addIndex].fWeightedVolumePrice = (float)Math.Round((jqbReportDict[jqbLabel].mfNewPrice * this.jqbGridViewObservableCollection[addIndex].fZongguShu), 2); //加权量价


                            if (this.jqbGridViewObservableCollection[addIndex].fZongguShu != 0)
                            {
                                // The float share of total shares as a percent. For example, 300
                                // of 1000 gives 30.0.
                                this.jqbGridViewObservableCollection[addIndex].fLiutongPanFu = (float)Math.Round(100 * this.jqbGridViewObservableCollection[addIndex].fLiutongguShu / this.jqbGridViewObservableCollection[addIndex].fZongguShu, 1); //流通盘
                            }

                            if (this.jqbGridViewObservableCollection[addIndex].fWeightedVolumePrice != 0 && this.jqbGridViewObservableCollection[addIndex].fAmount != 0)
                            {
                                // The difference between weighted value and amount, updated only
                                // when both are nonzero.
                                this.jqbGridViewObservableCollection[addIndex].fLiudongZhuanCha = (float)Math.Round(((this.jqbGridViewObservableCollection[addIndex].fWeightedVolumePrice - this.jqbGridViewObservableCollection[addIndex].fAmount)), 2);//流动转差
                            }

                            if (this.jqbGridViewObservableCollection[addIndex].fAmount != 0)
                            {
                                // This reuses the difference just stored. When the difference was
                                // skipped above, it uses the row's older value.
                                this.jqbGridViewObservableCollection[addIndex].fLiudongZhuanChaBiLiu = (float)Math.Round((this.jqbGridViewObservableCollection[addIndex].fLiudongZhuanCha / this.jqbGridViewObservableCollection[addIndex].fAmount) * 100, 2);//流动转差比例
                            }

                            //--特殊--//
                            if (this.jqbGridViewObservableCollection[addIndex].fBaoliu2 < this.jqbGridViewObservableCollection[addIndex].fBaoliu3 && this.jqbGridViewObservableCollection[addIndex].fBaoliu2 != 0 && this.jqbGridViewObservableCollection[addIndex].fBaoliu3 > 0)   //  增长序列
                            {
                                // Set only when fBaoliu2 is nonzero and below a positive fBaoliu3,
                                // so the percent stays under 100. For example, 40 and 80 give
                                // 50.0.
                                this.jqbGridViewObservableCollection[addIndex].fZengzhangxulie = (float)Math.Round(100 * this.jqbGridViewObservableCollection[addIndex].fBaoliu2 / this.jqbGridViewObservableCollection[addIndex].fBaoliu3, 1);
                            }
                        }
                    }

                }
            }

            #endregion

            #region 期货数据
            // The futures branch computes change percent from the row's stored change. When the
            // new price is zero, that change is not refreshed, so the percent is derived from the
            // change kept from an earlier refresh.
            if (jqbHangqingbiaoStatus == "qihuo")
            {
                foreach (Int32 jqbLabel in this.jqbLabelListForShowTmp)
                {
                    if (jqbReportDict.ContainsKey(jqbLabel))
                    {
                        SolbeTix.ObrivexReport jqbData = jqbReportDict[jqbLabel];

                        int addIndex = this.jqbLabelListForShowTmp.IndexOf(jqbLabel);
                        if (addIndex < this.jqbGridViewObserCollForQihuo.Count)
                        {
                            this.jqbGridViewObserCollForQihuo[addIndex].mfNewPrice = jqbData.mfNewPrice;
                            if (jqbData.mfNewPrice != 0 && jqbData.mfLastClose != 0)
                            {
                                // The change needs both prices nonzero, so a missing quote does
                                // not show as a drop to zero.
                                this.jqbGridViewObserCollForQihuo[addIndex].mfZhangDie = (float)Math.Round(jqbData.mfNewPrice - jqbData.mfLastClose, 2);
                            }

                            if (jqbData.mfLastClose != 0)
                            {
                                this.jqbGridViewObserCollForQihuo[addIndex].mfZhangDiefu = (float)Math.Round((this.jqbGridViewObserCollForQihuo[addIndex].mfZhangDie / jqbData.mfLastClose) * 100, 2);
                            }
                            this.jqbGridViewObserCollForQihuo[addIndex].mfBuyPrice1 = jqbData.mfBuyPrice1;
                            this.jqbGridViewObserCollForQihuo[addIndex].mfBuyVolume1 = jqbData.mfBuyVolume1;
                            this.jqbGridViewObserCollForQihuo[addIndex].mfSellPrice1 = jqbData.mfSellPrice1;
                            this.jqbGridViewObserCollForQihuo[addIndex].mfSellVolume1 = jqbData.mfSellVolume1;
                            this.jqbGridViewObserCollForQihuo[addIndex].mszName = jqbData.mszName;
                            this.jqbGridViewObserCollForQihuo[addIndex].mfOpen = jqbData.mfOpen;
                            this.jqbGridViewObserCollForQihuo[addIndex].mlabel = jqbData.mlabel;
                            this.jqbGridViewObserCollForQihuo[addIndex].mfHigh = jqbData.mfHigh;
                            this.jqbGridViewObserCollForQihuo[addIndex].mfLow = jqbData.mfLow;
                            this.jqbGridViewObserCollForQihuo[addIndex].mfLastClose = jqbData.mfLastClose;
                            this.jqbGridViewObserCollForQihuo[addIndex].mfVolume = float.Parse(jqbData.mfVolume.ToString("f2"));
                            this.jqbGridViewObserCollForQihuo[addIndex].mfAmount = (float)Math.Round(jqbData.mfAmount / 100000000, 3);
                            if (jqbData.mfLastClose != 0)
                            {
                                this.jqbGridViewObserCollForQihuo[addIndex].mfRangeR = (float)Math.Round(100 * (jqbData.mfHigh - jqbData.mfLow) / jqbData.mfLastClose, 1);
                            }

                            float mBuyVolumeSum = jqbData.mfBuyVolume1 + jqbData.mfBuyVolume2 + jqbData.mfBuyVolume3 + jqbData.mfBuyVolume4 + jqbData.mfBuyVolume5;
                            float mSellVolumeSum = jqbData.mfSellVolume1 + jqbData.mfSellVolume2 + jqbData.mfSellVolume3 + jqbData.mfSellVolume4 + jqbData.mfSellVolume5;
                            // Imbalance is computed only once the row has a nonzero current
                            // position. That position is not written by this method.
                            if (mBuyVolumeSum + mSellVolumeSum != 0 && jqbGridViewObserCollForQihuo[addIndex].mfCurrentPosition != 0)  //委差
                            {
                                this.jqbGridViewObserCollForQihuo[addIndex].mfVolumeDealPercent = (float)Math.Round(100 * ((mBuyVolumeSum - mSellVolumeSum) / (mBuyVolumeSum + mSellVolumeSum)), 0); //买卖盘
                            }
                        }
                    }
                }

            }
            #endregion
            }
            catch (Exception ex)
            {
                // Any exception stops the rest of the batch. Rows updated before the failure keep
                // their new values, and the full exception text is shown in a dialog.
                MessageBox.Show(ex.ToString());
            }
        }
#endif
    }
}
