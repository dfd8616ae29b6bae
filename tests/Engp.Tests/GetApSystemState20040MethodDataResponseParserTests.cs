using Zallevia.Engp.Parser.Methods;
using Xunit;

namespace Engp.Tests
{
    public class GetApSystemState20040MethodDataResponseParserTests
    {
        [Fact]
        public void TheSystemStateIsReadFromBothOfItsBytes()
        {
            var reply = GetApSystemState20040MethodDataResponseParser.Default.Parse(new byte[] { 0, 0, 0x03, 0x01 });

            Assert.Equal(0, reply.ReturnCode);
            Assert.Equal(0x0103, reply.SystemState);
        }
    }
}
