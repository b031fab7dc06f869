using System;
using System.Collections.Concurrent;
using System.Runtime.Serialization.Json;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Xml;
using System.Windows.Forms.Integration;
using ClientMethodClass;
using GalleRix;
using MyLovePingZhongClass;
using System.Windows.Threading;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Windows.Markup;
using ObrivexQiHuoClass;
using SolbeTix;
using System.Windows.Media.Animation;
using ObservableClass;
using ObrivexOrder;
using LorvaRia;

namespace LordaZa
{
    /// <summary>
    /// Window1.xaml 的交互逻辑
    /// </summary>
    public partial class Window1 :  CustomWindow, 
         PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, 
         Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback,
         IbLoginSer4.IMySubscriptionServiceCallback                 

    {
        #region 处理方法
        
#if OTHER_VERSION
        private void ListViewItemForJiaoYiMoXing_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                //先获取双击的项
                ListViewItem listviewItemChange = (ListViewItem)sender;
                // Items whose ToolTip is an XmlElement are ignored by the double-click; only items
                // without one go on to switch the panel.
                XmlElement xmlTemp = listviewItemChange.ToolTip as XmlElement;
                if (xmlTemp != null)
                {
                    return;
                }
                // The model is read from the list's selected item, not from the clicked item
                // itself, so a double-click relies on selection having moved to that item first.
                ObservableClass.JqbJiaoYiMoXingNameClass obrivexJiaoYiMoXingNameClass = (ObservableClass.JqbJiaoYiMoXingNameClass)listViewForMoXing.SelectedItem;
                string obrivexJiaoYiMoXingName = obrivexJiaoYiMoXingNameClass.MoXingName;
            



                string testLableForNameId = AllRefStaticMethod.QiHuoQiQuanMethod.MoXingHelp.getTabControlNameById(this);
                // Only a focus index above zero leads to a switch; zero or less just stamps the
                // time into the status bar.
                int lastFocusIndex = AllRefStaticMethod.QiHuoQiQuanMethod.MoXingHelp.getUniformQuJianFocusIdexByMoXingName(this, testLableForNameId);
                ContentControl tabItemForCompetitionResult = AllRefStaticMethod.QiHuoQiQuanMethod.MoXingHelp.getCompetitionResultsByMoXingName(this, testLableForNameId);
                if (lastFocusIndex > 0)
                {
                    // A model name missing from the dictionary ends the handler without any status
                    // change.
                    if (jqbJiaoYiMoXingNameAndClassNameDict.ContainsKey(obrivexJiaoYiMoXingName))
                    {
                        if (tabItemForCompetitionResult != null)
                        {
                            //记住某个选项卡，最后获得的焦点是区间几
                            AllRefStaticMethod.obrivexStaticMark.obrivexJiLuQuJianAndTabItemNameDict(testLableForNameId, jqbFocusIndexOfQuJian);

                            #region 把指标面板和行情图标进行变化
                            // The moNiPanFangYanLi model takes its own path: it works from the
                            // template already stored for the focused interval of this label and
                            // always returns before the generic template check below.
                            if (obrivexJiaoYiMoXingName.Equals(AllRefStaticMethod.PragmaHelp.moNiPanFangYanLi))
                            {
                                //先获得区间的点击时候，对应的行label的行情模板名称
                                string tempOfPriceTemplateNameByLabelForTu = rowDefStatueDictOfListHelp[testLableForNameId][jqbFocusIndexOfQuJian];
                                // An empty or null stored template means there is nothing to
                                // switch to, so only the label and interval are reported.
                                if (!string.IsNullOrEmpty(tempOfPriceTemplateNameByLabelForTu))
                                {
                                    if (jqbJiaoYiMoXingNameAndClassNameDict.ContainsKey(tempOfPriceTemplateNameByLabelForTu))
                                    {
                                        if (obrivexJiaoYiMoXingName.Equals(AllRefStaticMethod.PragmaHelp.moNiPanFangYanLi))
                                        {
                                            this.statusBarLabelForDongTaiZiXun.Content = "请稍后：开始执行图形标签" + testLableForNameId + "的点击事要求所在区间=" + jqbFocusIndexOfQuJian + "时候的切换" + "-----"+DateTime.Now;
                                        }
                                    }
                                    else
                                    {
                                        this.statusBarLabelForDongTaiZiXun.Content = "请稍后：开始执行图形标签" + testLableForNameId + "的点击事要求所在区间=" + jqbFocusIndexOfQuJian + "时候的切换" + "-----"+DateTime.Now;
                                    }
                                    // Failures here are logged and swallowed so that the return
                                    // below still happens and the outer handler is never reached
                                    // for them.
                                    try
                                    {
                                        // The switch is called with an empty template name on this
                                        // path.
                                        tempOfPriceTemplateNameByLabelForTu = "";

                                        AllRefStaticMethod.qiHuoZhiBiaoMethod.ChangeZhiBiaoByFocusLastIndex(this, testLableForNameId, tabItemForCompetitionResult, tempOfPriceTemplateNameByLabelForTu);

                                        AllRefStaticMethod.QiHuoQiQuanMethod.LabelHelp.createXmlNodeForTuXingBtn(testLableForNameId);
                                    }
                                    catch (Exception innerException)
                                    {
                                        AllRefStaticMethod.obrivexLogHelp.LogDebugInfoAppend(innerException.ToString());
                                    }


                                    // Returning here keeps this model out of the
                                    // interval-indicator check below, which would index the
                                    // dictionary by the model name.
                                    return;
                                }
                                this.statusBarLabelForDongTaiZiXun.Content = testLableForNameId + "的点击事要求所在区间=" + jqbFocusIndexOfQuJian + "" + DateTime.Now;
                                return;
                            }

                            string tempOfPriceTemplateNameByMoXingName;
                            // The indicator kind for the model decides whether it applies per
                            // interval; only the interval 1 and interval 2 kinds trigger a switch,
                            // and others are left as they are.
                            if ((tempOfPriceTemplateNameByMoXingName = jqbJiaoYiMoXingNameAndClassNameDict[obrivexJiaoYiMoXingName][ObservableClass.JqbJiaoYiMoXingNameClass.obrivexQuJianZhiBiao]) != null)
                            {
                                if (tempOfPriceTemplateNameByMoXingName.Equals(ObservableClass.JqbJiaoYiMoXingNameClass.obrivexQuJian1Zhibiao) || tempOfPriceTemplateNameByMoXingName.Equals(ObservableClass.JqbJiaoYiMoXingNameClass.obrivexQuJian2Zhibiao))
                                {
                                    AllRefStaticMethod.qiHuoZhiBiaoMethod.ChangeZhiBiaoByFocusLastIndex(this, testLableForNameId, tabItemForCompetitionResult, obrivexJiaoYiMoXingName);
                                }

                            }
                            #endregion


                        }
                        else
                        {
                            this.statusBarLabelForDongTaiZiXun.Content = "" + DateTime.Now;
                        }
                    }
                }
                else
                {
                    this.statusBarLabelForDongTaiZiXun.Content = "" + DateTime.Now;
                }

            }
            catch (Exception e1)
            {
                AllRefStaticMethod.obrivexLogHelp.LogDebugInfoAppend(e1.ToString());
            }
        }


