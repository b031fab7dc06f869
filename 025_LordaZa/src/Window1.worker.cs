namespace LordaZa {
    using ClientMethodClass;
    using ZendeVo;
    using ObrivexQiHuoClass;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows;
    
    #pragma warning disable 1591
    
    public partial class Window1 : LordaZa.CustomWindow, LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback, LordaZa.IbLoginSer4.IMySubscriptionServiceCallback {
        #pragma warning restore 1591
        
#if OTHER_VERSION
        // Another version's start-up load (README, "Left out of the build"): nothing calls it, and its
        // steps (ObrivexResuletOutputToOutoutWindow, ObrivexLoginHistory, ObrivexShouxufeiDataLoad,
        // ClientMethod.ObrivexLoadHistoryMinuteOne, obrivexCaiWuDataDict) exist nowhere; the window reads
        // its state in JqbDeSerializeFactoryForInit.
        public void ObrivexDeSerializeFactoryAfterLoded() {
            
            //针对委托的反序列化
            try {
                // Each file is deserialized into the field's type. The current field value is
                // passed in with it, and the cast assumes the result has that exact type.
                LordaZa.Window1.rowDefStatueDictOfListHelp = ((System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>)(ObrivexClientMethod.ObrivexDeserialFileToObj(LordaZa.Window1.rowDefStatueDictOfListHelp, ObrivexClientMethod.ObrivexPathConnect(LordaZa.Window1.jqbAppStartPath, "\\", LordaZa.Window1.directoryForPeiZhiFile, "\\委托列头状态控制.xml"))));
                this.obrivexClientStatusSaveHelp1 = ((System.Collections.Generic.Dictionary<string, ClientStatusSaveHelp.ClientStatusSaveHelp1>)(ObrivexClientMethod.ObrivexDeserialFileToObj(this.obrivexClientStatusSaveHelp1, ObrivexClientMethod.ObrivexPathConnect(LordaZa.Window1.jqbAppStartPath, "\\", LordaZa.Window1.directoryForPeiZhiFile, "\\RowDefForDataGridStatusManage.xml"))));
                // When nothing was saved, one default entry under KeyFuOne gets a single 50-wide
                // column, so later layout code finds at least one entry.
                if ((this.obrivexClientStatusSaveHelp1.Count < 1)) {
                    this.obrivexClientStatusSaveHelp1.Add(LordaZa.Window1.KeyFuOne, new ClientStatusSaveHelp.ClientStatusSaveHelp1());
                    this.obrivexClientStatusSaveHelp1[LordaZa.Window1.KeyFuOne].columnWidth.Add(50);
                }
                this.obrivexClientStatusSaveHelpForCanvas = ((System.Collections.Generic.Dictionary<string, ClientStatusSaveHelp.ClientStatusSaveHelp2>)(ObrivexClientMethod.ObrivexDeserialFileToObj(this.obrivexClientStatusSaveHelpForCanvas, ObrivexClientMethod.ObrivexPathConnect(LordaZa.Window1.jqbAppStartPath, "\\", LordaZa.Window1.directoryForPeiZhiFile, "\\CanvasClientSave.xml"))));
                LordaZa.Window1.listForZhuanfaHosts = ((System.Collections.Generic.List<string>)(ObrivexClientMethod.ObrivexDeserialFileToObj(LordaZa.Window1.listForZhuanfaHosts, ObrivexClientMethod.ObrivexPathConnect(LordaZa.Window1.jqbAppStartPath, "\\", LordaZa.Window1.directoryForPeiZhiFile, "\\转发服务器.xml"))));
                LordaZa.Window1.dateTimeForLastChanged = ((System.DateTime)(ObrivexClientMethod.ObrivexDeserialFileToObj(LordaZa.Window1.dateTimeForLastChanged, ObrivexClientMethod.ObrivexPathConnect(LordaZa.Window1.jqbAppStartPath, "\\", LordaZa.Window1.directoryForPeiZhiFile, "\\软件上次修改时间.xml"))));
                
                //针对结果输出
                this.ObrivexResuletOutputToOutoutWindow();
                
                //针对序列化
                LordaZa.Window1.NativePlugin = ObrivexClientMethod.ObrivexDeserialFileToObj_4(this, NativePlugin, npFileName, PrimaryCommandArgsName, PrimaryCommandPath);
                
                //关联登录历史
                this.ObrivexLoginHistory();
                
                //针对手续费
                this.ObrivexShouxufeiDataLoad();
                
                // Order defaults are loaded only after the login history and fee data, and are
                // clamped below before any order form reads them.
                LordaZa.Window1.jqbCtpOrderSetClass = ((JqbCtpOrderSetClass)(ObrivexClientMethod.ObrivexDeserialFileToObj(LordaZa.Window1.jqbCtpOrderSetClass, ObrivexClientMethod.ObrivexPathConnect(LordaZa.Window1.jqbAppStartPath, "\\", LordaZa.Window1.directoryForPeiZhiFile, "\\ObrivexCtpOrderSetClass.xml"))));
                
                // A volume below 1, such as 0 from a missing or new file, becomes 1. A price below
                // 1 becomes 100.
                if ((LordaZa.Window1.jqbCtpOrderSetClass.volOpen < 1)) {
                    LordaZa.Window1.jqbCtpOrderSetClass.volOpen = 1;
                }
                if ((LordaZa.Window1.jqbCtpOrderSetClass.DefaultPrice < 1)) {
                    LordaZa.Window1.jqbCtpOrderSetClass.DefaultPrice = 100;
                }
                // An older saved file may lack this dictionary, so an empty one is created to
                // avoid null lookups.
                if ((LordaZa.Window1.jqbCtpOrderSetClass.ObrivexSuocroduankongBool == null)) {
                    LordaZa.Window1.jqbCtpOrderSetClass.ObrivexSuocroduankongBool = new System.Collections.Generic.Dictionary<string, bool[]>();
                }
                //从MyLove对历史分钟和日数据的加载
                //分钟数据
                foreach (int tmpObjId in myLovePingZhongDict.Keys.ToList()) {
                    //创建一级历史分钟数据
                    LordaZa.Window1.jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday.Add(tmpObjId, new System.Collections.Generic.List<SolbeTix.ObrivexHistory>());
                    //第一次执行JqbLoadHistoryMinuteOne代码加载历史
                    ClientMethodClass.ClientMethod.ObrivexLoadHistoryMinuteOne(tmpObjId, LordaZa.Window1.countOfMinuteOneLoad, LordaZa.Window1.jqbAppStartPath, null, LordaZa.Window1.jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[tmpObjId], null, null);
                }
                //日数据
                foreach (int tmpObjId in myLovePingZhongDict.Keys.ToList()) {
                    // Only positive ids load daily data. Minute lists are created for every
                    // favourite id, including non-positive ones.
                    if (tmpObjId > 0) {
                        // Stock days and futures days go into separate dictionaries with different
                        // value types. The two lists are passed in different argument slots of the
                        // same loader.
                        if (LordaZa.Window1.myLovePingZhongDict[tmpObjId].ObrivexIsGuPiaoBool) {
                            //创建一级历史日数据
                            LordaZa.Window1.jqbHistoryDayOneDictForGuPiao.Add(tmpObjId, new System.Collections.Generic.Dictionary<uint, SolbeTix.ObrivexHistory>());
                            //第一次执行JqbLoadHistoryMinuteOne代码加载历史
                            System.Collections.Generic.List<SolbeTix.ObrivexHistory> tmpListO = new System.Collections.Generic.List<SolbeTix.ObrivexHistory>(); ClientMethodClass.ClientMethod.ObrivexLoadHistoryMinuteOne(tmpObjId, LordaZa.Window1.countOfDayOneLoad, LordaZa.Window1.jqbAppStartPath, null, null, tmpListO, null);
                            // Days are keyed by mtime. A duplicate mtime makes Add throw, which
                            // jumps to the catch and skips everything after it, including
                            // financial data.
                            for (int j = 0; j < tmpListO.Count; j++) {
                                LordaZa.Window1.jqbHistoryDayOneDictForGuPiao[tmpObjId].Add(tmpListO[j].mtime, tmpListO[j]);
                            }
                        } else {
                            //创建一级历史日数据
                            LordaZa.Window1.jqbHistoryDayOneDictForQihuo.Add(tmpObjId, new System.Collections.Generic.Dictionary<uint, ObrivexQiHuoClass.ObrivexQiHuoDayClass>());
                            //第一次执行JqbLoadHistoryMinuteOne代码加载历史
                            System.Collections.Generic.List<ObrivexQiHuoClass.ObrivexQiHuoDayClass> tmpListT = new System.Collections.Generic.List<ObrivexQiHuoClass.ObrivexQiHuoDayClass>(); ClientMethodClass.ClientMethod.ObrivexLoadHistoryMinuteOne(tmpObjId, LordaZa.Window1.countOfDayOneLoad, LordaZa.Window1.jqbAppStartPath, null, null, null, tmpListT);
                            for (int j = 0; j < tmpListT.Count; j++) {
                                LordaZa.Window1.jqbHistoryDayOneDictForQihuo[tmpObjId].Add(tmpListT[j].mtime, tmpListT[j]);
                            }
                        }
                    }
                }
                
                //财务
                if (jqbSetForDataGuPiaoBool) {
                    // Financial data is read only when stock data is enabled.
                    ObrivexClientMethod.ObrivexDeserialFileToObj_4(ref this.obrivexCaiWuDataDict, ObrivexClientMethod.ObrivexPathConnect(LordaZa.Window1.jqbAppStartPath, "\\", LordaZa.Window1.directoryForHangQingFile, "\\基本数据.xml"));
                }
                
            }
            
            catch (System.Exception ex) {
                // Any failure ends the whole restore at that step. It is logged only, and settings
                // already assigned stay in place.
                ObrivexClientMethod.ObrivexWriteErrSql(ex.ToString());
            }
        }
        
#endif
        /// <summary>
        /// After the model tables are read: a model DLL path or config path outside the program folder
        /// is pointed at the same file name in the model folder (directoryForDllGaoJiPeiZhi).
        /// </summary>
        internal static void ObrivexChangeMoXingPeiZhiAfterDeser() {
            try {
                
                // Rewrites a trading model's obrivexFilePath1 and obrivexFilePath2 so they point
                // into the app's advanced-config directory under the start path. Only inner
                // dictionaries are changed, never the outer one being iterated, so the foreach
                // stays valid.
                foreach (var tmpJiaoYiMoXingClassNameAndDefGongNengNameDict in LordaZa.Window1.jqbJiaoYiMoXingNameAndClassNameDict) {
                    // Only model entries that carry this key are touched. The check below reads
                    // the key directly, so it has to be present first.
                    if (tmpJiaoYiMoXingClassNameAndDefGongNengNameDict.Value.ContainsKey("ObrivexMaidanObjControlToRectTplLibClass")) {
                        //设置公式路径
                        if ((tmpJiaoYiMoXingClassNameAndDefGongNengNameDict.Value["ObrivexMaidanObjControlToRectTplLibClass"] != "链接或路径不存在，请打开墨菲一见钟情网站下载。")) {
                            // An absent key leaves an empty path, which the next test treats as
                            // "leave unchanged".
                            string tmpObrivexFilePath1 = "";
                            if (tmpJiaoYiMoXingClassNameAndDefGongNengNameDict.Value.ContainsKey("obrivexFilePath1")) { tmpObrivexFilePath1 = tmpJiaoYiMoXingClassNameAndDefGongNengNameDict.Value["obrivexFilePath1"]; }
                            // Paths already under the start path are kept, so running this again
                            // changes nothing. For example, "D:\\x\\a.dll" becomes start path +
                            // "\\" + directoryForDllGaoJiPeiZhi + "\\a.dll".
                            if (!(string.IsNullOrEmpty(tmpObrivexFilePath1) || tmpObrivexFilePath1.StartsWith(LordaZa.Window1.jqbAppStartPath))) {
                                string[] tmpStringSplits = tmpObrivexFilePath1.Split(new Char[] { '\\' });
                                string tmpObrivexFileName = "";
                                // Split always returns at least one element, so Last() yields the
                                // file name, or the whole string if it has no backslash.
                                if (tmpStringSplits.Length > 0) {
                                    tmpObrivexFileName = tmpStringSplits.Last();
                                    string tmpObrivexFilePath1TwoGaoJi = (LordaZa.Window1.jqbAppStartPath + "\\" + Window1.directoryForDllGaoJiPeiZhi + "\\" + tmpObrivexFileName);
                                    LordaZa.Window1.jqbJiaoYiMoXingNameAndClassNameDict[tmpJiaoYiMoXingClassNameAndDefGongNengNameDict.Key]["obrivexFilePath1"] = tmpObrivexFilePath1TwoGaoJi;
                                }
                            }
                        }
                        //设置配置路径
                        if ((tmpJiaoYiMoXingClassNameAndDefGongNengNameDict.Value["ObrivexMaidanObjControlToRectTplLibClass"] != "链接或路径不存在，请打开墨菲一见钟情网站下载。")) {
                            string tmpObrivexFilePath2 = "";
                            if (tmpJiaoYiMoXingClassNameAndDefGongNengNameDict.Value.ContainsKey("obrivexFilePath2")) { tmpObrivexFilePath2 = tmpJiaoYiMoXingClassNameAndDefGongNengNameDict.Value["obrivexFilePath2"]; }
                            if (!(string.IsNullOrEmpty(tmpObrivexFilePath2) || tmpObrivexFilePath2.StartsWith(LordaZa.Window1.jqbAppStartPath))) {
                                string[] tmpStringSplits = tmpObrivexFilePath2.Split(new Char[] { '\\' });
                                string tmpObrivexFileName = "";
                                if (tmpStringSplits.Length > 0) {
                                    tmpObrivexFileName = tmpStringSplits.Last();
                                    string tmpObrivexFilePath2TwoGaoJi = (LordaZa.Window1.jqbAppStartPath + "\\" + Window1.directoryForDllGaoJiPeiZhi + "\\" + tmpObrivexFileName);
                                    LordaZa.Window1.jqbJiaoYiMoXingNameAndClassNameDict[tmpJiaoYiMoXingClassNameAndDefGongNengNameDict.Key]["obrivexFilePath2"] = tmpObrivexFilePath2TwoGaoJi;
                                }
                            }
                        }
                    }
                }
                
            }
            
            catch (System.Exception ex) {
                // A missing key inside one entry stops the remaining entries from being rewritten.
                ObrivexClientMethod.ObrivexWriteErrSql(ex.ToString());
            }
        }
        
#if OTHER_VERSION
        // Uncalled saved-login helpers of another version (ObrivexAnalysisPublicKey exists nowhere).
        /// <summary>
        /// ObrivexCtpLinkNameAndPasswordDeSer Method
        /// </summary>
        private void ObrivexCtpLinkNameAndPasswordDeSer() {
            try {
                string tmpFileName = "\\CtpLinkNameAndPassword.xml";
                // The credentials dictionary is filled by ref, together with the command arguments
                // and path. Failures are logged, and the dictionary keeps its prior value.
                ObrivexClientMethod.ObrivexDeserialFileToObj(this, ref this.obrivexCtpLinkNameAndPasswordWithSaveBoolDict, ObrivexClientMethod.ObrivexPathConnect(LordaZa.Window1.jqbAppStartPath, "\\", LordaZa.Window1.directoryForPeiZhiFile, tmpFileName), PrimaryCommandArgsName, PrimaryCommandPath);
            }
            
            catch (System.Exception ex) {
                ObrivexClientMethod.ObrivexWriteErrSql(ex.ToString());
            }
        }
        
        /// <summary>
        /// ObrivexCtpLinkNameAndPasswordSer Method
        /// </summary>
        private void ObrivexCtpLinkNameAndPasswordSer() {
            try {
                string tmpFileName = "\\CtpLinkNameAndPassword.xml";
                // The relative config directory is created if it is missing, so the write below
                // can find it when the working directory is the start path.
                if (!Directory.Exists(LordaZa.Window1.directoryForPeiZhiFile)) {
                    Directory.CreateDirectory(LordaZa.Window1.directoryForPeiZhiFile);
                }
                // The credentials dictionary is written to the same file name the deserializer
                // reads.
                ObrivexClientMethod.ObrivexSerialObjToFileNew(this, this.obrivexCtpLinkNameAndPasswordWithSaveBoolDict, ObrivexClientMethod.ObrivexPathConnect(LordaZa.Window1.jqbAppStartPath, "\\", LordaZa.Window1.directoryForPeiZhiFile, tmpFileName), PrimaryCommandName);
            }
            
            catch (System.Exception ex) {
                ObrivexClientMethod.ObrivexWriteErrSql(ex.ToString());
            }
        }
        
        /// <summary>
        /// ObrivexUseNameSeriForNew Method
        /// </summary>
        public void ObrivexUseNameSeriForNew(NPH.NetworkProxy npTmp, string fileName, string publickeyName) {
            
            //可序列化 序列化的obj类应该有以下特性，\[Serializable\]。
            try {
                // An empty key name means nothing is written. The user is shown the empty key name
                // instead.
                if (!String.IsNullOrEmpty(publickeyName)) {
                    // A fresh proxy is built from a copy of the six fields, so changing pcp2 below
                    // leaves the caller's object untouched.
                    NPH.NetworkProxy np = new NPH.NetworkProxy();
                    np.pcp1 = npTmp.pcp1;
                    np.pcp2 = npTmp.pcp2;
                    np.pcp3 = npTmp.pcp3;
                    np.pcp4 = npTmp.pcp4;
                    np.pcp5 = npTmp.pcp5;
                    np.pcp6 = npTmp.pcp6;
                    
                    //加密解密前准备
                    string PublicKey = np.pcp2;
                    string PublicKeyUserName = "";
                    // pcp2 is passed in as the starting public key. Only the user name resolved
                    // from publickeyName is stored back into pcp2. The resolved key itself is not
                    // saved.
                    this.ObrivexAnalysisPublicKey(publickeyName, ref PublicKey, ref PublicKeyUserName);
                    np.pcp2 = PublicKeyUserName;
                    string tmpDirectoryName = LordaZa.Window1.directoryForDllGaoJiPeiZhi;
                    if (!Directory.Exists(tmpDirectoryName)) {
                        Directory.CreateDirectory(tmpDirectoryName);
                    }
                    // The file lands in the advanced-config directory under the start path, the
                    // same place model paths are redirected to.
                    string tmpFilePath = LordaZa.Window1.jqbAppStartPath + "\\" + tmpDirectoryName + "\\" + fileName;
                    ObrivexClientMethod.ObrivexSerialObjToFileNew(np, tmpFilePath);
                } else {
                    MessageBox.Show("对应值为空，无法保存！键值：" + publickeyName);
                }
                
            }
            
            catch (System.Exception ex) {
                // Errors such as directory creation or serialization failures are logged and not
                // rethrown, so the caller cannot tell whether the save succeeded.
                ObrivexClientMethod.ObrivexWriteErrSql(ex.ToString());
            }
        }
#endif
    }
}
