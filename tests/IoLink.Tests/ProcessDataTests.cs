using System.IO;
using System.Linq;
using System.Text;
using Xunit;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.Common.Messenger;
using Zallevia.Commissioning.DataModel.Iodd;
using Zallevia.Plugin.IOLink.Logic.ProcessData;
using Zallevia.ProductDefinition.IoddHandling.Addresses;

namespace IoLink.Tests
{
    /// <summary>
    /// 041: the device's process data as the plug-in reads and writes it through the master: the input frame (length,
    /// control byte, data most significant byte first) fills the input items at their bit offsets; the output items give
    /// the frame written to the device.
    /// </summary>
    public class ProcessDataTests
    {
        private const string IoddKey = "Test-PressureSwitch-20240301-IODD1.1.xml";

        private const string OutputRecord = "<Datatype xsi:type=\"RecordT\" bitLength=\"8\" subindexAccessSupported=\"false\"><RecordItem subindex=\"1\" bitOffset=\"0\"><SimpleDatatype xsi:type=\"UIntegerT\" bitLength=\"8\" /><Name textId=\"TI_PD_Switch\" /></RecordItem></Datatype>";

        // the test IODD with a one-byte output of the given data type beside its 16-bit input record
        private static IoddDataModel LoadDataModel(string outputDatatype, string processDataStart = "<ProcessData id=\"P_Data\">")
        {
            var iodd = IoddRepositoryTests.PressureSwitchIodd.Replace("crc=\"1337\"", "crc=\"0\"").Replace("<ProcessData id=\"P_Data\">", processDataStart)
                .Replace("</ProcessDataIn>", "</ProcessDataIn>\n          <ProcessDataOut id=\"PO_Data\" bitLength=\"8\">" + outputDatatype + "<Name textId=\"TI_PD_In\" /></ProcessDataOut>");
            var bytes = Encoding.UTF8.GetBytes(iodd);
            var dataModel = new IoddDataModel(new[] { (IoddKey, 1u) }) { Messenger = new Messenger(new object(), null, null) };
            dataModel.Initialize();
            Assert.True(dataModel.SetProductDescriptionDataContainers((IoddKey, new DataContainerLazyStream(IoddKey, () => new MemoryStream(bytes), null))));
            return dataModel;
        }

        [Fact]
        public void InputFrameFillsTheItemsAndOutputItemsGiveTheWriteFrame()
        {
            var dataModel = LoadDataModel(OutputRecord);
            var manager = new ProcessDataManager(() => dataModel);
            manager.Initialize();
            var instance = manager.SelectedProcessDataInstance;
            Assert.Equal(2u, instance.InByteCount);
            Assert.Equal(1u, instance.OutByteCount);

            // pressure 100 at bit 2, switch on at bit 0: 0x0191; the output byte 0x2A
            instance.UpdateData(new byte[] { 4, 0x01, 0x01, 0x91, 3, 0x02, 0x2A });

            Assert.Equal(new byte[] { 0x91, 0x01 }, instance.InBytes);
            var switchItem = instance.InProcessDataItems.Single(i => i.BitOffset == 0);
            Assert.True(switchItem.CurrentParameter.GetAs<bool>());
            var pressure = instance.InProcessDataItems.Single(i => i.BitOffset == 2);
            Assert.Equal(100L, pressure.CurrentParameter.GetAs<long>());

            var output = instance.OutProcessDataItems.Single();
            output.PreparedParameter.SetAs((ulong)7);
            output.PreparedParameter.BindableValueText = "7";
            Assert.Equal(new byte[] { 3, 0x03, 7 }, instance.GetWriteDataForOutputChannels());
            Assert.Equal(new byte[] { 3, 0x03, 0x12 }, instance.GetWriteProcessData(new byte[] { 0x12 }));
        }

        [Fact]
        public void OutputOfAnEightBitUIntegerIsOneByte()
        {
            var dataModel = LoadDataModel("<Datatype xsi:type=\"UIntegerT\" bitLength=\"8\" />");
            var manager = new ProcessDataManager(() => dataModel);
            manager.Initialize();
            Assert.Equal(1u, manager.SelectedProcessDataInstance.OutByteCount);
        }

        [Fact]
        public void EachLayoutIsChosenByItsOwnConditionParameter()
        {
            // a one-byte layout chosen by the pressure unit 1, then the test layout chosen by the switch point 1
            var dataModel = LoadDataModel(OutputRecord, "<ProcessData id=\"P_Psi\"><Condition variableId=\"V_PressureUnit\" value=\"1\" />"
                + "<ProcessDataIn id=\"PI_Psi\" bitLength=\"8\"><Datatype xsi:type=\"UIntegerT\" bitLength=\"8\" /><Name textId=\"TI_PD_In\" /></ProcessDataIn></ProcessData>"
                + "<ProcessData id=\"P_Data\"><Condition variableId=\"V_SwitchPoint\" value=\"1\" />");
            var manager = new ProcessDataManager(() => dataModel);
            manager.Initialize();

            dataModel.GetParameter(new IoddParameterAddress(60)).SetAs(1L);
            Assert.Equal(2u, manager.SelectedProcessDataInstance.InByteCount);

            dataModel.GetParameter(new IoddParameterAddress(61)).SetAs(1L);
            Assert.Equal(1u, manager.SelectedProcessDataInstance.InByteCount);
        }
    }
}
