using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using LordaZa;
using Xunit;

namespace Tests.LordaZa.Data
{
    public class PingTests
    {
        /// <summary>
        /// PingHelp.Ping(string): a direct call cannot bind under Mono, whose lookup of the overload reads the
        /// grid overload's WPF parameter types (PresentationFramework is not here); found by reflection instead.
        /// </summary>
        static int Ping(string host)
        {
            foreach (MethodInfo method in typeof(PingHelp).GetMethods(BindingFlags.Public | BindingFlags.Static).Where(m => m.Name == "Ping"))
            {
                try
                {
                    if (method.GetParameters()[0].ParameterType == typeof(string))
                    {
                        return (int)method.Invoke(null, new object[] { host });
                    }
                }
                catch (FileNotFoundException)
                {
                }
            }
            throw new MissingMethodException("PingHelp", "Ping(string)");
        }

        /// <summary>Pinging a data server on this machine answers within the best grade; an unresolvable host is unreachable.</summary>
        [Fact]
        public void PingLocalServer_GradedBest()
        {
            int ms = Ping("127.0.0.1");

            Assert.InRange(ms, 0, 29);
            Assert.Equal("优秀", PingHelp.Status(ms));
            Assert.Equal("不通", PingHelp.Status(Ping("no-such-host.invalid")));
        }

        /// <summary>Grades by round trip: each band's upper bound falls into the next grade; failures (999, 9977) are unreachable.</summary>
        [Fact]
        public void Status_BandsByRoundTrip()
        {
            Assert.Equal(new[] { "优秀", "良好", "一般", "比较差", "糟糕", "不通", "不通" },
                new[] { 29, 30, 50, 100, 200, 999, 9977 }.Select(PingHelp.Status).ToArray());
        }

        /// <summary>The server list sorts fastest first, in place (the bound grid's collection), ties keeping their order.</summary>
        [Fact]
        public void Sort_FastestFirstInPlace()
        {
            var a = new ServerSelectDataGridClass { dataChinese = "a", pingValue = 9977 };
            var b = new ServerSelectDataGridClass { dataChinese = "b", pingValue = 12 };
            var c = new ServerSelectDataGridClass { dataChinese = "c", pingValue = 12 };
            var list = new ObservableCollection<ServerSelectDataGridClass> { a, b, c };
            var bound = list;

            PingHelp.Sort(ref list);

            Assert.Same(bound, list);
            Assert.Equal(new[] { "b", "c", "a" }, list.Select(s => s.dataChinese).ToArray());
        }
    }
}
