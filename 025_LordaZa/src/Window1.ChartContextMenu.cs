/*
 * Builds the right-click menu of one chart canvas, found by chart label and canvas index in
 * canvansList, and fills it in a fixed order: a nested entry group, a reset item, a one-day
 * toggle, a remove item, six name lists, and three further actions. Clicks go either to Window1
 * handlers, which get no per-canvas object here and are told apart only by the
 * SetToolTipOrPanelTag value on each item, or to one CanvasMenuState made per call that carries
 * the label, canvas index and a ButtonContext with the window and tab.
 * CreateContextMenuForZhiBiaoMoXing builds one list item whose sub-items each get their own
 * TabCloseContext over a shared TabLabelContext. Items are only appended, never cleared, so the
 * target canvas must already have a ContextMenu.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Holders;


namespace LordaZa
{
 public partial class Window1 : CustomWindow, LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback, LordaZa.IbLoginSer4.IMySubscriptionServiceCallback, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector
 {

 /// <summary>
 /// Nothing here clears ContextMenu.Items, so calling this twice for the same canvas appends a
 /// second full set of items. Any exception, for example a label or index missing from canvansList
 /// or rowDefStatueDictOfListHelp, is caught and logged, and the items added before it stay in the
 /// menu.
 /// </summary>
 internal void CreateContextMenu(string labelForTuXing, ContentControl tabItem, int k)
 {
 MenuItem menuItem_CanvasCount;
 MenuItem menuItem_ForZhouQi_15Miao;
 int i;
 MenuItem menuItem_15Miao;
 MenuItem menuItem_ForZhouQi_Minute15;
 Separator menuItemSeparator;
 MenuItem menuItem_5;
 int j;
 MenuItem menuItem_7;
 MenuItem menuItem_3;
 MenuItem menuItem_4;
 MenuItem menuItem_6;
 MenuItem menuItem_8;
 CanvasMenuState menuState;

 // buttonContext bundles the label, tab and owning window and becomes menuState.SharedState, so
 // the menuState handlers bound below carry them.
 ButtonContext buttonContext = new ButtonContext();
 buttonContext.labelForTuXing = labelForTuXing;
 buttonContext.tabItem = tabItem;
 buttonContext.ownerWindow = this;

 try
 {
 menuState = new CanvasMenuState();
 menuState.SharedState = buttonContext;
 menuState.label = Holders.JqbGetLabelFromLabelTuXing.GetValue(this, buttonContext.labelForTuXing);
 menuState.indexOfCanvas = k;
 // The name list is read one past the canvas index: for k = 0 this takes element 1 of the list for
 // this label. Element 0 is not read here, and the list must hold at least k + 2 entries.
 menuState.zhiBiaoMoXingName = rowDefStatueDictOfListHelp[buttonContext.labelForTuXing][menuState.indexOfCanvas + 1];

 // Top-level entry on the canvas menu; the seven-entry submenu, the ten entries of the second
 // loop, the reset item and the four entries of the third loop all nest under it.
 menuItem_CanvasCount = new MenuItem();
 SetDocumentTitleOrHeader.SetValue(menuItem_CanvasCount, StringTable.GetConstant(139650));
 menuItem_CanvasCount.Header = StringTable.GetConstant(139673);
 this.canvansList[buttonContext.labelForTuXing][menuState.indexOfCanvas].ContextMenu.Items.Add(menuItem_CanvasCount);

 // Child of menuItem_CanvasCount that holds only the seven entries built by the next loop.
 menuItem_ForZhouQi_15Miao = new MenuItem();
 menuItem_ForZhouQi_15Miao.Header = StringTable.GetConstant(139682);
 menuItem_CanvasCount.Items.Add(menuItem_ForZhouQi_15Miao);

 // Seven second-period entries share one click handler; entry 0 gets only a header, the other six
 // also get a SetToolTipOrPanelTag value, which is what tells them apart.
 for (i = 0; i < 7; i++)
 {
 menuItem_15Miao = new MenuItem();
 menuItem_ForZhouQi_15Miao.Items.Add(menuItem_15Miao);

 menuItem_15Miao.Click += new RoutedEventHandler(this.Button_ClickForZhouQi15Miao);

 switch (i)
 {
 case 0:  menuItem_15Miao.Header = StringTable.GetConstant(139691); 
 break; 
 case 1:  {menuItem_15Miao.Header = StringTable.GetConstant(2456); SetToolTipOrPanelTag.SetValue(menuItem_15Miao, StringTable.GetConstant(1403)); } break; 
 case 2:  {menuItem_15Miao.Header = StringTable.GetConstant(2485); SetToolTipOrPanelTag.SetValue(menuItem_15Miao, StringTable.GetConstant(1982)); } break; 
 case 3:  {menuItem_15Miao.Header = StringTable.GetConstant(2522); SetToolTipOrPanelTag.SetValue(menuItem_15Miao, StringTable.GetConstant(2146)); } break; 
 case 4:  {menuItem_15Miao.Header = StringTable.GetConstant(2561); SetToolTipOrPanelTag.SetValue(menuItem_15Miao, StringTable.GetConstant(2178)); } break; 
 case 5:  {menuItem_15Miao.Header = StringTable.GetConstant(2600); SetToolTipOrPanelTag.SetValue(menuItem_15Miao, StringTable.GetConstant(2210)); } break; 
 case 6:  {menuItem_15Miao.Header = StringTable.GetConstant(2678); SetToolTipOrPanelTag.SetValue(menuItem_15Miao, StringTable.GetConstant(2274)); } break; 
 }
 }

 // These ten entries sit directly under menuItem_CanvasCount, not in the seven-entry submenu, and
 // all go to Button_ClickForZhouQiMinute15; entry 0 again has no tag. Entries 1 to 4 reuse the tag
 // constants of the seven-entry loop, so such pairs differ only by which handler is attached.
 for (i = 0; i < 10; i++)
 {
 menuItem_ForZhouQi_Minute15 = new MenuItem();

 menuItem_CanvasCount.Items.Add(menuItem_ForZhouQi_Minute15);

 menuItem_ForZhouQi_Minute15.Click += new RoutedEventHandler(this.Button_ClickForZhouQiMinute15);

 //然后设置菜单项名称
 switch (i)
 {
 case 0:  menuItem_ForZhouQi_Minute15.Header = StringTable.GetConstant(139696);  break; 
 case 1:  {menuItem_ForZhouQi_Minute15.Header = StringTable.GetConstant(2069); SetToolTipOrPanelTag.SetValue(menuItem_ForZhouQi_Minute15, StringTable.GetConstant(1403)); } break; 
 case 2:  {menuItem_ForZhouQi_Minute15.Header = StringTable.GetConstant(2132); SetToolTipOrPanelTag.SetValue(menuItem_ForZhouQi_Minute15, StringTable.GetConstant(1982)); } break; 
 case 3:  {menuItem_ForZhouQi_Minute15.Header = StringTable.GetConstant(2162); SetToolTipOrPanelTag.SetValue(menuItem_ForZhouQi_Minute15, StringTable.GetConstant(2146)); } break; 
 case 4:  {menuItem_ForZhouQi_Minute15.Header = StringTable.GetConstant(2194); SetToolTipOrPanelTag.SetValue(menuItem_ForZhouQi_Minute15, StringTable.GetConstant(2178)); } break; 
 case 5:  {menuItem_ForZhouQi_Minute15.Header = StringTable.GetConstant(2290); SetToolTipOrPanelTag.SetValue(menuItem_ForZhouQi_Minute15, StringTable.GetConstant(2274)); } break; 
 case 6:  {menuItem_ForZhouQi_Minute15.Header = StringTable.GetConstant(2318); SetToolTipOrPanelTag.SetValue(menuItem_ForZhouQi_Minute15, StringTable.GetConstant(2302)); } break; 
 case 7:  {menuItem_ForZhouQi_Minute15.Header = StringTable.GetConstant(2355); SetToolTipOrPanelTag.SetValue(menuItem_ForZhouQi_Minute15, StringTable.GetConstant(2330)); } break; 
 case 8:  {menuItem_ForZhouQi_Minute15.Header = StringTable.GetConstant(2392); SetToolTipOrPanelTag.SetValue(menuItem_ForZhouQi_Minute15, StringTable.GetConstant(2367)); } break; 
 case 9:  {menuItem_ForZhouQi_Minute15.Header = StringTable.GetConstant(2429); SetToolTipOrPanelTag.SetValue(menuItem_ForZhouQi_Minute15, StringTable.GetConstant(2404)); } break; 
 }
 }

 //分割线
 menuItemSeparator = new Separator();

 // This separator sits inside menuItem_CanvasCount, not on the top-level canvas menu.
 menuItem_CanvasCount.Items.Add(menuItemSeparator);

 menuItem_5 = new MenuItem();
 menuItem_5.Header = StringTable.GetConstant(139703);
 menuItem_CanvasCount.Items.Add(menuItem_5);

 // Unlike the looped entries, this item is handled by menuState, so its click acts on this
 // canvas's label and index.
 menuItem_5.Click += new RoutedEventHandler(menuState.ResetChartStatus);

 // Four more entries under menuItem_CanvasCount, all handled by Button_ClickForZhouQiDay7. Every
 // one, entry 0 included, gets a tag, and entries 2 and 3 reuse tag constants from the ten-entry
 // loop.
 for (j = 0; j < 4; j++)
 {
 menuItem_7 = new MenuItem();
 menuItem_CanvasCount.Items.Add(menuItem_7);
 menuItem_7.Click += new RoutedEventHandler(this.Button_ClickForZhouQiDay7);

 switch (j)
 {
 case 0: 
 {
 menuItem_7.Header = StringTable.GetConstant(139708);
 SetToolTipOrPanelTag.SetValue(menuItem_7, StringTable.GetConstant(2036));
 }
 break;
 case 1: 
 {
 menuItem_7.Header = StringTable.GetConstant(2754);
 SetToolTipOrPanelTag.SetValue(menuItem_7, StringTable.GetConstant(139713));
 }
 break;
 case 2: 
 {
 menuItem_7.Header = StringTable.GetConstant(139718);
 SetToolTipOrPanelTag.SetValue(menuItem_7, StringTable.GetConstant(2274));
 }
 break;
 case 3: 
 {
 menuItem_7.Header = StringTable.GetConstant(2808);
 SetToolTipOrPanelTag.SetValue(menuItem_7, StringTable.GetConstant(2302));
 }
 break;
 }
 }

 //给这个菜单，切换成一天的波动情况
 menuState.menuItemOnlyOneDayQieHuan = new MenuItem();

 // Header and SetDocumentTitleOrHeader value are chosen from the saved one-day state of this chart, so the
 // item describes the mode it switches to at build time.
 if (OnlyOneDayFlag.GetValue(CanvasClientStatusDictItem.GetValue(this.obrivexClientStatusSaveHelpForCanvas, buttonContext.labelForTuXing)))
 {
 SetDocumentTitleOrHeader.SetValue(menuState.menuItemOnlyOneDayQieHuan, StringTable.GetConstant(139723));
 menuState.menuItemOnlyOneDayQieHuan.Header = StringTable.GetConstant(139774);
 }
 else
 {
 SetDocumentTitleOrHeader.SetValue(menuState.menuItemOnlyOneDayQieHuan, StringTable.GetConstant(139783));
 menuState.menuItemOnlyOneDayQieHuan.Header = StringTable.GetConstant(139842);
 }

 // Added at the top level of the canvas menu, after menuItem_CanvasCount. The item is kept on
 // menuState rather than in a local, so the state object holds a reference to the item whose
 // header was chosen above.
 this.canvansList[buttonContext.labelForTuXing][menuState.indexOfCanvas].ContextMenu.Items.Add(menuState.menuItemOnlyOneDayQieHuan);

 // The toggle handler is bound to the same menuState that holds the item.
 menuState.menuItemOnlyOneDayQieHuan.Click += new RoutedEventHandler(menuState.ToggleOneDayMode);

 //分割线
 this.canvansList[buttonContext.labelForTuXing][menuState.indexOfCanvas].ContextMenu.Items.Add(new Separator());

 menuItem_3 = new MenuItem();
 menuItem_3.Header = StringTable.GetConstant(79826);
 this.canvansList[buttonContext.labelForTuXing][menuState.indexOfCanvas].ContextMenu.Items.Add(menuItem_3);

 // RemoveCanvasAndShift runs on this call's menuState, so it gets this canvas's index.
 menuItem_3.Click += new RoutedEventHandler(menuState.RemoveCanvasAndShift);

 // Six top-level list items follow, one per name source, each given the current keys of one
 // dictionary copied into a List plus a header constant. Key order is the dictionary's enumeration
 // order, and an empty dictionary still passes an empty list.
 Holders.CreateContextMenuForZhiBiaoMoXing.Invoke(this, buttonContext.labelForTuXing, buttonContext.tabItem, menuState.indexOfCanvas, jqbZhiBiaoMoXingInfoDictForZhiBiaoNeiZhiZhuTu.Keys.ToList(), StringTable.GetConstant(139851));

 Holders.CreateContextMenuForZhiBiaoMoXing.Invoke(this, buttonContext.labelForTuXing, buttonContext.tabItem, menuState.indexOfCanvas, jqbZhiBiaoMoXingInfoDictForZhiBiaoNeiZhiFuTu.Keys.ToList(), StringTable.GetConstant(139864));

 Holders.CreateContextMenuForZhiBiaoMoXing.Invoke(this, buttonContext.labelForTuXing, buttonContext.tabItem, menuState.indexOfCanvas, jqbZhiBiaoMoXingInfoDictForZhiBiaoDiy.Keys.ToList(), StringTable.GetConstant(1808));

 Holders.CreateContextMenuForZhiBiaoMoXing.Invoke(this, buttonContext.labelForTuXing, buttonContext.tabItem, menuState.indexOfCanvas, jqbZhiBiaoMoXingInfoDictForMoXingNeiZhi.Keys.ToList(), StringTable.GetConstant(1819));

 Holders.CreateContextMenuForZhiBiaoMoXing.Invoke(this, buttonContext.labelForTuXing, buttonContext.tabItem, menuState.indexOfCanvas, jqbZhiBiaoMoXingInfoDictForMoXingDiy.Keys.ToList(), StringTable.GetConstant(1828));

 Holders.CreateContextMenuForZhiBiaoMoXing.Invoke(this, buttonContext.labelForTuXing, buttonContext.tabItem, menuState.indexOfCanvas, jqbJiaoYiMoXingNameAndClassNameDict.Keys.ToList(), StringTable.GetConstant(139877));

 //分割线
 menuItemSeparator = new Separator();

 this.canvansList[buttonContext.labelForTuXing][menuState.indexOfCanvas].ContextMenu.Items.Add(menuItemSeparator);

 // The last three top-level items each get a SetDocumentTitleOrHeader value and a header, and are
 // handled by menuState.AddIndicatorFromList, OnRowMoveClick and OnOpenAttributesClick in that
 // menu order.
 menuItem_6 = new MenuItem();
 SetDocumentTitleOrHeader.SetValue(menuItem_6, StringTable.GetConstant(139890));
 menuItem_6.Header = StringTable.GetConstant(139923);

 this.canvansList[buttonContext.labelForTuXing][menuState.indexOfCanvas].ContextMenu.Items.Add(menuItem_6);

 menuItem_6.Click += new RoutedEventHandler(menuState.AddIndicatorFromList);

 menuItem_4 = new MenuItem();
 SetDocumentTitleOrHeader.SetValue(menuItem_4, StringTable.GetConstant(139932));
 menuItem_4.Header = StringTable.GetConstant(139965);
 this.canvansList[buttonContext.labelForTuXing][menuState.indexOfCanvas].ContextMenu.Items.Add(menuItem_4);

 menuItem_4.Click += new RoutedEventHandler(menuState.OnRowMoveClick);

 menuItem_8 = new MenuItem();
 SetDocumentTitleOrHeader.SetValue(menuItem_8, StringTable.GetConstant(139974));
 menuItem_8.Header = StringTable.GetConstant(140037);
 this.canvansList[buttonContext.labelForTuXing][menuState.indexOfCanvas].ContextMenu.Items.Add(menuItem_8);

 menuItem_8.Click += new RoutedEventHandler(menuState.OnOpenAttributesClick);
 }
 catch (Exception ex)
 {
 // The exception is only logged, not rethrown, so the caller returns normally even when the menu
 // is partly built.
 SaveErrorLog.Log(ConvertToString.BoxValue(ex));
 }
 }

 /// <summary>
 /// Adds to the right-click menu of canvas indexOfCanvas one item headed header, with one sub-item per
 /// name; picking a name makes it that canvas's row (TabCloseContext.OnTabCloseClick).
 /// </summary>
 internal void CreateContextMenuForZhiBiaoMoXing(string labelForTuXing, ContentControl tabItem, int indexOfCanvas, System.Collections.Generic.List<string> names, string header)
 {
 // One TabLabelContext is shared by every sub-item this call creates; only the name differs, and
 // each item holds it in its own TabCloseContext.
 TabLabelContext tabContext = new TabLabelContext();
 tabContext.OwnerWindow = this;
 tabContext.labelForTuXing = labelForTuXing;
 tabContext.tabItem = tabItem;
 tabContext.indexOfCanvas = indexOfCanvas;

 MenuItem menuItem = new MenuItem();
 menuItem.Header = header;
 // The header item is added to the canvas menu even when names is empty, in which case it has no
 // children.
 this.canvansList[labelForTuXing][indexOfCanvas].ContextMenu.Items.Add(menuItem);

 // Names are added in list order; a repeated name yields a second item with the same header and
 // its own TabCloseContext.
 foreach (string name in names)
 {
 TabCloseContext closeContext = new TabCloseContext();
 closeContext.TabContext = tabContext;
 closeContext.moXingNameTmp = name;
 MenuItem nameItem = new MenuItem();
 nameItem.Header = name;
 menuItem.Items.Add(nameItem);
 nameItem.Click += new RoutedEventHandler(closeContext.OnTabCloseClick);
 }
 }

 }

}
