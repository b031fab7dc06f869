/*
 * Keeps a first-in, first-out queue of request identifiers so that one requester at a time holds a
 * shared resource, and the head of the queue is the current holder. Requesters join with
 * ObrivexReqTaskPaiDui, check their position or whether they are at the head, and leave with
 * ObrivexTaskFaQiZheZhuDongCloseTask. TaskWaitInit must be called to start a 5-second timer that
 * drops the head once it has held the resource longer than the configured minutes while others
 * wait. The timer and the join and leave methods coordinate through lockObj and share
 * dateTimeForCurrentTaskStar, the time the current head started.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Timers;

namespace ZendeVo
{
    public class ObrivexTaskWaitHelp
    {
        #region 事件

        public delegate void StopWrokEventHandler(Object sender, EventArgs e);
        /// <summary>
        /// Raised when the head is removed, either by timeout or because its owner closes; handlers
        /// run on the timer or calling thread while lockObj is held.
        /// </summary>
        public event StopWrokEventHandler StopEvent;
        private void StopWorkForEscOrQieHuan()
        {
            if (this.StopEvent != null)
            {
                EventArgs e = new EventArgs();
                StopEvent(this, e);
            }
        }
        #endregion
        //设定此类，调用发送者队列功能时候的唯一时间变量
        public DateTime dateTimeForCurrentTaskStar = DateTime.Now;

        //线程安全排队试集合队列
        public BlockingCollection<string> taskConCol = new BlockingCollection<string>();

        /// <summary>
        /// TaskWaitInit replaces this object so that callers can share one lock with other code.
        /// </summary>
        private object lockObj = new object();
        private int obrivexQieHuanMinutes = 10;
        /// <summary>
        /// 构造函数
        /// </summary>
        public ObrivexTaskWaitHelp()
        {
            
        }

        /// <summary>
        /// 自定义时间间隔，timer自动删除队头超时元素
        /// 和队列互相锁
        /// </summary>
        /// <param name="lockObj"></param>
        /// <param name="obrivexQieHuanMinutes"></param>
        public void TaskWaitInit(object lockObj, int obrivexQieHuanMinutes)
        {
            this.lockObj = lockObj;
            this.obrivexQieHuanMinutes = obrivexQieHuanMinutes;

            // Each call creates and starts a further timer, so calling TaskWaitInit twice makes
            // two timers run the check.
            Timer t = new Timer();
            // The check runs every 5000 ms, so a timeout is noticed up to about 5 seconds late.
            t.Interval = 5000;
            t.Elapsed += new System.Timers.ElapsedEventHandler(timer_Elapsed);//到时间的时候执行事件;   

            t.Start(); 
        }
        void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            lock (lockObj)
            {
                // A lone entry never times out; expiry applies only when someone is waiting behind
                // the head. Example: head started at 10:00 with a 10-minute limit and a second
                // entry queued; at 10:10:03 TotalMinutes is about 10.05, so the head is removed.
                if (taskConCol.Count > 1)
                {
                    DateTime dt = DateTime.Now;
                    TimeSpan ts = dt - dateTimeForCurrentTaskStar;
                    if (ts.TotalMinutes > obrivexQieHuanMinutes)
                    {
                        ObrivexLogAOP.WriteLog.WriteLog("队列超时检查 " + dateTimeForCurrentTaskStar.ToString() + "&&&&此编号已经超时 &&" + taskConCol.First());
                        dateTimeForCurrentTaskStar = DateTime.Now;

                        StopWorkForEscOrQieHuan();

                        string s = taskConCol.First();
                        if (taskConCol.Contains(s))
                        {
                            string te = s;
                            // TryTake removes the head, which is the same entry s that was just
                            // read.
                            taskConCol.TryTake(out te);
                        }
                    }
                }
            }
        }



        /// <summary>
        /// 计算在自己前面的指令条数，如果收到响应方有正在处理其他容易并发的指令，给同样的主帐户发送多个请求，怎么发送出去的就怎么收到。
        /// 当前这一条如果是处理完毕或者error或者空白时，次队列首条自动被删除，
        /// 为了解决多客户端含器并发操作冲突，以类似此方法进行对顾远条数排对
        /// 远条数则等待时长越长，做出回馈的次数越多
        /// </summary>
        /// <param name="mac"></param>
        /// <returns></returns>
        public int ReqCountOfBeforeMe(string mac)
        {
            // Runs without lockObj. Gives the number of entries ahead of mac, or the full count if
            // mac is absent: for queue [A,B,C], "B" gives 1 and "D" gives 3.
            int rint;
            if (taskConCol.Contains(mac))
            {
                rint=taskConCol.ToList<string>().IndexOf(mac);
            }
            else
            {
                rint = taskConCol.Count;
            }
            return rint;
        }

        /// <summary>
        /// 将mac添加到集合尾端，返回该值的下标
        /// </summary>
        /// <param name="macForLocal"></param>
        /// <returns></returns>
        public int ObrivexReqTaskPaiDui(string macForLocal)
        {
            lock (lockObj)
            {
                // Duplicates are ignored, so a repeated request only returns the existing
                // position.
                if (!taskConCol.Contains(macForLocal))
                {
                    if (taskConCol.TryAdd(macForLocal))
                    {
                        int rint = taskConCol.Count;
                        // A count of 1 means this entry has just become the head, so its hold time
                        // starts now.
                        if (rint == 1)
                        {
                            dateTimeForCurrentTaskStar = DateTime.Now;
                        }
                    }
                }
                
                if (taskConCol.Count > 0)
                {
                    // This logs the index of the last entry, which is the caller's own index only
                    // when the caller was just added.
                    ObrivexLogAOP.WriteLog.WriteLog(" 对队列比较 本次申请编号：" + macForLocal +
                        " 队列位置为：" + (taskConCol.Count - 1).ToString());
                }
                else
                {
                    ObrivexLogAOP.WriteLog.WriteLog("对队列的头为空集合（taskConCol）进行Count 本申请编号：" + macForLocal);
                }
                // This returns the caller's own position. It returns -1 if the caller is not queued.
                return taskConCol.ToList<string>().IndexOf(macForLocal);
            }
        }

        /// <summary>
        /// 发送者主动关闭原因
        /// </summary>
        /// <param name="macForLocal"></param>
        public void ObrivexTaskFaQiZheZhuDongCloseTask(string macForLocal)
        {
            lock (lockObj)
            {
                // When the caller is the head, the timer is reset, StopEvent is raised and the
                // head is removed. When the caller is queued further back, it is removed silently.
                if (ObrivexTaskConColFirstEqualBool(macForLocal))
                {
                    //重新开始计时
                    dateTimeForCurrentTaskStar = DateTime.Now;
                    StopWorkForEscOrQieHuan();
                    if (taskConCol.Contains(macForLocal))
                    {
                        ObrivexLogAOP.WriteLog.WriteLog(" 发送者主动触发关闭 资源队列之首顺位1 本次申请编号：" + macForLocal + " 对队列的头：" + taskConCol.First());
                        string te = "";
                        taskConCol.TryTake(out te);
                    }
                }
                else if (taskConCol.Contains(macForLocal))
                {
                    ObrivexLogAOP.WriteLog.WriteLog(" 发送者主动触发关闭 本地申请编号不在资源队列之首顺位2 本次申请编号：" + macForLocal + " 对队列的头：" + taskConCol.First());
                    string s = "";
                    // TryTake only removes the head, so the queue is rebuilt without macForLocal,
                    // keeping the order of the other entries.
                    List<string> rest = taskConCol.ToList<string>();
                    rest.Remove(macForLocal);
                    // The queue is drained fully before the remaining entries are added back in
                    // their old order.
                    while (taskConCol.TryTake(out s)) { }
                    foreach (string r in rest)
                    {
                        taskConCol.TryAdd(r);
                    }
                }
            }
        }

        /// <summary>
        /// 请求结束的时候判断计数集合首相是否等于请求方的mac
        /// </summary>
        /// <param name="macForLocal"></param>
        /// <returns></returns>
        public bool ObrivexTaskConColFirstEqualBool(string macForLocal)
        {
            // Runs without lockObj. A null or empty id, an empty queue or an empty head string all
            // give false; the comparison is ordinal and case-sensitive.
            if (string.IsNullOrEmpty(macForLocal))return false;

            if (taskConCol.Count<1) return false;
            if (string.IsNullOrEmpty(taskConCol.First()))
            {
                return false;
            }
            if (string.Equals(taskConCol.First(), macForLocal))
            {
                return true;
            }
            return false;
        }

    }
}
