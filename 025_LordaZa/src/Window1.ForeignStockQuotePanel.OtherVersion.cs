using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Threading;
using System.Xml.Serialization;
using SolbeTix;
using ObrivexQiHuoClass;
using Microsoft.Win32;
using System.Security.Principal;
using System.Security.Cryptography;
using AvalonDock;
using ObservableClass;
using System.Windows.Interop;
using System.Collections.ObjectModel;
using LorvaRia;
using SelvoLin;
using GalleRix;
// Method库
using ClientMethodClass;
namespace LordaZa
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback, IbLoginSer4.IMySubscriptionServiceCallback
    {
        /// <summary>
        /// Builds the quote panel for one instrument into gridForFenShiRight: 56 caption/value
        /// pairs, plus outline rectangles and a trade-detail list when the panel is large. label
        /// keys the report, cash and finance dictionaries, and labelForTuXing keys the per-panel
        /// collections. Any exception is logged and ends the build, so the grid can be left partly
        /// filled.
        /// </summary>
#if OTHER_VERSION
        private void ObrivexRightPanKouXinXiCreateForGupiaoForWaiPan(int label, string labelForTuXing, System.Windows.Controls.Grid gridForFenShiRight)
        {
            ListFenShiGridHost fenShiGridHost = new ListFenShiGridHost();
            fenShiGridHost.gridForFenShiRight = gridForFenShiRight;
            try
            {
                // There are three layouts. Large is wider than obrivexGridLength150 and taller
                // than obrivexGridHeigh400, with 4 columns and 25 rows. Narrow-tall is narrower
                // than obrivexGridLength150 but taller than obrivexGridHeigh400, with 1 column and
                // 25 rows. Anything else gets 1 column and 12 rows. A width exactly equal to
                // obrivexGridLength150 falls into the 12-row case.
                int hangCount = 4;
                int lieCount = 25;
                // ActualWidth and ActualHeight are read once, at call time. A grid that has not
                // been laid out yet reports 0 and always gets the 12-row layout; a later resize
                // does not rebuild it.
                if (gridForFenShiRight.ActualWidth > obrivexGridLength150 && gridForFenShiRight.ActualHeight > obrivexGridHeigh400)
                {
                    hangCount = 4; lieCount = 25;
                }
                else
                {
                    hangCount = 1;
                    if (gridForFenShiRight.ActualWidth < obrivexGridLength150 && gridForFenShiRight.ActualHeight > obrivexGridHeigh400)
                    {

                        lieCount = 25;
                    }
                    else
                    {
                        lieCount = 12;
                    }
                }
                for (int i = 0; i < hangCount; i++)
                {
                    // In the 4-column layout, columns 0 and 2 hold captions and are fixed at 38
                    // wide. Columns 1 and 3 hold values and share the rest as star columns. When
                    // the labelForTuXing key is in jqbPanKouShiDangBoolDictForWaiPan, no
                    // captions are shown, so all four columns stay star-sized.
                    gridForFenShiRight.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition());
                    double gridLieGanGao = 38;
                    if (!jqbPanKouShiDangBoolDictForWaiPan.ContainsKey(labelForTuXing))
                    {
                        if (hangCount > 1)
                        {
                            switch (i)
                            {
                                case 0:
                                    gridForFenShiRight.ColumnDefinitions.Last<System.Windows.Controls.ColumnDefinition>().Width =
                                new System.Windows.GridLength(gridLieGanGao);
                                    break;

                                case 2:
                                    gridForFenShiRight.ColumnDefinitions.Last<System.Windows.Controls.ColumnDefinition>().Width =
                                              new System.Windows.GridLength(gridLieGanGao);
                                    break;
                            }
                        }
                    }
                }
                for (int i = 0; i < lieCount; i++)
                {
                    gridForFenShiRight.RowDefinitions.Add(new System.Windows.Controls.RowDefinition());
                    // The first lieCount - 7 rows are fixed at 23 high and the last 7 share the
                    // remaining height. With 25 rows, that makes rows 0-17 fixed and rows 18-24
                    // stretch, which is exactly where the trade-detail list sits. With 12 rows,
                    // only rows 0-4 are fixed.
                    if (i < lieCount - 7)
                    {
                        gridForFenShiRight.RowDefinitions.Last<System.Windows.Controls.RowDefinition>().Height = new System.Windows.GridLength(23);
                    }
                }

                // Index k is the field number used by the switch below. The left TextBlock is the
                // caption and the right Label is the value. Every k gets a data item, even when
                // its controls are never added to the grid, so the collection always grows by 56
                // per call.
                for (int k = 0; k < 56; k++)
                {
                    TextBlock tmpZuoTextBlock = new TextBlock();
                    tmpZuoTextBlock.Background = System.Windows.Media.Brushes.White;
                    tmpZuoTextBlock.HorizontalAlignment = HorizontalAlignment.Center;
                    tmpZuoTextBlock.VerticalAlignment = VerticalAlignment.Center;
                    if (!jqbPanKouLabelDateDictOfObsColl.ContainsKey(labelForTuXing))
                    {
                        jqbPanKouLabelDateDictOfObsColl.Add(labelForTuXing, new ObrivexPanKouLabelDateObservableCollection());
                    }
                    // The value Label binds to element k of the collection by position. Element k
                    // must therefore be the item whose Value and Brush the switch sets for field
                    // k.
                    jqbPanKouLabelDateDictOfObsColl[labelForTuXing].Add(new ObrivexPanKouLabelDataClass());
                    Label tmpYouTextBlock = new Label();
                    tmpYouTextBlock.HorizontalAlignment = HorizontalAlignment.Right;
                    tmpYouTextBlock.VerticalAlignment = VerticalAlignment.Center;
                    tmpYouTextBlock.DataContext = jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k];
                    tmpYouTextBlock.SetBinding(ContentControl.ContentProperty, "Text");
                    tmpYouTextBlock.SetBinding(Control.ForegroundProperty, "ColourValue");

                    // Large layout: two fields per row, with even k in columns 0-1 and odd k in
                    // columns 2-3, at row k / 2. For example, k = 5 lands in columns 2-3 of row 2.
                    if (gridForFenShiRight.ActualWidth > obrivexGridLength150 && gridForFenShiRight.ActualHeight > obrivexGridHeigh400)
                    {
                        if (k < periodForDay14)
                        {
                            gridForFenShiRight.Children.Add(tmpZuoTextBlock);
                            gridForFenShiRight.Children.Add(tmpYouTextBlock);
                            if (k % 2 == 0)
                            {
                                tmpZuoTextBlock.SetValue(Grid.ColumnProperty, 0);
                                tmpYouTextBlock.SetValue(Grid.ColumnProperty, 1);
                            }
                            else
                            {
                                tmpZuoTextBlock.SetValue(Grid.ColumnProperty, 2);
                                tmpYouTextBlock.SetValue(Grid.ColumnProperty, 3);
                            }
                            tmpZuoTextBlock.SetValue(Grid.RowProperty, (int)(k / 2));
                            tmpYouTextBlock.SetValue(Grid.RowProperty, (int)(k / 2));
                        }
                        else
                            if (k < 54)
                            {
                                if (!jqbPanKouShiDangBoolDictForWaiPan.ContainsKey(labelForTuXing))
                                {
                                    // With captions shown, only buy levels 14-23 and sell levels
                                    // 34-43 are placed. Fields 24-33 and 44-53 hold empty strings
                                    // and stay off the grid.
                                    if ((k > 13 && k < 24) || (k > 33 && k < 44))
                                    {

                                        gridForFenShiRight.Children.Add(tmpZuoTextBlock);
                                        gridForFenShiRight.Children.Add(tmpYouTextBlock);
                                        if (k % 2 == 0)
                                        {
                                            tmpZuoTextBlock.SetValue(Grid.ColumnProperty, 0);
                                            tmpYouTextBlock.SetValue(Grid.ColumnProperty, 1);
                                        }
                                        else
                                        {
                                            tmpZuoTextBlock.SetValue(Grid.ColumnProperty, 2);
                                            tmpYouTextBlock.SetValue(Grid.ColumnProperty, 3);
                                        }



                                        // Buy fields keep row k / 2, giving rows 7-11. Sell fields
                                        // are shifted up by 5, so k = 34 goes to row 12 and k = 43
                                        // to row 16, directly under the buy block.
                                        if (k > 13 && k < 24)
                                        {
                                            tmpZuoTextBlock.SetValue(Grid.RowProperty, (int)(k / 2));
                                            tmpYouTextBlock.SetValue(Grid.RowProperty, (int)(k / 2));
                                        }
                                        else
                                        {
                                            tmpZuoTextBlock.SetValue(Grid.RowProperty, (int)(k / 2) - 5);
                                            tmpYouTextBlock.SetValue(Grid.RowProperty, (int)(k / 2) - 5);
                                        }
                                    }
                                }
                                else
                                {
                                    // Without captions, only values are shown, and the block holds
                                    // four groups of ten. Fields 14-23 go to columns 0-1 and
                                    // fields 24-33 to columns 2-3, both in rows 7-11. Fields 34-43
                                    // go to columns 0-1 and fields 44-53 to columns 2-3, both in
                                    // rows 12-16. Within each group, field k sits at row base + (k
                                    // - start) / 2. For example, k = 27 goes to column 3, row 8.
                                    gridForFenShiRight.Children.Add(tmpYouTextBlock);
                                    if (k > 13 && k < 24)
                                    {
                                        tmpYouTextBlock.SetValue(Grid.ColumnProperty, k % 2);
                                        tmpYouTextBlock.SetValue(Grid.RowProperty, (int)(7 + (k - 14f) / 2f));
                                    }
                                    if (k > 23 && k < 34)
                                    {
                                        tmpYouTextBlock.SetValue(Grid.ColumnProperty, 2 + k % 2);
                                        tmpYouTextBlock.SetValue(Grid.RowProperty, (int)(7 + (k - 24f) / 2f));
                                    }
                                    if (k > 33 && k < 44)
                                    {
                                        tmpYouTextBlock.SetValue(Grid.ColumnProperty, k % 2);
                                        tmpYouTextBlock.SetValue(Grid.RowProperty, (int)(12 + (k - 34f) / 2f));
                                    }
                                    if (k > 43 && k < 54)
                                    {
                                        tmpYouTextBlock.SetValue(Grid.ColumnProperty, 2 + k % 2);
                                        tmpYouTextBlock.SetValue(Grid.RowProperty, (int)(12 + (k - 44f) / 2f));
                                    }
                                }
                            }
                            else
                            {
                                gridForFenShiRight.Children.Add(tmpZuoTextBlock);
                                gridForFenShiRight.Children.Add(tmpYouTextBlock);
                                if (k % 2 == 0)
                                {
                                    tmpZuoTextBlock.SetValue(Grid.ColumnProperty, 0);
                                    tmpYouTextBlock.SetValue(Grid.ColumnProperty, 1);
                                }
                                else
                                {
                                    tmpZuoTextBlock.SetValue(Grid.ColumnProperty, 2);
                                    tmpYouTextBlock.SetValue(Grid.ColumnProperty, 3);
                                }


                                // Fields 54 and 55 (inner and outer volume) share row 17, split by
                                // the same even/odd column rule.
                                tmpZuoTextBlock.SetValue(Grid.RowProperty, 17);
                                tmpYouTextBlock.SetValue(Grid.RowProperty, 17);
                            }
                    }
                    else
                    {
                        // Single-column layout. Only even fields 0, 2, 4, 6, 8 and 10 are shown,
                        // each as a caption row k followed by a value row k + 1. That fills rows
                        // 0-11, which is why the 12-row grid is enough.
                        tmpZuoTextBlock.HorizontalAlignment = HorizontalAlignment.Right;
                        if ((k / 2) < 6 && k % 2 == 0)
                        {
                            gridForFenShiRight.Children.Add(tmpZuoTextBlock);
                            gridForFenShiRight.Children.Add(tmpYouTextBlock);
                            tmpZuoTextBlock.SetValue(Grid.RowProperty, (int)(k));
                            tmpYouTextBlock.SetValue(Grid.RowProperty, (int)(k) + 1);
                        }
                    }

                    #region 常规
                    // This block is not an else branch. In the narrow-tall case it runs after the
                    // single-column placement above and adds more fields below row 11.
                    if (gridForFenShiRight.ActualWidth < obrivexGridLength150 && gridForFenShiRight.ActualHeight > obrivexGridHeigh400)
                    {
                        // Field 12 takes rows 12-13. Field periodForDay14 takes rows 15-16, and
                        // its partner value (field 15) takes row 17 with no caption. Field 34
                        // takes rows 18-19, and field 35 takes row 20. Row 14 is left empty.
                        if (k == 12)
                        {
                            gridForFenShiRight.Children.Add(tmpZuoTextBlock);
                            gridForFenShiRight.Children.Add(tmpYouTextBlock);
                            tmpZuoTextBlock.SetValue(Grid.RowProperty, (int)(k));
                            tmpYouTextBlock.SetValue(Grid.RowProperty, (int)(k) + 1);
                        }
                        if (k == periodForDay14)
                        {
                            gridForFenShiRight.Children.Add(tmpZuoTextBlock);
                            gridForFenShiRight.Children.Add(tmpYouTextBlock);
                            tmpZuoTextBlock.SetValue(Grid.RowProperty, 15);
                            tmpYouTextBlock.SetValue(Grid.RowProperty, 16);
                        }
                        if (k == 15)
                        {
                            gridForFenShiRight.Children.Add(tmpYouTextBlock);
                            tmpYouTextBlock.SetValue(Grid.RowProperty, 17);
                        }
                        if (k == 34)
                        {
                            gridForFenShiRight.Children.Add(tmpZuoTextBlock);
                            gridForFenShiRight.Children.Add(tmpYouTextBlock);
                            tmpZuoTextBlock.SetValue(Grid.RowProperty, 18);
                            tmpYouTextBlock.SetValue(Grid.RowProperty, 19);
                        }
                        if (k == 35)
                        {
                            gridForFenShiRight.Children.Add(tmpYouTextBlock);
                            tmpYouTextBlock.SetValue(Grid.RowProperty, 20);
                        }
                    }
                    #endregion

                    // The lookup throws if label is missing from
                    // jqbReportStuctsAllNewestDictionary. It is repeated on every pass, so the
                    // failure happens at k = 0, after the first data item and controls have
                    // already been added.
                    SolbeTix.ObrivexReport tmpReportStruct = jqbReportStuctsAllNewestDictionary[label];
                    switch (k)
                    {
                        case (int)0:
                            tmpZuoTextBlock.Text = "现价";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = tmpReportStruct.mfNewPrice.ToString();
                            // Colour is chosen by comparing the new price with the previous close.
                            // Fields 2 and 4 copy this brush from item 0, so field 0 must be set
                            // before them, which the loop order ensures.
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = Profiting_Sum_Value_Color(tmpReportStruct.mfLastClose, tmpReportStruct.mfNewPrice);
                            break;

                        case (int)1:
                            tmpZuoTextBlock.Text = "昨收";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = tmpReportStruct.mfLastClose.ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = System.Windows.Media.Brushes.White;
                            break;

                        case (int)2:
                            tmpZuoTextBlock.Text = "涨跌";
                            float MfZhangDieValue = tmpReportStruct.mfNewPrice - tmpReportStruct.mfLastClose;
                            float MfZhangDieValueShuRu = 0;
                            // The percentage is computed only when both the previous close and the
                            // new price are above jqbYunXuWuCha. This avoids dividing by a
                            // zero close and skips instruments with no trade yet; otherwise it
                            // shows "0%". For example, a close of 10 and a new price of 10.5 give
                            // 0.5 / 10 * 100 = 5, shown as "5%".
                            if (tmpReportStruct.mfLastClose > jqbYunXuWuCha && tmpReportStruct.mfNewPrice > jqbYunXuWuCha)
                            {
                                // Math.Round on the widened value uses midpoint-to-even rounding,
                                // so 2.125 rounds to 2.12.
                                MfZhangDieValueShuRu = (float)(Math.Round(MfZhangDieValue / tmpReportStruct.mfLastClose * 100f, 2));
                            }
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = (MfZhangDieValueShuRu.ToString() + "%");
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = jqbPanKouLabelDateDictOfObsColl[labelForTuXing][0].ColourValue;
                            break;

                        case (int)3:
                            tmpZuoTextBlock.Text = "今开";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = tmpReportStruct.mfOpen.ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = Profiting_Sum_Value_Color(tmpReportStruct.mfLastClose, tmpReportStruct.mfOpen);
                            break;

                        case (int)4:
                            tmpZuoTextBlock.Text = "涨跌额";
                            float MfZhangDieE = 0;
                            // Uses the same guard as field 2. With no valid close or price, the
                            // change shows 0 rather than a negative of the full close.
                            if (tmpReportStruct.mfLastClose > jqbYunXuWuCha && tmpReportStruct.mfNewPrice > jqbYunXuWuCha)
                            {
                                MfZhangDieE = (float)(Math.Round(tmpReportStruct.mfNewPrice - tmpReportStruct.mfLastClose, 2));
                            }
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = MfZhangDieE.ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = jqbPanKouLabelDateDictOfObsColl[labelForTuXing][0].ColourValue;
                            break;

                        case (int)5:
                            tmpZuoTextBlock.Text = "最高";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = tmpReportStruct.mfHigh.ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = Profiting_Sum_Value_Color(tmpReportStruct.mfLastClose, tmpReportStruct.mfHigh);
                            break;

                        case (int)6:
                            // The caption is split by line breaks so it reads vertically, one
                            // character per line.
                            tmpZuoTextBlock.Text = "指\r\n数\r\n移\r\n动";
                            float MintFudu = 0;
                            if (tmpReportStruct.mfLastClose > jqbYunXuWuCha && tmpReportStruct.mfNewPrice > jqbYunXuWuCha)
                            {
                                // The range as a percentage of the previous close, rounded to 1
                                // decimal place. For example, a high of 10.8, a low of 9.9 and a
                                // close of 10 give 0.9 / 10 * 100 = 9, shown as "9%".
                                MintFudu = (float)(Math.Round((tmpReportStruct.mfHigh - tmpReportStruct.mfLow) / (tmpReportStruct.mfLastClose) * 100f, 1));
                            }
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = (MintFudu.ToString() + "%");
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = System.Windows.Media.Brushes.White;
                            break;

                        case (int)7:
                            tmpZuoTextBlock.Text = "最低";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = tmpReportStruct.mfLow.ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = Profiting_Sum_Value_Color(tmpReportStruct.mfLastClose, tmpReportStruct.mfLow);
                            break;

                        case (int)8:
                            tmpZuoTextBlock.Text = "外盘";
                            UInt32 tmpUInt32OuPan = 0;
                            if (jqbXianShouDict.ContainsKey(label))
                            {
                                // The value falls back to 0 when label has no entry.
                                // Convert.ToUInt32 throws on a negative or oversized value, which
                                // ends the whole build through the catch.
                                tmpUInt32OuPan = Convert.ToUInt32(jqbXianShouDict[label]);
                            }
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = tmpUInt32OuPan.ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = (System.Windows.Media.SolidColorBrush)System.Windows.Media.Brushes.White;
                            break;

                        case 9:
                            tmpZuoTextBlock.Text = "换手";
                            float mfHuanShou = 0;
                            if (obrivexCaiWuDataDict.ContainsKey(label))
                            {
                                // The float share count is first divided by 10000 and rounded to 3
                                // decimal places. The volume is then divided by that result and by
                                // 10000 again. For example, 50,000,000 shares become 5000, and a
                                // volume of 1,000,000 gives 1,000,000 / 5000 / 10000 = 0.02, shown
                                // as "0.02%".
                                float tmpLiuTongGuBen = (float)(Math.Round((float)(obrivexCaiWuDataDict[label].CwLiuTongGuBen / 10000f), 3));
                                // A share base at or below jqbYunXuWuCha, or a missing finance
                                // entry, leaves the turnover at 0 instead of dividing by it.
                                if (tmpLiuTongGuBen > jqbYunXuWuCha)
                                {
                                    mfHuanShou = (float)(Math.Round(tmpReportStruct.mfVolume / tmpLiuTongGuBen / 10000f, 2));
                                }
                            }
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = (mfHuanShou.ToString() + "%");
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = System.Windows.Media.Brushes.White;
                            break;

                        case 10:
                            tmpZuoTextBlock.Text = "总量";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = ((float)Math.Round(tmpReportStruct.mfVolume, 2)).ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = System.Windows.Media.Brushes.White;
                            break;

                        case (int)11:
                            tmpZuoTextBlock.Text = "成交额";
                            // The amount is shown in units of 100,000,000, rounded to 3 decimal
                            // places. For example, 250,000,000 is shown as 2.5.
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = ((float)(Math.Round(tmpReportStruct.mfAmount / 100000000, 3))).ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = System.Windows.Media.Brushes.White;
                            break;

                        case (int)12:
                            tmpZuoTextBlock.Text = "委比";
                            // This is the five-level buy total minus the five-level sell total, as
                            // a percentage of their sum, rounded to a whole number. For example,
                            // buy 300 and sell 100 give 200 / 400 * 100 = 50. It is coloured
                            // against 0, so the sign decides the colour.
                            float mintWeiMaiCha = tmpReportStruct.mfBuyVolume1 + tmpReportStruct.mfBuyVolume2 + tmpReportStruct.mfBuyVolume3 + tmpReportStruct.mfBuyVolume4 + tmpReportStruct.mfBuyVolume5;
                            float mintWeiMaiChuCha = tmpReportStruct.mfSellVolume1 + tmpReportStruct.mfSellVolume2 + tmpReportStruct.mfSellVolume3 + tmpReportStruct.mfSellVolume4 + tmpReportStruct.mfSellVolume5;
                            float mineCZ = mintWeiMaiCha - mintWeiMaiChuCha;
                            float mineCZSum = mintWeiMaiCha + mintWeiMaiChuCha;
                            float mineCZShuRu = 0;
                            // An empty book (sum at or below the tolerance) or no new price leaves
                            // the value at 0.
                            if (mineCZSum > jqbYunXuWuCha && tmpReportStruct.mfNewPrice > jqbYunXuWuCha)
                            {
                                mineCZShuRu = (float)Math.Round(mineCZ / mineCZSum * 100f, 0);
                            }
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = (mineCZShuRu.ToString());
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = Profiting_Sum_Value_Color(0, mineCZShuRu);
                            break;

                        case (int)13:
                            tmpZuoTextBlock.Text = "委差";
                            float mintWeiMai = tmpReportStruct.mfBuyVolume1 + tmpReportStruct.mfBuyVolume2 + tmpReportStruct.mfBuyVolume3 + tmpReportStruct.mfBuyVolume4 + tmpReportStruct.mfBuyVolume5;
                            float mintWeiMaiChu = tmpReportStruct.mfSellVolume1 + tmpReportStruct.mfSellVolume2 + tmpReportStruct.mfSellVolume3 + tmpReportStruct.mfSellVolume4 + tmpReportStruct.mfSellVolume5;
                            float mintCha = mintWeiMai - mintWeiMaiChu;
                            // This is the raw buy-minus-sell difference from the same five levels,
                            // truncated toward zero by the int cast. For example, 300 - 100 shows
                            // as 200.
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = ((int)mintCha).ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = Profiting_Sum_Value_Color(0, mintCha);
                            break;

                        case (int)14:
                            // From here on, even fields carry a price and have a caption, and the
                            // odd field after each one carries the volume at that level with no
                            // caption. Buy levels are red.
                            tmpZuoTextBlock.Text = "主买1";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = tmpReportStruct.mfBuyPrice1.ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = System.Windows.Media.Brushes.Red;
                            break;

                        case (int)15:
                            // The volume is truncated toward zero, so 12.9 shows as 12.
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = ((int)tmpReportStruct.mfBuyVolume1).ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = System.Windows.Media.Brushes.Red;
                            break;

                        case (int)16:
                            tmpZuoTextBlock.Text = "主买2";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = tmpReportStruct.mfBuyPrice2.ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = System.Windows.Media.Brushes.Red;
                            break;

                        case (int)17:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = ((int)tmpReportStruct.mfBuyVolume2).ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = System.Windows.Media.Brushes.Red;
                            break;

                        case (int)18:
                            tmpZuoTextBlock.Text = "主买3";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = tmpReportStruct.mfBuyPrice3.ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = System.Windows.Media.Brushes.Red;
                            break;

                        case (int)19:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = ((int)tmpReportStruct.mfBuyVolume3).ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = System.Windows.Media.Brushes.Red;
                            break;

                        case (int)20:
                            tmpZuoTextBlock.Text = "主买4";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = tmpReportStruct.mfBuyPrice4.ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = System.Windows.Media.Brushes.Red;
                            break;

                        case (int)21:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = ((int)tmpReportStruct.mfBuyVolume4).ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = System.Windows.Media.Brushes.Red;
                            break;

                        case 22:
                            tmpZuoTextBlock.Text = "主买5";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = tmpReportStruct.mfBuyPrice5.ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = System.Windows.Media.Brushes.Red;
                            break;

                        case (int)23:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = ((int)tmpReportStruct.mfBuyVolume5).ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = System.Windows.Media.Brushes.Red;
                            break;

                        case (int)24:
                            // Fields 24-33 are extra buy slots. Their value is always empty here;
                            // they only matter in the caption-free layout, which places them in
                            // columns 2-3.
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = "";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = System.Windows.Media.Brushes.Red;
                            break;

                        case (int)25:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = "";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = System.Windows.Media.Brushes.Red;
                            break;

                        case (int)26:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = "";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = System.Windows.Media.Brushes.Red;
                            break;

                        case (int)27:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = "";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = System.Windows.Media.Brushes.Red;
                            break;

                        case (int)28:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = "";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = System.Windows.Media.Brushes.Red;
                            break;

                        case (int)29:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = "";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = System.Windows.Media.Brushes.Red;
                            break;

                        case (int)30:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = "";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = System.Windows.Media.Brushes.Red;
                            break;

                        case (int)31:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = "";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = System.Windows.Media.Brushes.Red;
                            break;

                        case (int)32:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = "";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = System.Windows.Media.Brushes.Red;
                            break;

                        case (int)33:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = "";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = System.Windows.Media.Brushes.Red;
                            break;

                        case (int)34:
                            // Sell levels follow the same price/volume pairing as the buy levels,
                            // in jqbBrushForGreenDiy.
                            tmpZuoTextBlock.Text = "主卖1";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = tmpReportStruct.mfSellPrice1.ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = jqbBrushForGreenDiy;
                            break;

                        case (int)35:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = ((int)tmpReportStruct.mfSellVolume1).ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = jqbBrushForGreenDiy;
                            break;

                        case (int)36:
                            tmpZuoTextBlock.Text = "主卖2";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = tmpReportStruct.mfSellPrice2.ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = jqbBrushForGreenDiy;
                            break;

                        case 37:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = ((int)tmpReportStruct.mfSellVolume2).ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = jqbBrushForGreenDiy;
                            break;

                        case (int)38:
                            tmpZuoTextBlock.Text = "主卖3";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = tmpReportStruct.mfSellPrice3.ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = jqbBrushForGreenDiy;
                            break;

                        case (int)39:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = ((int)tmpReportStruct.mfSellVolume3).ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = jqbBrushForGreenDiy;
                            break;

                        case (int)40:
                            tmpZuoTextBlock.Text = "主卖4";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = tmpReportStruct.mfSellPrice4.ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = jqbBrushForGreenDiy;
                            break;

                        case (int)41:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = ((int)tmpReportStruct.mfSellVolume4).ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = jqbBrushForGreenDiy;
                            break;

                        case (int)42:
                            tmpZuoTextBlock.Text = "主卖5";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = tmpReportStruct.mfSellPrice5.ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = jqbBrushForGreenDiy;
                            break;

                        case (int)43:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = ((int)tmpReportStruct.mfSellVolume5).ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = jqbBrushForGreenDiy;
                            break;

                        case (int)44:
                            // Fields 44-53 are extra sell slots, empty here, mirroring fields
                            // 24-33.
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = "";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = jqbBrushForGreenDiy;
                            break;

                        case (int)45:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = "";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = jqbBrushForGreenDiy;
                            break;

                        case (int)46:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = "";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = jqbBrushForGreenDiy;
                            break;

                        case (int)47:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = "";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = jqbBrushForGreenDiy;
                            break;

                        case (int)48:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = "";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = jqbBrushForGreenDiy;
                            break;

                        case (int)49:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = "";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = jqbBrushForGreenDiy;
                            break;

                        case (int)50:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = "";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = jqbBrushForGreenDiy;
                            break;

                        case (int)51:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = "";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = jqbBrushForGreenDiy;
                            break;

                        case (int)52:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = "";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = jqbBrushForGreenDiy;
                            break;

                        case (int)53:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = "";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = jqbBrushForGreenDiy;
                            break;

                        case (int)54:
                            tmpZuoTextBlock.Text = "内盘";
                            // Inner and outer volume come from the report fields, truncated to
                            // whole numbers. Field 8 shows its own outer value, taken from
                            // jqbXianShouDict.
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = ((int)tmpReportStruct.obrivexJslNeiPan).ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = System.Windows.Media.Brushes.White;
                            break;

                        case (int)55:
                            tmpZuoTextBlock.Text = "外盘";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].Text = ((int)tmpReportStruct.obrivexJslWaiPan).ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][k].ColourValue = System.Windows.Media.Brushes.White;
                            break;
                    }
                }

                // Outlines are drawn only in the 4-column, 25-row layout. Each one spans all four
                // columns and frames one block: rows 0-5 summary, row 6, rows 7-11 buy, rows 12-16
                // sell, row 17 inner/outer, and rows 18-24 the trade list. These spans must stay
                // in step with the row placement above.
                if (hangCount > 1 && gridForFenShiRight.ActualHeight > obrivexGridHeigh400)
                {
                    for (int i = 0; i < 6; i++)
                    {
                        System.Windows.Shapes.Rectangle obrivexCaiLiao = new System.Windows.Shapes.Rectangle();
                        gridForFenShiRight.Children.Add(obrivexCaiLiao);
                        obrivexCaiLiao.Stroke = System.Windows.Media.Brushes.DarkRed;
                        obrivexCaiLiao.SetValue(Grid.ColumnSpanProperty, 4);
                        switch (i)
                        {
                            case 0:
                                obrivexCaiLiao.SetValue(Grid.RowProperty, 0);
                                obrivexCaiLiao.SetValue(Grid.RowSpanProperty, 6);
                                break;

                            case 1:
                                obrivexCaiLiao.SetValue(Grid.RowProperty, 6);
                                obrivexCaiLiao.SetValue(Grid.RowSpanProperty, 1);
                                break;

                            case 2:
                                obrivexCaiLiao.SetValue(Grid.RowProperty, 7);
                                obrivexCaiLiao.SetValue(Grid.RowSpanProperty, 5);
                                break;

                            case 3:
                                obrivexCaiLiao.SetValue(Grid.RowProperty, 12);
                                obrivexCaiLiao.SetValue(Grid.RowSpanProperty, 5);
                                break;

                            case 4:
                                obrivexCaiLiao.SetValue(Grid.RowProperty, 17);
                                obrivexCaiLiao.SetValue(Grid.RowSpanProperty, 1);
                                break;

                            case 5:
                                obrivexCaiLiao.SetValue(Grid.RowProperty, 18);
                                obrivexCaiLiao.SetValue(Grid.RowSpanProperty, 7);
                                break;
                        }
                    }
                }

                // The trade-detail list appears only in the large layout. It fills the 7 star
                // rows, 18-24, so it takes whatever height is left after the fixed rows.
                if (hangCount > 1 && gridForFenShiRight.ActualHeight > obrivexGridHeigh400)
                {
                    DetailListState miM = new DetailListState();
                    miM.Host = fenShiGridHost;
                    System.Windows.Controls.ListView tmpListView = new System.Windows.Controls.ListView();
                    gridForFenShiRight.Children.Add(tmpListView);

                    tmpListView.SetValue(Grid.ColumnProperty, 0);
                    tmpListView.SetValue(Grid.ColumnSpanProperty, 4);
                    tmpListView.SetValue(Grid.RowProperty, 18);
                    tmpListView.SetValue(Grid.RowSpanProperty, 7);
                    tmpListView.Background = obrivexBrushForMingXiBackground;
                    // The detail collection is created once per labelForTuXing and reused, so a
                    // rebuilt panel shows trades already collected.
                    if (!jqbPanKouChengJiaoMingXiDictOfObserColl.ContainsKey(labelForTuXing))
                    {
                        jqbPanKouChengJiaoMingXiDictOfObserColl.Add(labelForTuXing, new System.Collections.ObjectModel.ObservableCollection<string>());
                    }
                    tmpListView.ItemsSource = jqbPanKouChengJiaoMingXiDictOfObserColl[labelForTuXing];

                    System.Windows.Controls.GridView tmpGridView = new System.Windows.Controls.GridView();
                    tmpListView.View = tmpGridView;
                    // The three columns share the width equally, minus 2 each, and the result is
                    // rounded down. For example, a width of 300 gives floor(100 - 2) = 98.
                    miM.meiGeWidth = (float)Math.Floor(gridForFenShiRight.ActualWidth / 3 - 2d);
                    miM.GridViewColumnOne = new System.Windows.Controls.GridViewColumn();
                    miM.GridViewColumnOne.DisplayMemberBinding = new Binding("Time");
                    miM.GridViewColumnOne.Header = "时间";
                    miM.GridViewColumnOne.Width = miM.meiGeWidth;
                    tmpGridView.Columns.Add(miM.GridViewColumnOne);

                    miM.GridViewColumnTwo = new System.Windows.Controls.GridViewColumn();
                    miM.GridViewColumnTwo.DisplayMemberBinding = new Binding("Price");
                    miM.GridViewColumnTwo.Header = "价格";
                    miM.GridViewColumnTwo.Width = miM.meiGeWidth;
                    tmpGridView.Columns.Add(miM.GridViewColumnTwo);

                    miM.GridViewColumnThree = new System.Windows.Controls.GridViewColumn();
                    miM.GridViewColumnThree.DisplayMemberBinding = new Binding("Volume");
                    miM.GridViewColumnThree.Header = "现量";
                    miM.GridViewColumnThree.Width = miM.meiGeWidth;
                    tmpGridView.Columns.Add(miM.GridViewColumnThree);
                    // The handler on miM is what lets the column widths follow later resizes. The
                    // grid's SizeChanged event is the only reference that keeps miM alive, and it
                    // is attached once per call.
                    gridForFenShiRight.SizeChanged += new SizeChangedEventHandler(miM.OnSizeChanged);
                }
            }
            catch (Exception ex)
            {
                // The exception is only written to the log. The partly built panel stays as it is
                // and nothing is rethrown to the caller.
                BemCKco9oTools.MellerelPrintOut.WriteLineWithTime(ex.ToString());
            }
        }
#endif
    }
}
