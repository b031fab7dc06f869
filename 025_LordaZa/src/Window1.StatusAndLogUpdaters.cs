using System;
using System.Collections.Generic;
using System.Linq;
using SolbeTix;
using ZendeVo;
using ObrivexQiHuoClass;
using ObservableClass;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using ClientMethodClass;
using AvalonDock;
using SelvoLin;
using CTPInterop;
using LorvaRia;
using GalleRix;
using JqbStrtctForTransNew;
using RenveNix;
using MyLovePingZhongClass;

namespace LordaZa
{
  /// <summary>
  ///Window1 的交互逻辑
  /// </summary>
  public partial class Window1 : CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback, IbLoginSer4.IMySubscriptionServiceCallback, IComponentConnector, IStyleConnector
  {
    internal sealed partial class ErrorInfoUpdater
    {
      /// <summary>
      /// Runs on the UI thread to post a CTP cancel or operation reply for the first trading
      /// account: a full entry at the top of the error list and a short one in that account's
      /// status label.
      /// </summary>
      public void Run(object a)
      {
        try
        {
          ItemCollection itemCollection = this.Host.jqbListViewForErrorInfo.Items;
          int num = 0;
          string[] str = new string[7]
          {
            "综合交易平台 \n用户账号：",
            Window1.jqbUserNameForCtpData1,
            " 撤单或操作响应成功！\n",
            ((CTPEventArgs) this.args).ResponseInfo.Message,
            " 操作编码是：",
            ((CTPEventArgs) this.args).ResponseInfo.ErrorID.ToString(),
            null
          };
          // The last slot is left null in the initializer and filled with the current time here,
          // just before the array is concatenated.
          int index1 = 6;
          DateTime now = DateTime.Now;
          string timeText = now.ToString();
          str[index1] = timeText;
          string errorEntry = string.Concat(str);
          // Inserting at index 0 keeps the newest entry at the top of the list.
          itemCollection.Insert(num, (object) errorEntry);
          Label label = this.Host.statusBarLabelForReceivedPackCTP1;
          string[] strArray = new string[5]
          {
            "综合交易：",
            ((CTPEventArgs) this.args).ResponseInfo.Message,
            " 操作编码是：",
            ((CTPEventArgs) this.args).ResponseInfo.ErrorID.ToString(),
            null
          };
          int index2 = 4;
          now = DateTime.Now;
          string statusTime = now.ToString("martin2");
          strArray[index2] = statusTime;
          string statusText = string.Concat(strArray);
          label.Content = (object) statusText;
        }
        catch (Exception ex)
        {
          // Any failure, including a bad cast of args, is only queued to the log, so the UI may
          // miss this update silently.
          NPH.Log.Log.AddWriteLogTaskToQueue(ex.ToString());
        }
      }
    }

    internal sealed class LoginErrorContext2
    {
      public Window1 Owner;
      public UserLoginEventArgs args;

      /// <summary>
      /// Same as ErrorInfoUpdater but for the second trading account, using its user name and
      /// status label.
      /// </summary>
      public void Run(object a)
      {
        try
        {
          ItemCollection itemCollection = this.Owner.jqbListViewForErrorInfo.Items;
          int num = 0;
          string[] str = new string[7]
          {
            "综合交易平台 \n用户账号：",
            Window1.jqbUserNameForCtpData2,
            " 撤单或操作响应成功！\n",
            ((CTPEventArgs) this.args).ResponseInfo.Message,
            " 操作编码是：",
            ((CTPEventArgs) this.args).ResponseInfo.ErrorID.ToString(),
            null
          };
          int index1 = 6;
          DateTime now = DateTime.Now;
          string timeText = now.ToString();
          str[index1] = timeText;
          string errorEntry = string.Concat(str);
          itemCollection.Insert(num, (object) errorEntry);
          Label label = this.Owner.statusBarLabelForReceivedPackCTP2;
          string[] strArray = new string[5]
          {
            "综合交易：",
            ((CTPEventArgs) this.args).ResponseInfo.Message,
            " 操作编码是：",
            ((CTPEventArgs) this.args).ResponseInfo.ErrorID.ToString(),
            null
          };
          int index2 = 4;
          now = DateTime.Now;
          string statusTime = now.ToString("martin2");
          strArray[index2] = statusTime;
          string statusText = string.Concat(strArray);
          label.Content = (object) statusText;
        }
        catch (Exception ex)
        {
          NPH.Log.Log.AddWriteLogTaskToQueue(ex.ToString());
        }
      }
    }

