using System.Net;
using Xunit;
using Zallevia.Scan.Net.Data;

namespace Scan.Tests
{
    public class NetHelpersTests
    {
        [Fact]
        public void Ip_conversions_and_hex_dump()
        {
            Assert.Equal(new byte[] { 192, 168, 0, 10 }, Base.ConvertIPAddress("192.168.0.10"));
            Assert.Equal(new byte[4], Base.ConvertIPAddress("not an address"));
            Assert.Equal("192.168.0.10", Base.ConvertIPAddress(new byte[] { 192, 168, 0, 10 }));
            Assert.Equal(0x0A00A8C0L, Base.ConvertIPAddress(IPAddress.Parse("192.168.0.10")));
            Assert.Equal(0L, Base.ConvertIPAddress(IPAddress.IPv6Loopback));

            var dump = Base.HexDump(System.Text.Encoding.ASCII.GetBytes("ABCDEFGHIJKLMNOPQ"));
            var lines = dump.Split(new[] { "\r\n" }, System.StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(2, lines.Length);
            Assert.Contains("41 42 43", lines[0]);
            Assert.Contains("ABCDEFGHIJKLMNOP", lines[0]);
            Assert.Equal("<null>", Base.HexDump(null));
            Assert.Equal("", Base.HexDump(new byte[0]));
        }
    }
}
