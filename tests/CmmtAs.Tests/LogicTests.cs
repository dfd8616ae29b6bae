using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using CmmtAsDriveStandIn;
using Xunit;
using Zallevia.Tool.CmmtAs.Communication;
using Zallevia.Tool.CmmtAs.DataModelRepository;
using Zallevia.ParameterObserver.Contract;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.CmmtAs.Logic;
using Zallevia.Tool.CmmtAs.Logic.ContractServices.ParameterObserver;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.Logic;
using static CmmtAs.Tests.TestLogger;
using InternalParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.InternalParameterAddresses;

namespace CmmtAs.Tests
{
    /// <summary>
    /// 053: the CMMT-AS logic on its data model and communication, joined as the drives tool joins its services (the
    /// messenger without the WPF dispatcher, which Mono lacks; the architecture-specific services the tool composes).
    /// </summary>
    public class LogicTests
    {
        internal static CmmtAsLogic Compose()
        {
            CmmtAsDescription.WriteArchive();
            var architecture = new Zallevia.Tool.CmmtAs.CmmtAsArchitectureSpecific();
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

        /// <summary>The logic connected to the drive stand-in, logged in with the user's name and password.</summary>
        internal static async Task<CmmtAsLogic> Connected(string address)
        {
            var logic = Compose();
            Assert.True(logic.SetConnectionAddress(address));
            logic.GetToolValue(InternalParameterAddresses.I28).ObjectValue = "Admin";
            logic.GetToolValue(InternalParameterAddresses.I29).ObjectValue = "secret";
            RoomOnThePool();
            Assert.True(await Task.Run(() => logic.Connect(true)));
            return logic;
        }

        [Fact]
        public async Task TheLogicConnectsLogsInReadsTheDriveAndWritesToIt()
        {
            var address = CmmtAsDrive.LoopbackAddress(20);
            using (var drive = new CmmtAsDrive(IPAddress.Parse(address)))
            {
                CmmtAsDescription.LoadDefaults(drive);
                drive.SetParameter(1, 225, 0, 0, BitConverter.GetBytes(2.5f));
                var logic = await Connected(address);
                Assert.Equal("Admin", drive.LoggedInUser);

                // read: the drive's value becomes the gain's online value
                var gain = logic.GetToolParameter(1, 225, 0, 0);
                var read = new TaskCompletionSource<IParameterisationResult>();
                logic.ReadParametersFromDeviceAsync(new[] { gain }, r => read.TrySetResult(r), true);
                Wait(read);
                Assert.Equal(2.5f, gain.OnlineValue);

                // write: the role of the login lets the user write the gain to the drive
                gain.OnlineValue = 4f;
                var written = new TaskCompletionSource<IParameterisationResult>();
                logic.WriteParameterToDeviceAsync(gain, r => written.TrySetResult(r));
                Wait(written);
                Assert.Equal(4f, BitConverter.ToSingle(drive.GetParameter(1, 225, 0, 0), 0));
                Assert.True(logic.Disconnect());
            }
        }

        [Fact]
        public async Task TheLogicReadsTheResultOfAnAutotuningRunFromTheDrive()
        {
            var address = CmmtAsDrive.LoopbackAddress(21);
            using (var drive = new CmmtAsDrive(IPAddress.Parse(address)))
            {
                CmmtAsDescription.LoadDefaults(drive);
                var logic = await Connected(address);
                var communication = logic.CommunicationRequestDelegate();
                CommunicationTests.PowerOn(communication);
                var run = new TaskCompletionSource<bool>();
                communication.Movement.Autotuning(1, ok => run.TrySetResult(ok));
                Assert.True(Wait(run));

                // the middle FFT channels of the run: real, imaginary and absolute part, with the responses computed from them
                var result = new TaskCompletionSource<IAutotuningResult>();
                logic.ReadAutotuningResultFromDeviceAsync(r => result.TrySetResult(r));
                var channels = Wait(result).Channels;
                var measured = channels.Where(c => c.ChannelId != null).ToList();
                Assert.Equal(new[] { logic.FFTRealMiddle, logic.FFTImagMiddle, logic.FFTAbsMiddle }, measured.Select(c => c.ChannelId));
                Assert.All(measured, c => Assert.Equal(CmmtAsDrive.AutotuningSampleCount, c.RawValues.Count));
                Assert.True(channels.Count > measured.Count); // the frequency, magnitude and phase responses
                Assert.True(logic.Disconnect());
            }
        }

        [Fact]
        public async Task TheParameterObserverServiceReportsAWatchedParameterWhenItChanges()
        {
            var logic = Compose();
            var service = new CmmtAsParameterObserverService { Messenger = Messenger(), LogicRequestDelegate = () => logic };
            service.Initialise();
            var identifier = ParameterAddresses.P1_86_0_0.ToString();
            Assert.Contains(await service.GetObservableParametersAsync(), p => p.Identifier == identifier);

            var changed = new TaskCompletionSource<ObservableParameter[]>();
            service.ObservedParametersChanged += (s, e) => changed.TrySetResult(e.Parameters);
            await service.WatchTheseAsync(new[] { identifier });
            logic.GetToolParameter(1, 86, 0, 0, false).ObjectValue = 12.5f;
            Assert.Equal(12.5f, float.Parse(Wait(changed).Single(p => p.Identifier == identifier).Value, System.Globalization.CultureInfo.InvariantCulture));
        }
    
        [Fact]
        public void TheFormulasComputeTheIntegralTimeOfTheVelocityController()
        {
            var logic = Compose();
            var integralTime = logic.GetToolValue(InternalParameterAddresses.I61);
            logic.GetToolParameter(1, 224, 0, 0, false).ObjectValue = 0.02f;
            logic.GetToolParameter(1, 225, 0, 0, false).ObjectValue = 4f;
            Assert.Equal(0.005, integralTime.GetAs<double>(), 6);
        }
    
        [Fact]
        public void TheTraceTakesAChannelIntoTheChannelArraysOfTheLoadedDescription()
        {
            var logic = Compose();
            var trace = logic.TraceConfiguration;
            var row = trace.CreateNewTraceChannel();
            row.Parameter = logic.GetToolParameter(1, 225, 0, 0);
            Assert.True(trace.AddOrUpdateTraceChannel(row));
            Assert.Equal(225u, logic.GetToolParameter(0, 5502, 0, 0).GetAs<uint>());
        }

        [Fact]
        public void TheTouchProbeManagerCreatesATriggerSourceEntryForEachProbe()
        {
            var logic = Compose();
            Assert.NotNull(logic.GetToolValue(InternalParameterAddresses.I58.GetInternalParameterAddressWithAppendix("0")));
            Assert.NotNull(logic.GetToolValue(InternalParameterAddresses.I58.GetInternalParameterAddressWithAppendix("1")));
        }

        [Fact]
        public void TheTraceHasAChannelForEachElementOfTheChannelArrays()
        {
            var logic = Compose();
            var trace = logic.TraceConfiguration;
            Assert.Equal(4, trace.MaxCount);
            var row = trace.CreateNewTraceChannel(3);
            row.Parameter = logic.GetToolParameter(1, 86, 0, 0);
            Assert.True(trace.AddOrUpdateTraceChannel(row));
            Assert.Equal(86u, logic.GetToolParameter(0, 5502, 0, 3).GetAs<uint>());
        }
    }
}
