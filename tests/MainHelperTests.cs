using System.Net;
using Xunit;

namespace Singal_Form_Search_Tool.Tests
{
    public class MainHelperTests
    {
        [Fact]
        public void AddIPAddressWrapsInsideTheLastOctet()
        {
            Assert.Equal(IPAddress.Parse("10.99.0.0"), MainHelper.AddIPAddress(IPAddress.Parse("10.99.0.255"), 1));
            Assert.Equal(IPAddress.Parse("10.99.0.23"), MainHelper.AddIPAddress(IPAddress.Parse("10.99.0.22"), 1));
        }

        [Fact]
        public void LowIPAddressCheckSkipsTheReservedRanges()
        {
            Assert.Equal(IPAddress.Parse("10.99.0.21"), MainHelper.LowIPAddressCheck(IPAddress.Parse("10.99.0.0")));
            Assert.Equal(IPAddress.Parse("10.99.0.21"), MainHelper.LowIPAddressCheck(IPAddress.Parse("10.99.0.20")));
            Assert.Equal(IPAddress.Parse("10.99.0.121"), MainHelper.LowIPAddressCheck(IPAddress.Parse("10.99.0.100")));
            Assert.Equal(IPAddress.Parse("10.99.0.121"), MainHelper.LowIPAddressCheck(IPAddress.Parse("10.99.0.120")));
            Assert.Equal(IPAddress.Parse("10.99.0.99"), MainHelper.LowIPAddressCheck(IPAddress.Parse("10.99.0.99")));
        }
    }
}
