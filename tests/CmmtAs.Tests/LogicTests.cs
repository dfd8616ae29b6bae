using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using CmmtAsDriveStandIn;
using Xunit;
using Zallevia.Tool.CmmtAs.Communication;
using Zallevia.Tool.CmmtAs.DataModelRepository;
using Zallevia.Tool.CmmtAs.Logic;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.Logic;
using static CmmtAs.Tests.TestLogger;
using InternalParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.InternalParameterAddresses;

namespace CmmtAs.Tests
{
    /// <summary>
    /// 053: the CMMT-AS logic on its data model and communication, joined as the drives tool joins its services (the
    /// messenger without the WPF dispatcher, which Mono lacks; the host's architecture-specific services from the tests).
    /// </summary>
    public class LogicTests
    {
        internal static CmmtAsLogic Compose()
        {
            CmmtAsDescription.WriteArchive();
            var architecture = new TestArchitecture();
            var messenger = Messenger();
            var model = new CmmtAsDataModel { Messenger = messenger, ArchitectureSpecificRequestDelegate = () => architecture };
            var communication = new CmmtAsCommunication { Messenger = messenger, ArchitectureSpecificRequestDelegate = () => architecture };
            var logic = new CmmtAsLogic
            {
                Messenger = messenger, ArchitectureSpecificRequestDelegate = () => architecture,
                DataModelRequestDelegate = () => model, CommunicationRequestDelegate = () => communication
            };
            model.Initialise();
            communication.Initialise();
            logic.Initialise();
            Assert.True(logic.SetDefaultDeviceXmlFile(CmmtAsDescription.NocCode, DeviceFileChangeReason.LoadFromDisk));
            return logic;
        }

        [Fact]
        public async Task TheLogicConnectsLogsInAndReadsTheDriveIntoTheProject()
        {
            const string address = "127.0.49.20";
            using (var drive = new CmmtAsDrive(IPAddress.Parse(address)))
            {
                CmmtAsDescription.LoadDefaults(drive);
                drive.SetParameter(1, 225, 0, 0, BitConverter.GetBytes(2.5f));
                var logic = Compose();
                Assert.True(logic.SetConnectionAddress(address));
                logic.GetToolValue(InternalParameterAddresses.I28).ObjectValue = "Admin";
                logic.GetToolValue(InternalParameterAddresses.I29).ObjectValue = "secret";

                Assert.True(await Task.Run(() => logic.Connect(true)));
                Assert.Equal("Admin", drive.LoggedInUser);

                // read: the drive's value becomes the gain's online value
                var gain = logic.GetToolParameter(1, 225, 0, 0);
                var read = new TaskCompletionSource<IParameterisationResult>();
                logic.ReadParametersFromDeviceAsync(new[] { gain }, r => read.TrySetResult(r), true);
                Wait(read);
                Assert.Equal(2.5f, gain.OnlineValue);

                Assert.True(logic.Disconnect());
            }
        }
    }
}