    internal sealed class TitleFilter
    {
      public string title;

      public bool Matches(DocumentContent c)
      {
        // Matches by exact, case-sensitive title equality.
        return c.Title == this.title;
      }
    }

#if OTHER_VERSION
    internal sealed class HistoryLoader
    {
      public Window1 Owner;
      public int label;
      public string labelForTuXing;

      /// <summary>
      /// 确保连线图里不缺失历史数据
      /// </summary>
      public void Load()
      {
        try
        {
          // Labels below 20 count the stored bars whose converted time equals the 09:23 time
          // exactly, and compare that count to the per-label expected count. Labels of 20 or above
          // count bars inside a one-day window instead.
          if (this.label < 20)
          {
            List<uint> uintList = new List<uint>();
            uint timeAt0923 = Window1.GetTimeAt0923(this.label, this.labelForTuXing);
            for (int index = 0; index < Window1.jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[this.label].Count; ++index)
            {
              uint mtime = Window1.jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[this.label][index].mtime;
              // mtime is converted before the comparison, but the raw mtime is what gets added to
              // the list.
              if (Holders.GetTimeDayStartTime.ToUnixSeconds(mtime) == timeAt0923)
                uintList.Add(Window1.jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[this.label][index].mtime);
            }
            // The refetch covers [timeAt0923, timeAt0923 + 86400), one day from the 09:23 time. Fetched bars
            // are merged only when at least one arrived, so an empty reply leaves the existing
            // history unchanged.
            if (uintList.Count < (int) Window1.jqbHistoryMinuteZhouQiDateCountBeforeToday[this.label])
            {
              uint startTime = timeAt0923;
              uint endTime = startTime + 86400U;
              List<ObrivexHistory> jqbHistoryList = new List<ObrivexHistory>();
              DataAdaperForYL.GetJqbHistoryListWithAnyCount(this.label, startTime, endTime, "jqbHistoryMinute", (List<ObrivexHistory>) null, jqbHistoryList, (IbApiTest) null, null);
              if (jqbHistoryList.Count > 0)
                this.Owner.EnsureBeforToadyMinuteOneHistoryDataHave(this.label, jqbHistoryList);
              // This compares the fetched count, not the merged total, to the expected count. A
              // partial fetch therefore still triggers the insufficient-data redraw even if
              // earlier bars filled the gap.
              if (jqbHistoryList.Count < (int) Window1.jqbHistoryMinuteZhouQiDateCountBeforeToday[this.label])
                this.Owner.ReDrawSomeSomeStationsMinuteQuXingWhenBlocked(this.label, this.labelForTuXing, timeAt0923, "数据不足", false);
            }
          }
          else
          {
            int barsInWindow = 0;
            uint windowStart = Window1.GetTimeAt0923(this.label, this.labelForTuXing);
            // The 09:23 time is shifted by the helper and then stepped back one day, so the window
            // (windowStart, windowEnd) is the 86400-second day before it. Both bounds are exclusive, so a bar
            // stamped exactly at windowStart or windowEnd is not counted.
            windowStart = Holders.LabelDayTimeStep.Invoke(windowStart, this.label) - 86400U;
            uint windowEnd = windowStart + 86400U;
            for (int index = 0; index < Window1.jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[this.label].Count; ++index)
            {
              if (Window1.jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[this.label][index].mtime > windowStart && Window1.jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[this.label][index].mtime < windowEnd)
                ++barsInWindow;
            }
            // 380 is used as the expected number of one-minute bars for a label of 20 or above.
            // Fewer bars inside the window triggers a refetch of that whole day.
            if (barsInWindow < 380)
            {
              uint startTime = windowStart;
              uint endTime = startTime + 86400U;
              List<ObrivexHistory> jqbHistoryList = new List<ObrivexHistory>();
              DataAdaperForYL.GetJqbHistoryListWithAnyCount(this.label, startTime, endTime, "jqbHistoryMinute", (List<ObrivexHistory>) null, jqbHistoryList, (IbApiTest) null, null);
              if (jqbHistoryList.Count > 0)
                this.Owner.EnsureBeforToadyMinuteOneHistoryDataHave(this.label, jqbHistoryList);
              // The refetched day is still short of 380 bars, so the chart for that span is
              // redrawn with the "数据不足" (insufficient data) marker.
              if (jqbHistoryList.Count < 380)
                this.Owner.ReDrawSomeSomeStationsMinuteQuXingWhenBlocked(this.label, windowStart, windowEnd, "数据不足", false);
            }
          }
        }
        catch (Exception ex)
        {
          NPH.Log.Log.AddWriteLogTaskToQueue(ex.ToString());
        }
      }
    }
#endif

