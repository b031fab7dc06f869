/*
 * Handles the order-send button of the trading window: it checks connection and mode flags,
 * resolves the selected futures variety to a contract code, reads volume, price, direction and
 * offset from the form, and submits orders through JqbCtpInsertOrder. Opening sends one order.
 * Closing walks the account's position list for that contract and splits the volume into a
 * close-today part and a close-yesterday part. Each order sent adds a line to the top of the
 * order-history list, and any exception is reported on the status bar and in the error list.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SolbeTix;
using ZendeVo;
using LorvaRia;
using JqbStrtctForTransNew;
using SelvoLin;
using ObservableClass;


namespace LordaZa
{
    public partial class Window1 : CustomWindow,
        PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback,
        Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback,
        Service3ForQiHuo.IMySubscriptionService3Callback,
        IbLoginSer4.IMySubscriptionServiceCallback
    {

        private void button1_Click_1ForOrderSend(object sender, RoutedEventArgs e)
        {
            try
            {
                // Both trade-link flags must be true before anything is read from the form;
                // otherwise the status bar reports that no trade connection exists.
                if (!jqbCtpTradeLinkBool || !jqbCtpTradeLinkShouDongBool)
                {
                    statusBarLabelForDongTaiZiXun.Content = "信息提示:交易连接尚未建立，无法下单!" + DateTime.Now;
                    return;
                }
                // Only an explicit false stops the order here; a null (indeterminate) checkbox
                // state lets the order continue.
                if (jqbCtpTradeCheckBoxForAuto.IsChecked == false)
                {
                    statusBarLabelForDongTaiZiXun.Content = "警告：您此时已经选中半自动模式，因此不能下单，请退出半自动模式" + DateTime.Now;
                    return;
                }
                if (string.IsNullOrEmpty(jqbComboBoxForPinZhong.Text))
                {
                    statusBarLabelForDongTaiZiXun.Content = "信息提示:未选择期货品种，无法下单!" + DateTime.Now;
                    return;
                }

                // The combo text must be a numeric variety id; non-numeric text makes
                // Convert.ToInt32 throw, which the catch block reports as a failed order.
                int pinZhongId = Convert.ToInt32(jqbComboBoxForPinZhong.Text);
                if (!myLovePingZhongDict.ContainsKey(pinZhongId))
                {
                    statusBarLabelForDongTaiZiXun.Content = "信息提示:在计算您下单的期货品种的合约代码时出现问题，程序退出!" + DateTime.Now;
                    return;
                }
                // The variety id is mapped to the exchange contract code, which identifies the
                // instrument in every order and in the position match below.
                string heyuedaima = LorvaRia.ObrivexGetLabelAndName.GetQihuoJiaoYiCode(pinZhongId);
                var pinZhongHeYueId = heyuedaima; //根据期货品种名字返回期货代码
                // Records the contract code in the shared model list before any order is sent.
                StrListJqbModelByQiHuoPinZhong.ForAdd1(pinZhongHeYueId);

                int vol = Convert.ToInt32(jqbComboBoxForVol.Text);
                double price = Convert.ToDouble(jqbComboBoxForPrice.Text);
                float minstep = 0;
                // The entered price is converted into the contract's measured price and narrowed
                // through float before being stored back as a double; minstep receives the
                // contract's minimum step but is not used further here.
                price = (float)CtpCodeAttr.GetHasMeasureCodePriceFromNotMeasureCode(heyuedaima, price, out minstep);

                // Zero is the fallback when neither radio button is checked; when both are
                // checked, Sell wins because it is tested last.
                CTPDirectionType ctp = 0;
                if (Convert.ToBoolean(jqbRadioButtonForBuy.IsChecked))
                {
                    ctp = CTPDirectionType.Buy;
                }
                if (Convert.ToBoolean(jqbRadioButtonSell.IsChecked))
                {
                    ctp = CTPDirectionType.Sell;
                }
                OffsetFlagType offsetType = 0;
                if (Convert.ToBoolean(jqbRadioButtonOpen.IsChecked))//开仓
                {
                    offsetType = OffsetFlagType.Open;
                }

                // price is passed by ref, so the history line shows whatever value it holds after
                // the order call.
                if (Convert.ToBoolean(jqbRadioButtonOpen.IsChecked)) //开仓
                {
                    JqbCtpInsertOrder(heyuedaima, ref price, ctp, vol, offsetType);
                    statusBarLabelForDongTaiZiXun.Content = "信息提示:您的下单指令本地处理已经正常完成!" + DateTime.Now;

                    //为下单时的历史下单添加信息的历史记录过程   （第一个增加的选项卡控件的添加信息控制措施）
                    jqbListViewForWeiTuoHisInfo.Items.Insert(0,
                        $"N-{jqbComboBoxForPinZhong.Text}/-{pinZhongId}/-合约:{heyuedaima}/-价格:{price}/-手数:{vol}/-方向:{ctp}/-开平:{offsetType}/-日期{DateTime.Now}");
                }

                // Closing uses the current position rows instead of the form's offset value, since
                // CTP needs today's and yesterday's positions closed with different offset flags.
                if (Convert.ToBoolean(jqbRadioButtonForClose.IsChecked))   //平仓
                {
                    foreach (var itemA in jqbGridViewFroZahngHaoCangDanObservColForCtp)
                    {
                        //当前账号持有指定合约
                        if (Convert.ToString(itemA.InstrumentID) == heyuedaima)
                        {
                            // A closing order must take the side opposite to the held position;
                            // when the selected direction does not match, the row is skipped and
                            // no order is sent.
                            switch (itemA.Direction)
                            {
                                case "卖":  //空单，则下单方向设置为买
                                    {
                                        //如果当前要平仓的数量大于目前持仓数目，特殊处理！
                                        if (jqbRadioButtonForBuy.IsChecked == true)
                                        {
                                            // The requested volume is spent on today's open volume
                                            // first, and only the rest on yesterday's position.
                                            // Example: vol 5, OpenVolume 3, YdPosition 4 gives
                                            // temp 3 (CloseToday) and temp2 min(2,4) = 2 (Close).
                                            // With vol 10 the result is 3 and 4, and the remaining
                                            // 3 lots are not sent.
                                            var temp = Math.Min((int)itemA.OpenVolume, vol);
                                            // temp2 is computed before vol is overwritten, so it
                                            // uses the originally requested volume.
                                            var temp2 = Math.Min(vol - temp, (int)itemA.YdPosition);

                                            if (temp > 0)
                                            {
                                                // vol is reassigned so the order and its history
                                                // line carry only this part's volume.
                                                vol = temp;
                                                JqbCtpInsertOrder(heyuedaima, ref price, CTPDirectionType.Buy, vol, OffsetFlagType.CloseToday);

                                                statusBarLabelForDongTaiZiXun.Content = "信息提示:您的下单指令本地处理已经正常完成!" + DateTime.Now;

                                                //为下单时的历史下单添加信息的历史记录过程   （第一个增加的选项卡控件的添加信息控制措施）
                                                jqbListViewForWeiTuoHisInfo.Items.Insert(0,
                                                    $"N-{jqbComboBoxForPinZhong.Text}/-{pinZhongId}/-合约:{heyuedaima}/-价格:{price}/-手数:{vol}/-日期{DateTime.Now}");

                                            }
                                            // Sends the remainder against yesterday's position
                                            // with the plain Close flag.
                                            if (temp2 > 0)
                                            {
                                                vol = temp2;
                                                JqbCtpInsertOrder(heyuedaima, ref price, CTPDirectionType.Buy, vol, OffsetFlagType.Close);

                                                statusBarLabelForDongTaiZiXun.Content = "信息提示:您的下单指令本地处理已经正常完成!" + DateTime.Now;

                                                //为下单时的历史下单添加信息的历史记录过程   （第一个增加的选项卡控件的添加信息控制措施）
                                                jqbListViewForWeiTuoHisInfo.Items.Insert(0,
                                                    $"N-{jqbComboBoxForPinZhong.Text}/-{pinZhongId}/-合约:{heyuedaima}/-价格:{price}/-手数:{vol}/-日期{DateTime.Now}");

                                            }
                                        }
                                    }

                                    break;

                                // Mirror of the short case: a long position is closed by selling,
                                // with the same today-then-yesterday split.
                                case "买":  //多单，则下单方向设置为卖
                                    {
                                        //如果当前要平仓的数量大于目前持仓数目，特殊处理！
                                        if (jqbRadioButtonSell.IsChecked == true)
                                        {
                                            // Same split as the short case: today's open volume is
                                            // used first, then yesterday's position up to the
                                            // remaining volume.
                                            var temp = Math.Min((int)itemA.OpenVolume, vol);
                                            var temp2 = Math.Min(vol - temp, (int)itemA.YdPosition);

                                            if (temp > 0)
                                            {
                                                vol = temp;
                                                // The today part of a long position is closed by a
                                                // Sell with CloseToday.
                                                JqbCtpInsertOrder(heyuedaima, ref price, CTPDirectionType.Sell, vol, OffsetFlagType.CloseToday);

                                                statusBarLabelForDongTaiZiXun.Content = "信息提示:您的下单指令本地处理已经正常完成!" + DateTime.Now;

                                                //为下单时的历史下单添加信息的历史记录过程   （第一个增加的选项卡控件的添加信息控制措施）
                                                jqbListViewForWeiTuoHisInfo.Items.Insert(0,
                                                    $"N-{jqbComboBoxForPinZhong.Text}/-{pinZhongId}/-合约:{heyuedaima}/-价格:{price}/-手数:{vol}/-日期{DateTime.Now}");
                                            }
                                            if (temp2 > 0)
                                            {
                                                vol = temp2;
                                                // The yesterday remainder of a long position is
                                                // closed by a Sell with the plain Close flag.
                                                JqbCtpInsertOrder(heyuedaima, ref price, CTPDirectionType.Sell, vol, OffsetFlagType.Close);

                                                statusBarLabelForDongTaiZiXun.Content = "信息提示:您的下单指令本地处理已经正常完成!" + DateTime.Now;

                                                //为下单时的历史下单添加信息的历史记录过程   （第一个增加的选项卡控件的添加信息控制措施）
                                                jqbListViewForWeiTuoHisInfo.Items.Insert(0,
                                                    $"N-{jqbComboBoxForPinZhong.Text}/-{pinZhongId}/-合约:{heyuedaima}/-价格:{price}/-手数:{vol}/-日期{DateTime.Now}");
                                            }
                                        }
                                    }

                                    break;
                            }

                        }
                    }

                }

            }
            catch (Exception ex)
            {
                // Parsing errors, a missing position field or failures inside the order call all
                // end here, so the handler never throws back into the UI event loop.
                statusBarLabelForDongTaiZiXun.Content = "信息提示:您的下单指令本地处理无法正常完成，请联系客服!" + DateTime.Now;

                // The full exception text, including the stack trace, goes to the error list to
                // aid diagnosis.
                jqbListViewForErrorInfo.Items.Add(ex.ToString());
            }
        }
    }
}
