using System;
using SolbeTix;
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
            string directoryPathForMoXingDiy = Path.Combine(ClientData.ClientDataStoreBaseDir, ObrivexConstForDirectory.directoryForMoXingDiy);
            brineDorBytesLoadDictForMoXingDiy.directoryFullPath = directoryPathForMoXingDiy;
            brineDorBytesLoadDictForMoXingDiy.Load();

            string directoryPathForMoXingNeiZhi = Path.Combine(ClientData.ClientDataStoreBaseDir, ObrivexConstForDirectory.directoryForMoXingNeiZhi);
            brineDorBytesLoadDictForMoXingNeiZhi.directoryFullPath = directoryPathForMoXingNeiZhi;
            brineDorBytesLoadDictForMoXingNeiZhi.Load();

            string directoryPathForZhiBiaoDiy = Path.Combine(ClientData.ClientDataStoreBaseDir, ObrivexConstForDirectory.directoryForZhiBiaoDiy);
            brineDorBytesLoadDictForZhiBiaoDiy.directoryFullPath = directoryPathForZhiBiaoDiy;
            brineDorBytesLoadDictForZhiBiaoDiy.Load();

            string directoryPathForZhiBiaoNeiZhiZhuTu = Path.Combine(ClientData.ClientDataStoreBaseDir, ObrivexConstForDirectory.directoryForZhiBiaoNeiZhiZhuTu);
            brineDorBytesLoadDictForZhiBiaoNeiZhiZhuTu.directoryFullPath = directoryPathForZhiBiaoNeiZhiZhuTu;
            brineDorBytesLoadDictForZhiBiaoNeiZhiZhuTu.Load();

            string directoryPathForZhiBiaoNeiZhiFuTu = Path.Combine(ClientData.ClientDataStoreBaseDir, ObrivexConstForDirectory.directoryForZhiBiaoNeiZhiFuTu);
            brineDorBytesLoadDictForZhiBiaoNeiZhiFuTu.directoryFullPath = directoryPathForZhiBiaoNeiZhiFuTu;
            brineDorBytesLoadDictForZhiBiaoNeiZhiFuTu.Load();

            //FileWatchers初始化
            ObrivexFileWthcher obrivexFileWatchersForDlls = new ObrivexFileWthcher();

            // This is the same object under a second name, so the suffix list and the Change
            // subscription apply to one watcher.
            ObrivexFileWthcher individualWatcher = obrivexFileWatchersForDlls;

            // The folder paths are passed to the watcher; a folder added above but left out of
            // this list is loaded once and never reloaded.
            System.Collections.Generic.List<string> samefileSuffixStrList = new System.Collections.Generic.List<string>();
            samefileSuffixStrList.Add(directoryPathForMoXingDiy);
            samefileSuffixStrList.Add(directoryPathForMoXingNeiZhi);
            samefileSuffixStrList.Add(directoryPathForZhiBiaoDiy);
            samefileSuffixStrList.Add(directoryPathForZhiBiaoNeiZhiZhuTu);
            samefileSuffixStrList.Add(directoryPathForZhiBiaoNeiZhiFuTu);
            individualWatcher.Init(samefileSuffixStrList);
            // A change in any one folder reloads all five, so subscribers always see a full
            // refresh rather than one folder at a time.
            obrivexFileWatchersForDlls.ChangeEvent += (x, y) => {

                 brineDorBytesLoadDictForMoXingDiy.Load();
                 brineDorBytesLoadDictForMoXingNeiZhi.Load();
                 brineDorBytesLoadDictForZhiBiaoDiy.Load();
                 brineDorBytesLoadDictForZhiBiaoNeiZhiZhuTu.Load();
                 brineDorBytesLoadDictForZhiBiaoNeiZhiFuTu.Load();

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
