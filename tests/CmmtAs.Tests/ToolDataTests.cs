using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Xunit;
using Zallevia.Tool.CmmtAs.Logic;
using Zallevia.Tool.CmmtAs.Logic.FileHandlers;
using Zallevia.Tool.Drives.CommonLibBase.TraceData;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.LogicBase.TraceRecord;
using Zallevia.ToolData.Contract;

namespace CmmtAs.Tests
{
    /// <summary>
    /// 053: the CMMT-AS tool data service saves the project into the suite's transaction (the device parameters and the
    /// internal parameters as CSV files) and loads a project's parameter file back into the data model.
    /// </summary>
    public class ToolDataTests
    {
        /// <summary>A data set as the suite's project keeps it: its identity and the bytes read when it was saved.</summary>
        private sealed class StoredDataSet : IDataSet
        {
            private readonly byte[] data;

            public StoredDataSet(IDataSetIdentifier set, IEnumerable<KeyValuePair<string, string>> metadata, byte[] content)
            {
                Identifier = set.Identifier;
                DataType = set.DataType;
                TargetGuid = set.TargetGuid;
                DataScope = set.DataScope;
                Metadata = metadata.ToList();
                data = content;
            }

            public string Identifier { get; }
            public string DataType { get; }
            public Guid TargetGuid { get; }
            public DataScope DataScope { get; }
            public IEnumerable<KeyValuePair<string, string>> Metadata { get; }
            public string Text => Encoding.UTF8.GetString(data);
            public Stream CreateDataStream() => new MemoryStream(data);
            public void Dispose() { }
        }

        private sealed class Transaction : ITransaction
        {
            public readonly List<StoredDataSet> DataSets = new List<StoredDataSet>();

            public void AddDataSet(IDataSet dataSet)
            {
                using (var stream = dataSet.CreateDataStream())
                using (var copy = new MemoryStream())
                {
                    stream.CopyTo(copy);
                    DataSets.Add(new StoredDataSet(dataSet, dataSet.Metadata, copy.ToArray()));
                }
            }

            public void RemoveDataSet(IDataSetIdentifier identifier) => DataSets.RemoveAll(d => d.Identifier == identifier.Identifier);

            public void Dispose() { }
        }

        [Fact]
        public async Task TheProjectIsSavedAsParameterFilesAndAParameterFileLoadsIntoTheProject()
        {
            var logic = LogicTests.Compose();
            var service = new CmmtAsToolDataService { Messenger = TestLogger.Messenger(), LogicRequestDelegate = () => logic, ArchitectureSpecificRequestDelegate = () => new Zallevia.Tool.CmmtAs.CmmtAsArchitectureSpecific() };
            var transaction = new Transaction();
            await service.SaveAsync(transaction);
            Assert.Equal(new[] { "DeviceParameters.csv", "InternalParameters.csv" }, transaction.DataSets.Select(d => d.Identifier));
            var parameters = transaction.DataSets[0];
            Assert.Contains("1.225.0.0;System.Single;0.5;", parameters.Text);

            // the project's parameter file with another gain
            var edited = new StoredDataSet(parameters, parameters.Metadata, Encoding.UTF8.GetBytes(parameters.Text.Replace("1.225.0.0;System.Single;0.5;", "1.225.0.0;System.Single;3;")));
            var gain = logic.GetToolParameter(1, 225, 0, 0);
            await service.LoadAsync(new IDataSet[] { edited });
            Assert.Equal(3f, gain.ProjectValue);
        }

        [Fact]
        public async Task ABrokenParameterFileIsReportedToTheUser()
        {
            var logic = LogicTests.Compose();
            var messenger = TestLogger.Messenger();
            var service = new CmmtAsToolDataService { Messenger = messenger, LogicRequestDelegate = () => logic, ArchitectureSpecificRequestDelegate = () => new Zallevia.Tool.CmmtAs.CmmtAsArchitectureSpecific() };
            var transaction = new Transaction();
            await service.SaveAsync(transaction);
            var shown = new List<InfoBoxMessageArgs>();
            messenger.Register(MessageTypeDefines.ShowInfoBox, (Action<InfoBoxMessageArgs>)(a => shown.Add(a)));

            var parameters = transaction.DataSets[0];
            await service.LoadAsync(new IDataSet[] { new StoredDataSet(parameters, parameters.Metadata, Encoding.UTF8.GetBytes("not a parameter file")) });
            Assert.Contains(shown, a => a.ContentKey.Contains("DeviceParameters.csv"));
        }

        [Fact]
        public void ASavedTraceLoadsBackWithItsChannels()
        {
            var logic = LogicTests.Compose();
            var handler = new CmmtAsTraceDataFileHandler(new CmmtAsTraceDataCsvFileHandler(), new CmmtAsTraceDataJsonFileHandler(), () => new Zallevia.Tool.CmmtAs.CmmtAsArchitectureSpecific());
            handler.Initialise(logic.Messenger, logic);
            var gain = logic.GetToolParameter(1, 225, 0, 0);
            var trace = new TraceResult(logic.Messenger) { Name = "Run 1" };
            trace.TimeChannel = new TimeTraceChannelResult(Translation.TimeText, 0.000125f, 4, 3, 0, null);
            var channel = new TraceChannelResult(1) { Name = gain.Name, ParameterAddress = gain.ParameterIdentifier.ParameterAddress, DataTypeDefinition = gain.DataTypeDefinition };
            channel.Initialise(new object[] { 0.5f, 1.5f, 2.5f });
            trace.AllChannels.Add(trace.TimeChannel);
            trace.AllChannels.Add(channel);
            trace.Channels.Add(channel);

            var loaded = handler.Deserialise(handler.Serialise(trace));
            Assert.Equal(3u, loaded.SampleCount);
            Assert.Equal(new object[] { 0.5f, 1.5f, 2.5f }, loaded.Channels.Single().RawValues);
        }
    }
}
