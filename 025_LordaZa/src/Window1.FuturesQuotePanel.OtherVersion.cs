using System;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.Linq;
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Forms.Integration;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;
using System.Xml.Serialization;
using SolbeTix;
using ZendeVo;
using ObrivexOrder;
using ObrivexQiHuoClass;
using LorvaRia;
using LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost;
using SelvoLin;
using MyLovePingZhongClass;
using ObservableClass;
using System.Media;
namespace LordaZa
{
    public partial class Window1 : CustomWindow, IPublisherServiceCallback, Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback, IbLoginSer4.IMySubscriptionServiceCallback
    {


        #region 行情信息相关的

        #region 行情信息相关的-期货

        /// <summary>
        /// 画期货盘口信息,这里其实还可以画更多，但上面排位数量越多我觉得越占空间不好看，价位那里，我没有作最高价最低价的，这里还可以考虑加上去
        /// 有了作法，其它地方但凡用到盘口信息的，都可以照般，做到主数据刷新，所有地方显示一起动了
        /// </summary>
        /// <param name="label"></param>
        /// <param name="labelForTuXing"></param>
        /// <param name="gridForFenShiRight"></param>
#if OTHER_VERSION
        void ObrivexRightPanKouXinXiCreateForQihuo(int label, string labelForTuXing,System.Windows.Controls.Grid gridForFenShiRight)
        {
            // Builds the quote panel for one contract inside gridForFenShiRight. label is the key
            // into obrivexQihuoAllNewestDict and jqbXianShouDict, and labelForTuXing is the
            // key into the label-data and trade-list dictionaries. The grid is expected to be
            // empty on entry, because columns, rows and children are only ever added here, so a
            // second call on the same grid stacks a second set.
            DataFenShiGridHost dataFenShiGridHost = new DataFenShiGridHost();
            dataFenShiGridHost.gridForFenShiRight = gridForFenShiRight;

            try
            {
                // zongShu is the column count and zongShuHang the row count. A grid wider than
                // obrivexGridLength150 and taller than obrivexGridHeigh400 gets 4 columns and 25
                // rows. Any other size gets 1 column, with 25 rows if it is narrow but tall, or 12
                // rows otherwise. A grid exactly equal to either threshold falls into neither
                // strict comparison and takes the 12-row layout.
                int zongShu = 0;
                int zongShuHang = 25;
                if(gridForFenShiRight.ActualWidth > obrivexGridLength150 && gridForFenShiRight.ActualHeight > obrivexGridHeigh400)
                {
                    zongShu = 4;
                    zongShuHang = 25;
                }
                else
                {
                    zongShu = 1;

                    if (gridForFenShiRight.ActualWidth < obrivexGridLength150 && gridForFenShiRight.ActualHeight > obrivexGridHeigh400)
                    {
                        zongShuHang = 25;
                    }
                    else
                    {
                        zongShuHang = 12;
                    }
                }

                for (int zz = 0; zz < zongShu; zz++)
                {
                    gridForFenShiRight.ColumnDefinitions.Add(new ColumnDefinition());
                    // Only in the 4-column layout are columns 0 and 2 fixed at 38 pixels for the
                    // name labels. Columns 1 and 3 keep star width and share what is left for the
                    // values.
                    if(zongShu >1)
                    {
                        switch (zz)
                        {
                            case 0:
                                gridForFenShiRight.ColumnDefinitions.Last().Width = new GridLength(38);
                                break;
                            case 2:
                                gridForFenShiRight.ColumnDefinitions.Last().Width = new GridLength(38);
                                break;
                        }
                    }
                }

                for (int b = 0; b < zongShuHang; b++)
                {
                    gridForFenShiRight.RowDefinitions.Add(new RowDefinition());
                    // Only the first zongShuHang - 15 rows get a fixed 23-pixel height, and the
                    // rest share the remaining space as star rows. With 25 rows that fixes rows 0
                    // to 9 and leaves rows 10 to 24 for the trade table. With 12 rows the bound is
                    // negative, so every row is a star row.
                    if (b < zongShuHang - 15)
                    {
                        gridForFenShiRight.RowDefinitions.Last().Height = new GridLength(23);
                    }
                }


                //这个循环生成二十组标签，左边是名称，右边绑定到字典中对应的数据
                for (int a = 0; a < 20; a++)
                {
                    TextBlock labelZuoBiao = new TextBlock();
                    labelZuoBiao.Foreground = obrivexBrushForPanKouLabelBase;
                    labelZuoBiao.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                    labelZuoBiao.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                    // There is one ObservableCollection per labelForTuXing holding 20
                    // ObrivexPanKouLabelDataClass items, one for each a. An item is appended on every pass
                    // and then read back at index a. This only lines up if the collection was
                    // absent or empty when the method started. If the key already held items,
                    // index a points at an older item and the new ones are appended past it.
                    if (!jqbPanKouLabelDateDictOfObsColl.ContainsKey(labelForTuXing))
                        jqbPanKouLabelDateDictOfObsColl.Add(labelForTuXing, new ObrivexPanKouLabelDateObservableCollection());

                    jqbPanKouLabelDateDictOfObsColl[labelForTuXing].Add(new ObrivexPanKouLabelDataClass());

                    Label labelYouBiao = new Label();
                    labelYouBiao.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
                    labelYouBiao.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                    // The value label is bound to the shared item, not filled directly. Whatever
                    // else updates that item's Text or ColourValue
                    // changes this label too.
                    labelYouBiao.DataContext = jqbPanKouLabelDateDictOfObsColl[labelForTuXing][a];
                    labelYouBiao.SetBinding(Label.ContentProperty, "Text");
                    labelYouBiao.SetBinding(Label.ForegroundProperty, "ColourValue");

                    // In the 4-column layout the 20 entries become 10 rows of two pairs. Even a
                    // goes in columns 0 and 1 and odd a in columns 2 and 3, both on row a / 2. For
                    // example, a = 7 lands in columns 2 and 3 of row 3.
                    if (gridForFenShiRight.ActualWidth > obrivexGridLength150 && gridForFenShiRight.ActualHeight > obrivexGridHeigh400)
                    {
                        gridForFenShiRight.Children.Add(labelZuoBiao);
                        gridForFenShiRight.Children.Add(labelYouBiao);
                        if (a % 2 == 0)
                        {
                            labelZuoBiao.SetValue(Grid.ColumnProperty, 0);
                            labelYouBiao.SetValue(Grid.ColumnProperty, 1);
                        }
                        else
                        {
                            labelZuoBiao.SetValue(Grid.ColumnProperty, 2);
                            labelYouBiao.SetValue(Grid.ColumnProperty, 3);
                        }
                        labelZuoBiao.SetValue(Grid.RowProperty, (int)(a / 2));
                        labelYouBiao.SetValue(Grid.RowProperty, (int)(a / 2));
                    }
                    else
                    {
                        labelZuoBiao.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;

                        // In the one-column layouts each pair is stacked, with the name on row a
                        // and its value on row a + 1. Only the even entries a = 0, 2, 4, 6, 8 and
                        // 10 are shown this way, filling rows 0 to 11. The odd entries are still
                        // created and filled but are never added to the grid.
                        if (a / 2 < 6 && a % 2 == 0)
                        {
                            gridForFenShiRight.Children.Add(labelZuoBiao);
                            gridForFenShiRight.Children.Add(labelYouBiao);
                            labelZuoBiao.SetValue(Grid.RowProperty, a);
                            labelYouBiao.SetValue(Grid.RowProperty, a + 1);
                        }
                        // The narrow but tall layout adds a few more entries below row 11: a = 12
                        // on rows 12 and 13, a = periodForDay14 on rows 15 and 16, a = 16 on rows
                        // 18 and 19, and the values alone for a = 15 on row 17 and a = 17 on row
                        // 20. Entries 15 and 17 have no name text, so only their value label is
                        // added.
                        if (gridForFenShiRight.ActualWidth < obrivexGridLength150 && gridForFenShiRight.ActualHeight > obrivexGridHeigh400)
                        {
                            if(a == 12)
                            {
                                gridForFenShiRight.Children.Add(labelZuoBiao);
                                gridForFenShiRight.Children.Add(labelYouBiao);
                                labelZuoBiao.SetValue(Grid.RowProperty, a);
                                labelYouBiao.SetValue(Grid.RowProperty, a + 1);
                            }

                            if(a == periodForDay14)
                            {
                                gridForFenShiRight.Children.Add(labelZuoBiao);
                                gridForFenShiRight.Children.Add(labelYouBiao);
                                labelZuoBiao.SetValue(Grid.RowProperty, 15);
                                labelYouBiao.SetValue(Grid.RowProperty, 16);
                            }
                            if(a == 15)
                            {
                                gridForFenShiRight.Children.Add(labelYouBiao);
                                labelYouBiao.SetValue(Grid.RowProperty, 17);
                            }
                            if(a == 16)
                            {
                                gridForFenShiRight.Children.Add(labelZuoBiao);
                                gridForFenShiRight.Children.Add(labelYouBiao);
                                labelZuoBiao.SetValue(Grid.RowProperty, 18);
                                labelYouBiao.SetValue(Grid.RowProperty, 19);
                            }
                            if(a == 17)
                            {
                                gridForFenShiRight.Children.Add(labelYouBiao);
                                labelYouBiao.SetValue(Grid.RowProperty, 20);
                            }

                        }
                    }

                    //显示合约对应的盘口信息
                    ObrivexQiHuo makeQiHuoMingXiModel = null;
                    // The indexer throws KeyNotFoundException when label has no entry. That
                    // exception is caught below and shown in a message box, by which point some
                    // labels have already been added to the grid.
                    makeQiHuoMingXiModel = jqbQihuoAllNewestDict[label];

                    switch (a)
                    {
                        case 0:
                            labelZuoBiao.Text = obrivexAllNameOfModel.WoOfJinRi;
                            // The colour comes from comparing the price with mfLastClose. Entries
                            // 2 and 4 then copy this brush from item 0, so case 0 must run before
                            // them in the loop.
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][a].Text = (makeQiHuoMingXiModel.mfNewPrice.ToString());
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][a].ColourValue = LovePingZhongHelp.GetColourByGap(makeQiHuoMingXiModel.mfLastClose, makeQiHuoMingXiModel.mfNewPrice);
                            break;
                        case 1:
                            labelZuoBiao.Text = obrivexAllNameOfModel.WoZuoJie1;
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][a].Text = (makeQiHuoMingXiModel.mfLastClose.ToString());
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][a].ColourValue =  Brushes.White;
                            break;
                        case 2:
                            labelZuoBiao.Text = obrivexAllNameOfModel.WoZhangDie;
                            float zhangDie = (float)(makeQiHuoMingXiModel.mfNewPrice - makeQiHuoMingXiModel.mfLastClose);
                            float nowZhangDieFu = 0;
                            // The percentage change is only computed when both mfLastClose and
                            // mfNewPrice exceed jqbYunXuWuCha. This avoids dividing by a zero
                            // or unset close, and in that case the label shows 0. For example, a
                            // close of 3500 and a new price of 3535 give 35 / 3500 * 100 = 1.00.
                            if (makeQiHuoMingXiModel.mfLastClose > jqbYunXuWuCha && makeQiHuoMingXiModel.mfNewPrice > jqbYunXuWuCha)
                            {
                                nowZhangDieFu = (float)Math.Round((zhangDie / makeQiHuoMingXiModel.mfLastClose * 100), 2);
                            }
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][a].Text = (nowZhangDieFu.ToString() + obrivexAllNameOfModel.WoPercent);
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][a].ColourValue = jqbPanKouLabelDateDictOfObsColl[labelForTuXing][0].ColourValue;
                            break;
                        case 3:
                            labelZuoBiao.Text = obrivexAllNameOfModel.WoJinKai;
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][a].Text = (makeQiHuoMingXiModel.mfOpen.ToString());
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][a].ColourValue =LovePingZhongHelp.GetColourByGap(makeQiHuoMingXiModel.mfLastClose, makeQiHuoMingXiModel.mfOpen);
                            break;
                        case 4:
                            labelZuoBiao.Text = obrivexAllNameOfModel.WoZhangDieE;
                            float zhangDieE = 0;
                            // This is the same guard as the percentage change, so a zero or unset
                            // price shows 0 rather than the raw difference. The difference is
                            // rounded to 2 places. For example, 3535 - 3500 gives 35.
                            if (makeQiHuoMingXiModel.mfLastClose > jqbYunXuWuCha && makeQiHuoMingXiModel.mfNewPrice > jqbYunXuWuCha)
                            {
                                zhangDieE = (float)Math.Round((makeQiHuoMingXiModel.mfNewPrice - makeQiHuoMingXiModel.mfLastClose), 2);
                            }
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][a].Text = (zhangDieE.ToString());
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][a].ColourValue = jqbPanKouLabelDateDictOfObsColl[labelForTuXing][0].ColourValue;
                            break;
                        case 5:
                            labelZuoBiao.Text = obrivexAllNameOfModel.WoZuiGao;
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][a].Text = (makeQiHuoMingXiModel.mfHigh.ToString());
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][a].ColourValue = LovePingZhongHelp.GetColourByGap(makeQiHuoMingXiModel.mfLastClose, makeQiHuoMingXiModel.mfHigh);
                            break;
                        case 6:
                            labelZuoBiao.Text = obrivexAllNameOfModel.WoZhengFu;
                            float zhengFu = 0;
                            if (makeQiHuoMingXiModel.mfLastClose > jqbYunXuWuCha && makeQiHuoMingXiModel.mfNewPrice > jqbYunXuWuCha)
                            {
                                // The range is (mfHigh - mfLow) / mfLastClose * 100 rounded to 1
                                // place. For example, a high of 3560, a low of 3480 and a close of
                                // 3500 give 80 / 3500 * 100 = 2.3. The guard checks mfNewPrice
                                // rather than the high or low.
                                zhengFu =(float) Math.Round(((makeQiHuoMingXiModel.mfHigh - makeQiHuoMingXiModel.mfLow) / makeQiHuoMingXiModel.mfLastClose * 100), 1);
                            }
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][a].Text = (zhengFu.ToString() + obrivexAllNameOfModel.WoPercent);
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][a].ColourValue = Brushes.White;
                            break;
                        case 7:
                            labelZuoBiao.Text = obrivexAllNameOfModel.WoZuiDi;
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][a].Text = (makeQiHuoMingXiModel.mfLow.ToString());
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][a].ColourValue = LovePingZhongHelp.GetColourByGap(makeQiHuoMingXiModel.mfLastClose, makeQiHuoMingXiModel.mfLow);
                            break;
                        case 8:
                            labelZuoBiao.Text = obrivexAllNameOfModel.WoChengJiaoL;
                            uint gapNum = 0;
                            // If this contract has no entry in jqbXianShouDict, the label
                            // shows 0. The stored value is cast to uint for display.
                            if (jqbXianShouDict.ContainsKey(label))
                            {
                                gapNum = (uint)(jqbXianShouDict[label]);
                            }
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][a].Text = (gapNum.ToString());
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][a].ColourValue = Brushes.White;
                            break;
                        case 9:
                            labelZuoBiao.Text = obrivexAllNameOfModel.WoCC;
                            // Shows the change in open interest from the previous figure, coloured
                            // by comparing preOpenInterest with openInterest.
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][a].Text = ((makeQiHuoMingXiModel.openInterest -makeQiHuoMingXiModel.preOpenInterest).ToString());
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][a].ColourValue = LovePingZhongHelp.GetColourByGap(makeQiHuoMingXiModel.preOpenInterest, makeQiHuoMingXiModel.openInterest);
                            break;
                        case 10:
                            labelZuoBiao.Text = obrivexAllNameOfModel.WoZhuChiL;
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][a].Text = ((Math.Round(makeQiHuoMingXiModel.mfVolume, 2)).ToString());
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][a].ColourValue = Brushes.White;
                            break;
                        case 11:
                            labelZuoBiao.Text = obrivexAllNameOfModel.WoKaiPanZhuChi;
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][a].Text = (makeQiHuoMingXiModel.openInterest.ToString());
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][a].ColourValue = Brushes.White;
                            break;
                        case 12:
                            labelZuoBiao.Text = obrivexAllNameOfModel.WoWaiPanBi;
                            // This is the imbalance between the best bid and best ask volumes as a
                            // whole-number percentage: (bid - ask) / (bid + ask) * 100. For
                            // example, a bid of 30 and an ask of 10 give 20 / 40 * 100 = 50. When
                            // the combined volume or the price is at or below jqbYunXuWuCha it
                            // stays 0, which avoids dividing by zero. The colour compares the
                            // result with 0.
                            float wpbJgValLow = makeQiHuoMingXiModel.mfBuyVolume1;
                            float wpbJgValHigh = makeQiHuoMingXiModel.mfSellVolume1 ;
                            float wpbJgValShang = wpbJgValLow - wpbJgValHigh;
                            float wpbJgValXia = wpbJgValLow + wpbJgValHigh;
                            float wpbJgValZuiZhong = 0;
                            if (wpbJgValXia > jqbYunXuWuCha && makeQiHuoMingXiModel.mfNewPrice > jqbYunXuWuCha)
                            {
                                wpbJgValZuiZhong = (float)Math.Round( (wpbJgValShang / wpbJgValXia * 100), 0);
                            }
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][a].Text = (wpbJgValZuiZhong.ToString());
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][a].ColourValue = LovePingZhongHelp.GetColourByGap(0, wpbJgValZuiZhong);
                            break;
                        case 13:
                            labelZuoBiao.Text = obrivexAllNameOfModel.WoMaiMaiCha;
                            float wpbL1 =makeQiHuoMingXiModel.mfBuyVolume1;
                            float wpbH1 = makeQiHuoMingXiModel.mfSellVolume1 ;
                            float wpbJ1 = wpbL1 - wpbH1;
                            // The casts to int truncate the bid minus ask volume difference toward
                            // zero for display, while the colour uses the unrounded float.
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][a].Text = (((int)wpbJ1).ToString());
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][a].ColourValue =LovePingZhongHelp.GetColourByGap(0, wpbJ1);
                            break;
                        case 14:
                            labelZuoBiao.Text = obrivexAllNameOfModel.TwoQuanChangMaiJia;
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][a].Text = ((makeQiHuoMingXiModel.mfBuyPrice1.ToString()));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][a].ColourValue = Brushes.White;
                            break;
                        case 15:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][a].Text = ((makeQiHuoMingXiModel.mfBuyVolume1).ToString());
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][a].ColourValue = Brushes.White;
                            break;
                        case 16:
                            labelZuoBiao.Text = obrivexAllNameOfModel.TwoQuanChangMaiChu;
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][a].Text = ((makeQiHuoMingXiModel.mfSellPrice1.ToString()));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][a].ColourValue = Brushes.White;
                            break;
                        case 17:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][a].Text = ((makeQiHuoMingXiModel.mfSellVolume1).ToString());
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][a].ColourValue = Brushes.White;
                            break;
                        // Entries 18 and 19 set only the name text. Their bound values stay at
                        // whatever ObrivexPanKouLabelDataClass starts with. In every layout these two labels
                        // are created but never added to the grid.
                        case 18:
                            labelZuoBiao.Text = obrivexAllNameOfModel.WoYunXuLiangShiJian;
                            break;
                        case 19:
                            labelZuoBiao.Text = obrivexAllNameOfModel.WoYunXuLiangShiJianZhi;
                            break;
                            
                    }

                }
                //下面是生成表格白线
                if (zongShu > 1 && gridForFenShiRight.ActualHeight > obrivexGridHeigh400)
                {
                    for (int a1 = 0; a1 < 5; a1++)
                    {
                        Rectangle aR1 = new Rectangle();

                        gridForFenShiRight.Children.Add(aR1);
                        aR1.Stroke = Brushes.White;
                        aR1.Opacity = 0.618;
                        aR1.SetValue(Grid.ColumnSpanProperty,4);
                        switch (a1)
                        {
                            case 0:
                                aR1.SetValue(Grid.RowProperty, 0);
                                aR1.SetValue(Grid.RowSpanProperty, 6);
                                break;
                            case 1:
                                aR1.SetValue(Grid.RowProperty, 6);
                                aR1.SetValue(Grid.RowSpanProperty, 1);
                                break;
                            case 2:
                                aR1.SetValue(Grid.RowProperty, 7);
                                aR1.SetValue(Grid.RowSpanProperty, 2);
                                break;
                          case 3:
                                aR1.SetValue(Grid.RowProperty, 9);
                                aR1.SetValue(Grid.RowSpanProperty, 1);
                                break;
                            case 4:
                                aR1.SetValue(Grid.RowProperty, 10);
                                aR1.SetValue(Grid.RowSpanProperty, 15);
                                break;
                        }

                    }

                }

                //创建数据网格DateGrid，显示成交明细
                if (zongShu > 1 && gridForFenShiRight.ActualHeight > obrivexGridHeigh400)
                {
                    ColumnGridContext tfzhatyxcm = new ColumnGridContext();
                    tfzhatyxcm.Host = dataFenShiGridHost;

                    DataGrid dg1 = new DataGrid();

                    // The second assignment replaces the first, so only
                    // DataGridAndTreeViewStyleForPingZhongYouBiaoQiHuo is in effect. FindResource
                    // throws if the key is missing, which would end up in the catch below.
                    dg1.SetValue(FrameworkElement.StyleProperty, System.Windows.Application.Current.FindResource("DataGridAndTreeViewStyleQiHuo"));
                    dg1.SetValue(FrameworkElement.StyleProperty, System.Windows.Application.Current.FindResource("DataGridAndTreeViewStyleForPingZhongYouBiaoQiHuo"));
                    gridForFenShiRight.Children.Add(dg1);
                    dg1.SetValue(Grid.ColumnProperty, 0);
                    dg1.SetValue(Grid.ColumnSpanProperty, 4);
                    dg1.SetValue(Grid.RowProperty, 10);
                    dg1.SetValue(Grid.RowSpanProperty, 15);
                    dg1.Background = Brushes.Transparent;
                    // The trade list is shared per labelForTuXing. Any panel built for the same
                    // key shows the same ObservableCollection, and items added elsewhere appear in
                    // this table.
                    if (!jqbPanKouChengJiaoMingXiDictOfObserColl.ContainsKey(labelForTuXing))
                        jqbPanKouChengJiaoMingXiDictOfObserColl.Add(labelForTuXing, new ObservableCollection<ChengJiaoMingXiModel>());
                    dg1.ItemsSource = jqbPanKouChengJiaoMingXiDictOfObserColl[labelForTuXing];
                    // Each of the three columns gets a third of the current width minus 2, rounded
                    // up. For example, a width of 300 gives ceil(98) = 98. This uses ActualWidth
                    // at build time, so later size changes are left to the SizeChanged handler.
                    tfzhatyxcm.meiGeWidth = (Math.Ceiling((gridForFenShiRight.ActualWidth / 3 - 2)));
                    tfzhatyxcm.DataGridColumnOne = new DataGridTextColumn();
                    tfzhatyxcm.DataGridColumnOne.Header = obrivexAllNameOfModel.JinEShouL;
                    tfzhatyxcm.DataGridColumnOne.Binding = new System.Windows.Data.Binding("jinEMJ");
                    tfzhatyxcm.DataGridColumnOne.Width = new DataGridLength(tfzhatyxcm.meiGeWidth);
                    tfzhatyxcm.DataGridColumnOne.Foreground = Brushes.White;
                    dg1.Columns.Add(tfzhatyxcm.DataGridColumnOne);

                    tfzhatyxcm.DataGridColumnTwo = new DataGridTextColumn();
                    tfzhatyxcm.DataGridColumnTwo.Header = obrivexAllNameOfModel.JinEJiaGe;
                    tfzhatyxcm.DataGridColumnTwo.Binding = new System.Windows.Data.Binding("jinEMM");
                    tfzhatyxcm.DataGridColumnTwo.Width = new DataGridLength(tfzhatyxcm.meiGeWidth);
                    tfzhatyxcm.DataGridColumnTwo.Foreground = Brushes.White;
                    dg1.Columns.Add(tfzhatyxcm.DataGridColumnTwo);

                    tfzhatyxcm.DataGridColumnThree = new DataGridTextColumn();
                    tfzhatyxcm.DataGridColumnThree.Header = obrivexAllNameOfModel.JinEShiJian;
                    tfzhatyxcm.DataGridColumnThree.Binding = new Binding("jinEShiJian");
                    tfzhatyxcm.DataGridColumnThree.Width = new DataGridLength(tfzhatyxcm.meiGeWidth);
                    tfzhatyxcm.DataGridColumnThree.Foreground = Brushes.White;
                    dg1.Columns.Add(tfzhatyxcm.DataGridColumnThree);


                    //当控件的大小发生变化的时候，执行的方法
                    gridForFenShiRight.SizeChanged += new System.Windows.SizeChangedEventHandler(tfzhatyxcm.OnSizeChanged);
                }
            }
            catch (Exception eeee)
            {
                // Any failure during the build, such as a missing dictionary key or a missing
                // style, is shown as a message box with the full exception text. Whatever had
                // already been added to the grid stays there.
                System.Windows.MessageBox.Show(eeee.ToString());
            }



        }
#endif
        #endregion
        #endregion



    }



}
