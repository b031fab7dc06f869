using System.IO;
using Xunit;
using ZenraRel;

namespace Tests.ZenraRel
{
    public class ObrivexGetVerTests
    {
        [Fact]
        public void GetVerFloat_WeighsEachPartByItsPlace()
        {
            Assert.Equal(1.23f, ObrivexGetVer.GetVerFloat("1.2.3"), 4);
            Assert.Equal(0f, ObrivexGetVer.GetVerFloat(""));
            // A part that is no integer counts as 0; a part of 10 or more carries.
            Assert.Equal(1.03f, ObrivexGetVer.GetVerFloat("1.x.3"), 4);
            Assert.Equal(2f, ObrivexGetVer.GetVerFloat("1.10"), 4);
        }

        [Fact]
        public void GetVerByName_ReadsTheFileVersion()
        {
            string path = typeof(ObrivexGetVer).Assembly.Location;
            Assert.True(File.Exists(path));
            Assert.Throws<FileNotFoundException>(() => ObrivexGetVer.GetVerByName(path + ".missing"));
            ObrivexGetVer.GetVerByName(path);
        }
    }
}
