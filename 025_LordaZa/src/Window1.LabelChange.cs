/*
 * Maps integer labels to instrument records in the foreign-market tree collections, and drives the
 * dialog for editing a label. ObrivexGetLeiXinForWaiPan turns a label into a category string using
 * fixed numeric ranges. The name and record lookups switch on that string to choose one of nine
 * collections, then scan it in order for a matching Label. The context-menu handler builds a new
 * dialog and fills its lists. It then picks a collection from the selected tree node's header
 * text, copies the record whose label equals labelForSelected into the controls, and shows the
 * dialog modally. Most methods log exceptions through CJqbErrorLog and fall back to an empty
 * string or null.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SolbeTix;
using System.Windows.Controls.Primitives;
using System.Xml.Serialization;

using LorvaRia;
using ClientMethodClass;

using GalleRix;

using System.ServiceModel;


namespace LordaZa
{
    public partial class Window1 : CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback, IbLoginSer4.IMySubscriptionServiceCallback
    {
        //根据标签值的范围，得到外盘的类别
        public static string ObrivexGetLeiXinForWaiPan(int label)
        {
            // Labels outside every range fall through to this empty string, including the gaps
            // 844000..849999 and 853000..859999.
            string str = "";
            try
            {
                // Each test is an inclusive range written with strict bounds, so 839999 < label <
                // 841000 means 840000..840999. Example: 842500 fails the Cash and Index tests and
                // matches 842000..842999, so it is Fut. The ranges follow one another without
                // overlapping, so the order of the tests does not change the result.
                if (label > 839999 && label < 841000)
                {
                    return "Cash";
                }
                else if (label > 840999 && label < 842000)
                {
                    return "Index";
                }
                else if (label > 841999 && label < 843000)
                {
                    return "Fut";
                }
                else if (label > 842999 && label < 844000)
                {
                    return "Opt";
                }
                else if (label > 849999 && label < 852000)
                {
                    // This range is two thousand wide (850000..851999), as is Diy
                    // (870000..871999); GangGu spans nine thousand (860000..868999).
                    return "ObrivexIB410";
                }
                else if (label > 851999 && label < 853000)
                {
                    return "ChinaInGlobe";
                }
                else if (label > 859999 && label < 869000)
                {
                    return "GangGu";
                }
                else if (label > 868999 && label < 870000)
                {
                    return "ChinaInGang";
                }
                else if (label > 869999 && label < 872000)
                {
                    return "Diy";
                }
            }
            catch (Exception e)
            {
                CJqbErrorLog.SaveErrorLog(e.ToString());
            }
            return str;
        }

        //根据标签值，得到最后一级名字，分内盘和外盘分别寻找
        //找不到的时候返回空字符串
        private static string ObrivexGetNameForQihuoNameNeiWaiPan(int label)
        {
            try
            {
                // A foreign label (840000..879999) is named from its foreign category; any other
                // label by the newest quotes (the domestic CTP and cash lists of another version,
                // ObrivexListForNeiPanCTPAllMark and ObrivexListForNeiPanAllCash, exist nowhere).
                if (LorvaRia.ObrivexLabelFenLeiHelp.ObrivexLabelIsWaiPanPinZhongBool(label))
                {
                    // The category string produced here must match the case labels in
                    // ObrivexGetNameForWaiPanPinZhong exactly, or the lookup quietly returns "".
                    return ObrivexGetNameForWaiPanPinZhong(label, Window1.ObrivexGetLeiXinForWaiPan(label));
                }
                // Only labels the helper rejects reach this lookup. A label the helper accepts but
                // that ObrivexGetLeiXinForWaiPan places in no range gets the category "", so it
                // comes back as "" without trying this lookup.
                return JqbGetNameFromLabelForAllPinZhong(label);
            }
            catch(Exception err)
            {
                CJqbErrorLog.SaveErrorLog(err.ToString());
            }

            // Reached only after an exception has been logged.
            return "";
        }

        //根据标签值，得到最后一级名字，类似TN，从标签值->CTPINSTRUMENTID
        //这个是针对外盘的，leiXin为类别名字
        //找不到的时候返回空字符串
        private static string ObrivexGetNameForWaiPanPinZhong(int label, string leiXin)
        {
            // Stays empty for an unknown or null category, because a null string in a switch goes
            // to default, and also when the scan throws.
            string str = "";
            try
            {
                // The case strings must stay identical to those returned by
                // ObrivexGetLeiXinForWaiPan. An unknown or empty category goes to default and
                // yields "".
                switch (leiXin)
                {
                    case "Cash":
                        {
                            // Every case passes the collection for its category to the same
                            // first-match scan. A new category needs a case here, in
                            // ObrivexGetTreeViewLabelAndName and in the menu handler.
                            str = Window1.ObrivexGetNameForWaiPanzpinZhong2(label, jqbTreeViewObserColForCash);
                            break;
                        }
                    case "Index":
                        {
                            str = Window1.ObrivexGetNameForWaiPanzpinZhong2(label, jqbTreeViewObserColForIndex);
                            break;
                        }
                    case "Fut":
                        {
                            str = Window1.ObrivexGetNameForWaiPanzpinZhong2(label, jqbTreeViewObserColForFut);
                            break;
                        }
                    case "Opt":
                        {
                            str = Window1.ObrivexGetNameForWaiPanzpinZhong2(label, jqbTreeViewObserColForOpt);
                            break;
                        }
                    case "ObrivexIB410":
                        {
                            // The "ObrivexIB410" category is served by the collection named
                            // ...For500Qiang, so the names do not line up here.
                            str = Window1.ObrivexGetNameForWaiPanzpinZhong2(label, jqbTreeViewObserColFor500Qiang);
                            break;
                        }
                    case "ChinaInGlobe":
                        {
                            str = Window1.ObrivexGetNameForWaiPanzpinZhong2(label, jqbTreeViewObserColForChinaInGlobe);
                            break;
                        }
                    case "GangGu":
                        {
                            str = Window1.ObrivexGetNameForWaiPanzpinZhong2(label, jqbTreeViewObserColForGangGu);
                            break;
                        }
                    case "ChinaInGang":
                        {
                            str = Window1.ObrivexGetNameForWaiPanzpinZhong2(label, jqbTreeViewObserColForChinaInGang);
                            break;
                        }
                    case "Diy":
                        {
                            str = Window1.ObrivexGetNameForWaiPanzpinZhong2(label, jqbTreeViewObserColForDiy);
                            break;
                        }
                    default:
                        break;
                }
            }
            catch (Exception err)
            {
                CJqbErrorLog.SaveErrorLog(err.ToString());
            }
            return str;
        }

        /// <summary>
        /// Scans the collection in order and returns the TWS of the first item whose Label equals
        /// label, so with duplicate labels the earliest entry wins. A null collection makes foreach
        /// throw; that is logged and gives "", the same as no match. A matched item whose TWS is
        /// null returns null, so callers can't assume a non-empty result.
        /// </summary>
        private static string ObrivexGetNameForWaiPanzpinZhong2(int label, TreeViewLabelAndNameObservableColl obrivexTreeViewObserCol)
        {
            try
            {
                foreach (TreeViewLabelAndNameClass obrivexTmp in obrivexTreeViewObserCol)
                {
                    if (obrivexTmp.Label == label)
                    {
                        return obrivexTmp.TWS;
                    }
                }
            }
            catch (Exception err)
            {
                CJqbErrorLog.SaveErrorLog(err.ToString());
            }
            return "";
        }

        //根据标签值，得到这个数据类，需要的时候不用到各个标签，在里面寻找了，直接这么一度得到
        private static TreeViewLabelAndNameClass ObrivexGetTreeViewLabelAndName(int label)
        {
            // Derives the category from the label itself, so 842500 searches
            // jqbTreeViewObserColForFut; a label in no range gives null.
            return ObrivexGetTreeViewLabelAndName(label, Window1.ObrivexGetLeiXinForWaiPan(label));
        }
        private static TreeViewLabelAndNameClass ObrivexGetTreeViewLabelAndName(int label, string leiXin)
        {
            // Null is the not-found result. It is kept for an unknown category, for a label absent
            // from the chosen collection and after a logged exception, so callers must test for
            // null.
            TreeViewLabelAndNameClass obrivex = null;
            try
            {
                switch (leiXin)
                {
                    case "Cash":
                        {
                            obrivex = Window1.ObrivexGetWaiPanzpinZhongTreeView2(label, jqbTreeViewObserColForCash);
                            break;
                        }
                    case "Index":
                        {
                            obrivex = Window1.ObrivexGetWaiPanzpinZhongTreeView2(label, jqbTreeViewObserColForIndex);
                            break;
                        }
                    case "Fut":
                        {
                            obrivex = Window1.ObrivexGetWaiPanzpinZhongTreeView2(label, jqbTreeViewObserColForFut);
                            break;
                        }
                    case "Opt":
                        {
                            obrivex = Window1.ObrivexGetWaiPanzpinZhongTreeView2(label, jqbTreeViewObserColForOpt);
                            break;
                        }
                    case "ObrivexIB410":
                        {
                            obrivex = Window1.ObrivexGetWaiPanzpinZhongTreeView2(label, jqbTreeViewObserColFor500Qiang);
                            break;
                        }
                    case "ChinaInGlobe":
                        {
                            obrivex = Window1.ObrivexGetWaiPanzpinZhongTreeView2(label, jqbTreeViewObserColForChinaInGlobe);
                            break;
                        }
                    case "GangGu":
                        {
                            obrivex = Window1.ObrivexGetWaiPanzpinZhongTreeView2(label, jqbTreeViewObserColForGangGu);
                            break;
                        }
                    case "ChinaInGang":
                        {
                            obrivex = Window1.ObrivexGetWaiPanzpinZhongTreeView2(label, jqbTreeViewObserColForChinaInGang);
                            break;
                        }
                    case "Diy":
                        {
                            obrivex = Window1.ObrivexGetWaiPanzpinZhongTreeView2(label, jqbTreeViewObserColForDiy);
                            break;
                        }
                    default:
                        break;
                }
            }
            catch (Exception err)
            {
                CJqbErrorLog.SaveErrorLog(err.ToString());
            }
            return obrivex;
        }

        /// <summary>
        /// Same first-match scan as ObrivexGetNameForWaiPanzpinZhong2, but it returns the item
        /// itself. Because the method can return null, the type is a reference type, so changes
        /// made through the result alter the entry held in the collection.
        /// </summary>
        private static TreeViewLabelAndNameClass ObrivexGetWaiPanzpinZhongTreeView2(int label, TreeViewLabelAndNameObservableColl obrivexTreeViewObserCol)
        {
            try
            {
                foreach (TreeViewLabelAndNameClass obrivexTmp in obrivexTreeViewObserCol)
                {
                    if (obrivexTmp.Label == label)
                    {
                        return obrivexTmp;
                    }
                }
            }
            catch (Exception err)
            {
                CJqbErrorLog.SaveErrorLog(err.ToString());
            }
            return null;
        }

        //右键菜单功能
        private void menuItemForChangeLabel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A new dialog is created on every click and stored in the field that
                // ObrivexChangeDialogInit and the event handlers read, so it must be assigned
                // before they run. Its title carries the current time.
                obrivexLabelAddNewAndChangDiaglo = new TreeViewLabel.LabelAddNewAndChange("样本对话框" + DateTime.Now.ToString());
                // The dialog's lists (security type, exchange, currency, category) are filled
                // first; the per-collection ObrivexChangeDialogInit below then selects the values of
                // the matched label.
                ObrivexLabelAddDialogComboxInit();

                // The selected node's header text picks both the category combo index and the
                // collection to search. With no selected TreeViewItem, the dialog still opens with
                // only its lists filled.
                System.Windows.Controls.TreeViewItem treeViewItem = treeViewRoot.SelectedItem as TreeViewItem;

                if (treeViewItem != null)
                {
                    // A null Header throws here; the exception is logged and the dialog is never
                    // shown.
                    string lei = treeViewItem.Header.ToString();
                    int temp = leiBieList.IndexOf(lei);         //找不到时返回负一
                    // Index -1 leaves the category combo with no selection.
                    // ObrivexChangeDialogInit may overwrite this choice when it assigns the
                    // record's LeiType.
                    obrivexLabelAddNewAndChangDiaglo.comboBoxLeiBie.SelectedIndex = temp;

                    // These cases must equal the category strings the lookups use; a header
                    // matching none of them fills no text fields. The label searched for comes
                    // from the labelForSelected field, not from this node.
                    switch (lei)
                    {
                        case "Cash":
                            {
                                ObrivexChangeDialogInit(jqbTreeViewObserColForCash);
                                break;
                            }
                        case "Index":
                            {
                                ObrivexChangeDialogInit(jqbTreeViewObserColForIndex);
                                break;
                            }
                        case "Fut":
                            {
                                ObrivexChangeDialogInit(jqbTreeViewObserColForFut);
                                break;
                            }
                        case "Opt":
                            {
                                ObrivexChangeDialogInit(jqbTreeViewObserColForOpt);
                                break;
                            }
                        case "ObrivexIB410":
                            {
                                ObrivexChangeDialogInit(jqbTreeViewObserColFor500Qiang);
                                break;
                            }
                        case "ChinaInGlobe":
                            {
                                ObrivexChangeDialogInit(jqbTreeViewObserColForChinaInGlobe);
                                break;
                            }
                        case "GangGu":
                            {
                                ObrivexChangeDialogInit(jqbTreeViewObserColForGangGu);
                                break;
                            }
                        case "ChinaInGang":
                            {
                                ObrivexChangeDialogInit(jqbTreeViewObserColForChinaInGang);
                                break;
                            }
                        case "Diy":
                            {
                                ObrivexChangeDialogInit(jqbTreeViewObserColForDiy);
                                break;
                            }
                        default:
                            break;
                    }
                }

                // The handlers are attached to this new instance only, so subscriptions made on
                // earlier dialogs don't pile up on it.
                obrivexLabelAddNewAndChangDiaglo.YesEvent += jqbLabelAddNewAndChangDiaglo_YesEventChange;
                obrivexLabelAddNewAndChangDiaglo.NoEvent += obrivexLabelAddNewAndChangDiaglo_NoEventChange;

                // ShowDialog blocks this handler until the dialog closes.
                obrivexLabelAddNewAndChangDiaglo.ShowDialog();
            }
            catch (Exception err)
            {
                CJqbErrorLog.SaveErrorLog(err.ToString());
            }
        }

        /// <summary>
        /// Copies the record whose Label equals labelForSelected into the dialog. The loop has no
        /// break, so with duplicate labels the last match's values end up in the controls, unlike
        /// the lookups above, where the first match wins. With no match, the text boxes keep their
        /// defaults and the label and category controls stay editable.
        /// </summary>
        private void ObrivexChangeDialogInit(TreeViewLabelAndNameObservableColl obrivexTreeViewObserCol)
        {
            try
            {
                //根据标签值，知道了TreeViewLabelAndNameClass，知道了名字，至今再初始化
                //对话框的各个控件
                foreach (TreeViewLabelAndNameClass obrivexTmp in obrivexTreeViewObserCol)
                {
                    if (obrivexTmp.Label == labelForSelected)
                    {
                        obrivexLabelAddNewAndChangDiaglo.textBoxForLabel.Text = labelForSelected.ToString();
                        obrivexLabelAddNewAndChangDiaglo.textBoxForName.Text = obrivexTmp.TWS;
                        obrivexLabelAddNewAndChangDiaglo.textBoxForYahooMa.Text = obrivexTmp.Yahoo;
                        obrivexLabelAddNewAndChangDiaglo.textBoxForIbMa.Text = obrivexTmp.Ib;

                        // The combo boxes are selected by value, so
                        // ObrivexLabelAddDialogComboxInit must already have filled their items
                        // before this runs.
                        obrivexLabelAddNewAndChangDiaglo.comboBoxForSecType.SelectedItem = obrivexTmp.MySecType;
                        obrivexLabelAddNewAndChangDiaglo.comboBoxExchange.SelectedItem = obrivexTmp.ExChange;
                        obrivexLabelAddNewAndChangDiaglo.comboBoxCurrency.SelectedItem = obrivexTmp.Currency;
                        obrivexLabelAddNewAndChangDiaglo.comboBoxLeiBie.SelectedItem = obrivexTmp.LeiType;

                        //标签和类别，都是不允许改变的
                        obrivexLabelAddNewAndChangDiaglo.textBoxForLabel.IsEnabled = false;
                        // A label's numeric range decides its category and so its collection;
                        // locking both keeps an edited record tied to the collection it was read
                        // from.
                        obrivexLabelAddNewAndChangDiaglo.comboBoxLeiBie.IsEnabled = false;
                    }
                }
            }
            catch (Exception err)
            {
                CJqbErrorLog.SaveErrorLog(err.ToString());
            }

        }

        private void obrivexLabelAddNewAndChangDiaglo_NoEventChange(object sender, RoutedEventArgs e)
        {
            // Cancelling only reports on the status bar with the current time; nothing in the
            // collections is touched here.
            this.statusBarLabelForDongTaiZiXun.Content = "取消了标签修改操作" + DateTime.Now.ToString();
        }
    }




}
