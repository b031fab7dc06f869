using ObservableClass;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AvalonDock;
using LorvaRia;
using ZendeVo;
using SelvoLin;
using GalleRix;
using SolbeTix;
using ClientMethodClass;
using MyLovePingZhongClass;
using CTPInterop;
namespace LordaZa
{
    public partial class Window1
    {
        private void jqbdataGrid1ForHangQingBiao_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                // Return rebuilds the contract list (the favourites' rows of the current mode, shown
                // again) and does not stop the arrow checks below from also running for the same
                // key event. (The list refresh of another version, 刷新合约列表组合, exists nowhere.)
                if (e.Key == Key.Return)
                {
                    this.ObrivexGridDataInit();
                    this.ObrivexBindingDataGridForGupiaoandQihuoStatus();
                }

                if (e.Key == Key.Down)
                {
                    // The SelectedIndex bound is checked against Items.Count, so on the last row
                    // the index is set to Count; the step only runs when the host window title is
                    // the quote table name.
                    if (Window.GetWindow(this).Title == jqbhangqingbiaoName
                        && jqbdataGrid1ForHangQingBiao.SelectedIndex < jqbdataGrid1ForHangQingBiao.Items.Count)
                    {
                        jqbdataGrid1ForHangQingBiao.SelectedIndex = jqbdataGrid1ForHangQingBiao.SelectedIndex + 1;
                    }
                }
                if (e.Key == Key.Up)
                {
                    // On row 0 or with nothing selected (index -1), Up leaves the selection
                    // unchanged.
                    if (Window.GetWindow(this).Title == jqbhangqingbiaoName
                        && jqbdataGrid1ForHangQingBiao.SelectedIndex > 0)
                    {
                        jqbdataGrid1ForHangQingBiao.SelectedIndex = jqbdataGrid1ForHangQingBiao.SelectedIndex - 1;
                    }
                }
            }
            catch (Exception ee)
            {

                // Errors are only logged, so a failing key handler never stops the window.
                CJqbErrorLog.SaveErrorLog(ee.Message);
            }
        }
        private void tabItemForFuwuqiLinkSet_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Escape)
                {
                    Window.GetWindow(this).Close();
                }
            }
            catch (Exception ee)
            {
                CJqbErrorLog.SaveErrorLog(ee.Message);
            }
        }
        /// <summary>
        /// A product typed into the order panel's product box: the panel follows it (price, volume,
        /// positions) as after a choice from the list.
        /// </summary>
        private void jqbComboBoxForPinZhong_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                this.JqbCtpXiaDanBanGengXing();
            }
        }
        private void canvansList_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {

        }

