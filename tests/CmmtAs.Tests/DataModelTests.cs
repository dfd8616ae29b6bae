using System.Linq;
using Xunit;
using Zallevia.Tool.CmmtAs.DataModelRepository;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using InternalParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.InternalParameterAddresses;

namespace CmmtAs.Tests
{
    /// <summary>
    /// 050: the CMMT-AS data model holds the parameters of the device description (read from the file the tests write)
    /// and the internal parameters shipped with 048, and keeps the listed parameters out of the UI's writes.
    /// </summary>
    public class DataModelTests
    {
        internal static CmmtAsDataModel LoadedModel(Zallevia.Tool.Sdk.Messenger.Interfaces.IMessenger messenger)
        {
            CmmtAsDescription.WriteArchive();
            var architecture = new Zallevia.Tool.CmmtAs.CmmtAsArchitectureSpecific();
            var model = new CmmtAsDataModel { Messenger = messenger, ArchitectureSpecificRequestDelegate = () => architecture };
            var file = architecture.ZipContainerHandler.Uncompress(architecture.DefaultDeviceEngpXmlZip).Single();
            Assert.Equal(CmmtAsDescription.FileName, file.Key);
            Assert.True(model.SetDefaultDeviceXmlFile(file, CmmtAsDescription.NocCode));
            return model;
        }

        [Fact]
        public void TheModelHoldsTheDescriptionsAndTheShippedInternalParametersAndBlocksListedUiWrites()
        {
            var model = LoadedModel(TestLogger.Messenger());

            var gain = model.GetToolParameter(1, 225, 0, 0, false);
            Assert.Equal("VelocityGain", gain.Name);
            Assert.Equal(0.5f, gain.GetAs<float>());
            Assert.Equal(ParameterAddresses.P1_225_0_0, gain.ParameterIdentifier.ParameterAddress);
            var unit = model.GetToolParameter(1, 1150, 0, 0, false);
            Assert.Equal(Enumerations.UserUnit.USER_UNIT_METER_PS_PS2_PS3, unit.ObjectValue);
            Assert.Equal(4, Enumerable.Range(0, 4).Count(i => model.GetToolParameter(0, 5501, 0, (ushort)i, false) != null));

            // the internal parameters come from 048's shipped InternalParameters.xml
            var supplyVoltage = model.GetToolValueList().Single(v => Equals(v.InternalParameterAddress, InternalParameterAddresses.I57));
            Assert.Equal(230f, supplyVoltage.GetAs<float>());
            Assert.Contains(model.GetToolValueList(), v => Equals(v.InternalParameterAddress, InternalParameterAddresses.I18));

            // nobody logged in writes nothing; once the logic sets the user's role (I18, as at login), the gain is
            // writeable; the gear ratio is the tool's to compute: the UI may not write it
            Assert.False(gain.IsUIWriteable);
            model.GetToolValueList().Single(v => Equals(v.InternalParameterAddress, InternalParameterAddresses.I18)).SetAs<uint>(40);
            var blackList = new ToolParameterUIWritableBlackList();
            var gear = model.GetToolParameter(1, 1242, 0, 0, false);
            Assert.True(blackList.IsOnBlackList(gear));
            Assert.False(gear.IsUIWriteable);
            Assert.False(blackList.IsOnBlackList(gain));
            Assert.True(gain.IsUIWriteable);
            Assert.False(new ToolValueUIWritableBlackList().IsOnBlackList(supplyVoltage));
        }
    }
}
