using System.Linq;
using System.Text;
using Zallevia.Engp.Factory;
using Zallevia.Engp.Factory.Methods.FirmwareUpdate;
using Zallevia.Engp.Factory.Methods.ParameterOperations;
using Zallevia.Engp.Parser;
using Zallevia.Engp.Parser.Interface;
using Zallevia.Engp.Parser.Methods.ParameterOperations;
using Xunit;

namespace Engp.Tests
{
    public class FrameTests
    {
        private static EngpHeader1_0 Header(uint length) => new EngpHeader1_0
        {
            VersionInfo = new EngpVersion("BIN", 1, 1),
            State = EngpState.Request,
            AckCode = EngpAck.NoError,
            PackageId = 0x01020304,
            MethodDataLength = length,
            MethodAddress = new EngpMethodAddress(20007, new EngpMethodTarget(5, 6)),
            BlockCount = 1
        };

        [Fact]
        public void FrameIsTheHeaderInWireOrderFollowedByTheMethodData()
        {
            var data = GetParameter20007MethodDataCreator.Default.CreateData(new GetParameter20007Input { ParameterAttributeToRead = 3, ParameterId = 20100, ParameterInstanceNo = 7 });
            var header = new EngpHeaderCreator().CreateHeader(Header((uint)data.Length));

            var frame = new EngpFrameCreator().CreateEngpFrame(header, data);

            Assert.Equal("BIN/1.1\0", Encoding.ASCII.GetString(frame, 0, 8));
            Assert.Equal(new byte[] { 1, 0, 4, 3, 2, 1, 8, 0, 0, 0, 5, 0, 0x27, 0x4E, 0, 0, 6, 0, 1, 0, 0, 0 }, frame.Skip(8).Take(22));
            Assert.Equal(new byte[] { 3, 0, 0x84, 0x4E, 0, 0, 7, 0 }, frame.Skip(30));
        }

        [Fact]
        public void ParsedFrameGivesHeaderAndMethodDataBack()
        {
            var reply = new byte[] { 3, 0, 0x84, 0x4E, 0, 0, 7, 0, 0, 2, 0, 0x2A, 0 };
            var frame = new EngpFrameCreator().CreateEngpFrame(new EngpHeaderCreator().CreateHeader(Header((uint)reply.Length)), reply);

            var parsed = new EngpFrameParser().Parse(frame);
            var header = (EngpHeader1_0)new EngpFrameParser().ParseHeader(parsed.Data.EngpHeaderData).Data;
            var value = GetParameter20007MethodDataResponseParser.Default.Parse(parsed.Data.EngpMethodData);

            Assert.True(parsed.Successful);
            Assert.Equal(new EngpVersion("BIN", 1, 1), parsed.Data.EngpVersion);
            Assert.Equal(new EngpMethodAddress(20007, new EngpMethodTarget(5, 6)), header.MethodAddress);
            Assert.Equal(0x01020304u, header.PackageId);
            Assert.Equal(3, value.ParameterAttributeId);
            Assert.Equal(7, value.ParameterInstanceNo);
            Assert.Equal(new byte[] { 0x2A, 0 }, value.Data);
        }

        [Fact]
        public void ShortOrInconsistentFramesAreReportedNotThrown()
        {
            var header = new EngpHeaderCreator().CreateHeader(Header(10));
            var frame = new EngpFrameCreator().CreateEngpFrame(header, new byte[4]);

            Assert.False(new EngpFrameParser().Parse(header.Take(20).ToArray()).Successful);
            Assert.False(new EngpFrameParser().Parse(frame).Successful);
            Assert.False(new EngpFrameAnalyzer().TryParseEngpVersion(Encoding.ASCII.GetBytes("BINARY\0"), out _));
        }

        [Fact]
        public void UpdateSettingsWordCarriesCountFormatAndCheckFlag()
        {
            var data = UpdateFirmware20044MethodDataCreator.Default.CreateData(new UpdateFirmware20044Input
            {
                DevicesToUpdateByOffset = new System.Collections.Generic.Dictionary<ushort, uint> { { 2, 0x100 }, { 3, 0x200 } },
                DisableFirmwareCheck = true
            });

            Assert.Equal(new byte[] { 0x02, 0x20, 2, 0, 0, 1, 0, 0, 3, 0, 0, 2, 0, 0 }, data);
        }
    }
}
