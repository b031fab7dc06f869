using Xunit;
using SolbeTix;

namespace Tests.SolbeTix
{
    public class ContingentConditionTypeTests
    {
        [Fact]
        public void FrontsBidLesserEqualCodeReadsAsItsMember()
        {
            // A CTP order record carries 'H' for "bid price <= condition price" (the bid codes run 'D'-'F', then 'H').
            Assert.Equal(ContingentConditionType.StopPriceLesserEqualBidPrice, (ContingentConditionType)(byte)'H');
        }
    }
}
