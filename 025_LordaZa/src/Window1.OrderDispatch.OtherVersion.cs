/*
 * Routes a batch of order records to one of two trading paths by each record's principal code, and
 * logs each step to the window's history and error list views. JqbOrderRecingData walks the list
 * in order. Codes 3080 and 3502 go through the TwsIb object: 3080 places an order through
 * JqbPlaceOrder, and 3502 cancels one. Codes 3041 and 3023 go to the CTP placement methods. Each
 * path first checks window-level connection flags, and a failed check stops the rest of the batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Microsoft.Win32;
using System.ServiceModel;
using SolbeTix;


using System.Windows.Forms;
using TWSLib;







namespace LordaZa
{
    public partial class Window1 : LordaZa.CustomWindow, LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback, LordaZa.IbLoginSer4.IMySubscriptionServiceCallback
    {
        /// <summary>
        /// Records are handled strictly in list order, so any early return leaves every later
        /// record unprocessed. The label is only used as the fallback IB order id.
        /// </summary>
        private void JqbOrderRecingData(int label,List<ObrivexOrderClass> jqbOrderList,string sender)
        {
            try
            {
                //界面显示
                if (jqbOrderList.Count()>0)
                {


                    // Entries are inserted at index 0, so the newest line appears first.
                    this.jqbListViewForWeiTuoHisInfo.Items.Insert(0, "==日期" + DateTime.Now.ToString() + "取消完成数量完成  " + jqbOrderList.Count.ToString());
                   
                }
                else
                {
                    return;
                }



                 for (int i = 0; i < jqbOrderList.Count(); i++)
                 {

                     if (jqbOrderList[i].principal == "3080" || jqbOrderList[i].principal == "3502")
                     {
                         // If the IB subscription flag is off, the method abandons the whole
                         // remaining batch, not just this record.
                         if (subIbBool == false)
                         {
                             this.jqbListViewForErrorInfo.Items.Insert(0, "baoun系统返回指令作废，原因不明  当时时间次序：=" + DateTime.Now.ToString());
                             this.statusBarLabelForDongTaiZiXun.Content = "baoun系统返回指令作废，原因不明  当时时间次序：=" + DateTime.Now.ToString();
                             return;


                         }
                         IOrder iOrderIb = this.TwsIb.createOrder();

                         if (jqbOrderList[i].principal != null) 
                         {
                             if (jqbOrderList[i].principal == "3080")
                             {
                                 JqbPlaceOrder(label, jqbOrderList, i, iOrderIb);

                             }
                             else if (jqbOrderList[i].principal == "3502")
                             {
                                 // The cancel passes the record's symbol as its identifier.
                                 this.TwsIb.cancelOrder(jqbOrderList[i].symbol);

                                 this.jqbListViewForWeiTuoHisInfo.Items.Insert(0,
                                         DateTime.Now.ToString() + "==当时时间次序==股票代码：=" + jqbOrderList[i].symbol.ToString());

                             }


                         }


                     }
                     if (jqbOrderList[i].principal == "3041" || jqbOrderList[i].principal == "3023")
                     {

                         // Both CTP link flags must be true. The empty branch just lets processing
                         // continue.
                         if (jqbCtpTradeLinkBool == true && jqbCtpTradeLinkShouDongBool == true)
                         {

                         }
                         else
                         {
                             this.jqbListViewForErrorInfo.Items.Insert(0, "CTP系统返回指令作废，原因不明  当时时间次序：=" + DateTime.Now.ToString());
                             this.statusBarLabelForDongTaiZiXun.Content = "CTP系统返回指令作废，原因不明  当时时间次序：=" + DateTime.Now.ToString();
                             return;

                         }






                         // A null (indeterminate) IsChecked is not equal to false, so only an
                         // explicit unchecked state stops the batch. That stop is shown on the
                         // status bar but not in the error list.
                         if (jqbCtpTradeCheckBoxForAuto.IsChecked == false)
                         {
                             //自动开平单关闭
                             this.statusBarLabelForDongTaiZiXun.Content = "CTP=自动开平单==未执行  当时时间次序：=" + DateTime.Now.ToString();

                             return;
                         }
                


                         if (jqbOrderList[i].principal != null)
                         {
                             if (jqbOrderList[i].principal == "3041")
                             {
                                 JqbPlaceOrderCtp(label, jqbOrderList, i);
                             }
                             else if (jqbOrderList[i].principal == "3023")
                             {
                                 JqbPlaceOrderCtpRongShuangPing(label, jqbOrderList, i);

                             }

                         }

                     }
                     // Null or empty codes are logged with their zero-based index and the loop
                     // continues. Codes that match neither path are skipped without any message.
                     if (string.IsNullOrEmpty(jqbOrderList[i].principal))
                     {
                         this.jqbListViewForErrorInfo.Items.Insert(0, "指令代码为空，序号=" + i.ToString() + "==时间" + DateTime.Now.ToString());
                     }
                 }



            }
            catch (Exception e)
            {
                // An exception ends the batch at the failing record, and records before it have
                // already been sent.
                this.jqbListViewForErrorInfo.Items.Insert(0, e.ToString());
            }

        }

        /// <summary>
        /// JqbHandleIBOrderType must run before placeOrderEx, because the log line afterwards reads
        /// the order's action, quantity, order type and limit price.
        /// </summary>
        private void JqbPlaceOrder(int label, List<ObrivexOrderClass> jqbOrderList, int i, IOrder iOrderIb)
        {
            try
            {
                if (jqbOrderList[i].jqbOrderType == null)
                {
                    this.jqbListViewForErrorInfo.Items.Insert(0, "警告！列表过期  OrderType=空==时间" + DateTime.Now.ToString());
                }
                else
                {
                    JqbHandleIBOrderType(jqbOrderList, i, iOrderIb);
                    int commandOrderIdIb = label;
                    // A positive IBorderID overrides the label. For example, with label 7 and
                    // IBorderID 0 the id is 7, but with IBorderID 12 it is 12.
                    if (jqbOrderList[i].IBorderID > 0)
                    {
                        commandOrderIdIb = jqbOrderList[i].IBorderID;
                    }



                    // The same id selects both the contract and the symbol passed to
                    // CreateContractIb.
                    this.TwsIb.placeOrderEx(jqbOrderList[i].symbol, this.CreateContractIb(commandOrderIdIb, GetSymbolIb(commandOrderIdIb)), iOrderIb);
                    // The label shown is i + 1, the record's one-based position in the batch.
                    this.jqbListViewForWeiTuoHisInfo.Items.Insert(0, DateTime.Now.ToString()  + "＝标签=" + (i + 1).ToString() + "＝指令ID" + commandOrderIdIb.ToString() +
                        LabelNameIb(commandOrderIdIb, GetSymbolIb(commandOrderIdIb)).ToString() +
                        jqbOrderList[i].jqbOrderType.Name.ToString() +
                        "动作==" + iOrderIb.action.ToString() +
                        "数量=" + iOrderIb.totalQuantity.ToString() +
                        "价格==" + iOrderIb.orderType.ToString() + "价格==" + iOrderIb.lmtPrice.ToString()
                         );
                }
            }
            catch (Exception e)
            {
                this.jqbListViewForErrorInfo.Items.Insert(0, e.ToString());
            }
        }
    }
}
