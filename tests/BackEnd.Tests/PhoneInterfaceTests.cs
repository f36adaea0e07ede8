using DBUtility.PhoneInterface;
using Xunit;

namespace BackEnd.Tests
{
    public class PhoneInterfaceTests
    {
        // The factory names the edition's class by a hidden namespace prefix, so no edition is created here:
        // asking it for an edition (before any job of it can run) stops at that hidden literal.
        [Fact]
        public void FactoryStopsAtTheHiddenClassNamePrefix()
        {
            StandIn.EnsureStarted();
            var e = Assert.Throws<Support.HiddenLiteralException>(() => PhoneInterfaceManger.getPhoneInterfaceVersion("SaleReportPhoneInterface2"));
            Assert.Contains("StringTable(2654403)", e.Message);
        }
    }
}
