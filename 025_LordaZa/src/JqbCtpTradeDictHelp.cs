/*
 * Keeps one CTP trading session per user id, creates and tears those sessions down, and re-raises
 * their events through this class's own events. ShowOn and ShowOnForTuXing trigger queries on one
 * user's session and attach the forwarding handlers. ShowOff detaches them for the user in
 * JqbDataGridShowHelp.userIdShow and clears the grids. RecJqbQiHuoReport merges incoming quotes
 * with Window1.jqbQihuoAllNewestDict and recalculates position details, account profit and
 * positions for every session that holds position detail. It pushes the changed rows to the grids
 * only for the displayed user.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using SolbeTix;
using ObrivexQiHuoClass;

using System.Windows.Controls;
using System.Windows;


using LorvaRia;











namespace LordaZa
{
    public class JqbCtpTradeDictHelp {
        /// <summary>
        /// Keyed by user id; every value is a session built and initialised by Add, and entries
        /// leave only through Remove.
        /// </summary>
        public Dictionary<string, ObrivexCtpTradeHelp> jqbCtpTradeDict = new Dictionary<string, ObrivexCtpTradeHelp>();
        public JqbCtpTradeDictHelp()
        { }
        /// <summary>
        /// Adding an id that is already present first stops and removes the earlier session
        /// (Remove), so it is not left running unreachable.
        /// </summary>
        public void Add(string brokeId,string userId, string password, string[] frontAddressForTrade)
        {
            Remove(userId);
            // The session is stored before Init runs, so if Init throws, an uninitialised entry
            // stays under this id.
            jqbCtpTradeDict[userId] = new ObrivexCtpTradeHelp();
            jqbCtpTradeDict[userId].Init(brokeId,userId, password, frontAddressForTrade);
        }
        public void Remove(string userId)
        {
            // An unknown id is ignored. UnLogin runs while the entry is still in the dictionary,
            // and the entry is dropped afterwards.
            if (jqbCtpTradeDict.ContainsKey(userId))
            {
                jqbCtpTradeDict[userId].UnLogin();
                jqbCtpTradeDict.Remove(userId);
            }
        }
        public void ShowOn(string userId)
        {
            if (jqbCtpTradeDict.ContainsKey(userId))
            {
                jqbCtpTradeDict[userId].QueryQihuoInfo();
                // Handlers are attached with += on every call. Calling ShowOn twice for the same
                // id registers each handler twice, so each event is forwarded twice. One ShowOff
                // removes only one registration of each.
                jqbCtpTradeDict[userId].CtpUserLoginEvent += new ObrivexCtpTradeHelp.CtpUserLoginHandler(JqbCtpTradeDictHelp_CtpUserLoginEvent);
                jqbCtpTradeDict[userId].CtpRecOrderEvent+=new ObrivexCtpTradeHelp.CtpRecOrderHandler(JqbCtpTradeDictHelp_CtpRecOrderEvent);
                jqbCtpTradeDict[userId].CtpRecTradeEvent+=new ObrivexCtpTradeHelp.CtpRecTradeHandler(JqbCtpTradeDictHelp_CtpRecTradeEvent);
                jqbCtpTradeDict[userId].CtpRecPositionDetailUpdateEvent+=new ObrivexCtpTradeHelp.CtpRecPositionDetailUpdateHandler(JqbCtpTradeDictHelp_CtpRecPositionDetailUpdateEvent);
            }
        }
        public void ShowOnForTuXing(string userId,
                    Dictionary<string, List<Canvas>> canvasDict,
                    Dictionary<string, List<List<float>>> kShowCanvansJqbHistoryHightLowDictOfListStoreHelp,
                    Dictionary<string, List<float>> kDanYuanScanleYHeightDict,
                    Dictionary<string, double> kDanYuanWidthDict,
                    Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>> jqbZhiBiaoMoXingInfoDictForMoXingNeiZhi,
                    Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>> jqbZhiBiaoMoXingInfoDictForMoXingDiy,
                    SynchronizationContext m_Context,
                    Dictionary<string, List<string>> rowDefStatueDictOfListHelp,
                    Dictionary<string, List<ObrivexHistory>> jqbHistoryDateOfShowForRectsDateDict,
                    Dictionary<string, int> jqbPeriodForNSecondDict,
                    Dictionary<string, int> obrivexPeriodforMinuteMulDict,
                    Dictionary<string, int> obrivexPeriodForDayMulDict
    )
        {
            // Nothing happens for an unknown id. Otherwise the same twelve drawing, history and
            // period dictionaries go unchanged to both QueryPosition and QueryPositionDetail.
            // After that, the position-detail query forwarder is attached with +=, once per call.
            if (jqbCtpTradeDict.ContainsKey(userId))
            {
                jqbCtpTradeDict[userId].QueryPosition(canvasDict,
                                                      kShowCanvansJqbHistoryHightLowDictOfListStoreHelp,
                                                      kDanYuanScanleYHeightDict,
                                                      kDanYuanWidthDict,
                                                      jqbZhiBiaoMoXingInfoDictForMoXingNeiZhi,
                                                      jqbZhiBiaoMoXingInfoDictForMoXingDiy,
                                                      m_Context,
                                                      rowDefStatueDictOfListHelp,
                                                      jqbHistoryDateOfShowForRectsDateDict,
                                                      jqbPeriodForNSecondDict,
                                                      obrivexPeriodforMinuteMulDict,
                                                      obrivexPeriodForDayMulDict                    
                                                    );
            
                jqbCtpTradeDict[userId].QueryPositionDetail(canvasDict,
                                                      kShowCanvansJqbHistoryHightLowDictOfListStoreHelp,
                                                      kDanYuanScanleYHeightDict,
                                                      kDanYuanWidthDict,
                                                      jqbZhiBiaoMoXingInfoDictForMoXingNeiZhi,
                                                      jqbZhiBiaoMoXingInfoDictForMoXingDiy,
                                                      m_Context,
                                                      rowDefStatueDictOfListHelp,
                                                      jqbHistoryDateOfShowForRectsDateDict,
                                                      jqbPeriodForNSecondDict,
                                                      obrivexPeriodforMinuteMulDict,
                                                      obrivexPeriodForDayMulDict);
                jqbCtpTradeDict[userId].CtpRecQueryInvestorPositionDetailEvent+=new ObrivexCtpTradeHelp.CtpRecQueryInvestorPositionDetailHandler(JqbCtpTradeDictHelp_CtpRecQueryInvestorPositionDetailEvent);
            }
        }

        public void ShowOff(SynchronizationContext m_Context)
        {
            // The id comes from JqbDataGridShowHelp.userIdShow rather than from a parameter, so
            // this detaches whichever user the grids currently show.
            string userId = JqbDataGridShowHelp.userIdShow;
            if (jqbCtpTradeDict.ContainsKey(userId))
            {
                // A newly created delegate still removes the earlier registration. Delegate
                // equality compares the target object and the method, and both match what ShowOn
                // added.
                jqbCtpTradeDict[userId].CtpUserLoginEvent -= new ObrivexCtpTradeHelp.CtpUserLoginHandler(JqbCtpTradeDictHelp_CtpUserLoginEvent);
                jqbCtpTradeDict[userId].CtpRecOrderEvent -= new ObrivexCtpTradeHelp.CtpRecOrderHandler(JqbCtpTradeDictHelp_CtpRecOrderEvent);
                jqbCtpTradeDict[userId].CtpRecTradeEvent -= new ObrivexCtpTradeHelp.CtpRecTradeHandler(JqbCtpTradeDictHelp_CtpRecTradeEvent);
                jqbCtpTradeDict[userId].CtpRecPositionDetailUpdateEvent -= new ObrivexCtpTradeHelp.CtpRecPositionDetailUpdateHandler(JqbCtpTradeDictHelp_CtpRecPositionDetailUpdateEvent);
                jqbCtpTradeDict[userId].CtpRecQueryInvestorPositionDetailEvent -= new ObrivexCtpTradeHelp.CtpRecQueryInvestorPositionDetailHandler(JqbCtpTradeDictHelp_CtpRecQueryInvestorPositionDetailEvent);
                
            }
            
            // The grids are cleared even when the id is not in the dictionary.
            JqbDataGridShowHelp.JqbDataGridClear();
        }


        /// <summary>
        /// Each event below has a private handler that the session events are wired to. The handler
        /// re-raises the event on this class with the same arguments. The null check means nothing
        /// happens when no outside subscriber is attached.
        /// </summary>
        public delegate void CtpUserLoginHandler(object sender, CTPInterop.UserLoginEventArgs args);
        public event CtpUserLoginHandler CtpUserLoginEvent;
        private void JqbCtpTradeDictHelp_CtpUserLoginEvent(object sender, CTPInterop.UserLoginEventArgs args)
        {
            if(CtpUserLoginEvent!= null)
            {
                CtpUserLoginEvent(sender, args);
            }
            
        }


        public delegate void CtpRecOrderHandler(CTPInterop.CTPTrader trader, SolbeTix.CThostFtdcOrderFieldExtend orderExtend, CTPInterop.ReturnOrderEventArgs args);
        public event CtpRecOrderHandler CtpRecOrderEvent;
        private void JqbCtpTradeDictHelp_CtpRecOrderEvent(CTPInterop.CTPTrader trader, SolbeTix.CThostFtdcOrderFieldExtend orderExtend, CTPInterop.ReturnOrderEventArgs args)
        {
            if (this.CtpRecOrderEvent!= null)
            {
                CtpRecOrderEvent(trader, orderExtend, args);
            }

        }

        public delegate void CtpRecTradeHandler(CTPInterop.CTPTrader trader, SolbeTix.CThostFtdcTradeFieldExtend tradeExtend, List<string> keyListForPositionDetailUpdate, bool closeAllBool, CTPInterop.ReturnTradeEventArgs args);
        public event CtpRecTradeHandler CtpRecTradeEvent;
        /// <summary>
        /// The delegate names the list parameter keyListForPositionDetailUpdate and this handler
        /// calls it openTradeKeyList. The same list instance is passed through unchanged.
        /// </summary>
        private void JqbCtpTradeDictHelp_CtpRecTradeEvent(CTPInterop.CTPTrader trader, SolbeTix.CThostFtdcTradeFieldExtend tradeExtend, List<string> openTradeKeyList, bool closeAllBool, CTPInterop.ReturnTradeEventArgs args)
        {
            if (CtpRecTradeEvent!= null)
            {
                CtpRecTradeEvent(trader, tradeExtend, openTradeKeyList, closeAllBool, args);
            }
        }

        public delegate void CtpRecPositionDetailUpdateHandler(CTPInterop.CTPTrader trader, List<string> keyListForPositionDetailUpdate, CTPInterop.ReturnTradeEventArgs args);
        public event CtpRecPositionDetailUpdateHandler CtpRecPositionDetailUpdateEvent;
        /// <summary>
        /// Forwards the key list of position-detail entries the session reports as updated,
        /// together with the trader and the trade event args.
        /// </summary>
        private void JqbCtpTradeDictHelp_CtpRecPositionDetailUpdateEvent(CTPInterop.CTPTrader trader, List<string> keyListForPositionDetailUpdate, CTPInterop.ReturnTradeEventArgs args)
        {
            if (CtpRecPositionDetailUpdateEvent!= null)
            {
                CtpRecPositionDetailUpdateEvent(trader, keyListForPositionDetailUpdate, args);
            }
        }


        public delegate void CtpRecQueryInvestorPositionDetailHandler(CTPInterop.CTPTrader trader, CTPInterop.QueryInvestorPositionDetailEventArgs args);
        public event CtpRecQueryInvestorPositionDetailHandler CtpRecQueryInvestorPositionDetailEvent;
        /// <summary>
        /// Wired up only by ShowOnForTuXing, so it fires only for sessions shown through that path.
        /// </summary>
        private void JqbCtpTradeDictHelp_CtpRecQueryInvestorPositionDetailEvent(CTPInterop.CTPTrader trader, CTPInterop.QueryInvestorPositionDetailEventArgs args)
        {
            if (CtpRecQueryInvestorPositionDetailEvent != null)
            {
                CtpRecQueryInvestorPositionDetailEvent(trader, args);
            }
        }
        public void RecJqbQiHuoReport(List<ObrivexQiHuo> jqbQiHuoList)
        {
            // The newest-quote dictionary is copied, so the additions below do not touch the
            // dictionary Window1 holds. A quote from the list is added only when its mlabel is
            // absent, so existing entries win. For example, if Window1 holds labels 5 and 6 and
            // the list carries 5 and 7, the result uses Window1's 5 and 6 plus the list's 7. If
            // the list repeats a label, its first occurrence is kept.
            Dictionary<int, ObrivexQiHuo> jqbQiHuoByMtypeDict = new Dictionary<int, ObrivexQiHuo>(Window1.jqbQihuoAllNewestDict);
            foreach (ObrivexQiHuo qihuo in jqbQiHuoList)
            {
                if (!jqbQiHuoByMtypeDict.ContainsKey(qihuo.mlabel))
                {
                    jqbQiHuoByMtypeDict.Add(qihuo.mlabel, qihuo);
                }
            }
            // The loop walks a copy of the keys, so the dictionary can gain or lose entries during
            // the loop without breaking enumeration.
            List<string> userIdList = jqbCtpTradeDict.Keys.ToList();
            foreach (string userId in userIdList)
            {
                // Sessions without position detail are skipped entirely. Their account, positions
                // and grids are left as they were.
                if (jqbCtpTradeDict[userId].positionDetailDict.Count > 0)
                {
                    List<string> keyListForPositionDetailDict = new List<string>();
                    // Position detail is updated first because the account profit and positions
                    // computed below are derived from it. Each update fills a fresh key list
                    // naming the entries it changed, and the grid updates later refresh only those
                    // rows.
                    ObrivexCtpPositionDetailHelp.ObrivexPositonDetailUpdateAfterRecObrivexReport(ref jqbCtpTradeDict[userId].positionDetailDict, ref keyListForPositionDetailDict, jqbQiHuoByMtypeDict, jqbCtpTradeDict[userId].instrumentFieldDict);

                    List<string> keyListForPositionDetailExtendDict = new List<string>();
                    // The extend detail dictionary is recalculated the same way but kept apart.
                    // The extend positions below are built from it rather than from
                    // positionDetailDict.
                    ObrivexCtpPositionDetailHelpExtend.ObrivexPositonDetailUpdateAfterRecObrivexReport(ref jqbCtpTradeDict[userId].positionDetailDictExtend, ref keyListForPositionDetailExtendDict, jqbQiHuoByMtypeDict, jqbCtpTradeDict[userId].instrumentFieldDict);

                    // Account profit is recomputed from positionDetailDict only; the extend detail
                    // does not feed into it.
                    JqbCtpAccountFieldHelp.JqbCtpAccountProfitUpdate(ref jqbCtpTradeDict[userId].account, jqbCtpTradeDict[userId].positionDetailDict);

                    List<string> keyListForPositionDict = new List<string>();
                    // Positions are rebuilt from the freshly updated detail and the merged quotes.
                    // The changed keys are collected for the grid update.
                    JqbCtpPositionHelp.JqbPositionDictUpdateAfterRecJqbReport(ref jqbCtpTradeDict[userId].positionDict, ref keyListForPositionDict, jqbCtpTradeDict[userId].positionDetailDict, jqbQiHuoByMtypeDict);

                    List<string> keyListForPositionExtendDict = new List<string>();
                    JqbCtpPositionHelpExtend.JqbPositionDictUpdateAfterRecJqbReport(ref jqbCtpTradeDict[userId].positionDictExtend, ref keyListForPositionExtendDict, jqbCtpTradeDict[userId].positionDetailDictExtend, jqbQiHuoByMtypeDict);
                    // The displayed user is matched against the trader's InvestorID, not the
                    // dictionary key. Sessions of other users are still recalculated, but their
                    // grids are not touched.
                    if(JqbDataGridShowHelp.userIdShow== jqbCtpTradeDict[userId].ctpTrader.InvestorID)
                    {
                        // Grid updates follow the same order as the calculations: details, then
                        // account, then positions. Each update receives the key list from its
                        // matching calculation.
                        JqbDataGridShowHelp.JqbPositonDetailObsservableUpdateAfterRecJqbReport(jqbCtpTradeDict[userId].positionDetailDict, keyListForPositionDetailDict);
                        JqbDataGridShowHelp.JqbPositonDetailObsservableUpdateAfterRecJqbReportExtend(jqbCtpTradeDict[userId].positionDetailDictExtend, keyListForPositionDetailExtendDict);
                        JqbDataGridShowHelp.JqbAccountObsservableUpdateCommisionAfterRecJqbReport(jqbCtpTradeDict[userId].account);
                        JqbDataGridShowHelp.JqbPositonObsservableUpdateAfterRecJqbReport(jqbCtpTradeDict[userId].positionDict, keyListForPositionDict);
                        JqbDataGridShowHelp.JqbPositonObsservableUpdateAfterRecJqbReportExtend(jqbCtpTradeDict[userId].positionDictExtend, keyListForPositionExtendDict);
                    }
                }

            }
        }
    }
}