#if OTHER_VERSION
        private void JqbCanvasKeyBoardEvent(object sender, System.Windows.Input.KeyEventArgs e, string labelForTuXing, ContentControl tabItem, bool fenShiBool)
        {
            int showZhiBiaoCountForEveryParemeter = this.JqbGetShowZhiBiaoCountInvoker(labelForTuXing);
            // Left and Right only move the cursor on charts where fenShiBool is false; Up, Down,
            // paging and refresh apply to both chart kinds.
            if (e.Key == Key.Left && !fenShiBool) ///向左方向键
            {
                POINTAPI rpoint = new POINTAPI();
                JqbHuaTuTo_BaseMethod.GetCursorPos(ref rpoint);
                // The cursor moves by one cell width in screen pixels; the left screen edge of the
                // first cell is compared below, and the view shifts rather than letting the cursor
                // pass it.
                int canvansWidth = rpoint.x - (int)this.kDanYuanWidthDict[labelForTuXing];

                double riXianKedu=canvansWidth;
                System.Windows.Point OriginPointDanYunLef = this.canvansList[labelForTuXing][0].PointToScreen(new System.Windows.Point(this.kDanYuanWidthDict[labelForTuXing], 0));

                if (riXianKedu < OriginPointDanYunLef.X)  //判断第一个单元是否到头
                {
                    this.JqbReset5RiXianBaSuan(labelForTuXing, tabItem, fenShiBool);
                }
                else
                {
                    Win32Jqb.SetCursorPos(canvansWidth, rpoint.y);
                }
            }
            if (e.Key == Key.Right && !fenShiBool) ///向右方向键
            {

                POINTAPI rpoint = new POINTAPI();
                JqbHuaTuTo_BaseMethod.GetCursorPos(ref rpoint);
                int canvansWidth = rpoint.x + (int)this.kDanYuanWidthDict[labelForTuXing];
                double riXianKedu = this.canvansList[labelForTuXing][0].Width;

                
                // The right limit sits kShowDanYUanNumLiuYu cells before the canvas end, so the
                // cursor stops that many cells short and the view shifts instead; with a cell
                // width of 8 and a value of 3, the limit is 24 pixels inside the right edge.
                System.Windows.Point OriginPointDanYunLef = this.canvansList[labelForTuXing][0].PointToScreen(new System.Windows.Point(riXianKedu - (this.kDanYuanWidthDict[labelForTuXing] * kShowDanYUanNumLiuYu), 0));
                if (canvansWidth > OriginPointDanYunLef.X)  //判断最后一个单元是否到头
                {
                    this.JqbReset5RiXianBaSuanRight(labelForTuXing, tabItem, fenShiBool);
                }
                else
                {
                    Win32Jqb.SetCursorPos(canvansWidth, rpoint.y);
                }
            }
            if (e.Key == Key.Up)
            {


                this.JqbReset4slblYuanCanFao(labelForTuXing, tabItem, fenShiBool);
            }
            if (e.Key == Key.Down)
            {

                this.JqbDownKeyReset(showZhiBiaoCountForEveryParemeter, labelForTuXing, tabItem, fenShiBool);
            }
            // These checks compare the whole key state and the Shift modifier instead of e.Key, so
            // a Shift+Left press can also match the plain Left branch above when fenShiBool is
            // false.
            if (e.KeyStates == Keyboard.GetKeyStates(Key.Left) && Keyboard.Modifiers == ModifierKeys.Shift)   // Shift+向左方向键
            {
                this.JqbAddElfOrderButton(labelForTuXing, tabItem, fenShiBool);
            }


            if (e.KeyStates == Keyboard.GetKeyStates(Key.Right) && Keyboard.Modifiers == ModifierKeys.Shift)  // Shift+向右方向键
            {
                this.JqbeEleOrderButtonDelete(labelForTuXing, tabItem, fenShiBool);
            }
            if (e.Key == Key.PageUp)    //往前翻页
            {
                this.JqbbackDaoDir(labelForTuXing, tabItem, fenShiBool);
            }
            if (e.Key == Key.PageDown)     //往后翻页
            {
                this.JqbForwardDaoDir(showZhiBiaoCountForEveryParemeter, labelForTuXing, tabItem, fenShiBool);
            }
            if (e.Key == Key.F5 || e.Key == Key.Return) //F5刷新
            {
                this.JqbRefreshParticularDataTupian(tabItem, showZhiBiaoCountForEveryParemeter, labelForTuXing);
            }
            if (e.Key == Key.Escape)
            {
                // The host window is closed before the last document is activated, so the dock
                // manager must still be reachable after this window closes.
                Window.GetWindow(this).Close();
                jqbDockManager.Documents.Last().Activate();
            }


        }
