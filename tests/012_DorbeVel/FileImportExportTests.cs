using System;
using System.Collections.Generic;
using System.IO;
using DorbeVel;
using SolbeTix;
using Xunit;

namespace Tests.DorbeVel
{
    public class FileImportExportTests
    {
        static string TempFile(params string[] lines)
        {
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, lines);
            return path;
        }

        [Fact]
        public void ImportReadsTheChosenDateColumnAndSplitStyle()
        {
            string path = TempFile("时间|收|开", "20121105 0930|3.5|3.25", "bad|x|y", "", "20121105 0931|4|3.5");
            var data = new AnalysisClientFileData();

            Assert.True(data.ReadData(path, "yyyyMMdd HHmm", "|", "时间、收盘、开盘", true, 8002, 60));

            // The header and the line that is no bar are skipped; unnamed columns stay 0.
            List<ObrivexHistory> bars = AnalysisClientFileData.getJqbHistoryFromFile(path, "yyyyMMdd HHmm", "时间、收盘、开盘", "|", true);
            Assert.Equal(2, data.dataTableForShow.Rows.Count);
            Assert.Equal(new DateTime(2012, 11, 5, 9, 31, 0), bars[1].timeSpan);
            Assert.Equal(new[] { 3.25f, 3.5f, 0f }, new[] { bars[0].mfOpen, bars[0].mfClose, bars[0].mfHigh });
            Assert.False(new AnalysisClientFileData().ReadData(path + ".none", "", "", "", false, 0, 0));
        }

        [Fact]
        public void ExportWritesWhatImportReadsBack()
        {
            var bars = new List<ObrivexHistory>
            {
                new ObrivexHistory { mtime = ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(new DateTime(2012, 11, 5)), mfOpen = 1.5f, mfHigh = 2, mfLow = 1, mfClose = 1.75f, mfVolume = 10, mfAmount = 100 },
            };
            string path = Path.GetTempFileName();

            AnalysisClientFileData.WriteData(bars, path, "yyyy/MM/dd", "\t", "", true);

            Assert.Equal("2012/11/05\t1.5\t2\t1\t1.75\t10\t100", File.ReadAllLines(path)[1]);
            ObrivexHistory back = Assert.Single(AnalysisClientFileData.getJqbHistoryFromFile(path, "yyyy/MM/dd", "", "\t", true));
            Assert.Equal(new object[] { bars[0].mtime, 1.75f, 100f }, new object[] { back.mtime, back.mfClose, back.mfAmount });
        }
    }
}
