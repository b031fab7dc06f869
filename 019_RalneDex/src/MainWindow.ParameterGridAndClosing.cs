/*
 * Builds the parameter grid rows from an optimisation model's parameter dictionary, and closes the
 * window's connections on exit. Both fill methods clear jqbZhiBiaoMoXingDataGridObervalCollection
 * and add one row per dictionary entry, in the dictionary's enumeration order. SetItemsSource also
 * stores the model in the static obrivexZhiBiaoMoXingInfoForYouHua and refreshes the title. Cell
 * edits and closing both call JqbZhiBiaoMoXingInfoForYouHuaGridToDict. The Esc button and
 * WhenTasksAllHaveDone cancel the static tokenSource, which the 30-second timer polls to stop
 * itself.
 */
using System.Linq;

namespace RalneDex
{
	/// <summary>
	/// MainWindow.xaml 的交互逻辑
	/// </summary>
	public partial class MainWindow : System.Windows.Window, RalneDex.Service3ForSubDataBase.IMySubscriptionService3Callback
	{
		// 更新优化的时候执行方案的显示
		private void CanShuDataGridUpdateYouHua(System.Collections.Generic.Dictionary<string, SolbeTix.CanShuForYouHua> canShuYouhuaDict)
		{
			try
			{
				// Clearing first makes a repeated call replace the rows instead of appending to
				// them.
				this.jqbZhiBiaoMoXingDataGridObervalCollection.Clear();
				foreach (System.Collections.Generic.KeyValuePair<string, SolbeTix.CanShuForYouHua> cansYouhuaPair in canShuYouhuaDict)
				{
					// Add appends, so each Last() call below reaches the row just created.
					this.jqbZhiBiaoMoXingDataGridObervalCollection.Add(new ObservableClass.ZhiBiaoMoXingShuXingDataGridClassForTest());
					// If checkedBool cannot be converted, the exception ends the loop and the rows
					// added so far stay in the grid.
					this.jqbZhiBiaoMoXingDataGridObervalCollection.Last().CheckedBool = System.Convert.ToBoolean(cansYouhuaPair.Value.checkedBool);
					this.jqbZhiBiaoMoXingDataGridObervalCollection.Last().Name = cansYouhuaPair.Value.name;
					this.jqbZhiBiaoMoXingDataGridObervalCollection.Last().CanShuLeiXing = cansYouhuaPair.Value.type;
					this.jqbZhiBiaoMoXingDataGridObervalCollection.Last().ValueDefaul = cansYouhuaPair.Value.valueDefaul;
					this.jqbZhiBiaoMoXingDataGridObervalCollection.Last().ValueCurrent = cansYouhuaPair.Value.valueCurrent;
					this.jqbZhiBiaoMoXingDataGridObervalCollection.Last().ValueDown = cansYouhuaPair.Value.valueDown;
					this.jqbZhiBiaoMoXingDataGridObervalCollection.Last().ValueUp = cansYouhuaPair.Value.valueUp;
					this.jqbZhiBiaoMoXingDataGridObervalCollection.Last().ValueBuChang = cansYouhuaPair.Value.valueBuChang;
					this.jqbZhiBiaoMoXingDataGridObervalCollection.Last().Count = cansYouhuaPair.Value.count;
				}
			}
			catch (System.Exception ex)
			{
				ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
			}
		}
		// 参数填入区域初始化
		public void SetItemsSource(SolbeTix.ObrivexZhiBiaoMoXingInfoForYouHuaClass jqbZhiBiaoMoXing)
		{
			try
			{
				// The static field is set before any row is built, so it holds the new model even
				// if filling the grid throws.
				MainWindow.obrivexZhiBiaoMoXingInfoForYouHua = jqbZhiBiaoMoXing;
				this.jqbZhiBiaoMoXingDataGridObervalCollection.Clear();
				foreach (System.Collections.Generic.KeyValuePair<string, SolbeTix.CanShuForYouHua> cansYouhuaPair in MainWindow.obrivexZhiBiaoMoXingInfoForYouHua.canShuDict)
				{
					this.jqbZhiBiaoMoXingDataGridObervalCollection.Add(new ObservableClass.ZhiBiaoMoXingShuXingDataGridClassForTest());
					this.jqbZhiBiaoMoXingDataGridObervalCollection.Last().CheckedBool = System.Convert.ToBoolean(cansYouhuaPair.Value.checkedBool);
					this.jqbZhiBiaoMoXingDataGridObervalCollection.Last().Name = cansYouhuaPair.Value.name;
					this.jqbZhiBiaoMoXingDataGridObervalCollection.Last().CanShuLeiXing = cansYouhuaPair.Value.type;
					this.jqbZhiBiaoMoXingDataGridObervalCollection.Last().ValueDefaul = cansYouhuaPair.Value.valueDefaul;
					this.jqbZhiBiaoMoXingDataGridObervalCollection.Last().ValueCurrent = cansYouhuaPair.Value.valueCurrent;
					this.jqbZhiBiaoMoXingDataGridObervalCollection.Last().ValueDown = cansYouhuaPair.Value.valueDown;
					this.jqbZhiBiaoMoXingDataGridObervalCollection.Last().ValueUp = cansYouhuaPair.Value.valueUp;
					this.jqbZhiBiaoMoXingDataGridObervalCollection.Last().ValueBuChang = cansYouhuaPair.Value.valueBuChang;
					this.jqbZhiBiaoMoXingDataGridObervalCollection.Last().Count = cansYouhuaPair.Value.count;
				}
				// Runs only after every row is filled; an exception in the loop skips the title
				// update.
				this.TitleAndAboutUpdate(jqbZhiBiaoMoXing);
			}
			catch (System.Exception ex)
			{
				ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
			}
		}
		private void dataGridForInputCanShu_CellEditEnding(object sender, System.Windows.Controls.DataGridCellEditEndingEventArgs e)
		{
			// Every finished cell edit writes the whole grid back into the model being optimised.
			JqbZhiBiaoMoXingInfoForYouHuaGridToDict();
		}

