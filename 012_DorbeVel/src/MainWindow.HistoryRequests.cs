/*
 * Builds and sends asynchronous history-data requests and handles their replies. Helper methods
 * turn a date range into day-start or month-start timestamps that are not already held, and map a
 * period in seconds to a service table name. Each request goes through QingQiuDataMethodMul, which
 * packs a four-slot List<object> as the call's user state. The completion handler reads the slots
 * back by the same positions and passes the bytes to ObrivexRecivedHistoryDataMethodMul. The Esc
 * handler only stops the download timer and restores the download button.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.IO.Compression;
using System.Windows.Threading;
using System.Windows.Documents;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using LorvaRia;

namespace DorbeVel
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Picks the label to request: the original label is used unless the nested lookup has an
        /// entry for it at the timestamp at indexOfReq. indexOfReq must be a valid index into
        /// timeStartToDownList.
        /// </summary>
        void ObrivexQingQiuDataForZhuLiMinuteAndReport(int label, List<UInt32> timeStartToDownList, string tableName, string leiXing, int indexOfReq)
        {
            int zhongleiFinalByZhuLi = label;
            if (obrivexZhuLiDuiZhaoBiaoDictDict.ContainsKey(label) && obrivexZhuLiDuiZhaoBiaoDictDict[label].ContainsKey(timeStartToDownList[indexOfReq]))
            {
                uint zhuLiZhongLei = obrivexZhuLiDuiZhaoBiaoDictDict[label][timeStartToDownList[indexOfReq]];
                // Only values 1 to 12 are remapped through GetQiHuoLabel. Zero or 13 and above
                // keep the original label.
                if (zhuLiZhongLei > 0 && zhuLiZhongLei < 13)
                {
                    zhongleiFinalByZhuLi = ObrivexGetLabelAndName.GetQiHuoLabel(leiXing, (int)zhuLiZhongLei);
                }
            }

            // The resolved label is the one sent to the service, while the original label travels
            // as labelForZhuLi. An original label of 0 therefore sends nothing.
            this.QingQiuDataMethodMul(zhongleiFinalByZhuLi, timeStartToDownList[indexOfReq], tableName, false, label);


        }

        /// <summary>
        /// 停止下载的事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonForEsc_Click(object sender, RoutedEventArgs e)
        {
            // Stopping the timer halts scheduling only; requests already sent are not cancelled
            // here.
            timerForDown.Stop();
            this.buttonForDown.IsEnabled = true;
            this.buttonForDown.Content = System.Windows.Application.Current.FindResource("buttonForDown");
        }



        /// <summary>
        /// 获得开始时间到00:00:00的List，用于分钟、秒的下载
        /// </summary>
        /// <param name="dateTimeStart"></param>
        /// <param name="dateTimeEnd"></param>
        /// <param name="timeListHaveGet"></param>
        /// <returns></returns>
        static List<UInt32> ObrivexGetTimeDayStartListForDownMinutesOrSeconds(DateTime dateTimeStart, DateTime dateTimeEnd, List<UInt32> timeListHaveGet)
        {
            List<UInt32> timeStartToGetList = new List<UInt32>();

            // TotalDays is truncated, so a partial final day is dropped. A 2.5-day span gives
            // dayTotal 2, covering the start day and the next.
            int dayTotal = (int)(dateTimeEnd - dateTimeStart).TotalDays;

            DateTime dateTimeTempTime;
            UInt32 timeTempStartValue;
            for (int j = 0; j < dayTotal; j++)
            {
                // Each day is offset from the start, and its day-start timestamp is skipped if it
                // is already in timeListHaveGet.
                dateTimeTempTime = dateTimeStart.AddDays(j);
                timeTempStartValue = ObrivexGetTimeStampOfDayStartFromDateTime(dateTimeTempTime);
                //周末就不下载了
                if (dateTimeTempTime.DayOfWeek != DayOfWeek.Saturday && dateTimeTempTime.DayOfWeek != DayOfWeek.Sunday && !timeListHaveGet.Contains(timeTempStartValue))
                {
                    timeStartToGetList.Add(timeTempStartValue);
                }
            }

            return timeStartToGetList;

        }


        /// <summary>
        /// 获得日期时间都是00:00:00的月初时间，当时间表里没有它时
        /// </summary>
        /// <param name="dateTimeStart"></param>
        /// <param name="dateTimeEnd"></param>
        /// <param name="timeListHaveGet"></param>
        /// <returns></returns>
        static List<UInt32> ObrivexGetTimeMonthStartListForDownDays(DateTime dateTimeStart, DateTime dateTimeEnd, List<UInt32> timeListHaveGet)
        {
            //转为当天00:00:00
            dateTimeStart = ConvertDateTimeFromDateTimeToDateTimeForDay(dateTimeStart);
            List<UInt32> timeStartToGetList = new List<UInt32>();

            // Months are estimated as whole days divided by 30, rounded up. 45 days gives 1.5,
            // which rounds to 2, so the start and start plus one month are produced.
            int monthTotal = (int)Math.Ceiling((dateTimeEnd - dateTimeStart).Days / 30f);

            // The default time is removed from the caller's own list, so the caller sees the list
            // changed after this returns.
            if (timeListHaveGet.Contains(ObrivexGetDefaultTime()))
            {
                timeListHaveGet.Remove(ObrivexGetDefaultTime());
            }

            DateTime dateTimeTempTime;
            UInt32 timeTempStartValue;
            for (int j = 0; j < monthTotal; j++)
            {
                // Each month is added to the original start rather than chained. From Jan 31, j=1
                // gives the last day of February and j=2 gives Mar 31.
                dateTimeTempTime = dateTimeStart.AddMonths(j);
                timeTempStartValue = ObrivexGetTimeStampOfDayStartFromDateTime(dateTimeTempTime);
                if (!timeListHaveGet.Contains(timeTempStartValue))
                {
                    timeStartToGetList.Add(timeTempStartValue);
                }
            }

            return timeStartToGetList;
        }


        /// <summary>
        /// 从周期获得服务器对session的命名
        /// </summary>
        /// <param name="zhouQi"></param>
        /// <returns></returns>
        static string ObrivexGetTableNameFromZhouQiForObrivexService(uint zhouQi)
        {
            // Only the periods 1, 60 and 86400 seconds map to a table. Any other value returns
            // null, and labelKlineReport is never returned here.
            switch (zhouQi)
            {
                case 1:
                    return labelForMoFangZhiBo;
                case 60:
                    return labelKlineMinute;
                case 86400:
                    return labelKlineDays;
                default:
                    return null;
            }
        }


        /// <summary>
        /// 添加分钟或天数据API查询
        /// </summary>
        /// <param name="label"></param>
        /// <param name="time"></param>
        /// <param name="tableName"></param>
        private void QingQiuDataMethodMul(int label, uint time, string tableName, bool reDrawBool, int labelForZhuLi)
        {
            try
            {
                // The argument is overwritten, so slot 1 of the state is always false.
                reDrawBool = false;

                //超出范围的时间段不予下载
                if (time < 604800u || time > 4294362495u)
                {
                    // Reached when time is within 604800 seconds (one week) of either end of the
                    // uint range. The request is logged and dropped.
                    this.ObrivexLogInsertDispatcher(label + "错误1 " + time.ToString() + ", " + tableName + ", " + DateTime.Now.ToString());
                    return;
                }

                this.ObrivexLogInsertDispatcher("reqForHistory " + label + " reqForHistory " + tableName + ", " + time.ToString() + ", " + DateTime.Now.ToString());

                //回调函数
                List<object> tempObject = new List<object>();
                // A request is sent only for a main-contract label, which the third state slot
                // carries. A table name matching no branch below sends nothing and logs nothing
                // beyond the line above.
                if (ObrivexIsNotedLabel(label) && labelForZhuLi != 0)
                {
                    // The slot order must match the indices read in the completion handler: label,
                    // redraw flag, labelForZhuLi, then a table code.
                    tempObject.Add(label);
                    tempObject.Add(reDrawBool);
                    tempObject.Add(labelForZhuLi);

                    // The table codes are 3 for minute, 4 for report, 5 for days and 6 for the
                    // live table. The handler passes this code on as labelForZhilingxingValue.
                    if (tableName == labelKlineMinute)
                    {
                        tempObject.Add(3);//第4个参数是labelForZhilingxing，分钟类型就Add 3
                        clientOfService7HistoryDataForQihuo.RequestHistoryDateAsync(label, time, tableName, tempObject);
                    }
                    else if (tableName == labelKlineReport)
                    {
                        tempObject.Add(4);
                        clientOfService7HistoryDataForQihuo.RequestHistoryDateAsync(label, time, tableName, tempObject);
                    }
                    else if (tableName == labelKlineDays)
                    {
                        tempObject.Add(5);
                        clientOfService7HistoryDataForQihuo.RequestHistoryDateAsync(label, time, tableName, tempObject);
                    }
                    else if (tableName == labelForMoFangZhiBo)
                    {
                        tempObject.Add(6);
                        clientOfService7HistoryDataForQihuo.RequestHistoryDateAsync(label, time, tableName, tempObject);
                    }



                }


            }
            catch (Exception e)
            {
                // Failures are only written to the console, and no retry is made.
                Console.WriteLine(e.ToString());
            }

        }

        /// <summary>
        /// 历史数据请求完成的事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void clientOfService7HistoryDataForQihuo_RequestHistoryDateCompleted(object sender, DorbeVel.Service7ForDataCenterQiHuo.RequestHistoryDateCompletedEventArgs e)
        {
            try
            {
                // On a service error the state is never read and nothing reaches the dispatcher
                // log.
                if (e.Error != null)
                {
                    Console.WriteLine(e.Error.Message);

                    return;
                }

                #region 解析数据主体
                byte[] dataBytes = e.Result;
                //object是一个list<object>，第一个是label，第二个是reDrawBool,第三个是中类，第四个是labelForZhilingxing
                List<object> tempObject = new List<object>();
                // The cast assumes the state was built by QingQiuDataMethodMul. Any other shape
                // throws, and the exception is caught and printed below.
                tempObject = (List<object>)e.UserState;
                int tempLabel = (int)tempObject[0];
                bool tempReDrawBool = (bool)tempObject[1];
                // This slot holds the labelForZhuLi that the sender passed, which is the original
                // label before any remapping.
                int tempZhongLeiFinalByZhuLi = (int)tempObject[2];
                int labelForZhilingxingValue = (int)tempObject[3];

                // A null result and an empty array are reported with different log messages, and
                // neither is processed.
                if (dataBytes == null)
                {
                    this.ObrivexLogInsertDispatcher("接收时0字节，本地没有该文件 " + DateTime.Now.ToString());

                    return;
                }
                if (dataBytes.Length == 0)
                {
                    this.ObrivexLogInsertDispatcher("接收时0字节，文件已下载完毕 " + DateTime.Now.ToString());

                    return;
                }


                this.ObrivexLogInsertDispatcher("接收字节数 " + dataBytes.Length + ", " + DateTime.Now.ToString());


                // The table code comes before the third-slot label in this argument list, which is
                // the reverse of their order in the state.
                ObrivexRecivedHistoryDataMethodMul(dataBytes, tempLabel, tempReDrawBool, labelForZhilingxingValue, tempZhongLeiFinalByZhuLi);

                #endregion

            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.ToString());
            }
        }

    }
}
