using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
 
using System.Windows;  
using System.Windows.Controls;  
using System.Windows.Documents;  
using System.Windows.Input;  
using System.Windows.Threading;

using System.ServiceModel;
using System.ServiceModel.Channels;

using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;


using ObrivexQiHuoClass;






using SelvoLin;
using System.Windows.Media.Animation;

using System.IO;
using Microsoft.Win32;

using System.Xml.Serialization;



using System.Timers;

using System.Windows.Ink;
using System.Windows.Forms.Integration;



using AvalonDock; 
using System.Windows.Controls.Primitives;



using CTPInterop;

using System.Management; //For WQL used 

using ASCII = System.Text.ASCIIEncoding;
using System.Media;
using SolbeTix;



namespace LordaZa
{
    public partial class Window1 : CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback ,
                                                  Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback,
                                                  Service3ForQiHuo.IMySubscriptionService3Callback,
                                                  IbLoginSer4.IMySubscriptionServiceCallback  
              
    {

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {

        }


        /// <summary>
        /// A failure to create the user folder is logged and does not stop the caller.
        /// </summary>
        private void JqbSetPath()
        {
            try
            {
                CreateUserDirectoryInMyDocumentFolder(obrivexPath);
            }
            catch (Exception exc1)
            {
                AppendMyErrorLogContentOneLine(ClientMethodClass.ReturnJqbExceptionString(exc1));
            }

        }


        #region 多线程 序列化处理相关函数   序列化主函数

        /// <summary>
        /// Synchronized takes a lock on this Window1 instance for the whole call, so two saves from
        /// different threads run one after the other rather than writing the same files at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void SerializeFactory()
        {
            try
            {
                ClientObservableOrderSendAndReceive();

                // These checks use the bare folder names, relative to the process working
                // directory, while the writes below use jqbAppStartPath plus the text of
                // Environment.SpecialFolder.MyDocuments plus the folder name. Convert.ToString on
                // that enum gives its name "MyDocuments", not the user's documents path.
                if (!Directory.Exists(directoryForPeiZhiFile)) //先确保有该目录
                {
                    Directory.CreateDirectory(directoryForPeiZhiFile);
                }

                if (!Directory.Exists(directoryForHangQingFile)) //先确保有该目录
                {
                    Directory.CreateDirectory(directoryForHangQingFile);
                }

                // Runs before the row-definition dictionary is read on the next lines, so the
                // KeyFuOne check sees the state this call leaves.
                ClientObservableRowDefAllHelp();

                if (rowDefStatueDictOfListHelp.ContainsKey(KeyFuOne))
                {
                    Dictionary<string, List<string>> tempDict = new Dictionary<string, List<string>>();
                    tempDict.Add(KeyFuOne, rowDefStatueDictOfListHelp[KeyFuOne]);
                    // Only the KeyFuOne entry is written, wrapped in a one-entry dictionary, so
                    // the other keys of rowDefStatueDictOfListHelp are left out of this file.
                    JqbClientStatusSaveHelper.ObtainDictAndWriteToFileForJqbStatusThisSetting(tempDict, jqbAppStartPath + Convert.ToString(Environment.SpecialFolder.MyDocuments) + directoryForPeiZhiFile);
                }


                // Each helper call gets the object and a target folder; the same folder receives
                // several of these, one after another, in this order.
                JqbClientStatusSaveHelper.ObtainDictAndWriteToFileForJqbStatusThisSetting(obrivexClientStatusSaveHelp1, jqbAppStartPath + Convert.ToString(Environment.SpecialFolder.MyDocuments) + directoryForPeiZhiFile);
                JqbClientStatusSaveHelper.ObtainDictAndWriteToFileForJqbStatusThisSetting(obrivexClientStatusSaveHelpForCanvas, jqbAppStartPath + Convert.ToString(Environment.SpecialFolder.MyDocuments) + directoryForPeiZhiFile);


                JqbClientStatusSaveHelper.ObtainDictAndWriteToFileForJqbStatusThisSetting(listForZhuanfaHosts, jqbAppStartPath + Convert.ToString(Environment.SpecialFolder.MyDocuments) + directoryForPeiZhiFile);

                JqbClientStatusSaveHelper.ObtainDictAndWriteToFileForJqbStatusThisSetting(dateTimeForLastChanged, jqbAppStartPath + Convert.ToString(Environment.SpecialFolder.MyDocuments) + directoryForPeiZhiFile);

                // The two trading-model tables go to directoryForDllGaoJiPeiZhi, not the settings
                // folder, and are read back from the same folder in JqbDeSerializeFactoryForInit.
                JqbClientStatusSaveHelper.ObtainDictAndWriteToFileForJqbStatusThisSetting(jqbJiaoYiMoXingNameAndClassNameDict, jqbAppStartPath + Convert.ToString(Environment.SpecialFolder.MyDocuments) + directoryForDllGaoJiPeiZhi);
                JqbClientStatusSaveHelper.ObtainDictAndWriteToFileForJqbStatusThisSetting(jqbJiaoYiMoXingNamAndXiangGuanXingLabelDict, jqbAppStartPath + Convert.ToString(Environment.SpecialFolder.MyDocuments) + directoryForDllGaoJiPeiZhi);


                JqbClientStatusSaveHelper.ObtainDictAndWriteToFileForJqbStatusThisSetting(jqbCtpOrderSetClass, jqbAppStartPath + Convert.ToString(Environment.SpecialFolder.MyDocuments) + directoryForPeiZhiFile);


                JqbClientMethodJqbOrderM2Q1SerializeFENLEVIO();


                // Quote snapshots are saved only for the data sources switched on, matching the
                // flags checked on load, so a disabled source keeps its older file untouched.
                if (jqbSetForDataGuPiaoBool)
                {
                    JqbClientStatusSaveHelper.ObtainDictAndWriteToFileForJqbStatusThisSetting(jqbReportStuctsAllNewestDictionary, jqbAppStartPath + Convert.ToString(Environment.SpecialFolder.MyDocuments) + directoryForHangQingFile);
                }

                if (jqbSetForDataQiHuoBool)
                {
                    JqbClientStatusSaveHelper.ObtainDictAndWriteToFileForJqbStatusThisSetting(jqbQihuoAllNewestDict, jqbAppStartPath + Convert.ToString(Environment.SpecialFolder.MyDocuments) + directoryForHangQingFile);
                }



                if (jqbSetForDataGuPiaoBool)
                {
                    //股票

                    foreach (KeyValuePair<int, Dictionary<uint, SolbeTix.ObrivexHistory>> dataOutsideDict in jqbHistoryDayOneDictForGuPiao)
                    {
                        // Only instruments whose last entry is keyed to jqbTimeTodayStart are
                        // pushed, so an instrument with no bar for today is skipped; key 0 and
                        // empty inner dictionaries are skipped too. Last() relies on the inner
                        // dictionary's enumeration order ending with the newest time key.
                        if (dataOutsideDict.Key > 0 && dataOutsideDict.Value.Count > 0 && dataOutsideDict.Value.Last().Key == jqbTimeTodayStart)
                        {
                            Int32 tempInt32IdForZhibiao = dataOutsideDict.Key;



                            // Folder name is the prefix, then sourceA1, then the first (oldest)
                            // bar's year, month and day joined with no padding, so a first bar on
                            // 2012-03-05 yields "...201235". Built from First(), not from the
                            // newest bar Last() that is pushed on the next line.
                            String tempStringReportSrcOfAllTodayNameC1 = jqbDalianAndZhengzhouAndShanghai + sourceA1 + dataOutsideDict.Value.First().Value.timeSpan.Year + dataOutsideDict.Value.First().Value.timeSpan.Month + dataOutsideDict.Value.First().Value.timeSpan.Day;
                            KeyValuePair<UInt32, ObrivexHistory> oneNewestDataForList = dataOutsideDict.Value.Last();
                            // The stock bar is passed in the third argument and null in the
                            // fourth; the futures loop below passes them the other way round, so
                            // exactly one of the two is non-null per call.
                            JqbClientMethodCheckEmptyTimeLastTriggerEventToCopyJqbAllHistoryToObservableTreeViewNameSpace(tempInt32IdForZhibiao, tempStringReportSrcOfAllTodayNameC1, oneNewestDataForList.Value, null);
                        }
                    }
                }

                if (jqbSetForDataQiHuoBool)
                {
                    //期货
                    foreach (KeyValuePair<int, Dictionary<uint, ObrivexQiHuoClass.ObrivexQiHuoDayClass>> dataOutsideDictQi in jqbHistoryDayOneDictForQihuo)
                    {
                        // Same filter as the stock loop: key above 0, at least one bar, and the
                        // last bar stamped with today's start time.
                        if (dataOutsideDictQi.Key > 0 && dataOutsideDictQi.Value.Count > 0 && dataOutsideDictQi.Value.Last().Key == jqbTimeTodayStart)
                        {
                            Int32 tempInt32IdForZhibiao = dataOutsideDictQi.Key;

                            String tempStringReportSrcOfAllTodayNameC1 = jqbDalianAndZhengzhouAndShanghai + sourceA1 + dataOutsideDictQi.Value.First().Value.timeSpan.Year + dataOutsideDictQi.Value.First().Value.timeSpan.Month + dataOutsideDictQi.Value.First().Value.timeSpan.Day;
                            KeyValuePair<UInt32, ObrivexQiHuoDayClass> oneNewestDataForList = dataOutsideDictQi.Value.Last();
                            JqbClientMethodCheckEmptyTimeLastTriggerEventToCopyJqbAllHistoryToObservableTreeViewNameSpace(tempInt32IdForZhibiao, tempStringReportSrcOfAllTodayNameC1, null, oneNewestDataForList.Value);


                        }

                    }
                }
            }
            catch (Exception exc1)
            {
                AppendMyErrorLogContentOneLine(ClientMethodClass.ReturnJqbExceptionString(exc1));
            }
        }

        #endregion


        #region 绑定Serialize Deserialize多线程序列化函数

        /// <summary>
        /// Loads the saved state back at start-up. The trading-model tables are read in from
        /// directoryForDllGaoJiPeiZhi, and the tree-view lists and newest quotes from their own
        /// folders, guarded by the same data-source flags used when saving.
        /// </summary>
        public void JqbDeSerializeFactoryForInit()
        {
            try
            {
                JqbClientMethodJqbObjectTreeViewCollHelpFENLEVIO();
                JqbClientMethodSetJqbStatusForUI();

                // Each load passes the current object to the helper and casts the returned object
                // to that field's type. A type that does not match throws InvalidCastException,
                // which the catch below logs, and the remaining loads are then skipped.
                jqbJiaoYiMoXingNameAndClassNameDict = (Dictionary<string, Dictionary<string, string>>)
                JqbClientStatusSaveHelper.ObtainDictFromFileForJqbStatus(jqbJiaoYiMoXingNameAndClassNameDict, jqbAppStartPath + Convert.ToString(Environment.SpecialFolder.MyDocuments) + directoryForDllGaoJiPeiZhi);

                jqbJiaoYiMoXingNamAndXiangGuanXingLabelDict = (Dictionary<string, List<Int32>>)
                JqbClientStatusSaveHelper.ObtainDictFromFileForJqbStatus(jqbJiaoYiMoXingNamAndXiangGuanXingLabelDict, jqbAppStartPath + Convert.ToString(Environment.SpecialFolder.MyDocuments) + directoryForDllGaoJiPeiZhi);



                JqbClientMethodGeneratePublicColor();

                // The nine tree-view lists are restored only when jqbSetForDataIbBool is set;
                // otherwise the fields keep whatever values they already hold.
                if (jqbSetForDataIbBool) //股票数据来源为 ib
                {
                    jqbTreeViewObserColForCash = (TreeViewLabelAndNameObservableColl)
                  JqbClientStatusSaveHelper.ObtainDictFromFileForJqbStatus(jqbTreeViewObserColForCash, jqbAppStartPath + Convert.ToString(Environment.SpecialFolder.MyDocuments) + directoryForPeiZhiFile);

                    jqbTreeViewObserColForIndex = (TreeViewLabelAndNameObservableColl)
                  JqbClientStatusSaveHelper.ObtainDictFromFileForJqbStatus(jqbTreeViewObserColForIndex, jqbAppStartPath + Convert.ToString(Environment.SpecialFolder.MyDocuments) + directoryForPeiZhiFile);

                    jqbTreeViewObserColForFut = (TreeViewLabelAndNameObservableColl)
                  JqbClientStatusSaveHelper.ObtainDictFromFileForJqbStatus(jqbTreeViewObserColForFut, jqbAppStartPath + Convert.ToString(Environment.SpecialFolder.MyDocuments) + directoryForPeiZhiFile);

                    jqbTreeViewObserColForOpt = (TreeViewLabelAndNameObservableColl)
                  JqbClientStatusSaveHelper.ObtainDictFromFileForJqbStatus(jqbTreeViewObserColForOpt, jqbAppStartPath + Convert.ToString(Environment.SpecialFolder.MyDocuments) + directoryForPeiZhiFile);


                    jqbTreeViewObserColFor500Qiang = (TreeViewLabelAndNameObservableColl)
                 JqbClientStatusSaveHelper.ObtainDictFromFileForJqbStatus(jqbTreeViewObserColFor500Qiang, jqbAppStartPath + Convert.ToString(Environment.SpecialFolder.MyDocuments) + directoryForPeiZhiFile);

                    jqbTreeViewObserColForGangGu = (TreeViewLabelAndNameObservableColl)
                 JqbClientStatusSaveHelper.ObtainDictFromFileForJqbStatus(jqbTreeViewObserColForGangGu, jqbAppStartPath + Convert.ToString(Environment.SpecialFolder.MyDocuments) + directoryForPeiZhiFile);


                    jqbTreeViewObserColForChinaInGlobe = (TreeViewLabelAndNameObservableColl)
                 JqbClientStatusSaveHelper.ObtainDictFromFileForJqbStatus(jqbTreeViewObserColForChinaInGlobe, jqbAppStartPath + Convert.ToString(Environment.SpecialFolder.MyDocuments) + directoryForPeiZhiFile);

                    jqbTreeViewObserColForChinaInGang = (TreeViewLabelAndNameObservableColl)
                 JqbClientStatusSaveHelper.ObtainDictFromFileForJqbStatus(jqbTreeViewObserColForChinaInGang, jqbAppStartPath + Convert.ToString(Environment.SpecialFolder.MyDocuments) + directoryForPeiZhiFile);

                    jqbTreeViewObserColForDiy = (TreeViewLabelAndNameObservableColl)
                 JqbClientStatusSaveHelper.ObtainDictFromFileForJqbStatus(jqbTreeViewObserColForDiy, jqbAppStartPath + Convert.ToString(Environment.SpecialFolder.MyDocuments) + directoryForPeiZhiFile);
                }

                if (jqbSetForDataGuPiaoBool)
                {
                    jqbReportStuctsAllNewestDictionary = (Dictionary<int, ObrivexReport>)
                    JqbClientStatusSaveHelper.ObtainDictFromFileForJqbStatus(jqbReportStuctsAllNewestDictionary, jqbAppStartPath + Convert.ToString(Environment.SpecialFolder.MyDocuments) + directoryForHangQingFile);
                }

                if (jqbSetForDataQiHuoBool)
                {
                    jqbQihuoAllNewestDict = (Dictionary<int, ObrivexQiHuo>)
                    JqbClientStatusSaveHelper.ObtainDictFromFileForJqbStatus(jqbQihuoAllNewestDict, jqbAppStartPath + Convert.ToString(Environment.SpecialFolder.MyDocuments) + directoryForHangQingFile);

                    // Walks keys 0 up to periodForDay14 minus one and initialises only the keys
                    // present in the loaded futures dictionary; missing keys are skipped.
                    for (int i = 0; i < periodForDay14; i++)
                    {
                        if (jqbQihuoAllNewestDict.ContainsKey(i))
                        {
                            XiaZiShuLogicalClassL1.ItemsInitializeForJqbHistoryOnlyWithItemAsFutCodeString(jqbQihuoAllNewestDict, i);
                        }
                    }

                    // Set only on the futures branch, after the loop, and only if no step before
                    // it threw.
                    jqbCheckIndItem = 2;


                }
            }
            catch (Exception exc1)
            {
                AppendMyErrorLogContentOneLine(ClientMethodClass.ReturnJqbExceptionString(exc1));
            }
        }



        /// <summary>
        /// Static and called on its own: it creates the settings and quote folders plus the two
        /// dividend folders, all relative to the working directory. Directory.CreateDirectory does
        /// nothing for a folder that already exists.
        /// </summary>
        private static void JqbDesForCheckDirectory()
        {
            try
            {

                if (!Directory.Exists(directoryForPeiZhiFile)) //先确保有该目录
                {
                    Directory.CreateDirectory(directoryForPeiZhiFile);
                }

                if (!Directory.Exists(directoryForHangQingFile)) //先确保有该目录
                {
                    Directory.CreateDirectory(directoryForHangQingFile);
                }



                if (!Directory.Exists(@"DividendFile")) //先确保有该目录
                {
                    Directory.CreateDirectory(@"DividendFile");
                }
                if (!Directory.Exists(@"DividendFileForSubmitCS")) //先确保有该目录
                {
                    Directory.CreateDirectory(@"DividendFileForSubmitCS");
                }
            }

            catch (Exception exc1)
            {
                AppendMyErrorLogContentOneLine(ClientMethodClass.ReturnJqbExceptionString(exc1));
            }
        }


        #endregion
    }
}
