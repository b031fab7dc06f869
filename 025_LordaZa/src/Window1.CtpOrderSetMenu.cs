/*
 * Toggles a floating order-settings panel: if a docked document already has the panel's name it is
 * closed and the method returns, otherwise a new floating window is opened and filled with a
 * Canvas of labels, editable combo boxes, a list and three buttons placed by absolute margins.
 * Every input control is stored on a fresh OrderSetState object, and the buttons call that
 * object's handlers, so they work on these controls. Initial values come from jqbCtpOrderSetClass:
 * forPriceOpen, forPriceClose, volOpen and jqbCtpOrderVolDict. Any exception is passed to
 * CommonRes.OutputUnHandledExceptionMessage instead of propagating.
 */
#pragma warning disable 1591

using System;
using System.Windows;
using System.Windows.Controls;

namespace LordaZa {
    
    
    /// <summary>
    /// Window1
    /// </summary>
    public partial class Window1 : LordaZa.CustomWindow, LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback, LordaZa.IbLoginSer4.IMySubscriptionServiceCallback, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector {



        private void MenuItemCtpOrderSet_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // A new OrderSetState is built on every opening, so controls from an earlier panel
                // are not reused; OwnerWindow is set to this window before any control is
                // attached.
                OrderSetState mainWindow = new OrderSetState { OwnerWindow = this };
                // This one resource string is both the name searched for among the docked
                // documents below and the name passed when the floating window is created, which
                // is what lets a second click find and close the panel.
                string jqbCtpOrderSetStr = CommonRes.Str(84900);
                string titleStr = CommonRes.Str(84923);


                // The Canvas is created before the search but used only when no match is found;
                // children are placed by their Margin from its top-left corner, e.g.
                // Thickness(250, 80, 0, 0) puts a box 250 units right and 80 down.
                Canvas qCtplThirdFuZiBox = new Canvas();
                foreach (AvalonDock.DocumentContent tmpDockContent in this.jqbDockManager.Documents)
                {
                    string dockName = jqbCtpOrderSetStr;
                    // On a name match the existing panel is closed and the method returns before
                    // any window or control is created, so repeated clicks alternate between
                    // opening and closing rather than stacking duplicates.
                    if (tmpDockContent.Name == dockName)
                    {
                        tmpDockContent.Close();
                        return;
                    }
                }
                // The canvas is handed over empty; the controls added to this same instance
                // afterwards are what the window shows.
                General.AddNewFloatingWindowWithTitle(this, jqbCtpOrderSetStr, titleStr, qCtplThirdFuZiBox);


                Label forAccount = new Label();
                forAccount.Content = CommonRes.Str(84946);
                forAccount.Margin = new Thickness(100, 80, 0, 0);
                forAccount.Height = 23;
                // Each row label takes its width from obrivexGridHeigh400, shared by the labels at
                // x=100 and x=500.
                forAccount.Width = obrivexGridHeigh400;
                qCtplThirdFuZiBox.Children.Add(forAccount);

                mainWindow.comBoxForPriceOpen = new ComboBox();
                mainWindow.comBoxForPriceOpen.Width = 50;
                mainWindow.comBoxForPriceOpen.Margin = new Thickness(250, 80, 0, 0);
                // IsEditable lets the user type any value; the items 0, 1, 2, 3, 5, 10 and 20
                // added next are only presets.
                mainWindow.comBoxForPriceOpen.IsEditable = true;
                qCtplThirdFuZiBox.Children.Add(mainWindow.comBoxForPriceOpen);
                mainWindow.comBoxForPriceOpen.Items.Add(0);
                mainWindow.comBoxForPriceOpen.Items.Add(1);
                mainWindow.comBoxForPriceOpen.Items.Add(2);
                mainWindow.comBoxForPriceOpen.Items.Add(3);
                mainWindow.comBoxForPriceOpen.Items.Add(5);
                mainWindow.comBoxForPriceOpen.Items.Add(10);
                mainWindow.comBoxForPriceOpen.Items.Add(20);
                // Text is set after the items from the stored forPriceOpen, so a stored value
                // outside the presets, e.g. 7, still shows as "7" without any item being selected.
                mainWindow.comBoxForPriceOpen.Text = Convert.ToString(jqbCtpOrderSetClass.forPriceOpen);

                Label forAccount2 = new Label();
                forAccount2.Content = CommonRes.Str(85027);
                forAccount2.Margin = new Thickness(500, 80, 0, 0);
                forAccount2.Height = 23;
                forAccount2.Width = obrivexGridHeigh400;
                qCtplThirdFuZiBox.Children.Add(forAccount2);

