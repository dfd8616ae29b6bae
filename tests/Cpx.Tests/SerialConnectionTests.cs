using Xunit;
using Zallevia.CPX.CI;

namespace Cpx.Tests
{
    public class SerialConnectionTests
    {
        [Fact]
        public void ReportsFailureWhenThePortCannotBeOpened()
        {
            var c = new SerialCIConnection();
            Assert.False(c.Open("/dev/no-such-port"));
            int count;
            Assert.False(c.GetModuleCount(out count));
            c.Close();
            c.Close();
            string result;
            Assert.False(c.Send("DM", out result));
            Assert.Equal("", result);
        }
    }
}
