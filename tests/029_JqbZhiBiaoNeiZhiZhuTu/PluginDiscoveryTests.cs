using System;
using System.Collections.Generic;
using System.IO;
using Xunit;
using ZendeVo;

namespace Tests.JqbZhiBiaoNeiZhiZhuTu
{
    public class PluginDiscoveryTests
    {
        // The host's scan keeps each class with a ZhiBiao指标 method and reads six assembly
        // attributes of its DLL; a missing one ends the scan.
        [Theory]
        [InlineData("JqbZhiBiaoNeiZhiZhuTu", 16)]
        [InlineData("BranoTro", 14)]
        [InlineData("Alrenix", 4)]
        public void HostFindsEveryIndicatorWithItsAssemblyInfo(string name, int count)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name + ".dll");
            var proxy = new JqbProxyClient();
            Assert.True(proxy.LoadAssemblyFromBytesDict(new Dictionary<string, byte[]> { { name + ".dll", File.ReadAllBytes(path) } }, path));

            var found = proxy.GetZhiBiaoMoXingInfoClass("ZhiBiao指标", path);

            Assert.Equal(count, found.Count);
            Assert.All(found.Values, info => Assert.Equal(name, info.description));
        }
    }
}