#endif

        /// <summary>
        /// A double-click on the model list puts the selected model into the focused range of the
        /// focused chart, as the input box does (JqbZhiBiaoMoXingControl). Items whose ToolTip is an
        /// XmlElement are ignored.
        /// </summary>
        private void ListViewItemForJiaoYiMoXing_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ObservableClass.JqbJiaoYiMoXingNameClass selected = listViewForMoXing.SelectedItem as ObservableClass.JqbJiaoYiMoXingNameClass;
            if (((ListViewItem)sender).ToolTip as XmlElement == null && selected != null)
            {
                JqbZhiBiaoMoXingControl(selected.MoXingName);
            }
        }

        /// <summary>
        /// Stores the label's template for its focused interval, marks the label as changed, and
        /// refreshes its background and chart buttons.
        /// </summary>
#if OTHER_VERSION
        private void ObrivexChangeZhiBiaoByFocusLastIndex(String labelForTuXing, ContentControl tabItem, String moXingName)
        {

            try
            {

                #region 设置最后一个标签的焦点区间和行情标签内容
                // Only the label that the mouse last left gets the model name at its focused
                // interval; any other label has slot 1 cleared instead.
                if (jqblabelForTuXingMouseLeave.Equals(labelForTuXing))
                {
                    rowDefStatueDictOfListHelp[labelForTuXing][jqbFocusIndexOfQuJian] = moXingName;
                }
                else
                {
                    rowDefStatueDictOfListHelp[labelForTuXing][1] = "";
                }

                // Marks this label as changed so its state is recorded as altered.
                rowDefStatusEveryChangeddICTBool[labelForTuXing] = true;
                AllRefStaticMethod.QiHuoQiQuanMethod.LabelHelp.ChangeLableBackgroundForZhiBiao(this, labelForTuXing, false);
                #endregion

                AllRefStaticMethod.QiHuoQiQuanMethod.LabelHelp.createXmlNodeForTuXingBtn(labelForTuXing);

                #region 改变左侧下标面板的标签的按钮图片
                // The focus index is read again after the updates above, so the button images
                // follow the label's current focused interval.
                AllRefStaticMethod.QiHuoQiQuanMethod.LabelHelp.createXmlNodeForTuXingBtn(this,tabItem,AllRefStaticMethod.QiHuoQiQuanMethod.MoXingHelp.getUniformQuJianFocusIdexByMoXingName(this, labelForTuXing),labelForTuXing,true);
                #endregion
            }
            catch (Exception innerInnerException)
            {
                AllRefStaticMethod.obrivexLogHelp.LogDebugInfoAppend(innerInnerException.ToString());
            }
            
        }
#endif
        #endregion
    }
}
