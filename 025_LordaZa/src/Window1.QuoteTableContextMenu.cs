using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using MyLovePingZhongClass;
using MessageBox = System.Windows.MessageBox;
namespace LordaZa
{
    public partial class Window1 :CustomWindow
    , LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback //转发通道
    , LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback //期货转发通道
    , LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback
    , LordaZa.IbLoginSer4.IMySubscriptionServiceCallback //登录服务器通道回调
    {
        private void GridViewContextMenu_Click(object sender, RoutedEventArgs e)
        {
            try
            {

           
            MenuItem mi = e.OriginalSource as MenuItem;
            if (mi == null)
            {
                return;
            }
            
            statusBarLabelForDongTaiZiXun.Content = mi.Name.ToString() + System.DateTime.Now.ToString();
            string 当前菜单名 = mi.Header.ToString();
            // ItemsSource must be an IList. Any other source makes this null, and the Count below
            // throws into the catch, which only logs.
            IList 巨强保行情表 = jqbdataGrid1ForHangQingBiao.ItemsSource as IList;
            // Every row of the table is visited, but only the selected ones are used. The row's position,
            // not the item, is the key used in both the groups and the favourites, so reordering
            // or reloading the table changes what an index refers to.
            for (int j = 0; j < 巨强保行情表.Count; j++)
            {
                int 巨强保行情表行 = 0;
                巨强保行情表行 = j;
                var currentSelectedItem = 巨强保行情表[巨强保行情表行];
                if (!jqbdataGrid1ForHangQingBiao.SelectedItems.Contains(currentSelectedItem))
                {
                    continue;
                }
                if (当前菜单名 != null)
                {
                    // The menu header text must match one of these keys exactly. Any other header
                    // skips grouping but still goes on to the favourites step. Number n selects
                    // the group named at position n of jqbZiDingYiBanKuaiList, so that list
                    // needs at least ten names, each already a key in
                    // obrivexBanKuaiFeiLeiDictClient.
                    Dictionary<string, int> feilei = new Dictionary<string, int> { { "沪深主板", 0 }, { "沪深中小板", 1 }, { "沪深创业板", 2 }, { "沪深B股", 3 }, { "香港主板", 4 }, { "香港创业板", 5 }, { "美国证券", 6 }, { "美国AMEX股票", 7 }, { "美国NASDAQ股票", 8 }, { "其他市场", 9 } };
                    System.Int32 fenleiBianHao = 0;
                    if (feilei.TryGetValue(当前菜单名, out fenleiBianHao))
                    {
                        switch (fenleiBianHao)
                        {
                            case 0: //沪深主板
                                // Contains before Add keeps each row index in a group at most
                                // once, so repeated clicks do not duplicate it.
                                if (true != obrivexBanKuaiFeiLeiDictClient[jqbZiDingYiBanKuaiList[0]].Contains(巨强保行情表行))
                                {
                                    obrivexBanKuaiFeiLeiDictClient[jqbZiDingYiBanKuaiList[0]].Add(巨强保行情表行);  //不存在则添加
                                }
                                break;
                            case 1://沪深中小板
                                if (true != obrivexBanKuaiFeiLeiDictClient[jqbZiDingYiBanKuaiList[1]].Contains(巨强保行情表行))
                                {
                                    obrivexBanKuaiFeiLeiDictClient[jqbZiDingYiBanKuaiList[1]].Add(巨强保行情表行);  //不存在则添加
                                }
                                break;
                            case 2://沪深创业板  
                                if (true != obrivexBanKuaiFeiLeiDictClient[jqbZiDingYiBanKuaiList[2]].Contains(巨强保行情表行))
                                {
                                    obrivexBanKuaiFeiLeiDictClient[jqbZiDingYiBanKuaiList[2]].Add(巨强保行情表行);  //不存在则添加
                                }
                                break;
                            case 3://沪深B股
                                if (true != obrivexBanKuaiFeiLeiDictClient[jqbZiDingYiBanKuaiList[3]].Contains(巨强保行情表行))
                                {
                                    obrivexBanKuaiFeiLeiDictClient[jqbZiDingYiBanKuaiList[3]].Add(巨强保行情表行);  //不存在则添加
                                }
                                break;

                            case 4://香港主板
                                if (true != obrivexBanKuaiFeiLeiDictClient[jqbZiDingYiBanKuaiList[4]].Contains(巨强保行情表行))
                                {
                                    obrivexBanKuaiFeiLeiDictClient[jqbZiDingYiBanKuaiList[4]].Add(巨强保行情表行);  //不存在则添加
                                }
                                break;
                            case 5://香港创业
                                if (true != obrivexBanKuaiFeiLeiDictClient[jqbZiDingYiBanKuaiList[5]].Contains(巨强保行情表行))
                                {
                                    obrivexBanKuaiFeiLeiDictClient[jqbZiDingYiBanKuaiList[5]].Add(巨强保行情表行);  //不存在则添加
                                }
                                break;
                            case 6://美国
                                if (true != obrivexBanKuaiFeiLeiDictClient[jqbZiDingYiBanKuaiList[6]].Contains(巨强保行情表行))
                                {
                                    obrivexBanKuaiFeiLeiDictClient[jqbZiDingYiBanKuaiList[6]].Add(巨强保行情表行);  //不存在则添加
                                }
                                break;
                            case 7: //美国AMEX股票
                                if (true != obrivexBanKuaiFeiLeiDictClient[jqbZiDingYiBanKuaiList[7]].Contains(巨强保行情表行))
                                {
                                    obrivexBanKuaiFeiLeiDictClient[jqbZiDingYiBanKuaiList[7]].Add(巨强保行情表行);  //不存在则添加
                                }
                                break;
                            case 8: //美国NASDAQ股票
                                if (true != obrivexBanKuaiFeiLeiDictClient[jqbZiDingYiBanKuaiList[8]].Contains(巨强保行情表行))
                                {
                                    obrivexBanKuaiFeiLeiDictClient[jqbZiDingYiBanKuaiList[8]].Add(巨强保行情表行);  //不存在则添加
                                }
                                break;
                            case 9:
                                if (true != obrivexBanKuaiFeiLeiDictClient[jqbZiDingYiBanKuaiList[9]].Contains(巨强保行情表行))
                                {
                                    obrivexBanKuaiFeiLeiDictClient[jqbZiDingYiBanKuaiList[9]].Add(巨强保行情表行);  //不存在则添加
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }

                // The limit is checked once per row, before that row is added. Reaching 1500
                // therefore stops the loop partway: earlier rows stay added, and the method
                // returns without redrawing. For example, with 1499 entries the first new row
                // makes 1500, and the next row hits the message.
                if (myLovePingZhongDict.Count < 1500) //不能超过1500，否则收藏的品种过多,影响服务器存储
                {
                    // On the favourites path every row also joins the group at list position 0,
                    // whatever menu item was clicked. So the 沪深主板 group always ends up holding
                    // every favourite.
                    if (true != obrivexBanKuaiFeiLeiDictClient[jqbZiDingYiBanKuaiList[0]].Contains(巨强保行情表行))
                    {
                        obrivexBanKuaiFeiLeiDictClient[jqbZiDingYiBanKuaiList[0]].Add(巨强保行情表行);
                    }
                    // Existing favourites keep their old record and start time. Only rows not yet
                    // stored get a new entry with a count of 1.
                    if (false == myLovePingZhongDict.ContainsKey(巨强保行情表行))
                    {
                        // When it was called up, its last message (stored times) and the count
                        // (the sector list of Window1.SectorPaneEdit, Window1.SectorPaneReloadAndCanvasMenu shows them).
                        myLovePingZhongDict[巨强保行情表行] = new MyLovePingZhong();
                        myLovePingZhongDict[巨强保行情表行].hutongTime = SolbeTix.ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(System.DateTime.Now);
                        myLovePingZhongDict[巨强保行情表行].hutongMessageTime = myLovePingZhongDict[巨强保行情表行].hutongTime;
                        myLovePingZhongDict[巨强保行情表行].hutongDuoShaoCi = 1;
                    }
                }
                else
                {
                    MessageBox.Show("选中的品种数不能超过1500个!");
                    return;
                }
            } //整个for循环的结尾
            // Only the view named by jqbHangqingbiaoStatus is redrawn. Any other status value
            // leaves the display as it was, even though the data changed.
            if (jqbHangqingbiaoStatus=="obrivexVisibleForHangqingbiao")
            {
                this.JqbReDrawCanvasAllDispatcher(); //重新绘制K线表
            }
            if (jqbHangqingbiaoStatus == "obrivexVisibleForShuJuKu")
            {
                jqbdataGrid1ForHangQingBiao.Items.Refresh(); //重新绘制数据表
            }
            }
            catch (Exception ex)
            {
                CJqbErrorLog.SaveErrorLog(ex.ToString());
            }

        }


        /// <summary>
        /// Each file replaces the matching in-memory dictionary only when it exists. A missing file
        /// leaves the current contents untouched.
        /// </summary>
        private void ObrivexMyLoveBanKuaiAndDictDeSer() //自定义有数值题板块反系列化
        {
            try
            {
                string obrivexMyLoveFilePath = jqbAppStartPath + "\\客户端JqbCleintSetting\\myLove\\obrivexBanKuaiFeiLeiDictClient1.xml";
                if (File.Exists(obrivexMyLoveFilePath))
                {
                    // The dictionary loaded here replaces the one the context menu writes into, so
                    // it must still hold every group named in jqbZiDingYiBanKuaiList.
                    obrivexBanKuaiFeiLeiDictClient = ObrivexClientMethod.ObrivexDeserialFileToObj(obrivexBanKuaiFeiLeiDictClient, obrivexMyLoveFilePath);
                }
                string obrivexMyLovePingZhongDictFilePath = jqbAppStartPath + "\\客户端JqbCleintSetting\\myLove\\obrivexMyLovePingZhongDictClient1.xml";
                if (File.Exists(obrivexMyLovePingZhongDictFilePath))
                {
                    myLovePingZhongDict = ObrivexClientMethod.ObrivexDeserialFileToObj(myLovePingZhongDict, obrivexMyLovePingZhongDictFilePath);
                }
            }
            catch (Exception ex)
            {
                CJqbErrorLog.SaveErrorLog(ex.ToString());
            }
        }
        /// <summary>
        /// Favourites are saved before the groups. Because both calls share one try block, a
        /// failure in the first skips saving the groups.
        /// </summary>
        internal void ObrivexMyLoveBanKuaiAndDictSer() //自定义有数值型板块序列化
        {
            try
            {
                // Both paths must stay identical to the ones read in
                // ObrivexMyLoveBanKuaiAndDictDeSer, or saved state will not be found on the next
                // load.
                ObrivexClientMethod.ObrivexSerialObjToFileNew(myLovePingZhongDict, jqbAppStartPath + "\\客户端JqbCleintSetting\\myLove\\obrivexMyLovePingZhongDictClient1.xml");
                 ObrivexClientMethod.ObrivexSerialObjToFileNew(obrivexBanKuaiFeiLeiDictClient, jqbAppStartPath + "\\客户端JqbCleintSetting\\myLove\\obrivexBanKuaiFeiLeiDictClient1.xml");
            }
            catch (Exception ex)
            {
                CJqbErrorLog.SaveErrorLog(ex.ToString());
            }
        }

        /// <summary>
        /// The chart's document: the document that holds the chart's canvas grid
        /// (gridForCanvansParent, placed in it when the chart opens, Window1.IntradayChartCreate); a blank control,
        /// never shown, when the chart has no document.
        /// </summary>
        internal ContentControl ParentContrledChend(string labelForTuXing)
        {
            FrameworkElement element = gridForCanvansParent.ContainsKey(labelForTuXing) ? gridForCanvansParent[labelForTuXing] : null;
            while (element != null && !(element is AvalonDock.DocumentContent))
            {
                element = element.Parent as FrameworkElement;
            }
            return (ContentControl)element ?? new ContentControl();
        }

        /// <summary>
        /// 重绘画布
        /// </summary>
        private void ObrivexReDrawCanvas( string labelForTuXing )
        {
            try
            {
                // The chart is redrawn through the same steps as a period change
                // (JqbZhouQiTuDrawForDayOne), without changing the period; a label with no open
                // document is skipped.
                AvalonDock.DocumentContent document = ParentContrledChend(labelForTuXing) as AvalonDock.DocumentContent;
                if (document == null)
                {
                    return;
                }
                rowDefStatusEveryChangeddICTBool[labelForTuXing] = true;
                Holders.CreateContextMenuForTuXinOnCanvas.Update(this, labelForTuXing, false);
                Holders.InitZhouQiTu.Draw(this, document, JqbGetLabelFromLabelTuXing(labelForTuXing), labelForTuXing, true);
            }
            catch (Exception ex)
            {
                CJqbErrorLog.SaveErrorLog(ex.ToString());
            }

        }


    }
}