#endif
        /// <summary>
        /// 外盘历史查看开始,实时数据请求
        /// </summary>
        /// <param name="label"></param>
        public void JqbWaiPanRealDataSubedMul(int label)
        {
            try
            {
                string fuwuqiLable = ObrivexGetLeiXinForWaiPan(label);
                // Requests are sent only while subIbBool is set; otherwise the call does nothing
                // and logs nothing.
                if (subIbBool)
                {
                    TWSLib.IContract contract =
                    JqbGetIContract(label, fuwuqiLable);

                    // The same label is used as the request id for quotes, bars and depth, so the
                    // cancel methods below must get the same label to find these subscriptions.
                    this.Tws1.reqMktData(
                    label,
                   contract, "", false);



                    // A bar size of 5 is passed; the data type comes from JqbGetWhatToShowType
                    // for this label and server.
                    this.Tws1
                                           .reqRealTimeBars(label, contract, 5, this.JqbGetWhatToShowType(label, fuwuqiLable),
                                           false);
                }
            }
            catch (Exception ee)
            {

                CJqbErrorLog.SaveErrorLog(ee.Message);
            }
        }
     
        /// <summary>
        /// 取消外盘历史查看，订阅实时数据
        /// </summary>
        /// <param name="label"></param>
        public void JqbWaiPanRealUnSubedMul(int label)
        {
            try
            {
                if (subIbBool)
                {


                    // Quotes are cancelled before bars, matching the order in which they were
                    // requested.
                    this.Tws1.cancelMktData(
                                            label);

                    this.Tws1
                                           .cancelRealTimeBars(label);

                    
                }
            }
            catch (Exception ee)
            {

                CJqbErrorLog.SaveErrorLog(ee.Message);
            }
        }
    
        /// <summary>
        ///IB外盘实时数据订阅二级行情,返回表格单元
        /// </summary>
        /// <param name="label"></param>
        public void JqbIbMktDepthExSub(int label)
        {
            try
            {
                if (subIbBool)
                {
                    string fuwuqiLable = ObrivexGetLeiXinForWaiPan(label);
                    TWSLib.IContract contract = JqbGetIContract(label, fuwuqiLable);

                    // Depth is requested with 20 rows for this label;
                    // JqbWaiPanRealUnSubedzMktDepthEx cancels it with the same label.
                    this.Tws1.reqMktDepthEx(
                   label, contract, 20);
                }

            }
            catch (Exception ee)
            {

                CJqbErrorLog.SaveErrorLog(ee.Message);
            }
        }
  
        /// <summary>
        ///取消IB外盘二级行情实时数据订阅，返回表格单元
        /// </summary>
        /// <param name="label"></param>
        public void JqbWaiPanRealUnSubedzMktDepthEx(int label)
        {
            try
            {
                if (subIbBool)
                {
                    this.Tws1.cancelMktDepthEx(
                    label);
                }

            }
            catch (Exception ee)
            {

                CJqbErrorLog.SaveErrorLog(ee.Message);
            }
        }

        public TWSLib.IContract JqbGetIContract(int label, string leiXin)
        {
            // The contract is created before the lookup, so a missing entry or a parse error still
            // returns a contract, left unfilled or partly filled.
            TWSLib.IContract contract = this.Tws1.createContract();
            try
            {
                TreeViewLabelAndNameClass Model1ForTreeView = ObrivexGetTreeViewLabelAndName(label, leiXin);
                if (Model1ForTreeView == null)
                {
                    // A missing entry only shows the label and time in the status bar; callers
                    // still get a contract object.
                    this.statusBarLabelForDongTaiZiXun.Content = label + "  " + "合约不存在或平台没有安装此合约" + " " + DateTime.Now.ToString();
                    //报错根本不存在这个标签对应的合约
                    return contract;
                }

                // Ib holds "symbol currency" split on single spaces; a one-word
                // tag sets only the symbol, and extra words are ignored.
                string[] contractInfor = ((string)Model1ForTreeView.Ib).Split(' ');
                if (contractInfor.Length > 0)
                {
                    contract.symbol = contractInfor[0];
                }
                if (contractInfor.Length > 1)
                {
                    contract.currency = contractInfor[1];
                }
                // Exchange and primary exchange come from ExChange, the security type from
                // MySecType.
                contract.exchange = ((string)Model1ForTreeView.ExChange);
                contract.secType = ((string)Model1ForTreeView.MySecType);
                contract.primaryExchange = ((string)Model1ForTreeView.ExChange);
            }

            catch (Exception ee)
            {

                CJqbErrorLog.SaveErrorLog(ee.Message);
            }
            return contract;
        }

        public string JqbGetWhatToShowType(int label, string leiXin)
        {
            try
            {
                TreeViewLabelAndNameClass Model1ForTreeView = ObrivexGetTreeViewLabelAndName(label, leiXin);
                if (Model1ForTreeView == null)
                {
                    return "TRADES";
                }
                // Entries whose Tag2 security type is QTUN or QTMB request MIDPOINT data; every
                // other case, including a missing entry or an error, falls back to TRADES.
                if (Model1ForTreeView.MySecType == "QTUN" || Model1ForTreeView.MySecType == "QTMB")
                {
                    return "MIDPOINT";
                }
            }
            catch (Exception ee)
            {

                CJqbErrorLog.SaveErrorLog(ee.Message);
            }
            return "TRADES";
        }
    }

}
