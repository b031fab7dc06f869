using System;
using System.IO;

namespace ZendeVo
{
    /// <summary>
    /// Holds five byte dictionaries, one per configured plugin folder, and raises ChangeEvent after
    /// any watched change has reloaded all of them.
    /// </summary>
    public class ObrivexFilesWatchersForDllsHelpForTrade
    {
        /// <summary>
        /// ChangeEventHandler代理，ObrivexFilesWatchersForDllsHelpForTrade订阅的事件类型
        /// </summary>
        public delegate void ChangeEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Each dictionary is public and is handed out by reference through ObrivexGetDllBytesDict,
        /// so callers see later reloads in place.
        /// </summary>
        public BrineDorBytesLoadDict brineDorBytesLoadDictForMoXingDiy = new BrineDorBytesLoadDict();
        public BrineDorBytesLoadDict brineDorBytesLoadDictForMoXingNeiZhi = new BrineDorBytesLoadDict();
        public BrineDorBytesLoadDict brineDorBytesLoadDictForZhiBiaoDiy = new BrineDorBytesLoadDict();
        public BrineDorBytesLoadDict brineDorBytesLoadDictForZhiBiaoNeiZhiZhuTu = new BrineDorBytesLoadDict();
        public BrineDorBytesLoadDict brineDorBytesLoadDictForZhiBiaoNeiZhiFuTu = new BrineDorBytesLoadDict();

        public event ChangeEventHandler ChangeEvent;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ObrivexFilesWatchersForDllsHelpForTrade()
        {

        }

        //初始化FileWatchers并进行初始加载5个目录下的Dlls
        public void FileWatchersInitAndDllBytesLoad()
        {
            // The folder path must be set on each dictionary before its first load; the change
            // handler below reloads without setting it again.
            string directoryPathForMoXingDiy = Path.Combine(ClientData.ClientDataStoreBaseDir, IniSettingBasicData.StatementMoXingCustomTradeDir);
            brineDorBytesLoadDictForMoXingDiy.directoryFullPath = directoryPathForMoXingDiy;
            brineDorBytesLoadDictForMoXingDiy.DllsBytesLoadDictTiggerForDll();

            string directoryPathForMoXingNeiZhi = Path.Combine(ClientData.ClientDataStoreBaseDir, IniSettingBasicData.StatementMoXingDefaultTradeDir);
            brineDorBytesLoadDictForMoXingNeiZhi.directoryFullPath = directoryPathForMoXingNeiZhi;
            brineDorBytesLoadDictForMoXingNeiZhi.DllsBytesLoadDictTiggerForDll();

            string directoryPathForZhiBiaoDiy = Path.Combine(ClientData.ClientDataStoreBaseDir, IniSettingBasicData.StatementZhiBiaoCustomTradeDir);
            brineDorBytesLoadDictForZhiBiaoDiy.directoryFullPath = directoryPathForZhiBiaoDiy;
            brineDorBytesLoadDictForZhiBiaoDiy.DllsBytesLoadDictTiggerForDll();

            string directoryPathForZhiBiaoNeiZhiZhuTu = Path.Combine(ClientData.ClientDataStoreBaseDir, IniSettingBasicData.StatementZhiBiaoDefaultTradeDirForMain);
            brineDorBytesLoadDictForZhiBiaoNeiZhiZhuTu.directoryFullPath = directoryPathForZhiBiaoNeiZhiZhuTu;
            brineDorBytesLoadDictForZhiBiaoNeiZhiZhuTu.DllsBytesLoadDictTiggerForDll();

            string directoryPathForZhiBiaoNeiZhiFuTu = Path.Combine(ClientData.ClientDataStoreBaseDir, IniSettingBasicData.StatementZhiBiaoDefaultTradeDirForDeputy);
            brineDorBytesLoadDictForZhiBiaoNeiZhiFuTu.directoryFullPath = directoryPathForZhiBiaoNeiZhiFuTu;
            brineDorBytesLoadDictForZhiBiaoNeiZhiFuTu.DllsBytesLoadDictTiggerForDll();

            //FileWatchers初始化
            ObrivexFileWthcher obrivexFileWatchersForDlls = new ObrivexFileWthcher();

            // This is the same object under a second name, so the suffix list and the Change
            // subscription apply to one watcher.
            ObrivexFileWthcher individualWatcher = obrivexFileWatchersForDlls;

            // The folder names are passed as watch suffixes; a folder added above but left out of
            // this list is loaded once and never reloaded.
            System.Collections.Generic.List<string> samefileSuffixStrList = new System.Collections.Generic.List<string>();
            samefileSuffixStrList.Add(IniSettingBasicData.StatementMoXingCustomTradeDir);
            samefileSuffixStrList.Add(IniSettingBasicData.StatementMoXingDefaultTradeDir);
            samefileSuffixStrList.Add(IniSettingBasicData.StatementZhiBiaoCustomTradeDir);
            samefileSuffixStrList.Add(IniSettingBasicData.StatementZhiBiaoDefaultTradeDirForMain);
            samefileSuffixStrList.Add(IniSettingBasicData.StatementZhiBiaoDefaultTradeDirForDeputy);
            individualWatcher.AddWatchFileSuffix(samefileSuffixStrList);
            // A change in any one folder reloads all five, so subscribers always see a full
            // refresh rather than one folder at a time.
            obrivexFileWatchersForDlls.Change += (x, y) => {

                 brineDorBytesLoadDictForMoXingDiy.DllsBytesLoadDictTiggerForDll();
                 brineDorBytesLoadDictForMoXingNeiZhi.DllsBytesLoadDictTiggerForDll();
                 brineDorBytesLoadDictForZhiBiaoDiy.DllsBytesLoadDictTiggerForDll();
                 brineDorBytesLoadDictForZhiBiaoNeiZhiZhuTu.DllsBytesLoadDictTiggerForDll();
                 brineDorBytesLoadDictForZhiBiaoNeiZhiFuTu.DllsBytesLoadDictTiggerForDll();

                //4.激发自己的ChangeEvent
                if (ChangeEvent != null)
                {
                    // Subscribers are notified only after all five reloads have run, so a handler
                    // reading any dictionary sees the new contents.
                    EventArgs e = new EventArgs();
                    ChangeEvent(this, e);
                }
            };
        }
    }
}
