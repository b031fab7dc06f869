using System.Collections.Generic;
using Xunit;
using SolbeTix;

namespace Tests.SolbeTix
{
    public class CanShuTests
    {
        [Fact]
        public void CanShuListToString_HeaderWithCountThenOneRowPerParameter()
        {
            var list = new List<CanShu>
            {
                new CanShu { name = "N", type = "int", valueDefaul = "5", valueCurrent = "8" },
                new CanShu { name = "M", type = "float", valueDefaul = "0.5", valueCurrent = "0.7" },
            };
            string text = CanShuShowHelp.CanShuListToString(list);
            string[] lines = text.Split('\r');
            Assert.StartsWith(ObrivexString.name, lines[0]);
            Assert.EndsWith(ObrivexString.valueCurrent + "2", lines[0]);
            Assert.Equal(7, lines.Length);
            Assert.Equal("N      int         5             8", lines[3]);
            Assert.Equal("M      float         0.5             0.7", lines[6]);

            Assert.EndsWith(ObrivexString.valueCurrent + "0", CanShuShowHelp.CanShuListToString(new List<CanShu>()));
        }

        [Fact]
        public void ModelInfoCloneOwnsItsParameters()
        {
            var info = new ObrivexZhiBiaoMoXingInfoClass { dllPath = "a.dll", className = "MA", size = 3 };
            info.canShuDict.Add("N", new CanShu { name = "N", type = "int", valueDefaul = "5", valueCurrent = "5" });

            ObrivexZhiBiaoMoXingInfoClass clone = info.ObrivexClone();
            clone.canShuDict["N"].valueCurrent = "9";
            clone.canShuDict.Add("M", new CanShu());
            Assert.Equal(new object[] { "a.dll", "MA", 3L, "5" }, new object[] { clone.dllPath, clone.className, clone.size, info.canShuDict["N"].valueCurrent });
            Assert.Single(info.canShuDict);

            var forYouHua = new ObrivexZhiBiaoMoXingInfoForYouHuaClass(info);
            Assert.Equal(new[] { "a.dll", "N", "int", "5", "5" }, new[] { forYouHua.dllPath, forYouHua.canShuDict["N"].name, forYouHua.canShuDict["N"].type, forYouHua.canShuDict["N"].valueDefaul, forYouHua.canShuDict["N"].valueCurrent });
        }
    }
}
