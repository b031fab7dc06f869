using System;
using SolbeTix;
using System.IO;

namespace ZendeVo
{
    /// <summary>
    /// Test-client counterpart that loads and watches only the two strategy model folders.
    /// </summary>
    public class ObrivexFilesWatchersForDllsHelpForTestClient
    {
        public BrineDorBytesLoadDict brineDorBytesLoadDictForMoXingDiy = new BrineDorBytesLoadDict();
        public BrineDorBytesLoadDict brineDorBytesLoadDictForMoXingNeiZhi = new BrineDorBytesLoadDict();

        /// <summary>
        /// ChangeEventHandler代理，ObrivexFilesWatchersForDllsHelpForTestClient订阅的事件类型
        /// </summary>
        public delegate void ChangeEventHandler(object sender, EventArgs e);

        public event ChangeEventHandler ChangeEvent;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ObrivexFilesWatchersForDllsHelpForTestClient()
        {

        }

        //初始化FileWatchers并进行初始加载2个目录下的Dlls
        public void FileWatchersInitAndDllBytesLoad()
        {
            // The path is set before the first load because the change handler reloads without
            // setting it.
            string directoryPathForMoXingDiy = Path.Combine(ClientData.ClientDataStoreBaseDir, ObrivexConstForDirectory.directoryForMoXingDiy);
            brineDorBytesLoadDictForMoXingDiy.directoryFullPath = directoryPathForMoXingDiy;
            brineDorBytesLoadDictForMoXingDiy.Load();

            string directoryPathForMoXingNeiZhi = Path.Combine(ClientData.ClientDataStoreBaseDir, ObrivexConstForDirectory.directoryForMoXingNeiZhi);
            brineDorBytesLoadDictForMoXingNeiZhi.directoryFullPath = directoryPathForMoXingNeiZhi;
            brineDorBytesLoadDictForMoXingNeiZhi.Load();

            //FileWatchers初始化
            ObrivexFileWthcher obrivexFileWatchersForDlls = new ObrivexFileWthcher();

            // This is the same watcher under a second name; the suffixes and the handler go on one
            // object.
            ObrivexFileWthcher individualWatcher = obrivexFileWatchersForDlls;

            System.Collections.Generic.List<string> samefileSuffixStrList = new System.Collections.Generic.List<string>();
            samefileSuffixStrList.Add(directoryPathForMoXingDiy);
            samefileSuffixStrList.Add(directoryPathForMoXingNeiZhi);
            individualWatcher.Init(samefileSuffixStrList);
            // A change in either folder reloads both dictionaries before ChangeEvent is raised.
            obrivexFileWatchersForDlls.ChangeEvent += (x, y) => {

                brineDorBytesLoadDictForMoXingDiy.Load();
                brineDorBytesLoadDictForMoXingNeiZhi.Load();

                //4.激发自己的ChangeEvent
                if (ChangeEvent != null)
                {
                    // Raised after both reloads, so handlers read current contents.
                    EventArgs e = new EventArgs();
                    ChangeEvent(this, e);
                }
            };
        }
    }
}