    internal sealed class QueryContext
    {
      public Window1 Owner;
      public string labelForTuXing;
      public uint time;
      public string tableName;
      public bool reDrawBool;

      public void Refresh(object a)
      {
        try
        {
          // Rejects a start time that lies within one week (604800 s) of either end of the uint
          // range; 4294362495 is uint.MaxValue minus 604800, so adding or subtracting up to a week
          // of seconds cannot wrap around.
          if (this.time < 604800U || this.time > 4294362495U)
          {
            Label statusBarLabelForDongTaiZiXun = this.Owner.statusBarLabelForDongTaiZiXun;
            string[] strArray = new string[7]
            {
              this.labelForTuXing,
              "  线路连线补数据失败 ",
              this.time.ToString(),
              "|",
              this.tableName,
              "|",
              null
            };
            int index = 6;
            DateTime now = DateTime.Now;
            string str = now.ToString("martin2");
            strArray[index] = str;
            string statusText = string.Concat(strArray);
            statusBarLabelForDongTaiZiXun.Content = (object) statusText;
            ItemCollection items = this.Owner.jqbListViewForIbHistoryInfo.Items;
            int num = 0;
            string[] strArray1 = new string[7]
            {
              this.labelForTuXing,
              "  线路连线补数据失败 ",
              this.time.ToString(),
              "|",
              this.tableName,
              "|",
              null
            };
            int index1 = 6;
            now = DateTime.Now;
            string entryTime = now.ToString("martin2");
            strArray1[index1] = entryTime;
            string entryText = string.Concat(strArray1);
            items.Insert(num, (object) entryText);
          }
          else
          {
            // On success the entry is always logged, but the status bar is updated only when a
            // redraw was requested.
            this.Owner.jqbListViewForLog.Items.Insert(0, (object) (
              "线路主动连线数据补充结束：" + 
              this.labelForTuXing + "|" + 
              this.tableName + "   上线 " + 
              this.time.ToString() + " 是否重绘 " + 
              this.reDrawBool.ToString() + "|" + 
              DateTime.Now.ToString()));
            if (!this.reDrawBool)
              return;
            Label statusBarLabelForDongTaiZiXun = this.Owner.statusBarLabelForDongTaiZiXun;
            string[] strArray = new string[8]
            {
              "连  线:",
              this.labelForTuXing,
              "|",
              this.tableName,
              "|",
              this.time.ToString(),
              "|",
              null
            };
            int index = 7;
            DateTime now = DateTime.Now;
            string str = now.ToString("martin2");
            strArray[index] = str;
            string statusText = string.Concat(strArray);
            statusBarLabelForDongTaiZiXun.Content = (object) statusText;
          }
        }
        catch (Exception ex)
        {
          NPH.Log.Log.AddWriteLogTaskToQueue(ex.ToString());
        }
      }
    }

    internal sealed class LogWriter
    {
      public string show;
      public Window1 Owner;

