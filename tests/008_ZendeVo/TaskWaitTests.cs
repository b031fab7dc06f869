using System;
using System.IO;
using Xunit;
using ZendeVo;

namespace Tests.ZendeVo
{
    public class TaskWaitTests
    {
        [Fact]
        public void Queue_PlaceInLine_FirstInLine_Leave()
        {
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log"));
            var help = new ObrivexTaskWaitHelp();
            int stops = 0;
            help.StopEvent += (s, e) => stops++;

            Assert.Equal(0, help.ObrivexReqTaskPaiDui("mac-a"));
            Assert.Equal(1, help.ObrivexReqTaskPaiDui("mac-b"));
            Assert.Equal(0, help.ObrivexReqTaskPaiDui("mac-a"));
            Assert.Equal(0, help.ReqCountOfBeforeMe("mac-a"));
            Assert.Equal(1, help.ReqCountOfBeforeMe("mac-b"));
            Assert.Equal(2, help.ReqCountOfBeforeMe("mac-c"));
            Assert.True(help.ObrivexTaskConColFirstEqualBool("mac-a"));
            Assert.False(help.ObrivexTaskConColFirstEqualBool("mac-b"));

            help.ObrivexTaskFaQiZheZhuDongCloseTask("mac-a");
            Assert.Equal(1, stops);
            Assert.True(help.ObrivexTaskConColFirstEqualBool("mac-b"));
            Assert.Equal(0, help.ReqCountOfBeforeMe("mac-b"));
        }

        [Fact]
        public void Queue_LeaveFromBehind_KeepsTheFirstInLine()
        {
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log"));
            var help = new ObrivexTaskWaitHelp();
            help.ObrivexReqTaskPaiDui("mac-a");
            help.ObrivexReqTaskPaiDui("mac-b");
            help.ObrivexReqTaskPaiDui("mac-c");

            help.ObrivexTaskFaQiZheZhuDongCloseTask("mac-b");
            Assert.True(help.ObrivexTaskConColFirstEqualBool("mac-a"));
            Assert.Equal(1, help.ReqCountOfBeforeMe("mac-c"));
            Assert.DoesNotContain("mac-b", help.taskConCol);
        }
    }
}