                mainWindow.comBoxForPriceClose = new ComboBox();
                mainWindow.comBoxForPriceClose.Width = 50;
                mainWindow.comBoxForPriceClose.Margin = new Thickness(650, 80, 0, 0);
                mainWindow.comBoxForPriceClose.IsEditable = true;
                qCtplThirdFuZiBox.Children.Add(mainWindow.comBoxForPriceClose);
                mainWindow.comBoxForPriceClose.Items.Add(0);
                mainWindow.comBoxForPriceClose.Items.Add(1);
                mainWindow.comBoxForPriceClose.Items.Add(2);
                mainWindow.comBoxForPriceClose.Items.Add(3);
                mainWindow.comBoxForPriceClose.Items.Add(5);
                mainWindow.comBoxForPriceClose.Items.Add(10);
                mainWindow.comBoxForPriceClose.Items.Add(20);
                // Same pattern as the open box, seeded from forPriceClose and placed at x=650 on
                // the y=80 row.
                mainWindow.comBoxForPriceClose.Text = Convert.ToString(jqbCtpOrderSetClass.forPriceClose);

                Label forVol = new Label();
                forVol.Content = CommonRes.Str(85108);
                forVol.Margin = new Thickness(100, 120, 0, 0);
                forVol.Height = 23;
                forVol.Width = obrivexGridHeigh400;
                qCtplThirdFuZiBox.Children.Add(forVol);

                mainWindow.comBoxForVolOpen = new ComboBox();
                mainWindow.comBoxForVolOpen.Width = 50;
                mainWindow.comBoxForVolOpen.Margin = new Thickness(250, 120, 0, 0);
                mainWindow.comBoxForVolOpen.IsEditable = true;
                qCtplThirdFuZiBox.Children.Add(mainWindow.comBoxForVolOpen);
                // Volume presets start at 1, unlike the price boxes, which also offer 0.
                mainWindow.comBoxForVolOpen.Items.Add(1);
                mainWindow.comBoxForVolOpen.Items.Add(2);
                mainWindow.comBoxForVolOpen.Items.Add(3);
                mainWindow.comBoxForVolOpen.Items.Add(5);
                mainWindow.comBoxForVolOpen.Items.Add(10);
                mainWindow.comBoxForVolOpen.Items.Add(20);
                mainWindow.comBoxForVolOpen.Text = Convert.ToString(jqbCtpOrderSetClass.volOpen);

                Label forVolSpeName = new Label();
                forVolSpeName.Content = CommonRes.Str(85193);
                forVolSpeName.Margin = new Thickness(100, 160, 0, 0);
                forVolSpeName.Height = 23;
                forVolSpeName.Width = obrivexGridHeigh400;
                qCtplThirdFuZiBox.Children.Add(forVolSpeName);

                Label forVolSpeNameTip = new Label();
                forVolSpeNameTip.Content = CommonRes.Str(85206);
                // Row y=200 holds, left to right, the add button at x=100, this tip at x=170, the
                // commodity box at x=220 and its volume box at x=320.
                forVolSpeNameTip.Margin = new Thickness(170, 200, 0, 0);
                forVolSpeNameTip.Height = 23;
                forVolSpeNameTip.Width = 200;
                qCtplThirdFuZiBox.Children.Add(forVolSpeNameTip);

                mainWindow.comBoxForVolOpenSpePinZhong = new ComboBox();
                mainWindow.comBoxForVolOpenSpePinZhong.Width = 50;
                mainWindow.comBoxForVolOpenSpePinZhong.Margin = new Thickness(220, 200, 0, 0);
                mainWindow.comBoxForVolOpenSpePinZhong.IsEditable = true;
                qCtplThirdFuZiBox.Children.Add(mainWindow.comBoxForVolOpenSpePinZhong);
                // The commodity box gets 26 preset resource strings; being editable, it also
                // accepts typed text not in the list.
                mainWindow.comBoxForVolOpenSpePinZhong.Items.Add(CommonRes.Str(26295));
                mainWindow.comBoxForVolOpenSpePinZhong.Items.Add(CommonRes.Str(85305));
                mainWindow.comBoxForVolOpenSpePinZhong.Items.Add(CommonRes.Str(26270));
                mainWindow.comBoxForVolOpenSpePinZhong.Items.Add(CommonRes.Str(85310));
                mainWindow.comBoxForVolOpenSpePinZhong.Items.Add(CommonRes.Str(26298));
                mainWindow.comBoxForVolOpenSpePinZhong.Items.Add(CommonRes.Str(85313));
                mainWindow.comBoxForVolOpenSpePinZhong.Items.Add(CommonRes.Str(26265));
                mainWindow.comBoxForVolOpenSpePinZhong.Items.Add(CommonRes.Str(85318));
                mainWindow.comBoxForVolOpenSpePinZhong.Items.Add(CommonRes.Str(85323));
                mainWindow.comBoxForVolOpenSpePinZhong.Items.Add(CommonRes.Str(85328));
                mainWindow.comBoxForVolOpenSpePinZhong.Items.Add(CommonRes.Str(85333));
                mainWindow.comBoxForVolOpenSpePinZhong.Items.Add(CommonRes.Str(26275));
                mainWindow.comBoxForVolOpenSpePinZhong.Items.Add(CommonRes.Str(85336));
                mainWindow.comBoxForVolOpenSpePinZhong.Items.Add(CommonRes.Str(2759));
                mainWindow.comBoxForVolOpenSpePinZhong.Items.Add(CommonRes.Str(85339));
                mainWindow.comBoxForVolOpenSpePinZhong.Items.Add(CommonRes.Str(85342));
                mainWindow.comBoxForVolOpenSpePinZhong.Items.Add(CommonRes.Str(85347));
                mainWindow.comBoxForVolOpenSpePinZhong.Items.Add(CommonRes.Str(26280));
                mainWindow.comBoxForVolOpenSpePinZhong.Items.Add(CommonRes.Str(26290));
                mainWindow.comBoxForVolOpenSpePinZhong.Items.Add(CommonRes.Str(85352));
                mainWindow.comBoxForVolOpenSpePinZhong.Items.Add(CommonRes.Str(85357));
                mainWindow.comBoxForVolOpenSpePinZhong.Items.Add(CommonRes.Str(85360));
                mainWindow.comBoxForVolOpenSpePinZhong.Items.Add(CommonRes.Str(85365));
                mainWindow.comBoxForVolOpenSpePinZhong.Items.Add(CommonRes.Str(85370));
                mainWindow.comBoxForVolOpenSpePinZhong.Items.Add(CommonRes.Str(85375));
                mainWindow.comBoxForVolOpenSpePinZhong.Items.Add(CommonRes.Str(85378));

