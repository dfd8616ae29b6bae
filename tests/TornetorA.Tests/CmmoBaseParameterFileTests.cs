using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;
using Zallevia.TORNETOR.PlugInBase.Communication.FedpRules;
using Zallevia.TORNETOR.PlugInBase.Communication.MultiParameterFedpProtocol;
using Zallevia.TORNETOR.PlugInBase.Drives.DocumentManagement;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Enums;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;

namespace TornetorA.Tests
{
    /// <summary>The CMMO base parameter file (part 163): its checksum, its header and the error table written into the device.</summary>
    public class CmmoBaseParameterFileTests
    {
        /// <summary>A file the firmware produced, as it is opened: its header holds the device type and name.</summary>
        private class FirmwareParameterFile : ZalleviaParameterFileV1
        {
            public FirmwareParameterFile()
            {
                Producer = FileProducer.Firmware;
            }
        }

        private static byte[] Saved(ZalleviaParameterFile file)
        {
            var stream = new MemoryStream();
            file.Save(stream);
            return stream.ToArray();
        }

        private static ZalleviaParameterFileV1 Opened(byte[] content)
        {
            var file = new ZalleviaParameterFileV1();
            file.OpenDocument(new MemoryStream(content));
            return file;
        }

        [Fact]
        public void TheChecksumCoversTheWholeFile()
        {
            var file = new ZalleviaParameterFileV1 { Comment = "jog", ExportEntries = new List<ExportEntry>
            {
                new ExportEntry(0x6081, 0, DataType.UInt32, new Parameter { UInt32 = 1250 }),
                new ExportEntry(0x6083, 0, DataType.UInt32, new Parameter { UInt32 = 20 }),
            } };
            byte[] content = Saved(file);
            Assert.Equal(1250u, Opened(content).ExportEntries[0].ObjectData.UInt32);

            // a value changed on the way: the layout still holds, the checksum does not
            content[256 + 4] ^= 0x01;
            Assert.Throws<DocumentException>(() => Opened(content));

            // fed in blocks (a stream is read 4096 bytes at a time) the checksum is the one of all the bytes
            byte[] data = Enumerable.Range(0, 10000).Select(i => (byte)i).ToArray();
            Assert.Equal(new CrcCcitt().ComputeHash(data), new CrcCcitt().ComputeHash(new MemoryStream(data)));
        }

        [Fact]
        public void AFirmwareFileSavedAgainKeepsItsDeviceTypeAndName()
        {
            var file = new FirmwareParameterFile { DeviceType = "CMMO-ST-C5-1-DIOP", UserDeviceName = "gripper axis", ExportEntries = new List<ExportEntry>() };
            ZalleviaParameterFileV1 opened = Opened(Saved(file));
            Assert.Equal(FileProducer.Firmware, opened.Producer);
            Assert.Equal("CMMO-ST-C5-1-DIOP", opened.DeviceType);
            Assert.Equal("gripper axis", opened.UserDeviceName);
        }

        [Fact]
        public void TheExternalStopReactsWithB()
        {
            // error 48 allows reaction B only, so both its mask and its default are B
            CmmoBaseErrorGroup externalStop = new CmmoBaseErrorGroupMapping()[48];
            Assert.Equal(2, externalStop.AvailableErrorReactionsSum);
            Assert.Equal(CMMOBaseVarsT.ErrorReactionsEnum.B, externalStop.DefaultErrorReaction);
        }
    }
}
