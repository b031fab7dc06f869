using System;
using System.Windows;

namespace RalneDex
{
    /// <summary>
    /// The constructor's init path: the arguments, what both modes share, then the local
    /// back-test client (no arguments) or the cloud provider (diYu "jqb").
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>The open window, which the close service (Service10ForCloseMySelf) closes.</summary>
        public static MainWindow _;

        /// <summary>Arguments: [0] the region (地域), [1] the tray title.</summary>
        private void LoadFromArgs(string[] strArgs)
        {
            if (strArgs.Length > 0)
            {
                FenXiangSetLoad.diYu = strArgs[0];
            }
            if (strArgs.Length > 1)
            {
                FenXiangSetLoad.titleForTuoPan = strArgs[1];
            }
        }

        private void InitialMyInformation(MainWindow mainWindow)
        {
            MainWindow._ = mainWindow;
            GuoQiCheck();
            DesSerFactory();
            ObrivexCloundQiYongBoolDes();
            ShouXuFeiInit();
            JqbSetDataGridItemsSource();
            ObrivexMoXintTestChartInit();
            ObrivexCloundSetDataGridShowLoad();
            CloundGongXiangStatusLoad();
        }

        private void InitilMyDirect(MainWindow mainWindow)
        {
            ObrivexMoXingDictInitAndUpdate();
            JqbFileWatchersInit();
            JqbMoXingTestFirstPageSetValue();
            JqbAutoCompleteAddKeysForTest();
            StatusLoadAndShow();
            CloundSetDataGridContentMenuInit(DiYuClass.benJI);
            Client1ForlocalInit();
            ObserCollInit();
            NeiWangPcsCheckNewDispatcherTime();
            ObrivexCloundTaskReqClientInit();
        }

        /// <summary>
        /// The cloud provider: tasks come through the subscription (SendDataBase, SendBytes), run on
        /// the local compute server, and the cloud manager hears from it every second.
        /// </summary>
        private void ClickLoadTiGongSet(MainWindow mainWindow)
        {
            Client1ForlocalInit();
            ClientForDataBaseInit();
            ObrivexClondTiGongClientInit();
            CloundSetDataGridContentMenuInit(DiYuClass.obrivexCloundFree);
        }

        /// <summary>Closes the window on its own thread (called by Service10ForCloseMySelf).</summary>
        public void closeMySelf()
        {
            Dispatcher.Invoke(new Action(Close));
        }
    }
}
