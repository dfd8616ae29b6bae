using System.IO;
using System.Linq;
using System.Text;
using Xunit;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Messenger;
using Zallevia.Commissioning.DataModel.Iodd;
using Zallevia.Plugin.IOLink.Interfaces.Messenger;
using Zallevia.Plugin.IOLink.Logic.Communication.Diagnosis;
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

        internal static IoddDataModel LoadDataModel(IMessenger messenger)
        {
            var bytes = Encoding.UTF8.GetBytes(IoddRepositoryTests.PressureSwitchIodd.Replace("crc=\"1337\"", "crc=\"0\""));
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

            var item = Assert.Single(diagnosis.DiagnosisDataItems);
            Assert.Equal("Sensor drift", item.DiagnosisDefinition.Name.Value);
            Assert.Equal(1, changes);

            diagnosis.AcknowledgeAll();
            Assert.Empty(diagnosis.DiagnosisDataItems);
        }
    }
}
