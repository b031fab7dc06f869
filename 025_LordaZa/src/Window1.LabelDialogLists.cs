/*
 * Fills the four drop-down lists of the dialog held in obrivexLabelAddNewAndChangDiaglo with fixed
 * entries: security type, exchange, currency and classification. It is one piece of the partial
 * Window1 class, which is also the callback target for several subscription and publisher service
 * contracts. The single method builds a new ComboBoxItem for every entry and appends it to the
 * matching list in a fixed order. Most display text comes from Resource1 rather than being written
 * in the code. Nothing is cleared first, so each call appends again, and calling it twice on the
 * same dialog duplicates every entry. Only the classification entries get a Tag key, which stays
 * fixed whatever text is displayed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ServiceModel;
using LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost;
using LordaZa.Service3ForZhuanFaSbujectClient;
using SolbeTix;
using LordaZa.IbLoginSer4;
using System.Collections.Concurrent;
using System.Windows.Media.Effects;
using LordaZa.Service3ForQiHuo;
namespace LordaZa
{
    public partial class Window1 : CustomWindow, LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback, LordaZa.IbLoginSer4.IMySubscriptionServiceCallback
    {
        /// <summary>
        /// Adds 8 security types, 23 exchanges, 10 currencies and 9 classifications, 50 entries in
        /// all. The order of the Items.Add calls sets each entry's index: the Equity text becomes
        /// index 0 of comboBoxForSecType and the Bond text index 3. Any code that maps
        /// SelectedIndex back to a value therefore depends on this order, and inserting an entry in
        /// the middle shifts every index after it.
        /// </summary>
        private void ObrivexLabelAddDialogComboxInit()//初始化添加新品种窗口上的控件配置
        {
            // All the population sits in one try block. An exception at any step, such as a null
            // dialog field or a failing resource lookup, stops the remaining adds. Entries already
            // added stay in their lists, so the lists can end up partly filled, with later lists
            // empty.
            try
            {
                // Each entry is a fresh ComboBoxItem because a WPF element can have only one
                // logical parent, so one item instance cannot be shared between lists or added
                // twice. The local variable names do not identify the entry; the Resource1 key on
                // the following line decides the text shown.
                ComboBoxItem comboBoxItem_qiHuo = new ComboBoxItem();
                // Content is a plain string taken from Resource1, so the list shows whatever text
                // the resources supply for the current culture. The first eight adds, through the
                // StockDaiBan entry, all go into comboBoxForSecType and carry no Tag, so a
                // selection there is known only by index or text.
                comboBoxItem_qiHuo.Content = Resource1.StrObrivexSecType_Equity;
                obrivexLabelAddNewAndChangDiaglo.comboBoxForSecType.Items.Add(comboBoxItem_qiHuo);
                ComboBoxItem comboBoxItem_guQuan = new ComboBoxItem();
                comboBoxItem_guQuan.Content = Resource1.StrObrivexSecType_Index;
                obrivexLabelAddNewAndChangDiaglo.comboBoxForSecType.Items.Add(comboBoxItem_guQuan);
                ComboBoxItem comboBoxItem_zhiShu = new ComboBoxItem();
                comboBoxItem_zhiShu.Content = Resource1.StrObrivexSecType_Fx;
                obrivexLabelAddNewAndChangDiaglo.comboBoxForSecType.Items.Add(comboBoxItem_zhiShu);
                ComboBoxItem comboBoxItem_fengXian = new ComboBoxItem();
                comboBoxItem_fengXian.Content = Resource1.StrObrivexSecType_Bond;
                obrivexLabelAddNewAndChangDiaglo.comboBoxForSecType.Items.Add(comboBoxItem_fengXian);
                ComboBoxItem comboBoxItem_jr = new ComboBoxItem();
                comboBoxItem_jr.Content = Resource1.StrObrivexSecType_Cfd;
                obrivexLabelAddNewAndChangDiaglo.comboBoxForSecType.Items.Add(comboBoxItem_jr);
                ComboBoxItem comboBoxItem_cfd = new ComboBoxItem();
                comboBoxItem_cfd.Content = Resource1.StrObrivexSecType_Zjd_day;
                obrivexLabelAddNewAndChangDiaglo.comboBoxForSecType.Items.Add(comboBoxItem_cfd);
                ComboBoxItem comboBoxItem_swqz = new ComboBoxItem();
                comboBoxItem_swqz.Content = Resource1.StrObrivexSecType_Zjd_fx;
                obrivexLabelAddNewAndChangDiaglo.comboBoxForSecType.Items.Add(comboBoxItem_swqz);
                ComboBoxItem comboBoxItem_wh = new ComboBoxItem();
                comboBoxItem_wh.Content = Resource1.StrObrivexSecType_StockDaiBan;
                obrivexLabelAddNewAndChangDiaglo.comboBoxForSecType.Items.Add(comboBoxItem_wh);
                // From here through the ICEUS entry, 23 items go into comboBoxExchange, from index
                // 0 (SF) to index 22 (ICEUS). They keep the order written here and are not sorted,
                // so SCFE sits at index 1 ahead of AAA at index 5.
                ComboBoxItem comboBoxItem_28 = new ComboBoxItem();
                comboBoxItem_28.Content = Resource1.StrObrivexExChange_SF;
                obrivexLabelAddNewAndChangDiaglo.comboBoxExchange.Items.Add(comboBoxItem_28);
                ComboBoxItem comboBoxItem_29 = new ComboBoxItem();
                comboBoxItem_29.Content = Resource1.StrObrivexExChange_SCFE;
                obrivexLabelAddNewAndChangDiaglo.comboBoxExchange.Items.Add(comboBoxItem_29);
                ComboBoxItem comboBoxItem_30 = new ComboBoxItem();
                comboBoxItem_30.Content = Resource1.StrObrivexExChange_SF_option;
                obrivexLabelAddNewAndChangDiaglo.comboBoxExchange.Items.Add(comboBoxItem_30);
                ComboBoxItem comboBoxItem_31 = new ComboBoxItem();
                comboBoxItem_31.Content = Resource1.StrObrivexExChange_zsqcySF;
                obrivexLabelAddNewAndChangDiaglo.comboBoxExchange.Items.Add(comboBoxItem_31);
                ComboBoxItem comboBoxItem_32 = new ComboBoxItem();
                comboBoxItem_32.Content = Resource1.StrObrivexExChange_MSE;
                obrivexLabelAddNewAndChangDiaglo.comboBoxExchange.Items.Add(comboBoxItem_32);
                ComboBoxItem comboBoxItem_33 = new ComboBoxItem();
                comboBoxItem_33.Content = Resource1.StrObrivexExChange_AAA;
                obrivexLabelAddNewAndChangDiaglo.comboBoxExchange.Items.Add(comboBoxItem_33);
                ComboBoxItem comboBoxItem_34 = new ComboBoxItem();
                comboBoxItem_34.Content = Resource1.StrObrivexExChange_AMEX;
                obrivexLabelAddNewAndChangDiaglo.comboBoxExchange.Items.Add(comboBoxItem_34);
                ComboBoxItem comboBoxItem_35 = new ComboBoxItem();
                comboBoxItem_35.Content = Resource1.StrObrivexExChange_ASE;
                obrivexLabelAddNewAndChangDiaglo.comboBoxExchange.Items.Add(comboBoxItem_35);
                ComboBoxItem comboBoxItem_36 = new ComboBoxItem();
                comboBoxItem_36.Content = Resource1.StrObrivexExChange_B;
                obrivexLabelAddNewAndChangDiaglo.comboBoxExchange.Items.Add(comboBoxItem_36);
                ComboBoxItem comboBoxItem_37 = new ComboBoxItem();
                comboBoxItem_37.Content = Resource1.StrObrivexExChange_BITE;
                obrivexLabelAddNewAndChangDiaglo.comboBoxExchange.Items.Add(comboBoxItem_37);
                ComboBoxItem comboBoxItem_38 = new ComboBoxItem();
                comboBoxItem_38.Content = Resource1.StrObrivexExChange_BSE;
                obrivexLabelAddNewAndChangDiaglo.comboBoxExchange.Items.Add(comboBoxItem_38);
                ComboBoxItem comboBoxItem_39 = new ComboBoxItem();
                comboBoxItem_39.Content = Resource1.StrObrivexExChange_CME;
                obrivexLabelAddNewAndChangDiaglo.comboBoxExchange.Items.Add(comboBoxItem_39);
                ComboBoxItem comboBoxItem_40 = new ComboBoxItem();
                comboBoxItem_40.Content = Resource1.StrObrivexExChange_CSE;
                obrivexLabelAddNewAndChangDiaglo.comboBoxExchange.Items.Add(comboBoxItem_40);
                ComboBoxItem comboBoxItem_41 = new ComboBoxItem();
                comboBoxItem_41.Content = Resource1.StrObrivexExChange_Cboe;
                obrivexLabelAddNewAndChangDiaglo.comboBoxExchange.Items.Add(comboBoxItem_41);
                ComboBoxItem comboBoxItem_42 = new ComboBoxItem();
                comboBoxItem_42.Content = Resource1.StrObrivexExChange_Cbot;
                obrivexLabelAddNewAndChangDiaglo.comboBoxExchange.Items.Add(comboBoxItem_42);
                ComboBoxItem comboBoxItem_43 = new ComboBoxItem();
                comboBoxItem_43.Content = Resource1.StrObrivexExChange_Cboe_Optionss;
                obrivexLabelAddNewAndChangDiaglo.comboBoxExchange.Items.Add(comboBoxItem_43);
                ComboBoxItem comboBoxItem_44 = new ComboBoxItem();
                comboBoxItem_44.Content = Resource1.StrObrivexExChange_DME;
                obrivexLabelAddNewAndChangDiaglo.comboBoxExchange.Items.Add(comboBoxItem_44);
                ComboBoxItem comboBoxItem_45 = new ComboBoxItem();
                comboBoxItem_45.Content = Resource1.StrObrivexExChange_EUREX;
                obrivexLabelAddNewAndChangDiaglo.comboBoxExchange.Items.Add(comboBoxItem_45);
                ComboBoxItem comboBoxItem_46 = new ComboBoxItem();
                comboBoxItem_46.Content = Resource1.StrObrivexExChange_GLOBEX;
                obrivexLabelAddNewAndChangDiaglo.comboBoxExchange.Items.Add(comboBoxItem_46);
                ComboBoxItem comboBoxItem_47 = new ComboBoxItem();
                comboBoxItem_47.Content = Resource1.StrObrivexExChange_HGU;
                obrivexLabelAddNewAndChangDiaglo.comboBoxExchange.Items.Add(comboBoxItem_47);
                ComboBoxItem comboBoxItem_48 = new ComboBoxItem();
                comboBoxItem_48.Content = Resource1.StrObrivexExChange_HSE;
                obrivexLabelAddNewAndChangDiaglo.comboBoxExchange.Items.Add(comboBoxItem_48);
                ComboBoxItem comboBoxItem_49 = new ComboBoxItem();
                comboBoxItem_49.Content = Resource1.StrObrivexExChange_ICEEU;
                obrivexLabelAddNewAndChangDiaglo.comboBoxExchange.Items.Add(comboBoxItem_49);
                ComboBoxItem comboBoxItem_50 = new ComboBoxItem();
                comboBoxItem_50.Content = Resource1.StrObrivexExChange_ICEUS;
                obrivexLabelAddNewAndChangDiaglo.comboBoxExchange.Items.Add(comboBoxItem_50);
                // Ten currency entries follow, AED at index 0 through HKD at index 9, all added to
                // comboBoxCurrency. Like the type and exchange entries they have no Tag, so
                // reading the chosen currency relies on its index or its display text.
                ComboBoxItem comboBoxItem_87 = new ComboBoxItem();
                comboBoxItem_87.Content = Resource1.StrObrivexCurrency_AED;
                obrivexLabelAddNewAndChangDiaglo.comboBoxCurrency.Items.Add(comboBoxItem_87);
                ComboBoxItem comboBoxItem_88 = new ComboBoxItem();
                comboBoxItem_88.Content = Resource1.StrObrivexCurrency_AUD;
                obrivexLabelAddNewAndChangDiaglo.comboBoxCurrency.Items.Add(comboBoxItem_88);
                ComboBoxItem comboBoxItem_89 = new ComboBoxItem();
                comboBoxItem_89.Content = Resource1.StrObrivexCurrency_BRL;
                obrivexLabelAddNewAndChangDiaglo.comboBoxCurrency.Items.Add(comboBoxItem_89);
                ComboBoxItem comboBoxItem_90 = new ComboBoxItem();
                comboBoxItem_90.Content = Resource1.StrObrivexCurrency_CAD;
                obrivexLabelAddNewAndChangDiaglo.comboBoxCurrency.Items.Add(comboBoxItem_90);
                ComboBoxItem comboBoxItem_91 = new ComboBoxItem();
                comboBoxItem_91.Content = Resource1.StrObrivexCurrency_CHF;
                obrivexLabelAddNewAndChangDiaglo.comboBoxCurrency.Items.Add(comboBoxItem_91);
                ComboBoxItem comboBoxItem_92 = new ComboBoxItem();
                comboBoxItem_92.Content = Resource1.StrObrivexCurrency_CNH;
                obrivexLabelAddNewAndChangDiaglo.comboBoxCurrency.Items.Add(comboBoxItem_92);
                ComboBoxItem comboBoxItem_93 = new ComboBoxItem();
                comboBoxItem_93.Content = Resource1.StrObrivexCurrency_DKK;
                obrivexLabelAddNewAndChangDiaglo.comboBoxCurrency.Items.Add(comboBoxItem_93);
                ComboBoxItem comboBoxItem_94 = new ComboBoxItem();
                comboBoxItem_94.Content = Resource1.StrObrivexCurrency_EUR;
                obrivexLabelAddNewAndChangDiaglo.comboBoxCurrency.Items.Add(comboBoxItem_94);
                ComboBoxItem comboBoxItem_95 = new ComboBoxItem();
                comboBoxItem_95.Content = Resource1.StrObrivexCurrency_GBP;
                obrivexLabelAddNewAndChangDiaglo.comboBoxCurrency.Items.Add(comboBoxItem_95);
                ComboBoxItem comboBoxItem_96 = new ComboBoxItem();
                comboBoxItem_96.Content = Resource1.StrObrivexCurrency_HKD;
                obrivexLabelAddNewAndChangDiaglo.comboBoxCurrency.Items.Add(comboBoxItem_96);
                // Classification entries differ from the other lists because each also gets a Tag
                // string, LeiBieKey1 to LeiBieKey9, numbered one above its position. Index 0
                // carries LeiBieKey1 and index 8 carries LeiBieKey9, and the tag does not change
                // with the language of the displayed text.
                ComboBoxItem comboBoxItem_115 = new ComboBoxItem();
                comboBoxItem_115.Content = Resource1.StrObrivexSecClassfication_Industry;
                comboBoxItem_115.Tag = "LeiBieKey1";
                obrivexLabelAddNewAndChangDiaglo.comboBoxLeiBie.Items.Add(comboBoxItem_115);
                ComboBoxItem comboBoxItem_116 = new ComboBoxItem();
                // This entry's text is a literal string rather than a Resource1 lookup. It
                // therefore shows the same text under every culture while its neighbours follow
                // the resources, but its Tag, LeiBieKey2, still matches the numbering of the
                // others.
                comboBoxItem_116.Content = "证监会行业";
                comboBoxItem_116.Tag = "LeiBieKey2";
                obrivexLabelAddNewAndChangDiaglo.comboBoxLeiBie.Items.Add(comboBoxItem_116);
                ComboBoxItem comboBoxItem_117 = new ComboBoxItem();
                comboBoxItem_117.Content = Resource1.StrObrivexSecClassfication_Concept;
                comboBoxItem_117.Tag = "LeiBieKey3";
                obrivexLabelAddNewAndChangDiaglo.comboBoxLeiBie.Items.Add(comboBoxItem_117);
                ComboBoxItem comboBoxItem_118 = new ComboBoxItem();
                comboBoxItem_118.Content = Resource1.StrObrivexSecClassfication_Area;
                comboBoxItem_118.Tag = "LeiBieKey4";
                obrivexLabelAddNewAndChangDiaglo.comboBoxLeiBie.Items.Add(comboBoxItem_118);
                ComboBoxItem comboBoxItem_119 = new ComboBoxItem();
                comboBoxItem_119.Content = Resource1.StrObrivexSecClassfication_Custom;
                comboBoxItem_119.Tag = "LeiBieKey5";
                obrivexLabelAddNewAndChangDiaglo.comboBoxLeiBie.Items.Add(comboBoxItem_119);
                ComboBoxItem comboBoxItem_120 = new ComboBoxItem();
                comboBoxItem_120.Content = Resource1.StrObrivexSecClassfication_ThemeSector;
                comboBoxItem_120.Tag = "LeiBieKey6";
                obrivexLabelAddNewAndChangDiaglo.comboBoxLeiBie.Items.Add(comboBoxItem_120);
                ComboBoxItem comboBoxItem_121 = new ComboBoxItem();
                // Entries seven to nine also use literal text, Classification7 to Classification9,
                // so their display text is fixed. Their Tag keys continue the same sequence, which
                // keeps the one-to-one link between position and key across all nine
                // classifications.
                comboBoxItem_121.Content = "Classification7";
                comboBoxItem_121.Tag = "LeiBieKey7";
                obrivexLabelAddNewAndChangDiaglo.comboBoxLeiBie.Items.Add(comboBoxItem_121);
                ComboBoxItem comboBoxItem_122 = new ComboBoxItem();
                comboBoxItem_122.Content = "Classification8";
                comboBoxItem_122.Tag = "LeiBieKey8";
                obrivexLabelAddNewAndChangDiaglo.comboBoxLeiBie.Items.Add(comboBoxItem_122);
                ComboBoxItem comboBoxItem_123 = new ComboBoxItem();
                comboBoxItem_123.Content = "Classification9";
                comboBoxItem_123.Tag = "LeiBieKey9";
                obrivexLabelAddNewAndChangDiaglo.comboBoxLeiBie.Items.Add(comboBoxItem_123);
            }
            catch (Exception ex)
            {
                // Only the stack trace is shown, not the exception message or type, and the
                // exception is not rethrown. The method then returns normally, so a caller cannot
                // tell that population stopped early. The dialog opens with whatever entries were
                // added before the failure.
                System.Windows.MessageBox.Show(ex.StackTrace);
            }
        }
    }
}
