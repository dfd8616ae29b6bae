using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Iodd;
using Zallevia.Plugin.IOLink.Interfaces.Messenger;
using Zallevia.Plugin.IOLink.Logic.Communication.Diagnosis;
using Zallevia.ProductDefinition.IoddHandling.Addresses;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition;
using Zallevia.Smi.Frame;

namespace IoLink.Tests
{
    /// <summary>
    /// 041: the diagnosis of the IO-Link device: events the master forwards become diagnosis entries when the IODD knows
    /// their code and the device reports them (events of the master's port are not the device's), until all are
    /// acknowledged.
    /// </summary>
    public class DiagnosisTests
    {
        private const string IoddKey = "Test-PressureSwitch-20240301-IODD1.1.xml";

        internal static IoddDataModel LoadDataModel(IMessenger messenger, System.Func<string, string> edit = null)
        {
            var iodd = IoddRepositoryTests.PressureSwitchIodd.Replace("crc=\"1337\"", "crc=\"0\"");
            var bytes = Encoding.UTF8.GetBytes(edit == null ? iodd : edit(iodd));
            var dataModel = new IoddDataModel(new[] { (IoddKey, 1u) }) { Messenger = messenger };
            dataModel.Initialize();
            Assert.True(dataModel.SetProductDescriptionDataContainers((IoddKey, new DataContainerLazyStream(IoddKey, () => new MemoryStream(bytes), null))));
            return dataModel;
        }

        private static void Forward(IMessenger messenger, ushort code, byte qualifier) =>
            messenger.Send(MessageTypes.OnlineFeatures.EventReceived, null,
                new DataMessageArgs<SmiEventPayload>(new SmiEventPayload { EventCode = code, EventQualifier = qualifier }));

        [Fact]
        public void DeviceEventsOfTheIoddBecomeDiagnosisUntilAcknowledged()
        {
            var messenger = new Messenger(new object(), null, null);
            var dataModel = LoadDataModel(messenger);
            var diagnosis = new DiagnosisManager(() => dataModel) { Messenger = messenger };
            diagnosis.Update();
            var changes = 0;
            messenger.Register<DataMessageArgs<System.Collections.Generic.IEnumerable<Zallevia.Plugin.IOLink.Interfaces.Diagnosis.IDiagnosisDataItem>>>(
                MessageTypes.OnlineFeatures.DiagnosisDataItemsChanged, (s, a) => changes++);

            // appears, device (remote), warning, application
            Forward(messenger, 0x1800, 0xE4);
            // the same code from the master's port (local), and a code the IODD does not know
            Forward(messenger, 0x1800, 0xEC);
            Forward(messenger, 0x8D77, 0xE4);
            // a device event that disappears (it had appeared before) is no entry of its own
            Forward(messenger, 0x1800, 0xA4);

            var item = Assert.Single(diagnosis.DiagnosisDataItems);
            Assert.Equal("Sensor drift", item.DiagnosisDefinition.Name.Value);
            Assert.Equal(1, changes);

            diagnosis.AcknowledgeAll();
            Assert.Empty(diagnosis.DiagnosisDataItems);
        }

        [Fact]
        public void DetailedDeviceStatusEntriesAreTheDiagnosisUntilTheDeviceClearsThem()
        {
            var messenger = new Messenger(new object(), null, null);
            var dataModel = LoadDataModel(messenger, WithDetailedDeviceStatus);
            foreach (var entry in DetailedDeviceStatus(dataModel))
                entry.SetAs(new byte[] { 0xE4, 0x18, 0x00 });
            var diagnosis = new DiagnosisManager(() => dataModel) { Messenger = messenger };
            diagnosis.Initialize();
            Assert.Equal(new[] { "Sensor drift", "Sensor drift" }, diagnosis.DiagnosisDataItems.Where(i => i != null).Select(i => i.DiagnosisDefinition.Name.Value));

            // acknowledging keeps what the device still reports
            diagnosis.AcknowledgeAll();
            Assert.Equal(2, diagnosis.DiagnosisDataItems.Count(i => i != null));
        }

        [Fact]
        public void AChangedDetailedDeviceStatusEntryChangesTheDiagnosisWhileOnline()
        {
            var messenger = new Messenger(new object(), null, null);
            var dataModel = LoadDataModel(messenger, WithDetailedDeviceStatus);
            // online, the entries hold what was read from the device (as the online logic starts and its reader applies)
            dataModel.SetDataState(DataState.Online);
            var entries = DetailedDeviceStatus(dataModel);
            foreach (var entry in entries)
                entry.OnlineItem.SetAs(new byte[] { 0xE4, 0x18, 0x00 });
            var diagnosis = new DiagnosisManager(() => dataModel) { Messenger = messenger };
            diagnosis.Initialize();

            // the device's second entry now reports a temperature fault (appears, error)
            entries[1].OnlineItem.SetAs(new byte[] { 0xF4, 0x40, 0x00 });

            Assert.Equal(new[] { "Sensor drift", "Temperature fault" }, diagnosis.DiagnosisDataItems.Where(i => i != null).Select(i => i.DiagnosisDefinition.Name.Value));
        }

        // the device's Detailed Device Status: two entries of three bytes (qualifier, event code)
        private static string WithDetailedDeviceStatus(string iodd) => iodd
            .Replace(@"<StdVariableRef id=""V_DeviceStatus"" />", @"<StdVariableRef id=""V_DeviceStatus"" /><StdVariableRef id=""V_DetailedDeviceStatus"" fixedLengthRestriction=""2"" />")
            .Replace(@"<VariableRef variableId=""V_DeviceStatus"" />", @"<VariableRef variableId=""V_DeviceStatus"" /><VariableRef variableId=""V_DetailedDeviceStatus"" />");

        private static List<IParameter> DetailedDeviceStatus(IoddDataModel dataModel) =>
            dataModel.GetParameters().Where(p => Equals(p.ParameterDefinition.GetArrayDefinition().Item1, new IoddParameterArrayAddress(37))).OrderBy(p => p.ParameterAddress).ToList();
    }
}
