/*
 * Fills the suggestion lists behind the input box and wires up its events. The method attaches key
 * and selection handlers to the box's inner text box and combo box. It turns report and futures
 * entries whose keys lie above 0 and below 999999 into label suggestions, and copies the futures
 * keys into the picker. It then adds fixed block and period code rows and sets up the ten-second
 * timer. All of this runs in one try block, so a failure partway keeps the lists already filled
 * and skips every later step. The Running_Best symbol defined here is visible to this file only.
 */
#define Running_Best

/// 中文注释编码格式为UTF-8 BOM带表头
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;  //添加ServiceModel.dll
using System.Configuration;  //添加"System.Configuration.dll"  调取配置文件
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;  //用来用DispatchTimer
using System.Timers;//加载System.Timers
using System.Drawing;  //加载System.Drawing.dll  用于生成图片为base64格式

using System.Windows.Automation;
using AvalonDock;


using System.Windows.Interop;







namespace LordaZa
{
    public partial class Window1 : CustomWindow,  //自定义的window
        PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback,//原来发布 订阅服务
        Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback,//最新发布 订阅服务 另外一个服务器
        Service3ForQiHuo.IMySubscriptionService3Callback,//最新发布 订阅服务 另外一个服务器 期货数据
        IbLoginSer4.IMySubscriptionServiceCallback//实现静态注册用户的 发布订阅功能
    {


        /// <summary>
        /// obrivex_ToChar_Auto 
        /// </summary>
        private void ObrivexAutoCompleteAddKeys()
        {
            try
            {
                // Passing true as the last argument makes WPF call textBox_KeyDown even after
                // another handler has marked the key press handled. Without it, keys the inner
                // text box consumes itself would never reach this window.
                autoCompleteBox1.textBox.AddHandler(System.Windows.Controls.TextBox.KeyDownEvent, new System.Windows.Input.KeyEventHandler(textBox_KeyDown), true);

                // Selection changes in the box's inner combo box go to comboBox_SelectionChanged,
                // again including events already marked handled.
                autoCompleteBox1.comboBox.AddHandler(System.Windows.Controls.ComboBox.SelectionChangedEvent, new System.Windows.Controls.SelectionChangedEventHandler(comboBox_SelectionChanged), true);


                // The key-up handler is registered the same way, so both halves of a key press
                // reach this window.
                autoCompleteBox1.textBox.AddHandler(System.Windows.Controls.TextBox.KeyUpEvent, new System.Windows.Input.KeyEventHandler(textBox_Keyup), true);  //注意报表模块  全局名称一致

                //---------------------------------------------
                //遍历报表 匹配 labelpinzong + 报表名称
                foreach (var item in jqbReportStuctsAllNewestDictionary)
                {
                    // The bounds are exclusive: a key of 1000 becomes a suggestion, while 0,
                    // negative keys and 999999 are skipped.
                    if (item.Key > 0 && item.Key < 999999)
                    {
                        //处理发布时间
                        string unSortableTime = "";
                        // Each report row is keyed by the report key. Its array holds the key, the
                        // report name, the value returned for that name, and the string the same
                        // call writes to unSortableTime. That variable is declared inside the
                        // loop, so every row gets its own value.
                        autoCompleteBox1.autoCompletionListForLabel.Add(new AutoCompleteEntry(item.Key.ToString(), new string[] { item.Key.ToString(), item.Value.mszName, RalneDex.JqbExtensionHelp.JqbGetFirstPinYinForChinese(item.Value.mszName, true, out unSortableTime), unSortableTime }));
                    }

                }



                //---------------------------------------------
                //遍历期货  匹配 labelpinzong + 品种名称
                List<string> finalMultiMappingIdsList = new List<string>();
                foreach (var item in jqbQihuoAllNewestDict)
                {
                    if (item.Key > 0 && item.Key < 999999)
                    {
                        string hideKey = "";
                        // Both strings come from item.Key: the returned one becomes hideName and
                        // the out parameter fills hideKey. It is hideKey, not item.Key, that later
                        // goes to the picker.
                        string hideName = NPH.NpRequest443Protocol.C172_Base64ToUTF8_Format_CinZhongWen(item.Key, out hideKey);
                        string remainsVariableOne = "";
                        // Futures rows carry five strings against four for report rows: the key,
                        // hideKey, hideName, the value returned for hideName, and the out string
                        // from that call.
                        autoCompleteBox1.autoCompletionListForLabel.Add(new AutoCompleteEntry(item.Key.ToString(), new string[] { item.Key.ToString(), hideKey, hideName, RalneDex.JqbExtensionHelp.JqbGetFirstPinYinForChinese(hideName, true, out remainsVariableOne), remainsVariableOne }));


                        //很重要
                        //通达信品种显示时候 ReportId 1865,1870 以及中国指数类别 1881  不考虑
                        if (hideKey != "1865" && hideKey != "1870" && hideKey != "1881")
                        {
                            // Every decoded key except the three excluded ones is queued here. The
                            // picker is filled only after the loop, in dictionary enumeration
                            // order.
                            finalMultiMappingIdsList.Add(hideKey);
                        }


                    }

                }

                //添加期货理论id到条件选股
                // Picker items are appended, not replaced, so running this method twice would list
                // every key twice.
                foreach (var qihuoLiLunId in finalMultiMappingIdsList)
                {
                    // The picker receives the decoded hideKey strings, not the numeric dictionary
                    // keys.
                    jqbComboBoxForPinZhong.Items.Add(qihuoLiLunId);
                }

                //---------------------------------------------
                //借用报表label 展示 版块等  
                autoCompleteBox1.autoCompletionListForBanKuai.Add(new AutoCompleteEntry("1886", new string[] { "1886", "1403", "1899", "1904" }));
                // These rows go into the block list, not the label list. As with the label rows,
                // each array starts with the code that also serves as the row's key.
                autoCompleteBox1.autoCompletionListForBanKuai.Add(new AutoCompleteEntry("1909", new string[] { "1909", "1920", "1881", "1923" }));
                autoCompleteBox1.autoCompletionListForBanKuai.Add(new AutoCompleteEntry("1928", new string[] { "1928", "1941", "1865", "1944" }));
                autoCompleteBox1.autoCompletionListForBanKuai.Add(new AutoCompleteEntry("1949", new string[] { "1949", "1960", "1963", "1968" }));
                autoCompleteBox1.autoCompletionListForBanKuai.Add(new AutoCompleteEntry("1973", new string[] { "1973", "1982", "1985", "1990" }));
                autoCompleteBox1.autoCompletionListForBanKuai.Add(new AutoCompleteEntry("2001", new string[] { "2001", "2008", "2011", "2016" }));
                autoCompleteBox1.autoCompletionListForBanKuai.Add(new AutoCompleteEntry("2027", new string[] { "2027", "2036", "2039", "2044" }));

                //增加周期编码
                autoCompleteBox1.autoCompletionListForZhouQi.Add(new AutoCompleteEntry("2055", new string[] { "2055", "1403", "2060", "2069" }));
                // Period rows follow the same layout, with each array led by its own key. Their
                // arrays hold four or five codes.
                autoCompleteBox1.autoCompletionListForZhouQi.Add(new AutoCompleteEntry("2076", new string[] { "2076", "1920", "2081", "2090" }));
                autoCompleteBox1.autoCompletionListForZhouQi.Add(new AutoCompleteEntry("2097", new string[] { "2097", "1941", "2102", "2111" }));
                autoCompleteBox1.autoCompletionListForZhouQi.Add(new AutoCompleteEntry("2118", new string[] { "2118", "1982", "2123", "2132" }));
                autoCompleteBox1.autoCompletionListForZhouQi.Add(new AutoCompleteEntry("2139", new string[] { "2139", "2146", "2151", "2162" }));
                autoCompleteBox1.autoCompletionListForZhouQi.Add(new AutoCompleteEntry("2171", new string[] { "2171", "2178", "2183", "2194" }));
                autoCompleteBox1.autoCompletionListForZhouQi.Add(new AutoCompleteEntry("2203", new string[] { "2203", "2210", "2215", "2226" }));
                autoCompleteBox1.autoCompletionListForZhouQi.Add(new AutoCompleteEntry("2235", new string[] { "2235", "2242", "2247", "2258" }));
                autoCompleteBox1.autoCompletionListForZhouQi.Add(new AutoCompleteEntry("2267", new string[] { "2267", "2274", "2279", "2290" }));
                autoCompleteBox1.autoCompletionListForZhouQi.Add(new AutoCompleteEntry("2299", new string[] { "2299", "2302", "2307", "2318" }));
                autoCompleteBox1.autoCompletionListForZhouQi.Add(new AutoCompleteEntry("2325", new string[] { "2325", "2330", "2337", "2350", "2355" }));
                autoCompleteBox1.autoCompletionListForZhouQi.Add(new AutoCompleteEntry("2362", new string[] { "2362", "2367", "2374", "2387", "2392" }));
                autoCompleteBox1.autoCompletionListForZhouQi.Add(new AutoCompleteEntry("2399", new string[] { "2399", "2404", "2411", "2424", "2429" }));
                autoCompleteBox1.autoCompletionListForZhouQi.Add(new AutoCompleteEntry("2436", new string[] { "2436", "2441", "2444", "2453", "2456" }));
                autoCompleteBox1.autoCompletionListForZhouQi.Add(new AutoCompleteEntry("2461", new string[] { "2461", "2466", "2471", "2480", "2485" }));
                autoCompleteBox1.autoCompletionListForZhouQi.Add(new AutoCompleteEntry("2490", new string[] { "2490", "2497", "2504", "2515", "2522" }));
                autoCompleteBox1.autoCompletionListForZhouQi.Add(new AutoCompleteEntry("2529", new string[] { "2529", "2536", "2543", "2554", "2561" }));
                autoCompleteBox1.autoCompletionListForZhouQi.Add(new AutoCompleteEntry("2568", new string[] { "2568", "2575", "2582", "2593", "2600" }));
                autoCompleteBox1.autoCompletionListForZhouQi.Add(new AutoCompleteEntry("2607", new string[] { "2607", "2614", "2621", "2632", "2639" }));
                autoCompleteBox1.autoCompletionListForZhouQi.Add(new AutoCompleteEntry("2646", new string[] { "2646", "2653", "2660", "2671", "2678" }));
                autoCompleteBox1.autoCompletionListForZhouQi.Add(new AutoCompleteEntry("2685", new string[] { "2685", "2688", "2691", "2696", "2703" }));
                autoCompleteBox1.autoCompletionListForZhouQi.Add(new AutoCompleteEntry("2706", new string[] { "2706", "2709", "2714", "2723" }));
                autoCompleteBox1.autoCompletionListForZhouQi.Add(new AutoCompleteEntry("2726", new string[] { "2726", "2731", "2738", "2749", "2754" }));
                autoCompleteBox1.autoCompletionListForZhouQi.Add(new AutoCompleteEntry("2759", new string[] { "2759", "2762", "2769", "2780" }));
                autoCompleteBox1.autoCompletionListForZhouQi.Add(new AutoCompleteEntry("2783", new string[] { "2783", "2788", "2795", "2783", "2808" }));
                autoCompleteBox1.autoCompletionListForZhouQi.Add(new AutoCompleteEntry("2813", new string[] { "2813", "2818", "2825", "2813", "2838" }));

                // (Another version registered the window in its five indicator/model lists here, for
                // other threads to reach the suggestion box; these are now name-keyed dictionaries
                // of the plug-ins, filled by the plug-in watcher, so nothing is added.)


                //设置一个分析的定时器 注意一下 需要用dispatchertimer 这个更合适
                dispatcherTimerForAutoComplete.Interval = new TimeSpan(0, 0, 10);  //间隔10秒
                // Only the interval and the Tick subscription are set here; nothing in this method
                // calls Start. Each further call of the method adds another subscription, so one
                // tick would then run the handler once per call.
                dispatcherTimerForAutoComplete.Tick += new EventHandler(dispatcherTimerForAutoComplete_Tick);  //定时循环机制



            }
            catch (System.Exception ex)
            {
                // Debug.WriteLine is compiled only into DEBUG builds, so a release build drops the
                // exception silently. Whatever was added before the failure stays in the lists.
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }
        }

    }
}
