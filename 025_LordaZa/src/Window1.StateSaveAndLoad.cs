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
        internal void JqbSetPath()
        {
            try
            {
                Directory.CreateDirectory(obrivexPath);
            }
            catch (Exception exc1)
            {
                CJqbErrorLog.SaveErrorLog(exc1.ToString());
            }

        }


        #region 多线程 序列化处理相关函数   序列化主函数

        /// <summary>
        /// The file of one saved client state: folder (under the program folder) and name.
        /// </summary>
        private static string JqbStateFile(string folder, string name)
        {
            return Path.Combine(jqbAppStartPath, folder, name + ".xml");
        }

        /// <summary>
        /// Saves one state; a failure is logged and the other states are still saved.
        /// </summary>
        private static void JqbSaveState<T>(T value, string folder, string name)
        {
            try
            {
                ObrivexClientMethod.ObrivexSerialObjToFileNew(value, JqbStateFile(folder, name));
            }
            catch (Exception exc1)
            {
                CJqbErrorLog.SaveErrorLog(name + ": " + exc1);
            }
        }

        /// <summary>
        /// The saved state, or <paramref name="current"/> when there is none (or it cannot be read).
        /// </summary>
        private static T JqbLoadState<T>(T current, string folder, string name)
        {
            return ObrivexClientMethod.ObrivexDeserialFileToObj(current, JqbStateFile(folder, name));
        }

        /// <summary>
        /// Saves the client's state when the window closes (JqbDeSerializeFactoryForInit reads it back
        /// at the next start): the grid's row layout, grid and canvas layouts, relay hosts, the
        /// last-change time and the order presets in the settings folder; the trading-model tables in
        /// the model folder; the label trees (IB data) and the newest quotes of the data sources
        /// switched on. Synchronized takes a lock on this Window1 instance for the whole call, so two
        /// saves from different threads run one after the other rather than writing the same files
        /// at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void SerializeFactory()
        {
            try
            {
                // Only the KeyFuOne entry of the row layout is written, wrapped in a one-entry
                // dictionary, so the other keys of rowDefStatueDictOfListHelp are left out.
                if (rowDefStatueDictOfListHelp.ContainsKey(KeyFuOne))
                {
                    Dictionary<string, List<string>> tempDict = new Dictionary<string, List<string>>();
                    tempDict.Add(KeyFuOne, rowDefStatueDictOfListHelp[KeyFuOne]);
                    JqbSaveState(tempDict, directoryForPeiZhiFile, "委托列头状态控制");
                }
                JqbSaveState(obrivexClientStatusSaveHelp1, directoryForPeiZhiFile, "RowDefForDataGridStatusManage");
                JqbSaveState(obrivexClientStatusSaveHelpForCanvas, directoryForPeiZhiFile, "CanvasClientSave");
                JqbSaveState(listForZhuanfaHosts, directoryForPeiZhiFile, "转发服务器");
                JqbSaveState(dateTimeForLastChanged, directoryForPeiZhiFile, "软件上次修改时间");
                JqbSaveState(jqbCtpOrderSetClass, directoryForPeiZhiFile, "ObrivexCtpOrderSetClass");

                // The two trading-model tables go to directoryForDllGaoJiPeiZhi, not the settings
                // folder, and are read back from the same folder in JqbDeSerializeFactoryForInit.
                JqbSaveState(jqbJiaoYiMoXingNameAndClassNameDict, directoryForDllGaoJiPeiZhi, "jqbJiaoYiMoXingNameAndClassNameDict");
                JqbSaveState(jqbJiaoYiMoXingNamAndXiangGuanXingLabelDict, directoryForDllGaoJiPeiZhi, "jqbJiaoYiMoXingNamAndXiangGuanXingLabelDict");

                if (jqbSetForDataIbBool)
                {
                    JqbSaveState(jqbTreeViewObserColForCash, directoryForPeiZhiFile, "jqbTreeViewObserColForCash");
                    JqbSaveState(jqbTreeViewObserColForIndex, directoryForPeiZhiFile, "jqbTreeViewObserColForIndex");
                    JqbSaveState(jqbTreeViewObserColForFut, directoryForPeiZhiFile, "jqbTreeViewObserColForFut");
                    JqbSaveState(jqbTreeViewObserColForOpt, directoryForPeiZhiFile, "jqbTreeViewObserColForOpt");
                    JqbSaveState(jqbTreeViewObserColFor500Qiang, directoryForPeiZhiFile, "jqbTreeViewObserColFor500Qiang");
                    JqbSaveState(jqbTreeViewObserColForGangGu, directoryForPeiZhiFile, "jqbTreeViewObserColForGangGu");
                    JqbSaveState(jqbTreeViewObserColForChinaInGlobe, directoryForPeiZhiFile, "jqbTreeViewObserColForChinaInGlobe");
                    JqbSaveState(jqbTreeViewObserColForChinaInGang, directoryForPeiZhiFile, "jqbTreeViewObserColForChinaInGang");
                    JqbSaveState(jqbTreeViewObserColForDiy, directoryForPeiZhiFile, "jqbTreeViewObserColForDiy");
                }

                // Quote snapshots are saved only for the data sources switched on, matching the
                // flags checked on load, so a disabled source keeps its older file untouched.
                if (jqbSetForDataGuPiaoBool)
                {
                    JqbSaveState(jqbReportStuctsAllNewestDictionary, directoryForHangQingFile, "jqbReportStuctsAllNewestDictionary");
                }
                if (jqbSetForDataQiHuoBool)
                {
                    JqbSaveState(jqbQihuoAllNewestDict, directoryForHangQingFile, "jqbQihuoAllNewestDict");
                }
            }
            catch (Exception exc1)
            {
                CJqbErrorLog.SaveErrorLog(exc1.ToString());
            }
        }

        #endregion


        #region 绑定Serialize Deserialize多线程序列化函数

        /// <summary>
        /// Loads the state SerializeFactory saved, at start-up before the window's init binds the
        /// trees and grids: the settings-folder states, the trading-model tables (model paths moved
        /// into the model folder), the saved login of the server page, the label trees (IB data) and
        /// the newest quotes, guarded by the same data-source flags used when saving. A
        /// state with no file keeps its current (empty) value.
        /// </summary>
        public void JqbDeSerializeFactoryForInit()
        {
            try
            {
                Dictionary<string, List<string>> rowDef = JqbLoadState<Dictionary<string, List<string>>>(null, directoryForPeiZhiFile, "委托列头状态控制");
                if (rowDef != null)
                {
                    foreach (KeyValuePair<string, List<string>> item in rowDef)
                    {
                        rowDefStatueDictOfListHelp[item.Key] = item.Value;
                    }
                }
                obrivexClientStatusSaveHelp1 = JqbLoadState(obrivexClientStatusSaveHelp1, directoryForPeiZhiFile, "RowDefForDataGridStatusManage");
                obrivexClientStatusSaveHelpForCanvas = JqbLoadState(obrivexClientStatusSaveHelpForCanvas, directoryForPeiZhiFile, "CanvasClientSave");
                listForZhuanfaHosts = JqbLoadState(listForZhuanfaHosts, directoryForPeiZhiFile, "转发服务器");
                dateTimeForLastChanged = JqbLoadState(dateTimeForLastChanged, directoryForPeiZhiFile, "软件上次修改时间");
                jqbCtpOrderSetClass = JqbLoadState(jqbCtpOrderSetClass, directoryForPeiZhiFile, "ObrivexCtpOrderSetClass");

                jqbJiaoYiMoXingNameAndClassNameDict = JqbLoadState(jqbJiaoYiMoXingNameAndClassNameDict, directoryForDllGaoJiPeiZhi, "jqbJiaoYiMoXingNameAndClassNameDict");
                jqbJiaoYiMoXingNamAndXiangGuanXingLabelDict = JqbLoadState(jqbJiaoYiMoXingNamAndXiangGuanXingLabelDict, directoryForDllGaoJiPeiZhi, "jqbJiaoYiMoXingNamAndXiangGuanXingLabelDict");
                ObrivexChangeMoXingPeiZhiAfterDeser();

                // The saved login of the server settings page (Window1.LoginSettingsHandlers writes it there).
                NativePlugin = ObrivexClientMethod.ObrivexDeserialFileToObj_4(this, NativePlugin ?? new NPH.NetworkProxy(), npFileName, PrimaryCommandArgsName, PrimaryCommandPath);

                // The nine tree-view lists are restored only when jqbSetForDataIbBool is set;
                // otherwise the fields keep whatever values they already hold.
                if (jqbSetForDataIbBool) //股票数据来源为 ib
                {
                    jqbTreeViewObserColForCash = JqbLoadState(jqbTreeViewObserColForCash, directoryForPeiZhiFile, "jqbTreeViewObserColForCash");
                    jqbTreeViewObserColForIndex = JqbLoadState(jqbTreeViewObserColForIndex, directoryForPeiZhiFile, "jqbTreeViewObserColForIndex");
                    jqbTreeViewObserColForFut = JqbLoadState(jqbTreeViewObserColForFut, directoryForPeiZhiFile, "jqbTreeViewObserColForFut");
                    jqbTreeViewObserColForOpt = JqbLoadState(jqbTreeViewObserColForOpt, directoryForPeiZhiFile, "jqbTreeViewObserColForOpt");
                    jqbTreeViewObserColFor500Qiang = JqbLoadState(jqbTreeViewObserColFor500Qiang, directoryForPeiZhiFile, "jqbTreeViewObserColFor500Qiang");
                    jqbTreeViewObserColForGangGu = JqbLoadState(jqbTreeViewObserColForGangGu, directoryForPeiZhiFile, "jqbTreeViewObserColForGangGu");
                    jqbTreeViewObserColForChinaInGlobe = JqbLoadState(jqbTreeViewObserColForChinaInGlobe, directoryForPeiZhiFile, "jqbTreeViewObserColForChinaInGlobe");
                    jqbTreeViewObserColForChinaInGang = JqbLoadState(jqbTreeViewObserColForChinaInGang, directoryForPeiZhiFile, "jqbTreeViewObserColForChinaInGang");
                    jqbTreeViewObserColForDiy = JqbLoadState(jqbTreeViewObserColForDiy, directoryForPeiZhiFile, "jqbTreeViewObserColForDiy");
                }

                if (jqbSetForDataGuPiaoBool)
                {
                    jqbReportStuctsAllNewestDictionary = JqbLoadState(jqbReportStuctsAllNewestDictionary, directoryForHangQingFile, "jqbReportStuctsAllNewestDictionary");
                }
                if (jqbSetForDataQiHuoBool)
                {
                    jqbQihuoAllNewestDict = JqbLoadState(jqbQihuoAllNewestDict, directoryForHangQingFile, "jqbQihuoAllNewestDict");
                }
            }
            catch (Exception exc1)
            {
                CJqbErrorLog.SaveErrorLog(exc1.ToString());
            }
        }

        /// <summary>
        /// Creates the settings and quote folders plus the two dividend folders under the program
        /// folder. Directory.CreateDirectory does nothing for a folder that already exists.
        /// </summary>
        internal static void JqbDesForCheckDirectory()
        {
            try
            {
                Directory.CreateDirectory(Path.Combine(jqbAppStartPath, directoryForPeiZhiFile));
                Directory.CreateDirectory(Path.Combine(jqbAppStartPath, directoryForHangQingFile));
                Directory.CreateDirectory(Path.Combine(jqbAppStartPath, "DividendFile"));
                Directory.CreateDirectory(Path.Combine(jqbAppStartPath, "DividendFileForSubmitCS"));
            }
            catch (Exception exc1)
            {
                CJqbErrorLog.SaveErrorLog(exc1.ToString());
            }
        }


        #endregion
    }
}
