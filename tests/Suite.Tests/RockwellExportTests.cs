using System;
using System.Linq;
using System.Xml.Linq;
using Xunit;
using Zallevia.Rockwell.Export;
using Zallevia.Rockwell.Export.Builder;
using Zallevia.Rockwell.Export.Builder.Exceptions;

namespace Suite.Tests
{
    public class RockwellExportTests
    {
        private static BitExportData[] Comment(string text) => new[] { new BitExportData { Description = text } };

        private static DeviceExportData Module(string name, int parameterBytes)
        {
            return new DeviceExportData
            {
                ModuleName = name,
                ModuleCode = new[] { new ByteExportData { Value = 0x11, Comments = Comment("Module code LB") }, new ByteExportData { Value = 0x22, Comments = Comment("Module code HB") } },
                ParameterLength = new[] { new ByteExportData { Value = (byte)parameterBytes, Comments = Comment("Length LB") }, new ByteExportData { Value = 0, Comments = Comment("Length HB") } },
                StartupParameters = Enumerable.Range(0, parameterBytes)
                    .Select(i => new ParameterExportData { Name = "Parameter " + i, Value = (byte)i, Comments = Comment("Parameter " + i) }).ToArray(),
                Channels = new[]
                {
                    new ChannelExportData { Name = "Inputs", Direction = ChannelDirection.In, DataType = typeof(byte), Bits = 8 },
                    new ChannelExportData { Name = "Outputs", Direction = ChannelDirection.Out, DataType = typeof(byte), Bits = 8 },
                },
            };
        }

        [Fact]
        public void BuildsAnL5xProjectFromTheDevicesExportData()
        {
            var builder = new L5xBuilder(new L5xBuilderConfiguration { DeviceIP = "192.168.0.10", DeviceName = "AP terminal 1" });
            var xml = builder.Append(Module("VAEM", 2)).Append(Module("EPAD", 1)).ToXml();

            var document = XDocument.Parse(xml);
            var module = document.Descendants("Module").Single(m => (string)m.Attribute("Name") == "AP_terminal_1");
            Assert.Equal("192.168.0.10", (string)module.Descendants("Port").Single().Attribute("Address"));
            // 6 bytes of the assembly header, then code, length and parameters of each module
            Assert.Equal("17", (string)module.Descendants("ConfigTag").Single().Attribute("ConfigSize"));
            var inputs = document.Descendants("DataType").Single(d => (string)d.Attribute("Name") == "dt_AP_terminal_1_inputs");
            Assert.Equal(new[] { "VAEM - Inputs", "EPAD - Inputs" }, inputs.Descendants("Member").Select(m => m.Element("Description").Value));
        }

        [Fact]
        public void RefusesAnInvalidAddressAnEmptyNameAndTooManyParameters()
        {
            Assert.Throws<DeviceIPInvalidException>(() => new L5xBuilder(new L5xBuilderConfiguration { DeviceIP = "192.168.0", DeviceName = "AP" }));
            Assert.Throws<DeviceNameEmptyException>(() => new L5xBuilder(new L5xBuilderConfiguration { DeviceIP = "192.168.0.10", DeviceName = "" }));
            var builder = new L5xBuilder(new L5xBuilderConfiguration { DeviceIP = "192.168.0.10", DeviceName = "AP" });
            Assert.Throws<BufferSizeExceededException>(() => builder.Append(Module("VAEM", 2000)).Append(Module("VAEM", 2000)).ToXml());
        }
    }
}