		private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// The grid is written back before any connection is closed.
				JqbZhiBiaoMoXingInfoForYouHuaGridToDict();
				ClientForDataBaseUnSub();
				// The local compute server is told to stop only when exitForYingYongBoo is false
				// (closing after applying the sharing settings leaves it running for others).
				if (exitForYingYongBoo == false)
				{
					client1ForLocal.SendEscOrCloseAsync();
				}
				// Every LAN client gets the same local value, macForLocalForNeiWangUse.
				for (int inx = 0; inx < this.clientForNeiWangList.Count; inx++)
				{
					this.clientForNeiWangList[inx].SendEscOrCloseAsync(MainWindow.macForLocalForNeiWangUse);
				}
				// The cloud client is messaged only when it exists and its channel is Opened. A
				// throw here would skip StatusSave, because the catch sits outside all the steps.
				if (clientForCloundTaskReq != null && clientForCloundTaskReq.State == System.ServiceModel.CommunicationState.Opened)
				{
					clientForCloundTaskReq.SendEscOrCloseAsync(MainWindow.guid);
				}
				// The start page's choices are kept for the next start (StatusLoadAndShow reads them).
				StatusSave();
				// The close messages are sent asynchronously and not awaited. This blocks the UI
				// thread for 3 seconds before the window finishes closing.
				System.Threading.Thread.Sleep(3000);
			}
			catch (System.Exception expt4)
			{
				ZendeVo.ObrivexLog.WriteExceptionLogFile(expt4.ToString());
			}
		}
		private void buttonForEsc_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			// The local server is told to stop first. The UI reset and token cancellation follow,
			// then YiChuanEscorFinished.
			client1ForLocal.SendEscOrCloseAsync();
			WhenTasksAllHaveDone();
			YiChuanEscorFinished();
		}

		private void WhenTasksAllHaveDone()
		{
			this.buttonForStart.IsEnabled = true;
			// tokenSource is static and shared, so this also stops the timer from
			// DispatcherTimerForLastJieGuo at its next tick.
			MainWindow.tokenSource.Cancel();
			if (MainWindow.youHuaWorkingBool == true)
			{
				MainWindow.youHuaWorkingBool = false;
			}
		}
		// 起DispatcherTimer来算理论和实际结果，显示progressbar
		private void DispatcherTimerForLastJieGuo()
		{
			// The timer is referenced only by its own Tick closure. It checks every 30 seconds, so
			// it can keep running up to 30 seconds after cancellation.
			System.Windows.Threading.DispatcherTimer timerForLastJieGuo = new global::System.Windows.Threading.DispatcherTimer();
			timerForLastJieGuo.Interval = new System.TimeSpan(0, 0, 30);
			timerForLastJieGuo.Start();
			timerForLastJieGuo.Tick += new System.EventHandler((obj, eve) =>
			{
				if(MainWindow.tokenSource.IsCancellationRequested)
				{
					timerForLastJieGuo.Stop();
				}
			});
		}
	}
}
