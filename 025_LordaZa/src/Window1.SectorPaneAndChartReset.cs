/*
 * Builds a floating "sector classification" pane for the main window, and puts every chart back on
 * its newest bar. The pane menu item first looks for an open document with the same title and
 * brings that one forward. Only when none is open does it place a canvas in a new floating window.
 * It then fills the canvas with a list of group keys, a list of rows for one fixed group, a text
 * box and a row of buttons. All of these controls are wired to one DockLayoutHost made per click,
 * which also holds references to both lists and the text box. The chart reset writes zero and
 * today's date into two position dictionaries, and only then redraws each canvas.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.ServiceModel;
using System.ServiceModel.Channels;


using ZendeVo;
using SolbeTix;
using ObservableClass;


using SelvoLin;
using MyLovePingZhongClass;
using CTPInterop;



using JqbStrtctForTransNew;
using RenveNix;
using LorvaRia;
using ClientMethodClass;
using System.Windows.Forms.Integration;


using GalleRix;





using System.Xml.Serialization;

namespace LordaZa
{
    /// <summary>
    /// Window1.xaml 的交互逻辑
    /// </summary>
    public partial class Window1 : CustomWindow
        , LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback
        , LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback
        , LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback
        , LordaZa.IbLoginSer4.IMySubscriptionServiceCallback

    {
        /// <summary>
        /// Builds the pane from obrivexBanKuaiFeiLeiDictClient, which maps each group key to its
        /// instrument codes, and from myLovePingZhongDict, which holds per-instrument details.
        /// </summary>
        private void MenuItemPinZhong_Click(object sender, RoutedEventArgs e)
        {

            // Any failure, such as a failed cast or a missing key, stops the build and shows the
            // full exception text. Controls already added before the failure stay on the canvas.
            try
            {
                // The host is made before the duplicate check, so on the early return it goes
                // unused. The open pane's controls stay wired to the host made when that pane was
                // built.
                DockLayoutHost dockLayoutHost = new DockLayoutHost();
                dockLayoutHost.Owner = this;
                // This title is both the key for finding an open pane and the title given to the
                // new window, so the two stay in step.
                string contentTitle = "合同笔数手续费占比";
                string keyWordTitle = "板块分类";
                foreach (var item in jqbDockManager.Documents)
                {
                    // The cast throws for any document that is not a DocumentContent. The ==
                    // comparison is exact and ordinal.
                    if (((AvalonDock.DocumentContent)item).Title == contentTitle)
                    {
                        ((AvalonDock.DocumentContent)item).Activate();
                        ((AvalonDock.DocumentContent)item).Show();
                        // Returning here skips the whole build, so repeated clicks reuse the open
                        // pane.
                        return;
                    }
                }
                Canvas initCanvas = new Canvas();
                // The canvas is handed to the window while still empty. Controls added to it below
                // appear in that window.
                General.AddNewFloatingWindowWithTitle(this, keyWordTitle, contentTitle, initCanvas);
    
                ListView listViewForPinZhong = new ListView();
                // Gives the host a reference to this list.
                dockLayoutHost.listView1 = listViewForPinZhong;
                initCanvas.Children.Add(listViewForPinZhong);
                // On a Canvas with no Canvas.Left or Canvas.Top set, the margin's left and top act
                // as the position, so this list sits at x=100, y=100.
                listViewForPinZhong.Margin = new Thickness(100, 100, 0, 0);
                listViewForPinZhong.Height = obrivexGridHeigh400;
                listViewForPinZhong.Width = 200;
                // Adds one row per group key, in the dictionary's enumeration order.
                foreach (var item in obrivexBanKuaiFeiLeiDictClient)
                {
                    listViewForPinZhong.Items.Add(item.Key);


                }


                ListView listViewForCounts = new ListView();
                dockLayoutHost.listView2 = listViewForCounts;
                initCanvas.Children.Add(listViewForCounts);
                listViewForCounts.Margin = new Thickness(400, 100, 0, 0);
                listViewForCounts.Height = 500;
                listViewForCounts.Width = obrivexGridHeigh400;
                // Starts at 1, so the first row reads "1.".
                int rowNumber = 1;
                // Throws KeyNotFoundException if "1购入" is missing from obrivexBanKuaiFeiLeiDictClient.
                // Each instrument in that group must also be a key in myLovePingZhongDict, or the
                // lookup on the next line throws.
                foreach (var item in obrivexBanKuaiFeiLeiDictClient["1购入"])
                {
                    // Each row reads "index.code.name.firstTime.lastTime;平仓手续费占比：share". For
                    // example, the third item "ab" would start "3.ab.". The times are stored uint
                    // times; an unset time (0) shows as the start of the stored-time epoch.
                    listViewForCounts.Items.Add(rowNumber + "." + item + "." + myLovePingZhongDict[item].produceName + "." + SolbeTix.ObrivexZhouQiConvertHelp.ConvertTimeToDateTime(myLovePingZhongDict[item].firstChengJiaoTime).ToString() + "." + SolbeTix.ObrivexZhouQiConvertHelp.ConvertTimeToDateTime(myLovePingZhongDict[item].lastChengJiaoTime).ToString() + ";平仓手续费占比：" + myLovePingZhongDict[item].chengjiaoState0OpenDirectionPingCangCount2018Percent.ToString());
                    rowNumber++;

                }


                TextBox textBoxForBanKuai = new TextBox();
                // Gives the host a reference to the text box.
                dockLayoutHost.textBoxForBanKuai = textBoxForBanKuai;
                textBoxForBanKuai.Margin = new Thickness(100, 30, 0, 0);
                textBoxForBanKuai.Height = 23;
                textBoxForBanKuai.Width = 100;
                initCanvas.Children.Add(textBoxForBanKuai);
                // Only the group list raises a selection event to the host. The row list is not
                // wired.
                listViewForPinZhong.SelectionChanged += dockLayoutHost.OnListView1SelectionChanged;

                Button buttonForBanKuaiOk = new Button();
                initCanvas.Children.Add(buttonForBanKuaiOk);
                buttonForBanKuaiOk.Content = "确认板块";
                buttonForBanKuaiOk.Margin = new Thickness(100, 60, 0, 0);
                buttonForBanKuaiOk.Width = 80;
                buttonForBanKuaiOk.Height = 23;
                buttonForBanKuaiOk.Click += dockLayoutHost.OnAddClick;
                Button buttonForJiaoGeZhouQi = new Button();
                initCanvas.Children.Add(buttonForJiaoGeZhouQi);
                buttonForJiaoGeZhouQi.Content = "交割周期";
                buttonForJiaoGeZhouQi.Margin = new Thickness(220, 60, 0, 0);
                buttonForJiaoGeZhouQi.Width = 80;
                buttonForJiaoGeZhouQi.Height = 23;
                buttonForJiaoGeZhouQi.Click += dockLayoutHost.OnDeleteClick;


                // Buttons at x=40 that are 50 wide end at x=90, just left of the group list at
                // x=100. The buttons at x=340 end at 390, just left of the row list at x=400.
                Button buttonForZhouQi0 = new Button();
                initCanvas.Children.Add(buttonForZhouQi0);
                buttonForZhouQi0.Content = "合约不连续";
                buttonForZhouQi0.Margin = new Thickness(40, 200, 0, 0);
                buttonForZhouQi0.Width = 50;
                buttonForZhouQi0.Height = 23;
                buttonForZhouQi0.Click += dockLayoutHost.OnMoveUpClick;
                Button buttonForZhouQi1 = new Button();
                initCanvas.Children.Add(buttonForZhouQi1);
                buttonForZhouQi1.Content = "本月";
                buttonForZhouQi1.Margin = new Thickness(40, 300, 0, 0);
                buttonForZhouQi1.Width = 50;
                buttonForZhouQi1.Height = 23;
                buttonForZhouQi1.Click += dockLayoutHost.OnMoveDownClick;
                Button buttonForZhouQi2 = new Button();
                initCanvas.Children.Add(buttonForZhouQi2);
                buttonForZhouQi2.Content = "次月";
                // This button sits at y=20, above the button at x=740, y=60. Both are 60 wide.
                buttonForZhouQi2.Margin = new Thickness(740, 20, 0, 0);
                buttonForZhouQi2.Width = 60;
                buttonForZhouQi2.Height = 23;
                buttonForZhouQi2.Click += dockLayoutHost.ConfirmReset;
                Button buttonForZhouQi3 = new Button();
                initCanvas.Children.Add(buttonForZhouQi3);
                buttonForZhouQi3.Content = "合约不连续";
                buttonForZhouQi3.Margin = new Thickness(340, 200, 0, 0);
                buttonForZhouQi3.Width = 50;
                buttonForZhouQi3.Height = 23;
                buttonForZhouQi3.Click += dockLayoutHost.MoveItemUp;

                Button buttonForZhouQi4 = new Button();
                initCanvas.Children.Add(buttonForZhouQi4);
                buttonForZhouQi4.Content = "本月";
                // obrivexGridHeigh400 is used here as a top offset, and elsewhere as a height, a width
                // and a left offset. Changing it moves all four.
                buttonForZhouQi4.Margin = new Thickness(340, obrivexGridHeigh400, 0, 0);
                buttonForZhouQi4.Width = 50;
                buttonForZhouQi4.Height = 23;
                buttonForZhouQi4.Click += dockLayoutHost.MoveItemDown;

                Button buttonForZhouQi5 = new Button();
                initCanvas.Children.Add(buttonForZhouQi5);
                buttonForZhouQi5.Content = "IF";
                buttonForZhouQi5.Margin = new Thickness(340, 300, 0, 0);
                buttonForZhouQi5.Width = 50;
                buttonForZhouQi5.Height = 23;
                buttonForZhouQi5.Click += dockLayoutHost.RemoveItem;

                Button buttonForZhouQi6 = new Button();
                initCanvas.Children.Add(buttonForZhouQi6);
                buttonForZhouQi6.Content = "近月";
                // With obrivexGridHeigh400 at 400, this 60-wide button ends at 460. The buttons at
                // 480, 560 (80 wide, ending at 640), 660 and 740 then continue the y=60 row
                // without overlap.
                buttonForZhouQi6.Margin = new Thickness(obrivexGridHeigh400, 60, 0, 0);
                buttonForZhouQi6.Width = 60;
                buttonForZhouQi6.Height = 23;
                buttonForZhouQi6.Click += dockLayoutHost.FillListViewByCode;

                Button buttonForZhouQi7 = new Button();
                initCanvas.Children.Add(buttonForZhouQi7);
                buttonForZhouQi7.Content = "远月";
                buttonForZhouQi7.Margin = new Thickness(480, 60, 0, 0);
                buttonForZhouQi7.Width = 60;
                buttonForZhouQi7.Height = 23;
                buttonForZhouQi7.Click += dockLayoutHost.FillListViewSortedByName;
                Button buttonForZhouQi8 = new Button();
                initCanvas.Children.Add(buttonForZhouQi8);
                buttonForZhouQi8.Content = "一次月";
                buttonForZhouQi8.Margin = new Thickness(560, 60, 0, 0);
                buttonForZhouQi8.Width = 80;
                buttonForZhouQi8.Height = 23;
                buttonForZhouQi8.Click += dockLayoutHost.FillListViewSortedByValue;
                Button buttonForZhouQi9 = new Button();
                initCanvas.Children.Add(buttonForZhouQi9);
                buttonForZhouQi9.Content = "二次月";
                buttonForZhouQi9.Margin = new Thickness(660, 60, 0, 0);
                buttonForZhouQi9.Width = 60;
                buttonForZhouQi9.Height = 23;
                buttonForZhouQi9.Click += dockLayoutHost.LoadRowsFromSelection;
                Button buttonForZhouQi10 = new Button();
                initCanvas.Children.Add(buttonForZhouQi10);
                buttonForZhouQi10.Content = "三次月";
                buttonForZhouQi10.Margin = new Thickness(740, 60, 0, 0);
                buttonForZhouQi10.Width = 60;
                buttonForZhouQi10.Height = 23;
                buttonForZhouQi10.Click += dockLayoutHost.ReloadRowsFromSelection;


            }
            catch (Exception ex)
            {

                // The error is shown to the user in a message box and is not logged.
                System.Windows.MessageBox.Show(ex.ToString());
            }




        }

        private void MenuItemZhouQiBuJuHuanYuan_Click_1(object sender, RoutedEventArgs e)
        {
            // Passes this window to the static reset, which reads the window's instance state
            // through that parameter.
            MenuItemZhouQiBuJuHuanYuan_Click(this);
        }

        /// <summary>
        /// 周期间隔K线显示位置统一: every chart goes back to its newest bar (scroll position 0,
        /// today as the last shown day, as the daily clear sets them) and is redrawn.
        /// </summary>
        private static void MenuItemZhouQiBuJuHuanYuan_Click(Window1 window)
        {
            try
            {
                // Keys.ToList() takes a copy, so the loop runs over the copy while it writes
                // values back into the dictionary.
                foreach (string item in window.kShowLastWeiZiDictHelp.Keys.ToList())
                {
                    // Zero is the scroll position of the newest bar.
                    window.kShowLastWeiZiDictHelp[item] = 0;
                }
                // This dictionary is used here without a window reference, so it is static.
                // Resetting it affects every Window1 instance.
                foreach (string item in kShowLastWeiZiForBeforTodayIndexHelp.Keys.ToList())
                {
                    // DateTime.Today is the local date at midnight, with no time of day.
                    kShowLastWeiZiForBeforTodayIndexHelp[item] = DateTime.Today;
                }
                // Redrawing comes after both resets, so each canvas is drawn with the reset
                // values. The keys are copied before any redraw runs.
                foreach (string item in window.canvansList.Keys.ToList())
                {
                    window.ObrivexReDrawCanvas(item);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged, not shown. A failure partway leaves the earlier resets in
                // place and skips the rest, including the redraws.
                CJqbErrorLog.SaveErrorLog(ex.ToString());
            }
        }
    }
}
