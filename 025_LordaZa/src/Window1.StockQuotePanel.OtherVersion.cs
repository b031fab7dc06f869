using System;
using System.ServiceModel;

using System.Windows;
using System.Windows.Threading;

using System.Windows.Controls;
using System.Windows.Media;


using System.Linq;



using System.Collections.ObjectModel;
using System.Windows.Data;

using System.Windows.Shapes;
using AvalonDock;
using SolbeTix;

using Microsoft.Win32;
using ObservableClass;





namespace LordaZa
{
    public partial class Window1 : CustomWindow,LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback,
        LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback,  
        LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback,
        LordaZa.IbLoginSer4.IMySubscriptionServiceCallback
    {
        /// <summary>
        /// Builds the quote grid for one instrument inside gridForFenShiRight, using the grid's
        /// current ActualWidth/ActualHeight to pick a wide four-column layout or a narrow
        /// single-column one. The grid is assumed empty on entry, since rows, columns and children
        /// are only ever appended here. label keys the report, trade-size and financial
        /// dictionaries, while labelForTuXing keys the collections shared with the bound labels and
        /// the trade list.
        /// </summary>
#if OTHER_VERSION
        private void ObrivexRightPanKouXinXiCreateForGupiao(int label, string labelForTuXing,Grid gridForFenShiRight)
        {
          FenShiGridHost fenShiGridHost = new FenShiGridHost();
          fenShiGridHost.gridForFenShiRight = gridForFenShiRight;
          try
            {
                int gridColumnCount = 4;
                int panKouStuckCount = 25;
                // A panel wider than obrivexGridLength150 and taller than obrivexGridHeigh400 gets
                // four columns and 25 rows. Anything else gets one column. A narrow tall panel
                // keeps 25 rows, and other small panels get 12. A width exactly equal to
                // obrivexGridLength150 with a tall height falls into the 12-row case.
                if (gridForFenShiRight.ActualWidth > obrivexGridLength150 && gridForFenShiRight.ActualHeight > obrivexGridHeigh400)
                {
                    gridColumnCount = 4;
                    panKouStuckCount = 25;
                   
                }
                else
                {
                    gridColumnCount = 1;
                    if (gridForFenShiRight.ActualWidth < obrivexGridLength150 && gridForFenShiRight.ActualHeight > obrivexGridHeigh400)
                    {
                        panKouStuckCount = 25;
                    }
                    else
                    {
                       panKouStuckCount = 12;                    
                    }
                    
                }
                for (int i = 0; i < gridColumnCount; i++)
                {
                    gridForFenShiRight.ColumnDefinitions.Add(new ColumnDefinition());
                    if (gridColumnCount > 1)
                    {
                        switch (i)
                        {
                            case 0: 
                                // Caption columns 0 and 2 are fixed at 38 so the value columns 1
                                // and 3 share the rest.
                                gridForFenShiRight.ColumnDefinitions.Last().Width = new GridLength(38);
                                break;
                            case 2:
                                gridForFenShiRight.ColumnDefinitions.Last().Width = new GridLength(38);
                                break;                        
                            default:
                                break;
                        }
                        
                    }
                    
                }
                for (int i = 0; i < panKouStuckCount; i++)
                {
                    gridForFenShiRight.RowDefinitions.Add(new RowDefinition());
                    // Every row except the last seven gets a fixed height of 23. The last seven
                    // stay star-sized and share the leftover height. With 25 rows that gives rows
                    // 18 to 24 for the trade list. With 12 rows, rows 5 to 11 stretch.
                    if(i < panKouStuckCount-7)
                    {
                        gridForFenShiRight.RowDefinitions.Last().Height = new GridLength(23);
                    }
                   
                }
                for (int i = 0; i < 36; i++)
                {
                    TextBlock  text=new TextBlock();
                    text.Foreground = Brushes.Gray;
                    text.HorizontalAlignment = HorizontalAlignment.Center;
                    text.VerticalAlignment = VerticalAlignment.Center;
                    // The collection for labelForTuXing is created once and then grows by one
                    // entry per item. If this method runs again for the same labelForTuXing,
                    // another 36 entries are appended after the old ones. The bindings below index
                    // by i, so they point at the old entries.
                    if (jqbPanKouLabelDateDictOfObsColl.ContainsKey(labelForTuXing) == false)
                    {
                        jqbPanKouLabelDateDictOfObsColl.Add(labelForTuXing, new ObrivexPanKouLabelDateObservableCollection());
                    }
                    jqbPanKouLabelDateDictOfObsColl[labelForTuXing].Add(new ObrivexPanKouLabelDataClass());
                    Label label1 = new Label();
                    label1.HorizontalAlignment = HorizontalAlignment.Right;
                    label1.VerticalAlignment = VerticalAlignment.Center;
                    label1.DataContext = jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i];
                    label1.SetBinding(Label.ContentProperty, "Text");
                    label1.SetBinding(Label.ForegroundProperty, "ColourValue");

                    // Wide layout: items are laid out in pairs, with even i in columns 0/1 and odd
                    // i in columns 2/3 of row i/2. So the 36 items fill rows 0 to 17 and leave
                    // rows 18 to 24 for the trade list.
                    if (gridForFenShiRight.ActualWidth > obrivexGridLength150 && gridForFenShiRight.ActualHeight > obrivexGridHeigh400)
                    {
                        gridForFenShiRight.Children.Add(text);
                        gridForFenShiRight.Children.Add(label1);
                        if (i % 2 == 0)
                        {
                            Grid.SetColumn(text, 0);
                            Grid.SetColumn(label1, 1);
                        }
                        else
                        {
                            Grid.SetColumn(text, 2);
                            Grid.SetColumn(label1, 3);
                        }

                        Grid.SetRow(text, i / 2);
                        Grid.SetRow(label1, i / 2);

                    }
                    else
                    {
                        // Narrow layout: the first six even items (i = 0, 2, ..., 10) take two
                        // rows each, caption in row i and value in row i+1, filling rows 0 to 11.
                        // Odd items among 0 to 11 are created and filled but never added to the
                        // grid.
                        text.HorizontalAlignment = HorizontalAlignment.Right;
                        if (i / 2 < 6 && i % 2 == 0)
                        {
                            gridForFenShiRight.Children.Add(text);
                            gridForFenShiRight.Children.Add(label1);
                            Grid.SetRow(text, (int)(i));
                            Grid.SetRow(label1, (int)(i + 1));
                        }
                        // Extra items are placed only when the panel is narrow and tall, which is
                        // the case that gets 25 rows. A short narrow panel gets 12 rows and so
                        // shows only the first six items.
                        if (gridForFenShiRight.ActualWidth < obrivexGridLength150 && gridForFenShiRight.ActualHeight > obrivexGridHeigh400)
                        {
                            if (i == 12)
                            {
                                gridForFenShiRight.Children.Add(text);
                                gridForFenShiRight.Children.Add(label1);
                                Grid.SetRow(text, (int)(i));
                                Grid.SetRow(label1, (int)(i + 1));
                            }
                            // Whether this branch fires depends on periodForDay14, which is
                            // compared against the loop index. If it is 12 as well, the same text
                            // and label1 are added twice in one pass and WPF throws because they
                            // already have a parent. The catch below would then stop the rest of
                            // the build.
                            if (i == periodForDay14)
                            {
                                gridForFenShiRight.Children.Add(text);
                                gridForFenShiRight.Children.Add(label1);
                                Grid.SetRow(text, 15);
                                Grid.SetRow(label1, 16);
                            }
                            // The value for i == 15 has no caption of its own. Its text sits under
                            // the caption of the previous item, so only label1 is added here, in
                            // row 17.
                            if (i == 15)
                            {
                                gridForFenShiRight.Children.Add(label1);
                                Grid.SetRow(label1, 17);
                            }
                            if (i == 24)
                            {
                                gridForFenShiRight.Children.Add(text);
                                gridForFenShiRight.Children.Add(label1);
                                Grid.SetRow(text, 18);
                                Grid.SetRow(label1, 19);

                            }
                            if (i == 25)
                            {
                                gridForFenShiRight.Children.Add(label1);
                                Grid.SetRow(label1, 20);
                            }

                        }
                    }

                    // The lookup is repeated on every pass but always uses the same key. A missing
                    // label throws KeyNotFoundException on the first pass, which the catch logs,
                    // leaving the grid with only its row and column definitions and the controls
                    // from that pass.
                    ObrivexReport mWReport = jqbReportStuctsAllNewestDictionary[label];
                    switch (i)
                    {
                        case 0:
                            text.Text = "最新";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = mWReport.mfNewPrice.ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = ConvertBrushes.GetFillBrushesForPanKouTextBlock(mWReport.mfLastClose, mWReport.mfNewPrice);
                            break;
                        case 1:
                            text.Text = "昨收";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = mWReport.mfLastClose.ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.White;
                            break;
                        case 2:
                            text.Text = "涨幅";
                            float qihuoZhaDiDiff = mWReport.mfNewPrice - mWReport.mfLastClose;
                            float panKouDiffZhangFu = 0;
                            // Change percentage is left at 0 unless both the previous close and
                            // the latest price exceed jqbYunXuWuCha. This avoids dividing by a
                            // zero or missing previous close. Example: close 10.00, latest 10.55
                            // gives 5.5%.
                            if ((mWReport.mfLastClose > jqbYunXuWuCha) && (mWReport.mfNewPrice > jqbYunXuWuCha))
                            {
                                panKouDiffZhangFu = (float)Math.Round((qihuoZhaDiDiff / mWReport.mfLastClose * 100), 2);
                            }
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = (panKouDiffZhangFu.ToString()) + "%";
                            // Copies the brush already set for item 0 (latest price), so case 0
                            // must be processed before cases 2 and 4. That holds because the
                            // switch runs in loop order.
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = jqbPanKouLabelDateDictOfObsColl[labelForTuXing][0].ColourValue;
                            break;
                        case 3:
                            text.Text = "开盘";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = mWReport.mfOpen.ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = ConvertBrushes.GetFillBrushesForPanKouTextBlock(mWReport.mfLastClose, mWReport.mfOpen);
                            break;
                        case 4:
                            text.Text = "高开";
                            float highOpenDouble = 0;
                            // Despite its caption, this item shows latest minus previous close,
                            // rounded to 2 places, under the same guard as the change percentage.
                            // Example: 10.55 - 10.00 = 0.55.
                            if ((mWReport.mfLastClose > jqbYunXuWuCha) && (mWReport.mfNewPrice > jqbYunXuWuCha))
                            {
                                highOpenDouble = (float)Math.Round((mWReport.mfNewPrice - mWReport.mfLastClose), 2);
                            }
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = highOpenDouble.ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = jqbPanKouLabelDateDictOfObsColl[labelForTuXing][0].ColourValue;
                            break;
                        case 5:
                            text.Text = "最高";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = mWReport.mfHigh.ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = ConvertBrushes.GetFillBrushesForPanKouTextBlock(mWReport.mfLastClose, mWReport.mfHigh);
                            break;
                        case 6:
                            text.Text = "振幅";
                            float zhenFuYuAverageAmount = 0;
                            if ((mWReport.mfLastClose > jqbYunXuWuCha) && (mWReport.mfNewPrice > jqbYunXuWuCha))
                            {
                                // Range as a percentage of the previous close, rounded to 1 place.
                                // Example: high 10.8, low 9.9, close 10 gives 9%. The guard checks
                                // the latest price rather than high or low.
                                zhenFuYuAverageAmount = (float)Math.Round(((mWReport.mfHigh - mWReport.mfLow) / mWReport.mfLastClose * 100), 1);
                            }
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = (zhenFuYuAverageAmount.ToString()) + "%";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.White;
                            break;
                        case 7:
                            text.Text = "最低";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = mWReport.mfLow.ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = ConvertBrushes.GetFillBrushesForPanKouTextBlock(mWReport.mfLastClose, mWReport.mfLow);
                            break;
                        case 8:
                            text.Text = "现手";
                            uint currentHandQihuo = 0;
                            // The trade-size dictionary is optional. A missing key shows 0.
                            // Convert.ToUInt32 throws if the stored value is negative or too
                            // large, which ends the whole build through the catch.
                            if (jqbXianShouDict.ContainsKey(label))//查询现手之词典
                                {
                                currentHandQihuo = Convert.ToUInt32(jqbXianShouDict[label]);
                                }
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = currentHandQihuo.ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.White;
                            break;
                        case 9:
                            text.Text = "周转";
                            float zhouZhuan = 0;

                            if (obrivexCaiWuDataDict.ContainsKey(label))
                            {
                                float liuTongGuBenWan = 0;
                                // The share count from the financial data is converted to units of
                                // ten thousand, rounded to 3 places. Turnover is then volume /
                                // (shares in ten-thousands) / 10000. Example: volume 500000 and
                                // 50,000,000 shares gives 500000 / 5000 / 10000 = 0.01. If the
                                // data is missing or the share count is tiny, the item shows 0%.
                                liuTongGuBenWan = (float)Math.Round((obrivexCaiWuDataDict[label].CwLiuTongGuBen / 10000), 3);
                                if (liuTongGuBenWan > jqbYunXuWuCha)
                                {
                                    zhouZhuan = (float)Math.Round((mWReport.mfVolume / liuTongGuBenWan / 10000), 2);
                                }

                            }
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = (zhouZhuan.ToString()) + "%";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.White;
                            break;
                        case 10:
                            text.Text = "总手";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = ((float)Math.Round(mWReport.mfVolume, 2)).ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.White;
                            break;
                        case 11:
                            text.Text = "总额亿";
                            // Turnover amount is shown in units of 1e8, rounded to 3 places.
                            // Example: 123456789 gives 1.235.
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = ((float)Math.Round((mWReport.mfAmount / 100000000f), 3)).ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.White;
                            break;
                        case 12:
                            text.Text = "委比";
                            float weiBiOfMianShui = mWReport.mfBuyVolume1 + mWReport.mfBuyVolume2 + mWReport.mfBuyVolume3 + mWReport.mfBuyVolume4 + mWReport.mfBuyVolume5;
                            float weiBiOfMaiChu = mWReport.mfSellVolume1 + mWReport.mfSellVolume2 + mWReport.mfSellVolume3 + mWReport.mfSellVolume4 + mWReport.mfSellVolume5;
                            float weiBiOfChaZhi = weiBiOfMianShui - weiBiOfMaiChu;
                            float weiBiOfHeZhi = weiBiOfMianShui + weiBiOfMaiChu;
                            float weiBi = 0;
                            // Bid/ask ratio = (total bid volume - total ask volume) / (total bid +
                            // ask volume) * 100, rounded to a whole number, so it ranges from -100
                            // to 100. Example: bids 300, asks 100 gives 50. It stays 0 when the
                            // book is empty or there is no latest price.
                            if ((weiBiOfHeZhi > jqbYunXuWuCha) && (mWReport.mfNewPrice > jqbYunXuWuCha))
                            {
                                weiBi = (float)Math.Round((weiBiOfChaZhi / weiBiOfHeZhi * 100), 0);
                            }
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = weiBi.ToString();
                            // Colour compares the ratio against 0, not against the previous close,
                            // so a positive ratio takes the "up" brush.
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = ConvertBrushes.GetFillBrushesForPanKouTextBlock(0f, weiBi);
                            break;
                        case 13:
                            text.Text = "委差";
                            float totalBuyVolume = mWReport.mfBuyVolume1 + mWReport.mfBuyVolume2 + mWReport.mfBuyVolume3 + mWReport.mfBuyVolume4 + mWReport.mfBuyVolume5;
                            float totalSellVolume = mWReport.mfSellVolume1 + mWReport.mfSellVolume2 + mWReport.mfSellVolume3 + mWReport.mfSellVolume4 + mWReport.mfSellVolume5;
                            float diffOfBuySellVolume = totalBuyVolume - totalSellVolume;
                            // The float difference is truncated toward zero, not rounded.
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = ((int)diffOfBuySellVolume).ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = ConvertBrushes.GetFillBrushesForPanKouTextBlock(0f, diffOfBuySellVolume);
                            break;
                        case 14:
                            text.Text = "买价一";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = mWReport.mfBuyPrice1.ToString();
                            // Bid levels (14 to 23) are always red and ask levels (24 to 33)
                            // always green, regardless of price movement. Even i carries the price
                            // with a caption, odd i carries the volume with no caption.
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.Red;
                            break;

                        case 15:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = ((int)mWReport.mfBuyVolume1).ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.Red;
                            break;
                        case 16:
                            text.Text = "买价二";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = mWReport.mfBuyPrice2.ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.Red;
                            break;
                        case 17:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = ((int)mWReport.mfBuyVolume2).ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.Red;
                            break;
                        case 18:
                            text.Text = "买价三";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = mWReport.mfBuyPrice3.ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.Red;
                            break;
                        case 19:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = ((int)mWReport.mfBuyVolume3).ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.Red;
                            break;
                        case 20:
                            text.Text = "买价四";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = mWReport.mfBuyPrice4.ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.Red;
                            break;
                        case 21:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = ((int)mWReport.mfBuyVolume4).ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.Red;
                            break;
                        case 22:
                            text.Text = "买价五";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = mWReport.mfBuyPrice5.ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.Red;
                            break;
                        case 23:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = ((int)mWReport.mfBuyVolume5).ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.Red;
                            break;
                        case 24:
                            text.Text = "卖价一";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = mWReport.mfSellPrice1.ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.Green;
                            break;
                        case 25:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = ((int)mWReport.mfSellVolume1).ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.Green;
                            break;
                        case 26:
                            text.Text = "卖价二";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = mWReport.mfSellPrice2.ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.Green;
                            break;
                        case 27:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = ((int)mWReport.mfSellVolume2).ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.Green;
                            break;
                        case 28:
                            text.Text = "卖价三";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = mWReport.mfSellPrice3.ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.Green;
                            break;
                        case 29:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = ((int)mWReport.mfSellVolume3).ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.Green;
                            break;
                        case 30:
                            text.Text = "卖价四";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = mWReport.mfSellPrice4.ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.Green;
                            break;
                        case 31:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = ((int)mWReport.mfSellVolume4).ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.Green;
                            break;
                        case 32:
                            text.Text = "卖价五";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = mWReport.mfSellPrice5.ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.Green;
                            break;
                        case 33:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = ((int)mWReport.mfSellVolume5).ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.Green;
                            break;
                        case 34:
                            text.Text = "内盘";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = ((int)mWReport.obrivexJslNeiPan).ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.White;
                            break;

                        case 35:
                            text.Text = "外盘";
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = ((int)mWReport.obrivexJslWaiPan).ToString();
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.White;
                            break;
                        default:
                            break;
                    }

                }
                // Borders are drawn only for the wide, tall layout. They group rows 0-5 (price
                // block), 6, 7-11, 12-16 (bid/ask level blocks), 17, and 18-24 (trade list). These
                // spans assume 25 rows and the pairing set above.
                if (gridColumnCount > 1 && gridForFenShiRight.ActualHeight > obrivexGridHeigh400)
                {
                    for (int i = 0; i < 6; i++)
                    {
                        Rectangle boardRightMingXiLeft = new Rectangle();
                        gridForFenShiRight.Children.Add(boardRightMingXiLeft);
                        boardRightMingXiLeft.Stroke = Brushes.Black;
                        Grid.SetColumnSpan(boardRightMingXiLeft, 4);
                        switch (i)
                        {
                            case 0:
                                Grid.SetRow(boardRightMingXiLeft, 0);
                                Grid.SetRowSpan(boardRightMingXiLeft, 6);
                                break;
                            case 1:
                                Grid.SetRow(boardRightMingXiLeft, 6);
                                Grid.SetRowSpan(boardRightMingXiLeft, 1);
                                break;
                            case 2:
                                Grid.SetRow(boardRightMingXiLeft, 7);
                                Grid.SetRowSpan(boardRightMingXiLeft, 5);
                                break;
                            case 3:
                                Grid.SetRow(boardRightMingXiLeft, 12);
                                Grid.SetRowSpan(boardRightMingXiLeft, 5);
                                break;
                            case 4:
                                Grid.SetRow(boardRightMingXiLeft, 17);
                                Grid.SetRowSpan(boardRightMingXiLeft, 1);
                                break;
                            case 5:
                                Grid.SetRow(boardRightMingXiLeft, 18);
                                Grid.SetRowSpan(boardRightMingXiLeft, 7);
                                break;
                            default:
                                break;
                        }
                    }
                }
                if (gridColumnCount > 1 && gridForFenShiRight.ActualHeight > obrivexGridHeigh400)
                {
                    // The trade collection for labelForTuXing is kept across calls so existing
                    // trades are reused rather than cleared.
                    if(!jqbPanKouChengJiaoMingXiDictOfObserColl.ContainsKey(labelForTuXing))
                    {
                        jqbPanKouChengJiaoMingXiDictOfObserColl.Add(labelForTuXing, new RfcObservableCollection<HuiBaoClassAboutPubCallbackHost>());
                    }
                    

                    ListView listViewMingXi = new ListView();
                    listViewMingXi.ItemsSource = jqbPanKouChengJiaoMingXiDictOfObserColl[labelForTuXing];
                    GridView gridViewMingX = new GridView();

                    listViewMingXi.View = gridViewMingX;
                    gridForFenShiRight.Children.Add(listViewMingXi);

                    // The trade list sits over the same rows 18 to 24 that the last border frames,
                    // spanning all four columns.
                    Grid.SetRow(listViewMingXi, 18);
                    Grid.SetRowSpan(listViewMingXi, 7);
                    Grid.SetColumn(listViewMingXi, 0);
                    Grid.SetColumnSpan(listViewMingXi, 4);
                    listViewMingXi.Background = obrivexBrushForMingXiBackground;
                    GridViewColumnsResizer gFenShiMethod = new GridViewColumnsResizer();
                    gFenShiMethod.Host = fenShiGridHost;
                    // Each of the three columns starts at one third of the current width minus 2.
                    // Example: width 300 gives 98.
                    gFenShiMethod.meiGeWidth = Convert.ToInt32(gridForFenShiRight.ActualWidth / 3 - 2);

                    GridViewColumn timeGridCl = new GridViewColumn();
                    gFenShiMethod.GridViewColumnOne = timeGridCl;
                    timeGridCl.Header = "时间";
                    timeGridCl.Width = gFenShiMethod.meiGeWidth;
                    timeGridCl.DisplayMemberBinding = new System.Windows.Data.Binding("time");
                    gridViewMingX.Columns.Add(timeGridCl);

                    GridViewColumn sideGridCl = new GridViewColumn();
                    gFenShiMethod.GridViewColumnTwo = sideGridCl;
                    sideGridCl.Header = "买卖";
                    sideGridCl.Width = gFenShiMethod.meiGeWidth;
                    sideGridCl.DisplayMemberBinding = new System.Windows.Data.Binding("side");
                    gridViewMingX.Columns.Add(sideGridCl);

                    GridViewColumn priceGridCl = new GridViewColumn();
                    gFenShiMethod.GridViewColumnThree = priceGridCl;
                    priceGridCl.Header = "价格";
                    priceGridCl.Width = gFenShiMethod.meiGeWidth;
                    priceGridCl.DisplayMemberBinding = new System.Windows.Data.Binding("price");
                    gridViewMingX.Columns.Add(priceGridCl);
                   
                    // The resizer keeps the columns in step with later size changes. The handler
                    // is attached on every call and never removed here.
                    gridForFenShiRight.SizeChanged += new System.Windows.SizeChangedEventHandler(gFenShiMethod.OnSizeChanged);
                }
            }
            catch (Exception ex)
            {
                
                // Any failure is logged only. The partly built grid is left as it is, and nothing
                // is rethrown.
                ObrivexGlobalErrWriteAndReadFile.WriteErrLog(ObrivexExceptionEx.errEx(ex));
            }
        }
#endif
    }
}
