using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using CmmtAs.Tests;
using Xunit;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.CommonLibBase.TraceData;
using Zallevia.Tool.Drives.CommunicationBase.Results;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.LogicBase.Autotuning;
using Zallevia.Tool.Drives.DataModelBase.ToolParameter;
using Zallevia.Tool.Drives.DataModelBase.ToolParameterValueContainer;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Exporters;
using Zallevia.Tool.Drives.LogicBase.FileHandlers.SaveLoad;
using Zallevia.Tool.Drives.LogicBase.TimeMeasureInformationHandler;
using Zallevia.Tool.Drives.LogicBase.TraceRecord;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Drives.Tests
{
    /// <summary>
    /// 066: the parts of the logic base that work on data: parameter file and package export, trace results with computed
    /// channels, autotuning frequency and phase responses, the time measurements a manager keeps until it is disposed.
    /// </summary>
    public class LogicBaseTests
    {
        [Fact]
        public void ParametersAreExportedAsParameterFileAndPackage()
        {
            var messenger = TestLogger.Messenger();
            var speed = TestParameters.UInt(1234, "Speed", 1500, messenger);
            var mode = TestParameters.UInt(1235, "Mode", 2, messenger);

            new ParExporter().GetExportBytes("CMMT-AS-C2-3A-PN-S1", "8117219", "1.2.0", null, new IToolParameter[] { speed, mode }, out var par, out var notExported);
            var lines = Encoding.UTF8.GetString(par).Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(ParExporter.HeaderMarker, lines[0]);
            Assert.Contains("TypeCode=CMMT-AS-C2-3A-PN-S1", lines);
            Assert.Contains(speed.ParameterIdentifier.ParameterAddress + "=1500", lines);
            Assert.Contains(mode.ParameterIdentifier.ParameterAddress + "=2", lines);
            Assert.Empty(notExported);

            var pck = new PckExporter11().GeneratePckFileBytes("1.2.0", "CMMT-AS-C2-3A-PN-S1",
                new[] { Tuple.Create("parameters.par", "1.0", "Parameters", par) }).ToArray();
            using (var archive = new ZipArchive(new MemoryStream(pck)))
            {
                Assert.Equal(new[] { "parameters.par", PckExporter11.ManifestEntryName }, archive.Entries.Select(e => e.FullName));
                using (var reader = new StreamReader(archive.GetEntry(PckExporter11.ManifestEntryName).Open()))
                {
                    Assert.Contains("parameters.par;1.0;Parameters", reader.ReadToEnd());
                }
            }
        }

        private class DeviceFileHandler : DeviceCsvFileHandler1_1
        {
            public DeviceFileHandler(IMessenger messenger, IToolParameter parameter) : base(messenger, null, () => new[] { parameter }, null)
            {
            }

            public override ParameterAddress NocCodeParameterAddress => null;

            public override string PluginType => "CMMT-AS";
        }

        [Fact]
        public void AStringWithTheSeparatorAndALineBreakIsLoadedBackWholeFromTheDeviceFile()
        {
            var messenger = TestLogger.Messenger();
            var type = new DataTypeDefinition(9, "STRING", typeof(string), 1, false, null, FileSourceEnum.Default);
            var info = new ParameterInfo<string>(type, null, "AxisName", "", null, null, null, null, null, 0, true, true, null, null, 0,
                "AxisName", new ParameterIdentifier(type, 0, 1300, 0, 0), null, null, null, size: 64);
            var name = new ToolParameter<string>(new TextToolParameterValueContainer(info, null), new TextToolParameterValueContainer(info, null),
                new TextToolParameterValueContainer(info, null), messenger);
            var text = "Axis \"X\"; left" + Environment.NewLine + "side";
            name.SavedValue = text;
            var handler = new DeviceFileHandler(messenger, name);

            var content = handler.Content(null);
            name.SavedValue = "";
            Assert.Equal(CsvStringHandlerError.None, handler.ParseFileAndSetValues(messenger, content, DeviceCsvFileHandler1_1.FilePath, null));
            Assert.Empty(handler.ParseLineErrors);
            Assert.Equal(text, name.SavedValue);
        }

        [Fact]
        public void ATraceResultHoldsItsChannelsAndComputesNewOnes()
        {
            var trace = new TraceResult(TestLogger.Messenger()) { Name = "Run 1" };
            trace.TimeChannel = new TimeTraceChannelResult(0.000125f, 4, 4, 0);
            var status = new TraceChannelResult(1) { Name = "Status", DataTypeDefinition = TestParameters.UInt32 };
            status.Initialise(new object[] { 0u, 5u, 4u, 7u });
            trace.Channels.Add(status);
            trace.AllChannels.Add(status);

            Assert.Equal(0.0005, trace.SampleTime, 9);
            Assert.Equal(4u, trace.SampleCount);
            trace.AddNewComputedChannel("Status bit 0", "", Computations.BitMask, status, 0, 0);
            var computed = trace.ComputedChannels.Single();
            Assert.Equal(2, computed.ChannelId);
            Assert.Equal(new object[] { 0u, 1u, 0u, 1u }, computed.RawValues.ToArray());
            trace.RemoveComputedChannel(computed);
            Assert.Empty(trace.ComputedChannels);
        }

        [Fact]
        public void AutotuningComputesFrequencyAndPhaseResponses()
        {
            var possibilities = new List<EnumEntry>();
            var channels = new EnumDefinition(possibilities, 9, "AutotuningChannel", 1, false, null, FileSourceEnum.Default);
            var real = new EnumEntry(0, "Real", possibilities, channels);
            var imag = new EnumEntry(1, "Imag", possibilities, channels);
            var abs = new EnumEntry(2, "Abs", possibilities, channels);
            possibilities.AddRange(new[] { real, imag, abs });

            var result = new AutotuningResult
            {
                Channels = new List<IAutotuningChannelResult>
                {
                    new AutotuningChannelResult(real) { RawValues = new List<float> { 1, 0, -1 } },
                    new AutotuningChannelResult(imag) { RawValues = new List<float> { 0, 1, 0 } },
                    new AutotuningChannelResult(abs) { RawValues = new List<float> { 10, 1, 0.1f } },
                }
            };

            result.ComputeFrequencyResponse(abs);
            var magnitude = result.Channels.Single(c => c.ChannelType == AutotuningChannelType.FrequencyResponse).RawValues;
            Assert.Equal(new[] { 20f, 0f, -20f }, magnitude.Select(v => (float)Math.Round(v, 3)));

            result.ComputePhaseResponse(real, imag);
            var phase = result.Channels.Single(c => c.ChannelType == AutotuningChannelType.PhaseResponse).RawValues;
            Assert.Equal(3, phase.Count);
            Assert.True(result.ContainsValidData);
        }

        [Fact]
        public void ADisposedTimeMeasureManagerKeepsNoFurtherMeasurement()
        {
            var messenger = TestLogger.Messenger();
            var manager = new TimeMeasureInformationManager(null) { Messenger = messenger };
            void Load(long end) => messenger.Send(MessageTypeDefines.LoadProjectTime,
                new DataMessageArgs<TimeMeasureInformation>(new TimeMeasureInformation(0, end, "Load"), LoggingLevel.None, "Load"));

            Load(10000);
            Assert.Single(manager.TimeMeasureInformationList);
            manager.Dispose();
            Load(20000);
            Assert.Single(manager.TimeMeasureInformationList);
        }
    }
}