      public void Write(object a)
      {
        try
        {
          // The time is formatted separately for the status bar and for the log entry, so the two
          // timestamps can differ slightly.
          this.Owner.statusBarLabelForDongTaiZiXun.Content = (object) (this.show + "|" + DateTime.Now.ToString("martin2"));
          this.Owner.jqbListViewForLog.Items.Insert(0, (object) (this.show + "|" + DateTime.Now.ToString("martin2")));
        }
        catch (Exception ex)
        {
          NPH.Log.Log.AddWriteLogTaskToQueue(ex.ToString());
        }
      }
    }

    internal sealed class ReportStartState
    {
      public List<JqbReportNewestStart> jqbReportForNewestStartList;
      public List<ObrivexReport> jqbReportList;
      public Window1 Owner;

      public void Refresh(object a)
      {
        try
        {
          // Shows nothing when the newest-start list is empty. The displayed count comes from
          // jqbReportList, not from the list that was checked.
          if (this.jqbReportForNewestStartList.Count <= 0)
            return;
          this.Owner.statusBarLabelForReceivedPack.Content = (object) ("收到" + this.jqbReportList.Count.ToString() + "个包" + DateTime.Now.ToString("martin2"));
        }
        catch (Exception ex)
        {
          NPH.Log.Log.AddWriteLogTaskToQueue(ex.ToString());
        }
      }
    }

    internal sealed class PackStatusUpdater
    {
      public Window1 Owner;
      public byte[] bytesToZhuanFa;

      public void Update(object a)
      {
        // Reports the package count as the byte length divided by 128, assuming 128 bytes per
        // package. For example, 1000 bytes shows 7, because the integer division drops the partial
        // trailing package. There is no try/catch here, so a null buffer throws to the caller.
        this.Owner.statusBarLabelForReceivedPack.Content = (object) ("收到备份风险数据" + (this.bytesToZhuanFa.Length / 128).ToString() + "个包" + DateTime.Now.ToString("martin2"));
      }
    }

#if OTHER_VERSION
    internal sealed class RecDataRefresher
    {
      public Dictionary<int, ObrivexReport> jqbReportDict;
      public Window1 Owner;

      public void Refresh(object a)
      {
        try
        {
          // Skips the refresh while the left mouse button is held, so controls are not rebuilt
          // under a click or drag in progress. That update is simply dropped rather than retried.
          if (System.Windows.Input.Mouse.LeftButton == MouseButtonState.Pressed)
            return;
          // All counter controls are refreshed inside jqbLockForRecData, so the report dictionary
          // is read as one consistent snapshot against other holders of the same lock.
          lock (Window1.jqbLockForRecData)
          {
            this.Owner.WhenJqbReportServiceUpdateControlsSomeForDebug(this.jqbReportDict);
            this.Owner.WhenJqbReportServiceUpdateCancelingNumberControls(this.jqbReportDict);
            this.Owner.WhenJqbXianShouServiceUpdateNumberControls(this.Owner.jqbXianShouDict);
            this.Owner.WhenJqbReportServiceUpdateNumberControls(this.jqbReportDict);
            this.Owner.WhenJqbReportServiceUpdateSomeOtherControls(this.jqbReportDict);
            this.Owner.WhenJqbReportServiceUpdateCheBuDanNumberControls(this.jqbReportDict);
            // The keys are copied to a list so the callee works on a snapshot rather than a live
            // key view.
            this.Owner.WhenJqbReportServiceUpdateSelectedOutOfTotal(Enumerable.ToList<int>((IEnumerable<int>) this.jqbReportDict.Keys));
            this.Owner.WhenJqbReportServiceUpdateAtTrashButton(this.jqbReportDict);
            this.Owner.WhenJqbReportSChiCangLiangNumberControls(this.jqbReportDict);
          }
        }
        catch (Exception ex)
        {
          NPH.Log.Log.AddWriteLogTaskToQueue(ex.ToString());
        }
      }
    }
#endif

    internal sealed partial class QiHuoListHolder
    {
      public List<ObrivexQiHuo> jqbQihuoList;
      public Window1 Owner;
    }
  }
}
