using System.Collections.Generic;
using LordaZa;
using Xunit;

namespace Tests.LordaZa.Start
{
    public class VolumePresetsTests
    {
        /// <summary>
        /// The volume-presets page's confirm (SetHelp, "5. 预设量设置") turns the page's rows into the window's table by
        /// product type: the topmost row of a type wins, and the table holds copies, so later edits on the page do not
        /// reach it until confirmed again.
        /// </summary>
        [Fact]
        public void PresetsConfirm_TopRowPerType_CopiesNotRows()
        {
            var rows = new List<VolYuSheClass>
            {
                new VolYuSheClass { LeiXing = LeiXingEnum.cu, Vol = 3 },
                new VolYuSheClass { LeiXing = LeiXingEnum.IF, Vol = 1 },
                new VolYuSheClass { LeiXing = LeiXingEnum.cu, Vol = 9 },
            };

            Dictionary<string, VolYuSheClass> table = VolYuSheClass.ToDictFuZhiNotRef(rows);
            rows[0].Vol = 7;

            Assert.Equal(new[] { "cu", "IF" }, table.Keys);
            Assert.Equal(3, table["cu"].Vol);
            Assert.Equal(1, table["IF"].Vol);
            Assert.Equal("cu", table["cu"].NameChinese);
        }
    }
}
