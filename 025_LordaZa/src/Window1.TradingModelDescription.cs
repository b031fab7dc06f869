/*
 * Builds the text that describes a selected trading model in two WPF rich text boxes, as part of
 * the Window1 partial class. The handler clears both boxes and sets the model kind from two radio
 * buttons into the brineDorLeiXing field. It then writes a call string made from the namespace,
 * class and method names, walks the checked input and output check boxes, and lists three option
 * collections held by q_CommonHs. richTextBoxForXiangGuanXingLabel acts as shared scratch text: a
 * case reads it back, parses integer codes from it, clears it and writes the cleaned codes for the
 * next case to read. Any exception along the way is caught once at the end and shown in a message
 * box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.ServiceModel;
using System.ServiceModel.Description;
using Microsoft.Win32;
using MyLovePingZhongClass;
using LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost;
using LordaZa;
using LordaZa.Service3ForZhuanFaSbujectClient;
using System.Windows.Forms.Integration;



namespace LordaZa
{
    /// <summary>  
    /// Window1.xaml 的交互逻辑
    /// </summary>
    public partial class Window1 : CustomWindow,IPublisherServiceCallback, IMySubscriptionService3Callback, LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback, LordaZa.IbLoginSer4.IMySubscriptionServiceCallback
    {
        /// <summary>
        /// 当模型选择变化时触发的事件处理方法。
        /// 该方法根据选定的模型类型生成调用说明，并在界面显示模型的输入参数和输出函数信息。
        /// </summary>
        /// <param name="brineDorNamespaceName">模型所在的DLL文件的命名空间名。</param>
        /// <param name="brineDorClassName">模型所在的DLL文件的类名。</param>
        /// <param name="brineDorMethodName">模型在DLL中的方法名。</param>
        private void ObrivexMoXingCheckChangedEvent(string brineDorNamespaceName, string brineDorClassName, string brineDorMethodName)
        {
            // Every step below runs inside one try block, so a failure at any point stops the rest
            // of the description. Text already appended stays visible in the boxes, and the catch
            // at the end reports the exception.
            try
            {
                // Both boxes are emptied first, so each call rebuilds the description from
                // nothing. The early returns below therefore leave both boxes blank.
                richTextBoxForMoXing.Document.Blocks.Clear();
                // The label box must start empty because the 其他 input case appends to it and then
                // reads back its text as codes. Text left from a previous call would be parsed
                // along with the new markers.
                richTextBoxForXiangGuanXingLabel.Document.Blocks.Clear();
                string modelInfo = "";
                // Set by the cases that handle product codes. After the input loop it decides
                // whether one closing note is added.
                Boolean boolForXuanZhongNet = false;
                // count is reset to 0 before the input loop, the output loop and the last two
                // option lists. Each section therefore numbers its own entries.
                int count = 0;
                // suoyou records whether an option list wrote any line, so the blank separator
                // after a list appears only when that list had entries.
                Boolean suoyou = false;
                // A null IsChecked counts as unchecked through ?? false. Only these two radio
                // buttons decide the model kind. With neither checked, the method shows the format
                // message and stops.
                if ((radioButtonForNetDll.IsChecked ?? false) || (radioButtonForMatlabEng.IsChecked ?? false))
                {
                    // The .NET choice sets the kind that selects the first call-string form in the
                    // switch below.
                    if (radioButtonForNetDll.IsChecked ?? false)
                    {
                        brineDorLeiXing=NamespaceNameObrivexMoXing.wsuoRuanJian;
                    }
                    // This check runs after the .NET one. If both were checked, brineDorLeiXing
                    // would end up as the MATLAB value.
                    if (radioButtonForMatlabEng.IsChecked ?? false)
                    {
                        // The MATLAB choice selects the second call-string form.
                        brineDorLeiXing = NamespaceNameObrivexMoXing.wMatlabEngThirdParty;
                    }
                    
                } 
                else
                {
                    // 模型不符合规范格式
                    MessageBox.Show(NamespaceNameObrivexMoXing.BuFuHeGuiFanGeShi);
                    // Returning here skips the whole description, and the boxes stay empty because
                    // they were cleared above.
                    return;
                }
                // brineDorLeiXing is a field, so its value stays after this call. Any other
                // value returns at the default case with the boxes already cleared.
                switch(brineDorLeiXing)
                {
                    // The .NET form joins the three names with DianFenGeFu. It puts daoRu,
                    // NetTiaoYongFenGeFu and kongGe in front and yinHao after. For example, names
                    // N, C and M give prefix + N + separator + C + separator + M + suffix.
                    case NamespaceNameObrivexMoXing.wsuoRuanJian:
                        {
                            modelInfo = CommonXiaoJianDingYi.daoRu + CommonXiaoJianDingYi.NetTiaoYongFenGeFu + CommonXiaoJianDingYi.kongGe
                             + brineDorNamespaceName + CommonXiaoJianDingYi.DianFenGeFu + brineDorClassName + CommonXiaoJianDingYi.DianFenGeFu +
                             brineDorMethodName + CommonXiaoJianDingYi.yinHao;
                            break;
                        }
                    case NamespaceNameObrivexMoXing.wMatlabEngThirdParty:
                        {
                            // The MATLAB form uses the same three names and separator. It has its
                            // own prefix, MatlabTiaoYongFenGeFu, and closing, kuoHaoYouBanShu, and
                            // adds no kongGe space after the prefix.
                            modelInfo = CommonXiaoJianDingYi.MatlabTiaoYongFenGeFu + brineDorNamespaceName + CommonXiaoJianDingYi.DianFenGeFu +
                                brineDorClassName + CommonXiaoJianDingYi.DianFenGeFu + brineDorMethodName + CommonXiaoJianDingYi.kuoHaoYouBanShu;
                            break;
                            
                        }
                    default:
                        {
                            return;
                        }
                }

                // 添加模型描述到UI
                richTextBoxForMoXing.AppendText("模型信息：" + modelInfo);
                richTextBoxForMoXing.AppendText(Environment.NewLine);
                richTextBoxForMoXing.AppendText(Environment.NewLine);
                
                // count numbers the checked input types in list order, counting only the labels
                // this switch recognises. For example, with three recognised boxes checked, the
                // headings get indices 0, 1 and 2.
                boolForXuanZhongNet = false;
                count = 0;
                // Items are read in list order, so entries in the description follow the list view
                // and not the order of the cases in the switch.
                for (int i = 0; i < listViewForInCheckBoxs.Items.Count; i++)
                {
                    // Every item in this list must be a CheckBox. Any other item type makes the
                    // cast throw, and the catch ends the description here.
                    CheckBox tempCheckBox = (CheckBox)listViewForInCheckBoxs.Items[i];
                    // A checked box with null Content is skipped, because it has no label to
                    // match.
                    if ((tempCheckBox.IsChecked ?? false) && tempCheckBox.Content != null)
                    {
                        // Matching uses the exact Content text. A checked box whose label is not
                        // listed here is skipped and does not advance count.
                        switch (tempCheckBox.Content.ToString())
                        {
                            // 根据不同的选项向UI添加相应的描述性文本
                            case "代码":
                                {
                                    // 添加不同代码的描述并递增计数器
                                    richTextBoxForMoXing.AppendText(strHeadInCheckBoxs[0] + count.ToString() + CommonXiaoJianDingYi.MaoHaoKongGe + CommonXiaoJianDingYi.DaiMaZhouQi);
                                    // The heading shows count as it was before this increment. The
                                    // strHeadInCheckBoxs slot is fixed per label, while the number
                                    // after it depends on how many recognised entries came first.
                                    count++;
                                    break;
                                }
                            // Each case takes its heading from a fixed slot of strHeadInCheckBoxs,
                            // from 0 for 代码 up to 13 for 其他. The array needs at least as many
                            // entries as the highest slot reached, or the index throws and the
                            // catch takes over.
                            case "商品期货":
                                {
                                    richTextBoxForMoXing.AppendText(strHeadInCheckBoxs[1] + count.ToString() + CommonXiaoJianDingYi.MaoHaoKongGe + CommonXiaoJianDingYi.ShangPinQiHuo);
                                    count++;
                                    break;
                                }
                            case "当地期货":
                                {
                                    // 添加不同金融产品的描述并递增计数器
                                    richTextBoxForMoXing.AppendText(strHeadInCheckBoxs[2] + count.ToString() + CommonXiaoJianDingYi.MaoHaoKongGe + CommonXiaoJianDingYi.QiHuoPingPai);
                                    // The text after MaoHaoKongGe is a fixed description constant
                                    // for this label. Only the heading slot and the count value
                                    // differ between the product cases.
                                    count++;
                                    break;
                                }
                            case "基差":
                                {
                                    // 添加不同金融产品的描述并递增计数器
                                    richTextBoxForMoXing.AppendText(strHeadInCheckBoxs[3] + count.ToString() + CommonXiaoJianDingYi.MaoHaoKongGe + CommonXiaoJianDingYi.DiFangJiChaZhouQi);
                                    count++;
                                    break;
                                }
                            case "股票":
                                {
                                    // 添加不同金融产品的描述并递增计数器
                                    richTextBoxForMoXing.AppendText(strHeadInCheckBoxs[4] + count.ToString() + CommonXiaoJianDingYi.MaoHaoKongGe + CommonXiaoJianDingYi.GuPiaoZhouQi);
                                    count++;
                                    break;
                                }
                            case "基金":
                                {
                                    // 添加不同金融产品的描述并递增计数器
                                    richTextBoxForMoXing.AppendText(strHeadInCheckBoxs[5] + count.ToString() + CommonXiaoJianDingYi.MaoHaoKongGe + CommonXiaoJianDingYi.JiJinPingPai);
                                    count++;
                                    break;
                                }
                            case "指数":
                                {
                                    // 添加不同金融产品的描述并递增计数器
                                    richTextBoxForMoXing.AppendText(strHeadInCheckBoxs[6] + count.ToString() + CommonXiaoJianDingYi.MaoHaoKongGe + CommonXiaoJianDingYi.ZhiShuZhouQi);
                                    count++;
                                    break;
                                }
                            case "外汇":
                                {
                                    // 添加不同金融产品的描述并递增计数器
                                    richTextBoxForMoXing.AppendText(strHeadInCheckBoxs[7] + count.ToString() + CommonXiaoJianDingYi.MaoHaoKongGe + CommonXiaoJianDingYi.WaiHuiZhouQi);
                                    count++;
                                    break;
                                }
                            case "债券、贷款、存款":
                                {
                                    // 添加不同金融产品的描述并递增计数器
                                    richTextBoxForMoXing.AppendText(strHeadInCheckBoxs[8] + count.ToString() + CommonXiaoJianDingYi.MaoHaoKongGe + CommonXiaoJianDingYi.ZhaiQuanDaiKuanCunKuanZhouQi);
                                    count++;
                                    break;
                                }
                            // The four model labels from here on use slots 9 to 12. Like the
                            // product labels above, each writes a heading, the index, a
                            // description constant and then advances count.
                            case "价格-借差模型":
                                {
                                    richTextBoxForMoXing.AppendText(strHeadInCheckBoxs[9] + count.ToString() + CommonXiaoJianDingYi.MaoHaoKongGe + CommonXiaoJianDingYi.JiaGeJieChaMoXing);
                                    count++;
                                    break;
                                }
                            case "SPD模型":
                                {
                                    richTextBoxForMoXing.AppendText(strHeadInCheckBoxs[10] + count.ToString() + CommonXiaoJianDingYi.MaoHaoKongGe + CommonXiaoJianDingYi.SPDMoXing);
                                    count++;
                                    break;
                                }
                            case "平坦度模型":
                                {
                                    richTextBoxForMoXing.AppendText(strHeadInCheckBoxs[11] + count.ToString() + CommonXiaoJianDingYi.MaoHaoKongGe + CommonXiaoJianDingYi.PingTanDuMoXing);
                                    count++;
                                    break;
                                }
                            case "价格-借差结合平坦度模型":
                                {
                                    richTextBoxForMoXing.AppendText(strHeadInCheckBoxs[12] + count.ToString() + CommonXiaoJianDingYi.MaoHaoKongGe + CommonXiaoJianDingYi.JiaGeJieChaJieHePingTanDuMoXing);
                                    count++;
                                    break;
                                }
                            case "其他":
                                {
                                    // 其他 is the only input label that also works with the label
                                    // box. It is also the only one that sets boolForXuanZhongNet
                                    // in this loop.
                                    richTextBoxForMoXing.AppendText(strHeadInCheckBoxs[13] + count.ToString() + CommonXiaoJianDingYi.MaoHaoKongGe + CommonXiaoJianDingYi.QiTaXinXiZhouQi);
                                    boolForXuanZhongNet = true;
                                    // Two markers are appended here before the box text (its
                                    // first paragraph, as the box's other readers take it) is
                                    // read back and split on '/'.
                                    richTextBoxForXiangGuanXingLabel.AppendText(CommonXiaoJianDingYi.XingLeiQi + CommonXiaoJianDingYi.periodForHuan15+CommonXiaoJianDingYi.zhuYinFenGeFu);
                                    // periodForDay14 is a member of this window, not a shared
                                    // constant. The closing note after this loop uses it as well.
                                    richTextBoxForXiangGuanXingLabel.AppendText(CommonXiaoJianDingYi.XingLeiQi + periodForDay14 + CommonXiaoJianDingYi.zhuYinFenGeFu);
                                    // The two ZendeVo helpers return the text that is split next.
                                    // Each '/'-separated piece of it must be a plain integer, or
                                    // int.Parse throws and the catch at the end reports the error.
                                    string tempXiangGuanXingLabelText = ZendeVo.ZendeVoMethod.GetGridFirstTextInRichTextBox(ZendeVo.ZendeVoMethod.GetRichTextBoxAndBeginOnePara(richTextBoxForXiangGuanXingLabel));
                                    char[] tempSpliter = new char[] { '/' };
                                    // RemoveEmptyEntries drops the empty pieces that come from
                                    // leading, trailing or doubled separators, so they never reach
                                    // int.Parse.
                                    string[] tempXiangGuanXingLabelTextArray = tempXiangGuanXingLabelText.Split(
                                        tempSpliter,
                                        StringSplitOptions.RemoveEmptyEntries);
                                    // Codes are kept in the order first seen, and zero, negatives
                                    // and repeats are dropped. For example, pieces 5, 3, 5 and 0
                                    // leave the list as 5 and 3.
                                    List<int> tempXiangGuanXingLabelTextArray1 = new List<int>();
                                    for (int k = 0; k < tempXiangGuanXingLabelTextArray.Count(); k++)
                                    {
                                        // A piece outside the int range throws OverflowException,
                                        // which ends the description in the catch like a format
                                        // error.
                                        int tempKaiShiYinZi = int.Parse(tempXiangGuanXingLabelTextArray[k]);
                                        if (tempKaiShiYinZi > 0 && (!tempXiangGuanXingLabelTextArray1.Contains(tempKaiShiYinZi)))
                                        {
                                            tempXiangGuanXingLabelTextArray1.Add(tempKaiShiYinZi);
                                        }
                                    }
                                    // The box is emptied so it ends up holding only the cleaned
                                    // codes. The output cases read this rewritten text later.
                                    richTextBoxForXiangGuanXingLabel.Document.Blocks.Clear();
                                    richTextBoxForXiangGuanXingLabel.Document.Blocks.Clear();
                                    // With at least one code, each code and the tabe separator go
                                    // to both boxes in the same order. The label box then mirrors
                                    // the code list in the description.
                                    if (tempXiangGuanXingLabelTextArray1.Count>0)
                                    {
                                        // 提取并分析模型所遵循的产品代码（如果有）
                                        richTextBoxForMoXing.AppendText(CommonXiaoJianDingYi.pingZhongDaiMa);
                                        foreach (Int32 temp in tempXiangGuanXingLabelTextArray1)
                                        {
                                            richTextBoxForXiangGuanXingLabel.AppendText(temp.ToString() + CommonXiaoJianDingYi.tabe);
                                            richTextBoxForMoXing.AppendText(temp.ToString() + CommonXiaoJianDingYi.tabe);
                                        }
                                        // After the codes, BingGouXuanDingYiCount1 closes the line
                                        // in the description box.
                                        richTextBoxForMoXing.AppendText(CommonXiaoJianDingYi.BingGouXuanDingYiCount1);
                                        // The label box also receives BingGouXuanDingYiCount1
                                        // after the codes. Whatever this case leaves in the box is
                                        // exactly what the output cases split and parse later.
                                        richTextBoxForXiangGuanXingLabel.AppendText(CommonXiaoJianDingYi.BingGouXuanDingYiCount1);
                                    }
                                    else
                                    {
                                        // 添加相应的提示文本
                                        richTextBoxForMoXing.AppendText(CommonXiaoJianDingYi.MaoHaoKongGe + CommonXiaoJianDingYi.xiedanpingZhongBuShiZiDingYi);
                                        // The prompt embeds the current count, so it shows the
                                        // index this entry was given above.
                                        richTextBoxForMoXing.AppendText((CommonXiaoJianDingYi.XuYaoShuRu1 + count.ToString() + CommonXiaoJianDingYi.MaoHaoKongGe + CommonXiaoJianDingYi.gongxuanzeyigezhongguoqiguanglei1 + CommonXiaoJianDingYi.XuYaoShuRu2) + CommonXiaoJianDingYi.kuohao3 + CommonXiaoJianDingYi.danxuan + CommonXiaoJianDingYi.buHeFaTiShi);
                                    }
                                    // The entry closes with YouManZuShuRuFuHeShuChu followed by
                                    // the same QiTaXinXiZhouQi text used in its heading.
                                    richTextBoxForMoXing.AppendText(CommonXiaoJianDingYi.YouManZuShuRuFuHeShuChu + CommonXiaoJianDingYi.QiTaXinXiZhouQi);
                                    // The line break keeps the next input heading on a new line.
                                    richTextBoxForMoXing.AppendText(Environment.NewLine);
                                    // count is incremented only after the prompt, so the prompt
                                    // and the heading use the same index.
                                    count++;
                                    break;
                                }
                        }
                    }
                }
                // A blank line separates the input section from the rest, even when no input box
                // was checked.
                richTextBoxForMoXing.AppendText(Environment.NewLine);
                // 如果选择了特定输入类型，则追加提示文本到UI
                if (boolForXuanZhongNet)
                {
                    // Only the input loop has run so far, so this note appears only when its 其他
                    // case was reached. It is written once, however many times the flag was set.
                    richTextBoxForMoXing.AppendText(CommonXiaoJianDingYi.XingLeiQi + periodForDay14 + CommonXiaoJianDingYi.zhuYinYongYuBiaoShiXingLeiBeiAn);
                }
                //添加模型的输入文本到UI
                richTextBoxForMoXing.AppendText(Environment.NewLine);
                // A fixed heading introduces the output section, which starts on a fresh line.
                richTextBoxForMoXing.AppendText(CommonXiaoJianDingYi.MoxingDeShuRuWenBen);
                richTextBoxForMoXing.AppendText(Environment.NewLine);
                // 遍历并添加所有输出函数的选项文本到UI
                count = 0;
                // This loop uses the same traversal rules as the input loop: list order, CheckBox
                // items only, unchecked or unlabeled boxes skipped, and unmatched labels ignored
                // without advancing count.
                for (int j = 0; j < listViewForOutCheckBoxs.Items.Count; j++)
                {
                    CheckBox tempCheckBox = (CheckBox)listViewForOutCheckBoxs.Items[j];
                    if ((tempCheckBox.IsChecked ?? false) && tempCheckBox.Content != null)
                    {
                        // The first six price and volume labels append fixed text and do not use
                        // count in that text. They still advance count, so later headings are
                        // numbered after them.
                        switch (tempCheckBox.Content.ToString())
                        {
                            // 根据不同的选项向UI添加相应的描述性文本
                            case "买入价":
                                {
                                    // For example, with 买入价, 卖出价 and 指导价 checked in that order,
                                    // the first two append their fixed text and move count to 2,
                                    // so the 指导价 heading shows 2.
                                    richTextBoxForMoXing.AppendText(CommonXiaoJianDingYi.MairuJiaBiZhi);
                                    count++;
                                    break;
                                }
                            case "卖出价":
                                {
                                    richTextBoxForMoXing.AppendText(CommonXiaoJianDingYi.MaichuJiaBiZhi);
                                    count++;
                                    break;
                                }
                            case "买入量":
                                {
                                    richTextBoxForMoXing.AppendText(CommonXiaoJianDingYi.MairuLiangBiZhi);
                                    count++;
                                    break;
                                }
                            case "卖出量":
                                {
                                    richTextBoxForMoXing.AppendText(CommonXiaoJianDingYi.MaichuLiangBiZhi);
                                    count++;
                                    break;
                                }
                            case "成交价":
                                {
                                    // Like the other fixed-text cases, this one writes no index
                                    // and leaves the label box untouched.
                                    richTextBoxForMoXing.AppendText(CommonXiaoJianDingYi.ChengjiaoJiaBiZhi);
                                    count++;
                                    break;
                                }
                            case "成交量":
                                {
                                    richTextBoxForMoXing.AppendText(CommonXiaoJianDingYi.ChengjiaoLiangBiZhi);
                                    count++;
                                    break;
                                }
                            case "指导价":
                                {
                                    // This heading uses slot 6 of strHeadOutCheckBoxs, and so do
                                    // the three cases after it. The array therefore needs at least
                                    // seven entries once any of them is reached.
                                    richTextBoxForMoXing.AppendText(strHeadOutCheckBoxs[6] + count.ToString() + CommonXiaoJianDingYi.MaoHaoKongGe + CommonXiaoJianDingYi.ZhiDaoJiaZhouQi);
                                    boolForXuanZhongNet = true;
                                    // This reads the label box as it stands after the input loop
                                    // and any earlier output case. Each such case clears the box
                                    // and rewrites it with tabs between the codes, so tabs split
                                    // it as well as '/'.
                                    string tempXiangGuanXingLabelText = ZendeVo.ZendeVoMethod.GetGridFirstTextInRichTextBox(ZendeVo.ZendeVoMethod.GetRichTextBoxAndBeginOnePara(richTextBoxForXiangGuanXingLabel));
                                    // For example, a box holding 7, tab, 4, tab from an earlier
                                    // case splits into 7 and 4, and both pass the positive and
                                    // first-seen checks.
                                    char[] tempSpliter = new char[] { '/', '\t' };
                                    string[] tempXiangGuanXingLabelTextArray =
                                        tempXiangGuanXingLabelText.Split(tempSpliter,
                                        StringSplitOptions.RemoveEmptyEntries);
                                    List<int> tempXiangGuanXingLabelTextArray1 = new List<int>();
                                    for (int k = 0; k < tempXiangGuanXingLabelTextArray.Count(); k++)
                                    {
                                        // As in the input case, a piece that is not an integer
                                        // throws here, and the catch ends the description.
                                        int tempKaiShiYinZi = int.Parse(tempXiangGuanXingLabelTextArray[k]);
                                        if (tempKaiShiYinZi > 0 && (!tempXiangGuanXingLabelTextArray1.Contains(tempKaiShiYinZi)))
                                        {
                                            tempXiangGuanXingLabelTextArray1.Add(tempKaiShiYinZi);
                                        }
                                    }
                                    // The box is cleared before the codes are written back, so
                                    // this case leaves only its deduplicated codes for the next
                                    // case that reads the box.
                                    richTextBoxForXiangGuanXingLabel.Document.Blocks.Clear();
                                    // With no positive code, the prompt branch runs instead and
                                    // the box stays empty for later cases. The prompt embeds
                                    // count, the same index this entry's heading showed.
                                    if (tempXiangGuanXingLabelTextArray1.Count > 0)
                                    {
                                        // 提取并分析模型所遵循的产品代码（如果有）
                                        richTextBoxForMoXing.AppendText(CommonXiaoJianDingYi.pingZhongDaiMa);
                                        foreach (Int32 temp in tempXiangGuanXingLabelTextArray1)
                                        {
                                            // Here the codes are separated with
                                            // strDaiMazhiShaoBiao, the same tab as in the input
                                            // case.
                                            richTextBoxForXiangGuanXingLabel.AppendText(temp.ToString() + NamespaceNameObrivexMoXing.strDaiMazhiShaoBiao);
                                            // Each code goes to both boxes with
                                            // strDaiMazhiShaoBiao after it, in first-seen order.
                                            richTextBoxForMoXing.AppendText(temp.ToString() + NamespaceNameObrivexMoXing.strDaiMazhiShaoBiao);
                                        }
                                        // Unlike the 其他 input case, only the description box
                                        // receives strBingGouXuanDingYiCount1 here. The label box
                                        // keeps just the codes and their separators.
                                        richTextBoxForMoXing.AppendText(NamespaceNameObrivexMoXing.strBingGouXuanDingYiCount1);
                                    }
                                    else
                                    {
                                        // 添加相应的提示文本
                                        richTextBoxForMoXing.AppendText(NamespaceNameObrivexMoXing.strMaoHaoKongGe + NamespaceNameObrivexMoXing.strxiedanpingZhongBuShiZiDingYi);
                                        // The prompt is put together from
                                        // NamespaceNameObrivexMoXing strings, with count inserted
                                        // after strXuYaoShuRu1.
                                        richTextBoxForMoXing.AppendText((NamespaceNameObrivexMoXing.strXuYaoShuRu1 + count.ToString() + NamespaceNameObrivexMoXing.strMaoHaoKongGe + NamespaceNameObrivexMoXing.strgongxuanzeyigezhongguoqiguanglei1 + NamespaceNameObrivexMoXing.strXuYaoShuRu2) + NamespaceNameObrivexMoXing.strkuohao3 + NamespaceNameObrivexMoXing.strdanxuan + NamespaceNameObrivexMoXing.strbuHeFaTiShi);

                                    }
                                    // The entry closes with the ZhiDaoJiaZhouQi text, and the line
                                    // break and count++ then prepare the next heading.
                                    richTextBoxForMoXing.AppendText(CommonXiaoJianDingYi.YouManZuShuRuFuHeShuChu + CommonXiaoJianDingYi.ZhiDaoJiaZhouQi);
                                    richTextBoxForMoXing.AppendText(Environment.NewLine);
                                    count++;
                                    break;
                                }
                            // V2资金头寸 repeats the 指导价 steps, including the same heading slot and
                            // heading text.
                            case "V2资金头寸":
                                {
                                    // The heading index is count as left by earlier output
                                    // entries, including the fixed-text ones that advanced it.
                                    richTextBoxForMoXing.AppendText(strHeadOutCheckBoxs[6] + count.ToString() + CommonXiaoJianDingYi.MaoHaoKongGe + CommonXiaoJianDingYi.ZhiDaoJiaZhouQi);
                                    boolForXuanZhongNet = true;
                                    // The text read here may come from a 指导价 entry earlier in the
                                    // list, since that case rewrites the box with its cleaned
                                    // codes.
                                    string tempXiangGuanXingLabelText = ZendeVo.ZendeVoMethod.GetGridFirstTextInRichTextBox(ZendeVo.ZendeVoMethod.GetRichTextBoxAndBeginOnePara(richTextBoxForXiangGuanXingLabel));
                                    char[] tempSpliter = new char[] { '/', '\t' };
                                    string[] tempXiangGuanXingLabelTextArray =
                                        tempXiangGuanXingLabelText.Split(tempSpliter,
                                        StringSplitOptions.RemoveEmptyEntries);
                                    List<int> tempXiangGuanXingLabelTextArray1 = new List<int>();
                                    for (int k = 0; k < tempXiangGuanXingLabelTextArray.Count(); k++)
                                    {
                                        int tempKaiShiYinZi = int.Parse(tempXiangGuanXingLabelTextArray[k]);
                                        if (tempKaiShiYinZi > 0 && (!tempXiangGuanXingLabelTextArray1.Contains(tempKaiShiYinZi)))
                                        {
                                            tempXiangGuanXingLabelTextArray1.Add(tempKaiShiYinZi);
                                        }
                                    }
                                    richTextBoxForXiangGuanXingLabel.Document.Blocks.Clear();
                                    if (tempXiangGuanXingLabelTextArray1.Count > 0)
                                    {
                                        // 提取并分析模型所遵循的产品代码（如果有）
                                        richTextBoxForMoXing.AppendText(CommonXiaoJianDingYi.pingZhongDaiMa);
                                        foreach (Int32 temp in tempXiangGuanXingLabelTextArray1)
                                        {
                                            richTextBoxForXiangGuanXingLabel.AppendText(temp.ToString() + NamespaceNameObrivexMoXing.strDaiMazhiShaoBiao);
                                            richTextBoxForMoXing.AppendText(temp.ToString() + NamespaceNameObrivexMoXing.strDaiMazhiShaoBiao);
                                        }
                                        richTextBoxForMoXing.AppendText(NamespaceNameObrivexMoXing.strBingGouXuanDingYiCount1);
                                    }
                                    else
                                    {
                                        // 添加相应的提示文本
                                        richTextBoxForMoXing.AppendText(NamespaceNameObrivexMoXing.strMaoHaoKongGe + NamespaceNameObrivexMoXing.strxiedanpingZhongBuShiZiDingYi);
                                        richTextBoxForMoXing.AppendText((NamespaceNameObrivexMoXing.strXuYaoShuRu1 + count.ToString() + NamespaceNameObrivexMoXing.strMaoHaoKongGe + NamespaceNameObrivexMoXing.strgongxuanzeyigezhongguoqiguanglei1 + NamespaceNameObrivexMoXing.strXuYaoShuRu2) + NamespaceNameObrivexMoXing.strkuohao3 + NamespaceNameObrivexMoXing.strdanxuan + NamespaceNameObrivexMoXing.strbuHeFaTiShi);
                                    }
                                    // The closing line differs from 指导价: it uses
                                    // strYouManZuShuRuFuHeShuChu and ends with strV2ZiJinTouCun.
                                    richTextBoxForMoXing.AppendText(NamespaceNameObrivexMoXing.strYouManZuShuRuFuHeShuChu + NamespaceNameObrivexMoXing.strV2ZiJinTouCun);
                                    richTextBoxForMoXing.AppendText(Environment.NewLine);
                                    // count advances after the closing line, so the next output
                                    // heading gets the following index.
                                    count++;
                                    break;
                                }
                            // V1资金头寸 runs the same read, parse and rewrite steps as 指导价, up to the
                            // closing line.
                            case "V1资金头寸":
                                {
                                    richTextBoxForMoXing.AppendText(strHeadOutCheckBoxs[6] + count.ToString() + CommonXiaoJianDingYi.MaoHaoKongGe + CommonXiaoJianDingYi.ZhiDaoJiaZhouQi);
                                    boolForXuanZhongNet = true;
                                    string tempXiangGuanXingLabelText = ZendeVo.ZendeVoMethod.GetGridFirstTextInRichTextBox(ZendeVo.ZendeVoMethod.GetRichTextBoxAndBeginOnePara(richTextBoxForXiangGuanXingLabel));
                                    char[] tempSpliter = new char[] { '/', '\t' };
                                    string[] tempXiangGuanXingLabelTextArray =
                                        tempXiangGuanXingLabelText.Split(tempSpliter,
                                        StringSplitOptions.RemoveEmptyEntries);
                                    List<int> tempXiangGuanXingLabelTextArray1 = new List<int>();
                                    for (int k = 0; k < tempXiangGuanXingLabelTextArray.Count(); k++)
                                    {
                                        int tempKaiShiYinZi = int.Parse(tempXiangGuanXingLabelTextArray[k]);
                                        if (tempKaiShiYinZi > 0 && (!tempXiangGuanXingLabelTextArray1.Contains(tempKaiShiYinZi)))
                                        {
                                            tempXiangGuanXingLabelTextArray1.Add(tempKaiShiYinZi);
                                        }
                                    }
                                    // As in the other cases, the box is rewritten with only this
                                    // case's cleaned codes or left empty.
                                    richTextBoxForXiangGuanXingLabel.Document.Blocks.Clear();
                                    if (tempXiangGuanXingLabelTextArray1.Count > 0)
                                    {
                                        // 提取并分析模型所遵循的产品代码（如果有）
                                        richTextBoxForMoXing.AppendText(CommonXiaoJianDingYi.pingZhongDaiMa);
                                        foreach (Int32 temp in tempXiangGuanXingLabelTextArray1)
                                        {
                                            richTextBoxForXiangGuanXingLabel.AppendText(temp.ToString() + NamespaceNameObrivexMoXing.strDaiMazhiShaoBiao);
                                            richTextBoxForMoXing.AppendText(temp.ToString() + NamespaceNameObrivexMoXing.strDaiMazhiShaoBiao);
                                        }
                                        richTextBoxForMoXing.AppendText(NamespaceNameObrivexMoXing.strBingGouXuanDingYiCount1);
                                    }
                                    else
                                    {
                                        // 添加相应的提示文本
                                        richTextBoxForMoXing.AppendText(NamespaceNameObrivexMoXing.strMaoHaoKongGe + NamespaceNameObrivexMoXing.strxiedanpingZhongBuShiZiDingYi);
                                        richTextBoxForMoXing.AppendText((NamespaceNameObrivexMoXing.strXuYaoShuRu1 + count.ToString() + NamespaceNameObrivexMoXing.strMaoHaoKongGe + NamespaceNameObrivexMoXing.strgongxuanzeyigezhongguoqiguanglei1 + NamespaceNameObrivexMoXing.strXuYaoShuRu2) + NamespaceNameObrivexMoXing.strkuohao3 + NamespaceNameObrivexMoXing.strdanxuan + NamespaceNameObrivexMoXing.strbuHeFaTiShi);
                                    }
                                    // The closing text matches 指导价. What follows decides whether a
                                    // line break and a new index come next.
                                    richTextBoxForMoXing.AppendText(CommonXiaoJianDingYi.YouManZuShuRuFuHeShuChu + CommonXiaoJianDingYi.ZhiDaoJiaZhouQi);
                                    // A line break is added, and count advanced, only when count
                                    // modulo fourxingChuLiCount is 3. Otherwise this case leaves
                                    // count unchanged, so the next entry reuses the same index.
                                    if (count % CommonXiaoJianDingYi.fourxingChuLiCount == 3)
                                    {
                                        richTextBoxForMoXing.AppendText(Environment.NewLine);
                                        count++;
                                    }
                                    break;
                                }
                            // 持仓金额 repeats the 指导价 steps exactly, including its closing text, line
                            // break and count++.
                            case "持仓金额":
                                {
                                    richTextBoxForMoXing.AppendText(strHeadOutCheckBoxs[6] + count.ToString() + CommonXiaoJianDingYi.MaoHaoKongGe + CommonXiaoJianDingYi.ZhiDaoJiaZhouQi);
                                    boolForXuanZhongNet = true;
                                    // By this point the box may hold codes written by any earlier
                                    // output case in the list, or be empty if none found a code.
                                    string tempXiangGuanXingLabelText = ZendeVo.ZendeVoMethod.GetGridFirstTextInRichTextBox(ZendeVo.ZendeVoMethod.GetRichTextBoxAndBeginOnePara(richTextBoxForXiangGuanXingLabel));
                                    char[] tempSpliter = new char[] { '/', '\t' };
                                    string[] tempXiangGuanXingLabelTextArray =
                                        tempXiangGuanXingLabelText.Split(tempSpliter,
                                        StringSplitOptions.RemoveEmptyEntries);
                                    List<int> tempXiangGuanXingLabelTextArray1 = new List<int>();
                                    for (int k = 0; k < tempXiangGuanXingLabelTextArray.Count(); k++)
                                    {
                                        int tempKaiShiYinZi = int.Parse(tempXiangGuanXingLabelTextArray[k]);
                                        if (tempKaiShiYinZi > 0 && (!tempXiangGuanXingLabelTextArray1.Contains(tempKaiShiYinZi)))
                                        {
                                            tempXiangGuanXingLabelTextArray1.Add(tempKaiShiYinZi);
                                        }
                                    }
                                    // Clearing here again leaves the box with only what this case
                                    // writes back.
                                    richTextBoxForXiangGuanXingLabel.Document.Blocks.Clear();
                                    if (tempXiangGuanXingLabelTextArray1.Count > 0)
                                    {
                                        // 提取并分析模型所遵循的产品代码（如果有）
                                        richTextBoxForMoXing.AppendText(CommonXiaoJianDingYi.pingZhongDaiMa);
                                        foreach (Int32 temp in tempXiangGuanXingLabelTextArray1)
                                        {
                                            richTextBoxForXiangGuanXingLabel.AppendText(temp.ToString() + NamespaceNameObrivexMoXing.strDaiMazhiShaoBiao);
                                            richTextBoxForMoXing.AppendText(temp.ToString() + NamespaceNameObrivexMoXing.strDaiMazhiShaoBiao);
                                        }
                                        richTextBoxForMoXing.AppendText(NamespaceNameObrivexMoXing.strBingGouXuanDingYiCount1);
                                    }
                                    else
                                    {
                                        // 添加相应的提示文本
                                        richTextBoxForMoXing.AppendText(NamespaceNameObrivexMoXing.strMaoHaoKongGe + NamespaceNameObrivexMoXing.strxiedanpingZhongBuShiZiDingYi);
                                        richTextBoxForMoXing.AppendText((NamespaceNameObrivexMoXing.strXuYaoShuRu1 + count.ToString() + NamespaceNameObrivexMoXing.strMaoHaoKongGe + NamespaceNameObrivexMoXing.strgongxuanzeyigezhongguoqiguanglei1 + NamespaceNameObrivexMoXing.strXuYaoShuRu2) + NamespaceNameObrivexMoXing.strkuohao3 + NamespaceNameObrivexMoXing.strdanxuan + NamespaceNameObrivexMoXing.strbuHeFaTiShi);
                                    }
                                    richTextBoxForMoXing.AppendText(CommonXiaoJianDingYi.YouManZuShuRuFuHeShuChu + CommonXiaoJianDingYi.ZhiDaoJiaZhouQi);
                                    richTextBoxForMoXing.AppendText(Environment.NewLine);
                                    // After this increment, any later matching entry gets the next
                                    // index.
                                    count++;
                                    break;
                                }
                        }
                    }
                }
                // Three option lists from q_CommonHs are written next, one entry per line as
                // attributeName, maoHaoKONGGE, attributeTxt. suoyou is reset before each list, so
                // each trailing blank line depends only on its own list.
                suoyou= false;
                // This first list has no grouping: entries follow each other with no extra blank
                // lines.
                foreach (QuanJuJiHeOptionModel optionModel in q_CommonHs.obrivexAllDaiMaOptionModels)
                {
                    richTextBoxForMoXing.AppendText(optionModel.attributeName + CommonXiaoJianDingYi.maoHaoKONGGE + optionModel.attributeTxt);
                    richTextBoxForMoXing.AppendText(Environment.NewLine);
                    suoyou=true;
                }
                if(suoyou)
                {
                    // An empty list adds nothing here, not even the separator line.
                    richTextBoxForMoXing.AppendText(Environment.NewLine);
                }
                suoyou = false;
                // count is reused here as a position counter inside this option set.
                count = 0;
                // count is incremented before the check, so it holds the 1-based position of the
                // entry just written.
                foreach (QuanJuJiHeOptionModel optionModel in q_CommonHs.obrivexAllZhiDaoJiaOptionModels)
                {
                    richTextBoxForMoXing.AppendText(optionModel.attributeName + CommonXiaoJianDingYi.maoHaoKONGGE + optionModel.attributeTxt);
                    richTextBoxForMoXing.AppendText(Environment.NewLine);
                    suoyou = true;
                    count++;
                    // An extra blank line follows entries 9, 23, 37 and so on, every 14 entries
                    // starting at the 9th. A list with eight or fewer entries never gets one.
                    if (count % 14==9)
                    {
                        richTextBoxForMoXing.AppendText( Environment.NewLine);
                    }
                }
                if (suoyou)
                {
                    // The closing blank line is added only when the list wrote at least one entry.
                    richTextBoxForMoXing.AppendText(Environment.NewLine);
                }
                suoyou = false;
                // The book list restarts its position count at 0, so its grouping does not depend
                // on the list before it.
                count = 0;
                foreach (QuanJuJiHeOptionModel optionModel in q_CommonHs.bookOptionModels)
                {
                    richTextBoxForMoXing.AppendText(optionModel.attributeName + CommonXiaoJianDingYi.maoHaoKONGGE + optionModel.attributeTxt);
                    richTextBoxForMoXing.AppendText(Environment.NewLine);
                    suoyou = true;
                    count++;
                    // This list follows the same scheme with remainder 11, so extra blank lines
                    // come after entries 11, 25, 39 and so on.
                    if (count % 14 == 11)
                    {
                        richTextBoxForMoXing.AppendText(Environment.NewLine);
                    }
                }
                if (suoyou)
                {
                    // As with the other lists, an empty book list adds no separator.
                    richTextBoxForMoXing.AppendText(Environment.NewLine);
                }

            }
            catch (Exception str)
            {
                // The message shows strMoXingLogCuoWu followed by the exception's ToString text,
                // which includes its type, message and stack trace. The exception is not rethrown,
                // so the caller carries on, and the boxes keep whatever was appended before the
                // failure.
                MessageBox.Show(NamespaceNameObrivexMoXing.strMoXingLogCuoWu + str.ToString());
            }
        }
        
    }
}
