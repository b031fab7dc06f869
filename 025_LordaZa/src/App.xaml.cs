using System;
using System.Collections.Generic;
using System.Windows;
using System.ServiceModel;
using System.Net.Sockets;
using SolbeTix;
using ZendeVo;
using System.Text;
using ObservableClass;
using AvalonDock;
using SelvoLin;
using MyLovePingZhongClass;
using System.Windows.Threading;
using CTPInterop;

namespace LordaZa
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public partial class App : System.Windows.Application
    {
        /// <summary>Pause after each IB 5-second bar subscription of a stock / a future, in tenths of a second (Window1_Ib).</summary>
        public static int programSkipIbTickerNumForRealtimeBars5Second = 1;
        public static int programSkipQiHuoTickerNumFor5SecondBars = 1;

        #region 构造

        public App()
        {
            try
            {
                // Both handlers are registered in the constructor, before OnStartup, so errors
                // raised during startup are caught too.
                DispatcherUnhandledException += new DispatcherUnhandledExceptionEventHandler(Application_DispatcherUnhandledException);
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            }
            catch (Exception eee)
            {
                CJqbErrorLog.SaveErrorLog(eee.ToString());
            }
        }

        #endregion

        #region 启动程序

        protected override void OnStartup(StartupEventArgs e)
        {
            try
            {
                base.OnStartup(e);
                // Sets the default Language of every FrameworkElement to the invariant culture
                // tag, which WPF uses when formatting bound values. Metadata can be overridden
                // only once per type, so this must stay in a path that runs once.
                FrameworkElement.LanguageProperty.OverrideMetadata(typeof(FrameworkElement), new FrameworkPropertyMetadata(System.Windows.Markup.XmlLanguage.GetLanguage(System.Globalization.CultureInfo.InvariantCulture.IetfLanguageTag)));
            }
            catch (Exception ee)
            {
                CJqbErrorLog.SaveErrorLog(ee.ToString());
            }
        }

        #endregion

        #region 执行过程中，应用程序异常未处理

        void Application_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            try
            {
                StringBuilder errorInfo = new StringBuilder();
                // The full exception text, then the inner exception if there is one, then the
                // message are each written on their own line in a single log entry.
                errorInfo.AppendFormat("App_DispatcherUnhandledException " + "\r\n" + "  ToString={0}" + "\r\n", e.Exception.ToString());
                if (e.Exception.InnerException != null)
                {
                    errorInfo.AppendFormat("  {0}" + "\r\n", e.Exception.InnerException.ToString());
                }
                errorInfo.AppendFormat("  {0}" + "\r\n", e.Exception.Message);
                CJqbErrorLog.SaveErrorLog(errorInfo.ToString());

                // Marking the exception handled keeps the application running after it is logged.
                e.Handled = true;
            }
            catch (Exception ee)
            {
                CJqbErrorLog.SaveErrorLog(ee.ToString());

            }
        }

        #endregion

        #region 执行过程中，非窗体线程，应用程序异常未处理

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                CJqbErrorLog.SaveErrorLog("发生未处理异常的地方出错：" + ex.ToString());
            }
        }

        #endregion
    }

    #region CTP上期所行情盘连接

    /// <summary>
    /// CTP上期所行情盘连接
    /// </summary>
    public class JqbMarketSubHelpFor单示例
    {
        /// <summary>
        /// 交易接口
        /// </summary>
        public CTPTrader ctpTrader;

        private string[] jqbFrontAddressForData;
        private string[] jqbFrontAddressForTrade;

        public string jqbBrokeId;
        public string jqbUserId;
        public string jqbPassword;

        private int countForInstrument;
        List<string> instrumentList;

        /// <summary>
        /// 行情
        /// </summary>
        CTPMarketData ctpMarketData;

        #region 构造

        public JqbMarketSubHelpFor单示例()
        {
            this.jqbBrokeId = "";
            this.jqbUserId = "";
            this.jqbPassword = "";
            instrumentList = new List<string>();
            ctpMarketData = new CTPMarketData();
            int yearNow = DateTime.Now.Year;
            int monthNow = DateTime.Now.Month;
            // The cutoff is fixed when the helper is built, from the first day of the current
            // month moved on one year; it does not move if the helper runs across a month end.
            DateTime nowTime = new DateTime(yearNow, monthNow, 1);
            dateTimeForNextYearCurrentMonthStar = nowTime.AddYears(1);
            lockObj = new object();
        }
        #endregion

        /// <summary>
        /// 连接上期所行情和交易盘
        /// </summary>
        /// <param name="brokeId">经纪商代码</param>
        /// <param name="userId">登录账户ID</param>
        /// <param name="password">密码</param>
        /// <param name="frontAddressForTrade">交易前置服务器地址</param>
        /// <param name="frontAdressForData">行情前置服务器地址</param>
        public void Init(string brokeId, string userId, string password, string[] frontAddressForTrade, string[] frontAdressForData)
        {
            //交易
            this.ctpTrader = new CTPTrader();
            // Handlers are attached before Connect so the connected reply, which starts the login,
            // cannot be missed.
            ctpTrader.FrontConnectedResponse += new FrontConnectedEventHandler(ctpTrader_FrontConnectedResponse);
            ctpTrader.ErrorResponse += new ErrorEventHandler(ctpTrader_ErrorResponse);
            ctpTrader.UserLoginResponse += new UserLoginEventHandler(ctpTrader_UserLoginResponse);
            ctpTrader.QueryInstrumentResponse += new QueryInstrumentEventHandler(ctpTrader_QueryInstrumentResponse);

            ///登录信息
            this.jqbBrokeId = brokeId;
            this.jqbUserId = userId;
            this.jqbPassword = password;

            this.jqbFrontAddressForTrade = frontAddressForTrade;
            this.jqbFrontAddressForData = frontAdressForData;

            //连接交易盘
            this.ctpTrader.Init(frontAddressForTrade);
        }

        private void ctpTrader_FrontConnectedResponse(object sender, FrontConnectedEventArgs args)
        {
            // Login starts from the connected reply, so it runs again each time the front raises
            // that reply.
            ctpTrader.Login(jqbBrokeId, jqbUserId, jqbPassword);
        }

        private void ctpTrader_UserLoginResponse(object sender, UserLoginEventArgs args)
        {
            try
            {
                //如果登录交易盘出现错误，通知上层应用
                if (args.ResponseInfo.ErrorID > 1)
                {
                    if (CtpLogioErrorEvent != null)
                    {
                        CtpLogioErrorEvent(sender, args);
                    }
                    CJqbErrorLog.SaveErrorLog("ctpTrader_UserLoginResponse  报错信息：" + args.ResponseInfo.Message + "  报错代码：" + args.ResponseInfo.ErrorID);
                }
                else
                {
                    //登录成功，开始下载合约信息
                    ctpTrader.QueryInstrument("");
                }
            }
            catch (Exception ex)
            {
                CJqbErrorLog.SaveErrorLog(ex.ToString());
            }
        }

        DateTime dateTimeForNextYearCurrentMonthStar;

        private object lockObj;

        private void ctpTrader_QueryInstrumentResponse(CTPTrader trader, QueryInstrumentEventArgs args)
        {
            // Instrument replies and the market-data login both touch instrumentList under this
            // lock, so subscribing never walks the list while a reply is adding to it.
            lock (CtpCodeAttr.instrumentFieldDict)
            {
                CtpCodeAttr.instrumentFieldDict[args.Instrument.InstrumentID] = args.Instrument;
            }
            lock (lockObj)
            {
                // A contract is kept only when it is trading, has a positive delivery year and
                // month, and its delivery month starts no later than the same month next year;
                // e.g. run in March 2024, the cutoff is 1 March 2025, so a March 2025 contract is
                // kept and an April 2025 one is not. Contracts with delivery in the past also pass
                // this test.
                if (args.Instrument.DeliveryYear > 0 && args.Instrument.DeliveryMonth > 0 && args.Instrument.IsTrading && new DateTime(args.Instrument.DeliveryYear, args.Instrument.DeliveryMonth, 1) <= dateTimeForNextYearCurrentMonthStar)
                {

                    instrumentList.Add(args.Instrument.InstrumentID);
                }
                // The market-data connection is opened only once the last instrument reply has
                // arrived, so the subscription list is complete before any login on that front can
                // subscribe.
                if (args.Islast)
                {
                    //初始化主连上期所Ctp行情连接
                    ctpMarketData = new CTPMarketData();
                    ctpMarketData.FrontConnectedResponse += new FrontConnectedEventHandler(JqbMarketSubHelp_FrontConnectedResponse);
                    ctpMarketData.UserLoginResponse += new UserLoginEventHandler(JqbMarketSubHelp_UserLoginResponse);
                    ctpMarketData.DepthMarketDataResponse += new DepthMarketDataEventHandler(JqbMarketSubHelp_DepthMarketDataResponse);
                    ctpMarketData.Init(jqbFrontAddressForData);//链接
                }
            }
        }

        private void JqbMarketSubHelp_FrontConnectedResponse(object sender, FrontConnectedEventArgs args)
        {
            ctpMarketData.Login(jqbBrokeId, jqbUserId, jqbPassword);
        }

        private void JqbMarketSubHelp_UserLoginResponse(object sender, UserLoginEventArgs args)
        {
            try
            {
                //如果连接行情盘出现错误，通知上层应用
                if (args.ResponseInfo.ErrorID > 1)
                {
                    if (CtpLogioErrorEvent != null)
                    {
                        CtpLogioErrorEvent(sender, args);
                    }
                    CJqbErrorLog.SaveErrorLog("JqbMarket_UserLoginResponse  报错信息：" + args.ResponseInfo.Message + "  报错代码：" + args.ResponseInfo.ErrorID);
                }
                else
                {
                    //登录成功       

                    lock (lockObj)
                    {
                        // A login reply can come more than once on the same connection; the flag
                        // makes the subscription run only for the first successful login.
                        if (subedBool == false)
                        {
                            subedBool = true;
                            for (int i = 0; i < instrumentList.Count; i++)
                            {
                                // Each contract is subscribed with its own one-element array, one
                                // call per contract.
                                ctpMarketData.SubscribeMarketData(new string[] { instrumentList[i] });
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CJqbErrorLog.SaveErrorLog(ex.ToString());
            }

        }

        private bool subedBool;

        private void JqbMarketSubHelp_DepthMarketDataResponse(CTPMarketData marketData, DepthMarketDataEventArgs args)
        {
            if (CtpSubDataLinkEvent != null)
            {
                // Subscribers get a new placeholder object as sender, not the market-data
                // instance; the quote itself is in args.
                object sender = new object();
                CtpSubDataLinkEvent(sender, args);
            }
        }

        private void ctpTrader_ErrorResponse(CTPTrader trader, ErrorEventArgs args)
        { }



        public delegate void CtpRecDataHandler(object sender, DepthMarketDataEventArgs args);
        /// <summary>
        /// Ctp行情推送事件
        /// </summary>
        public event CtpRecDataHandler CtpSubDataLinkEvent;

        public delegate void CtpLogioErrorHandler(object sender, UserLoginEventArgs args);
        /// <summary>
        /// 连接上期所行情盘报错事件
        /// </summary>
        public event CtpLogioErrorHandler CtpLogioErrorEvent;

    }

    #endregion


}