                // The default text is the same resource string as the first preset item.
                mainWindow.comBoxForVolOpenSpePinZhong.Text = CommonRes.Str(26295);

                mainWindow.comBoxForVolOpenSpe = new ComboBox();
                mainWindow.comBoxForVolOpenSpe.Width = 50;
                mainWindow.comBoxForVolOpenSpe.Margin = new Thickness(320, 200, 0, 0);
                mainWindow.comBoxForVolOpenSpe.IsEditable = true;
                qCtplThirdFuZiBox.Children.Add(mainWindow.comBoxForVolOpenSpe);
                mainWindow.comBoxForVolOpenSpe.Items.Add(1);
                mainWindow.comBoxForVolOpenSpe.Items.Add(2);
                mainWindow.comBoxForVolOpenSpe.Items.Add(3);
                mainWindow.comBoxForVolOpenSpe.Items.Add(5);
                mainWindow.comBoxForVolOpenSpe.Items.Add(10);
                mainWindow.comBoxForVolOpenSpe.Items.Add(20);
                // The per-commodity volume starts from volOpen, the same value used for the
                // general open volume box above.
                mainWindow.comBoxForVolOpenSpe.Text = Convert.ToString(jqbCtpOrderSetClass.volOpen);

                mainWindow.listViewForVol = new ListView();
                mainWindow.listViewForVol.Margin = new Thickness(200, 240, 0, 0);
                mainWindow.listViewForVol.Height = 300;
                mainWindow.listViewForVol.Width = 200;
                // The list is a snapshot of jqbCtpOrderVolDict at the time the panel opens; each entry is
                // the key, a separator string and the value, e.g. a commodity with 5 lots shows as
                // that key, the separator, then 5. Entries added or removed later appear only if
                // the handlers update this ListView themselves.
                foreach (var item in jqbCtpOrderSetClass.jqbCtpOrderVolDict)
                {
                    mainWindow.listViewForVol.Items.Add(item.Key + CommonRes.Str(85383) + item.Value);
                }

                qCtplThirdFuZiBox.Children.Add(mainWindow.listViewForVol);

                Button addButton = new Button();
                addButton.Content = CommonRes.Str(23270);
                addButton.Height = 23;
                addButton.Width = 50;
                addButton.Margin = new Thickness(100, 200, 0, 0);
                qCtplThirdFuZiBox.Children.Add(addButton);
                // The handlers are methods of mainWindow, the OrderSetState that holds these combo
                // boxes and the list, so each click acts on this panel's controls and not on those
                // of another opening.
                addButton.Click += mainWindow.SubmitVolumeOrder;

                Button subButton = new Button();
                subButton.Content = CommonRes.Str(7206);
                subButton.Height = 23;
                subButton.Width = 50;
                subButton.Margin = new Thickness(100, 300, 0, 0);
                qCtplThirdFuZiBox.Children.Add(subButton);
                // This button sits at (100, 300), left of the list that spans y=240 to y=540, and
                // is wired to ApplyListViewSelection on the same OrderSetState.
                subButton.Click += mainWindow.ApplyListViewSelection;

                Button setCheckTransTimeButton = new Button();
                setCheckTransTimeButton.Content = CommonRes.Str(85392);
                setCheckTransTimeButton.Height = 23;
                setCheckTransTimeButton.Width = 100;
                setCheckTransTimeButton.Margin = new Thickness(180, 40, 0, 0);
                qCtplThirdFuZiBox.Children.Add(setCheckTransTimeButton);
                // This button sits at (180, 40) above all input rows; what it writes back is
                // decided by SavePriceAndVolumeOrder.
                setCheckTransTimeButton.Click += mainWindow.SavePriceAndVolumeOrder;
            }
            catch (Exception Exp1)
            {
                // A failure after the floating window is created leaves it open with only the
                // controls added before the error.
                CommonRes.OutputUnHandledExceptionMessage(Exp1);
            }
        }
    }
}
