/*
 * Converts between grid rows and the history, report and daily futures records, and copies rows.
 * The three builders from records number each row as the given index plus one, so index 0 becomes
 * Id 1. Each builder fills only the fields its source has and leaves the rest at zero. Converting
 * back to a history record drops the Id, the price limits and open interest.
 */
using System;
using SolbeTix;
using ObrivexQiHuoClass;
using System.Xml.Serialization;


namespace DorbeVel
{
    public class JqbDataGridHelp
    {
        public JqbDataGridHelp()
        {
        }
        //将数据从DataGrid中提取出来
        //注意Id丢失啦
        public static  ObrivexHistory JqbGetHistoryFromDataGrid(JqbDataGrid dataGrid)
        {
            ObrivexHistory jqbHistory = new ObrivexHistory();
            // The grid's DateTime is turned back into the record's time value here, while the
            // reverse builder reads the record's timeSpan field instead of converting mtime.
            jqbHistory.mtime = ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(dataGrid.DateTimeJqb);
            jqbHistory.mfOpen = dataGrid.OpenOrNew;
            jqbHistory.mfHigh = dataGrid.High;
            jqbHistory.mfLow = dataGrid.Low;
            jqbHistory.mfClose = dataGrid.Close;
            jqbHistory.mfVolume = dataGrid.Vol;
            jqbHistory.mfAmount = dataGrid.AmountOrSettlePrice;

            return jqbHistory;
        }
              
        //特定番号 将数据从SolbeTix.JqbHistory中提取出来
        //编号从1开始 所以接受参数后面加上1
        public static JqbDataGrid JqbDataGridGetFromHistory(ObrivexHistory history, int i)
        {
            JqbDataGrid dataGrid = new JqbDataGrid();

            dataGrid.Id = i+1;

            dataGrid.DateTimeJqb = history.timeSpan;
            dataGrid.OpenOrNew = history.mfOpen;
            dataGrid.High = history.mfHigh;
            dataGrid.Low = history.mfLow;
            dataGrid.Close = history.mfClose;
            dataGrid.Vol = history.mfVolume;
            dataGrid.AmountOrSettlePrice = history.mfAmount;

            return dataGrid;
        }

        //特定番号 将数据从SolbeTix.JqbReportForClientDict中提取出来
        //编号从1开始 所以接受参数后面加上1
        public static JqbDataGrid JqbDataGridGetFromReport(ObrivexReportForClientDict report, int i)
        {
            JqbDataGrid dataGrid = new JqbDataGrid();

            dataGrid.Id = i + 1;

            dataGrid.DateTimeJqb = ObrivexZhouQiConvertHelp.ConvertTimeToDateTime(report.mtime);
            // A report gives only a latest price, which goes into OpenOrNew; High, Low and Close
            // stay 0.
            dataGrid.OpenOrNew = report.mfNewPrice;
            
            dataGrid.Vol = report.mfVolume;
            dataGrid.AmountOrSettlePrice = report.mfAmount;

            return dataGrid;
        }

        //特定番号 将数据从JqbQiHuoClass.JqbQiHuoDayClass中提取出来
        //编号从1开始 所以接受参数后面加上1
        public static JqbDataGrid JqbDataGridGetFromQiHuoDay(ObrivexQiHuoDayClass jqbQiHuoDayOne, int i)
        {
            JqbDataGrid dataGrid = new JqbDataGrid();

            dataGrid.Id = i + 1;

            dataGrid.DateTimeJqb = jqbQiHuoDayOne.timeSpan;
            dataGrid.OpenOrNew = jqbQiHuoDayOne.mfOpen;
            dataGrid.High = jqbQiHuoDayOne.mfHigh;
            dataGrid.Low = jqbQiHuoDayOne.mfLow;
            // Daily futures rows take Close from closePrice and put settlePrice, not an amount,
            // into AmountOrSettlePrice.
            dataGrid.Close = jqbQiHuoDayOne.closePrice ;
            dataGrid.Vol = jqbQiHuoDayOne.mfVolume;
            dataGrid.AmountOrSettlePrice = jqbQiHuoDayOne.settlePrice ;                      

            return dataGrid;
        }

        //创建一个新的DataGrid 但是是无指针的
        //所谓不指向原来的指针 就是我们如果修改了这个DataGrid，那么原来的DataGrid不会被修改
        public static JqbDataGrid JqbDataGridCreateNewNotRefWithoutId(JqbDataGrid dataGrid)
        {
            // The new row gets none of the source's PropertyChanged listeners, and its Id stays 0,
            // so callers that number rows must set it themselves.
            JqbDataGrid dataGridNew = new JqbDataGrid();

            dataGridNew.DateTimeJqb = Convert.ToDateTime(dataGrid.DateTimeJqb);
            dataGridNew.OpenOrNew = dataGrid.OpenOrNew;
            dataGridNew.High = dataGrid.High;
            dataGridNew.Low = dataGrid.Low;
            dataGridNew.Close = dataGrid.Close;
            dataGridNew.Vol = dataGrid.Vol;
            dataGridNew.AmountOrSettlePrice = dataGrid.AmountOrSettlePrice;
            // Unlike the conversions to and from records, the copy keeps the futures-only limit
            // prices and open interest.
            dataGridNew.UpperLimitPrice = dataGrid.UpperLimitPrice;
            dataGridNew.LowerLimitPrice = dataGrid.LowerLimitPrice;
            dataGridNew.OpenInterest = dataGrid.OpenInterest;

            return dataGridNew;
        }


    }
}
