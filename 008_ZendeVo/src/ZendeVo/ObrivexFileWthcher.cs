using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace ZendeVo
{
    /// <summary>
    /// Debounces file-system events from several folders. Each event restarts a 500 ms one-shot
    /// timer, so a burst of events yields one timer callback, which checks only the last path
    /// reported.
    /// </summary>
    public class ObrivexFileWthcher
    {
        private const int TimeoutMillis = 500;

        private List<FileSystemWatcher> watcherList;

        private int _countFileChangeEvent;
        private int _countTimerEvent;

        private Timer m_timer;
        /// <summary>
        /// Only the last change type and path are kept. Earlier events in a burst are overwritten.
        /// </summary>
        WatcherChangeTypes changeType;

        public delegate void ChangeEventHandler(object sender, EventArgs e);
        public event ChangeEventHandler ChangeEvent;

        private string pathForLastChangeFile = "";

        public List<string> pathList=new List<string>();


        public ObrivexFileWthcher()
        {
        }

        public void Init(List<string> pathInList)
        {
            pathList = pathInList;
            watcherList = new List<FileSystemWatcher>();

            // The timer is created disabled, so nothing fires until a handler arms it with Change.
            m_timer = new Timer(FileChanged_TimerChanged, null, Timeout.Infinite, Timeout.Infinite); //Create disabled timer

            foreach (string pathTemp in pathInList)
            {
                FileSystemWatcher watcher = new FileSystemWatcher();

                watcher.Path = pathTemp;
                // Events stay off while the watcher is configured and are switched on only after
                // the handlers are attached.
                watcher.EnableRaisingEvents = false;
                watcher.Filter = "*.*";


                watcher.NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.FileName | NotifyFilters.CreationTime;

                watcher.Changed += new FileSystemEventHandler(FileChanged_Handler);
                watcher.Created += new FileSystemEventHandler(FileChanged_Handler);
                watcher.Deleted += new FileSystemEventHandler(watcher_Deleted);//注意事件最后的参数名不同，一个是FileSystemEventArgs、一个是RenamedEventArgs
                watcher.Renamed += new RenamedEventHandler(FileRenamed_Handler);

                watcher.EnableRaisingEvents = true;
                watcherList.Add(watcher);


            }

        }


        void watcher_Deleted(object sender, System.IO.FileSystemEventArgs e)
        {
            pathForLastChangeFile = e.FullPath;

            changeType = e.ChangeType;

            _countFileChangeEvent++;


            ObrivexLogWriteTxtHelp.DllLoadLogWrite("ObrivexFileWatchLog.txt", "OnFileChangeEventStart:"
                + "  ChangeType:"
                + e.ChangeType + "--" + "path:" + e.FullPath
                + " --_countFileChangeEvent:" + _countFileChangeEvent);


            // Due time 500 ms and period Infinite: this restarts a single shot rather than
            // starting a repeating timer.
            m_timer.Change(TimeoutMillis, Timeout.Infinite);


        }

        ///根据其他软件操作方式的不同，不要把对监控文件的操作都绑定到同一个处理方法上，Created和Changed事件可以绑定在同一方法上，Deleted和Renamed方法独立绑定在一个方法上。
        void FileChanged_Handler(object source, FileSystemEventArgs e)
        {
            pathForLastChangeFile = e.FullPath;

            changeType = e.ChangeType;

            _countFileChangeEvent++;


            ObrivexLogWriteTxtHelp.DllLoadLogWrite("ObrivexFileWatchLog.txt", "OnFileChangeEventStart:"
                + "  ChangeType:"
                + e.ChangeType + "--" + "path:" + e.FullPath
                + " --_countFileChangeEvent:" + _countFileChangeEvent);


            m_timer.Change(TimeoutMillis, Timeout.Infinite);

        }

        void FileRenamed_Handler(object source, System.IO.RenamedEventArgs e)
        {
            pathForLastChangeFile = e.FullPath;

            changeType = e.ChangeType;

            _countFileChangeEvent++;


            string message = "OnFileChangeEventStart:"
                + "  ChangeType:"
                + e.ChangeType + "--" + "oldPath:" + e.OldFullPath + "--" + "path:" + e.FullPath
                + " --_countFileChangeEvent:" + _countFileChangeEvent;


            ObrivexLogWriteTxtHelp.DllLoadLogWrite("ObrivexFileWatchLog.txt", "使用话语：【Console.WriteLine(@”file {0} {1}”, e.OldFullPath, e.ChangeType);】原文：  " + message);

            m_timer.Change(TimeoutMillis, Timeout.Infinite);


        }





        private void FileChanged_TimerChanged(object state)
        {
            FileChanged();
        }

        private void FileChanged()
        {
            _countTimerEvent++;

            ObrivexLogWriteTxtHelp.DllLoadLogWrite("ObrivexFileWatchLog.txt", "OnTimerChanged:"
                + "_countTimerEvent:" + _countTimerEvent);

            // For anything other than a delete, waits until the file can be opened exclusively,
            // checking every 100 ms on the timer thread, for at most TimeoutMillis; a file still
            // held open after that (e.g. a log being written) no longer holds the event back. If
            // the file disappears while waiting, returns without raising ChangeEvent.
            if (changeType != WatcherChangeTypes.Deleted)
            {
                int waitedMillis = 0;
                while (IsFileReadyBool(pathForLastChangeFile) == false && waitedMillis < TimeoutMillis)
                {
                    if (File.Exists(pathForLastChangeFile) == false)
                    {
                        return;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(100);
                        waitedMillis += 100;
                    }
                }
            }
            else
            {

                while (File.Exists(pathForLastChangeFile) == true)
                {
                    if (File.Exists(pathForLastChangeFile) == true)
                    {
                        return;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(100);
                    }
                }


            }

            // No subscribers means no event. The event is raised on the timer's thread pool
            // thread, not the thread that called Init.
            if (ChangeEvent != null)
            {
                ChangeEvent(this, new EventArgs());
            }
        }

        /// <summary>
        /// Returns true only when an open with FileShare.None succeeds, meaning no other handle
        /// holds the file. A missing file is a FileNotFoundException, which is an IOException, so
        /// it gives false, and so does a file that cannot be opened for writing (e.g. read-only).
        /// </summary>
        private bool IsFileReadyBool(string filename)
        {
            // If the file can be opened for exclusive access it means that the file
            // is no longer locked by another process.
            FileInfo fileInfo = new FileInfo(filename);
            FileStream stream = null;
            try
            {
                stream = fileInfo.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                return true;
            }
            catch (IOException)
            {

                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            finally
            {
                // Closes the probe handle at once, so the check itself does not keep the file
                // locked.
                if (stream != null)
                    stream.Close();
            }
        }





    }

}
