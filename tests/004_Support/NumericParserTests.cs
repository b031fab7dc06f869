using System;
using System.Linq;
using System.Reflection;
using Xunit;

namespace Tests.Support
{
    public class NumericParserTests
    {
        // Support.NumericParser is internal; it is reached by reflection, because Mono fails on the
        // friend-assembly check against an assembly whose WPF attributes it cannot load.
        private static object Parse(string method, params object[] args)
        {
            Type parser = typeof(DoubleUpDownPopup.DoubleUpDownWithPopupType).Assembly.GetType("Support.NumericParser");
            MethodInfo info = parser.GetMethods().Single(m => m.Name == method && m.GetParameters().Length == args.Length);
            return info.Invoke(null, args);
        }

        [Fact]
        public void ParsesTextAndFallsBackToZeroOrTheDefault()
        {
            Assert.Equal(12.0, Parse("ParseDouble", "12"));
            Assert.Equal(0.0, Parse("ParseDouble", "abc"));
            Assert.Equal(7.0, Parse("ParseDouble", null, 7.0));
            Assert.Equal(-3, Parse("ParseInt", "-3", 9));
            Assert.Equal(9, Parse("ParseInt", "", 9));
            Assert.Equal(2.5f, Parse("ParseFloat", "x", 2.5f));
        }

        [Fact]
        public void TextOutsideTheTypesRangeFailsRatherThanClamping()
        {
            Assert.Equal((short)0, Parse("ParseShort", "40000"));
            Assert.Equal((short)5, Parse("ParseShort", "40000", (short)5));
            Assert.Equal((sbyte)0, Parse("ParseSByte", "200"));
            Assert.Equal(-1L, Parse("ParseLong", "99999999999999999999", -1L));
        }
    }
}
