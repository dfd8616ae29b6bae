using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using CmmtAsDriveStandIn;
using Xunit;
using Zallevia.Tool.CmmtAs.Communication;
using Zallevia.Tool.CmmtAs.Communication.Messages;
using Zallevia.Tool.CmmtAs.DataModelRepository;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using static CmmtAs.Tests.TestLogger;

namespace CmmtAs.Tests
{
    /// <summary>
    /// 049: the CMMT-AS services speak the binary protocol over TCP with the drive stand-in on a loopback address:
    /// connect and log in/out, parameters and arrays, parameter sets, files (a licence written to the drive is refused),
    /// device control, movement, diagnosis, trace, autotuning and the firmware update.
    /// </summary>
    public class CommunicationTests
    {
        /// <summary>A connected, logged-in CMMT-AS communication (composed as the tool does) with a stand-in drive.</summary>
        private sealed class Online : IDisposable
        {
            public readonly CmmtAsDrive Drive;
            public readonly CmmtAsDataModel Model;
            public readonly CmmtAsCommunication Communication;

            public Online(string address, Action<CmmtAsDrive> load = null)
            {
                Drive = new CmmtAsDrive(IPAddress.Parse(address));
                (load ?? CmmtAsDescription.LoadDefaults)(Drive);
                var logger = new TestLogger();
                var messenger = new Zallevia.Tool.Sdk.Messenger.Messenger(logger);
                Model = DataModelTests.LoadedModel(messenger);
                var architecture = new Zallevia.Tool.CmmtAs.CmmtAsArchitectureSpecific();
                Communication = new CmmtAsCommunication { Messenger = messenger, ArchitectureSpecificRequestDelegate = () => architecture };
                RoomOnThePool();
                var result = Communication.Connection.Connect(address, null, null);
                Assert.True(result.IsOnline, string.Join(Environment.NewLine, logger.Lines));
                Communication.Connection.StartJobServer();
                var login = new TaskCompletionSource<MethodReturnCode>();
                Communication.Connection.LoginAsync(0x1234u, Encoding.UTF8.GetBytes("Admin"), (code, role) => login.TrySetResult(code));
                Assert.Equal(MethodReturnCode.ExitOk, Wait(login));
            }

            public IToolParameter Parameter(ushort axis, uint id, ushort listIndexer = 0) => Model.GetToolParameter(axis, id, 0, listIndexer, false);

            public void Dispose()
            {
                Communication.Connection.StopJobServer();
                Drive.Dispose();
            }
        }

        /// <summary>Takes the master control of axis 1 and switches its power stage on, each after the other's answer.</summary>
        internal static void PowerOn(ICommunication communication)
        {
            var master = new TaskCompletionSource<bool>();
            communication.DeviceControl.RequestMasterControlAsync(1, ok => master.TrySetResult(ok));
            Assert.True(Wait(master));
            var power = new TaskCompletionSource<bool>();
            communication.DeviceControl.RequestPowerstageOnAsync(1, ok => power.TrySetResult(ok));
            Assert.True(Wait(power));
        }

        [Fact]
        public void ConnectsLogsInReadsTheConnectionIdAndLogsOut()
        {
            using (var online = new Online(CmmtAsDrive.LoopbackAddress(1)))
            {
                Assert.Equal("Admin", online.Drive.LoggedInUser);
                var id = new TaskCompletionSource<uint>();
                online.Communication.Connection.GetConnectionIdMessageAsync((code, connectionId) => id.TrySetResult(connectionId));
                Assert.Equal(1u, Wait(id));
                var logout = new TaskCompletionSource<MethodReturnCode>();
                online.Communication.Connection.LogoutAsync(code => logout.TrySetResult(code));
                Assert.Equal(MethodReturnCode.ExitOk, Wait(logout));
                Assert.Null(online.Drive.LoggedInUser);
            }
        }

        [Fact]
        public void ReadsAndWritesParametersAndArraysAndKeepsParameterSets()
        {
            using (var online = new Online(CmmtAsDrive.LoopbackAddress(2)))
            {
                var parameterisation = online.Communication.Parameterisation;
                var gain = online.Parameter(1, 225);
                online.Drive.SetParameter(1, 225, 0, 0, BitConverter.GetBytes(2.5f));
                var channels = Enumerable.Range(0, 4).Select(i => online.Parameter(0, 5501, (ushort)i)).ToList();
                Enumerable.Range(0, 4).ToList().ForEach(i => online.Drive.SetParameter(0, 5501, 0, (ushort)i, BitConverter.GetBytes((ushort)(i + 1))));

                var read = new TaskCompletionSource<IParameterisationResult>();
                parameterisation.ReadParametersAsync(channels.Concat(new[] { gain }), r => read.TrySetResult(r));
                var values = Wait(read).Parameters;
                Assert.Equal(2.5f, values[gain].ElementValue);
                Assert.Equal(new object[] { (ushort)1, (ushort)2, (ushort)3, (ushort)4 }, channels.Select(c => values[c].ElementValue));

                gain.OnlineValue = 4f;
                var write = new TaskCompletionSource<IParameterisationResult>();
                parameterisation.WriteParameterAsync(gain, r => write.TrySetResult(r));
                Assert.True(Wait(write).Parameters.Single().Value.ParameterisationSuccessful);
                Assert.Equal(4f, BitConverter.ToSingle(online.Drive.GetParameter(1, 225, 0, 0), 0));

                // a parameter set is saved on the drive under its slot and removed again
                var saved = new TaskCompletionSource<MethodReturnCode>();
                online.Communication.DataExchange.SaveParameterSetAsync(1, code => saved.TrySetResult(code));
                Assert.Equal(MethodReturnCode.ExitOk, Wait(saved));
                Assert.True(online.Drive.HasParameterSet(1));
                var removed = new TaskCompletionSource<MethodReturnCode>();
                parameterisation.RemoveParameterSet(1, code => removed.TrySetResult(code));
                Assert.Equal(MethodReturnCode.ExitOk, Wait(removed));
                Assert.False(online.Drive.HasParameterSet(1));
            }
        }

        [Fact]
        public void ReadsAStringParameterOfTheDrivesTableToItsEnd()
        {
            // the drive takes its parameters from a table file and its description, as its start command does
            var table = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(table, $"0.71.0.0 char[{CmmtAsDescription.NocCodeLength}] {CmmtAsDescription.NocCode}\n");
            try
            {
                using (var online = new Online(CmmtAsDrive.LoopbackAddress(9), drive =>
                {
                    drive.LoadTable(table);
                    drive.DeviceDescription = CmmtAsDescription.XmlBytes();
                }))
                {
                    var nocCode = online.Parameter(0, 71);
                    var read = new TaskCompletionSource<IParameterisationResult>();
                    online.Communication.Parameterisation.ReadParametersAsync(new[] { nocCode }, r => read.TrySetResult(r));
                    Assert.Equal(CmmtAsDescription.NocCode, Wait(read).Parameters[nocCode].ElementValue);
                }
            }
            finally
            {
                System.IO.File.Delete(table);
            }
        }

        [Fact]
        public void ExchangesDeviceDescriptionParameterAndLicenceFilesAndTheDriveRefusesAWrittenLicence()
        {
            using (var online = new Online(CmmtAsDrive.LoopbackAddress(3)))
            {
                var exchange = online.Communication.DataExchange;
                var xml = new TaskCompletionSource<IDataExchangeResult>();
                exchange.ReadDeviceXmlFileAsync(0, r => xml.TrySetResult(r), null);
                Assert.Equal(CmmtAsDescription.XmlBytes(), Wait(xml).Data);

                var table = Encoding.ASCII.GetBytes("1.225.0.0 f32 6\n");
                var written = new TaskCompletionSource<IDataExchangeResult>();
                exchange.WriteParameterFileAsync(table, 0, r => written.TrySetResult(r), null);
                Assert.Equal(MethodReturnCode.ExitOk, Wait(written).ReturnCode);
                Assert.Equal(6f, BitConverter.ToSingle(online.Drive.GetParameter(1, 225, 0, 0), 0));

                online.Drive.LicenseFile = Encoding.ASCII.GetBytes("licence of the drive");
                var licence = new TaskCompletionSource<IDataExchangeResult>();
                exchange.ReadLicenseFileAsync(0, r => licence.TrySetResult(r), null);
                Assert.Equal(online.Drive.LicenseFile, Wait(licence).Data);

                // a licence written to the drive (file type 6, as the drive's file service takes it) is refused
                var refused = new TaskCompletionSource<IDataExchangeResult>();
                online.Communication.Connection.Client.WriteFileAsync<CmmtAsWriteFileStartUnifiedMessage, CmmtAsWriteFileUnifiedMessage, CmmtAsWriteFileEndUnifiedMessage>(
                    0, Encoding.ASCII.GetBytes("a licence"), CmmtAsDrive.FileLicense, r => refused.TrySetResult(r), null);
                Assert.NotEqual(MethodReturnCode.ExitOk, Wait(refused).ReturnCode);
                Assert.Equal("licence of the drive", Encoding.ASCII.GetString(online.Drive.LicenseFile));
            }
        }

        [Fact]
        public void ControlsTheDeviceMasterControlBeforePowerStage()
        {
            using (var online = new Online(CmmtAsDrive.LoopbackAddress(4)))
            {
                var control = online.Communication.DeviceControl;
                var refused = new TaskCompletionSource<bool>();
                control.RequestPowerstageOnAsync(1, ok => refused.TrySetResult(ok));
                Assert.False(Wait(refused));

                var master = new TaskCompletionSource<bool>();
                control.RequestMasterControlAsync(1, ok => master.TrySetResult(ok));
                Assert.True(Wait(master));
                var power = new TaskCompletionSource<bool>();
                control.RequestPowerstageOnAsync(1, ok => power.TrySetResult(ok));
                Assert.True(Wait(power));
                Assert.True(online.Drive.PowerStageOn);

                var returned = new TaskCompletionSource<bool>();
                control.ReturnMasterControlAsync(1, ok => returned.TrySetResult(ok));
                Assert.True(Wait(returned));
                Assert.False(online.Drive.HasMasterControl);
                Assert.False(online.Drive.PowerStageOn);
            }
        }

        [Fact]
        public void MovesTheAxisOnlyWithThePowerStageOn()
        {
            using (var online = new Online(CmmtAsDrive.LoopbackAddress(5)))
            {
                var movement = online.Communication.Movement;
                var refused = new TaskCompletionSource<bool>();
                movement.Jog(1, ok => refused.TrySetResult(ok));
                Assert.False(Wait(refused));

                PowerOn(online.Communication);

                var jog = new TaskCompletionSource<bool>();
                movement.Jog(1, ok => jog.TrySetResult(ok));
                Assert.True(Wait(jog));
                Assert.Equal("Jog", online.Drive.Motion);
                var stop = new TaskCompletionSource<bool>();
                movement.Stop(100f, 1000f, ok => stop.TrySetResult(ok));
                Assert.True(Wait(stop));
                Assert.Null(online.Drive.Motion);
            }
        }

        [Fact]
        public void ReadsAndAcknowledgesDiagnosisMessages()
        {
            using (var online = new Online(CmmtAsDrive.LoopbackAddress(6)))
            {
                var diagnosis = online.Communication.Diagnosis;
                online.Drive.RaiseDiagnosis(0x1234, 1, 42, 16);
                var current = new TaskCompletionSource<IDiagnosisMessageResult>();
                diagnosis.ReadCurrentDiagnosisMessagesAsync(r => current.TrySetResult(r));
                Assert.Single(Wait(current).DiagnosisMessages);

                var acknowledged = new TaskCompletionSource<bool>();
                diagnosis.AcknowledgeAllDiagnosisMessagesAsync(ok => acknowledged.TrySetResult(ok));
                Assert.True(Wait(acknowledged));
                Assert.Equal(0, online.Drive.CurrentDiagnosisCount);
                var history = new TaskCompletionSource<IDiagnosisMessageResult>();
                diagnosis.ReadHistoryDiagnosisMessagesAsync(r => history.TrySetResult(r));
                Assert.Equal(2, Wait(history).DiagnosisMessages.Count());
            }
        }

        [Fact]
        public void RecordsATraceAndReadsAutotuningSamples()
        {
            using (var online = new Online(CmmtAsDrive.LoopbackAddress(7)))
            {
                // channel 0 traces the velocity gain (P1.225)
                online.Drive.SetParameter(0, 5500, 0, 0, new byte[] { 1 });
                online.Drive.SetParameter(0, 5501, 0, 0, BitConverter.GetBytes((ushort)1));
                online.Drive.SetParameter(0, 5502, 0, 0, BitConverter.GetBytes(225u));
                var trace = online.Communication.Trace;
                var started = new TaskCompletionSource<MethodReturnCode>();
                trace.StartTraceAsync(code => started.TrySetResult(code));
                Assert.Equal(MethodReturnCode.ExitOk, Wait(started));
                online.Drive.SetParameter(1, 225, 0, 0, BitConverter.GetBytes(1.5f));
                var stopped = new TaskCompletionSource<MethodReturnCode>();
                trace.StopTraceAsync(code => stopped.TrySetResult(code));
                Assert.Equal(MethodReturnCode.ExitOk, Wait(stopped));
                var samples = new TaskCompletionSource<System.Collections.Generic.IList<Zallevia.Tool.Drives.CommonLibBase.Interfaces.ITraceChannelResult>>();
                trace.GetTraceDataAsync(1, r => samples.TrySetResult(r));
                Assert.Equal(new object[] { 0.5f, 1.5f }, Wait(samples).Single().TemporaryRawValues);

                // an autotuning run measures its channels; channel 0 is the unit step the drive applied
                PowerOn(online.Communication);
                var run = new TaskCompletionSource<bool>();
                online.Communication.Movement.Autotuning(1, ok => run.TrySetResult(ok));
                Assert.True(Wait(run));
                var step = Zallevia.Tool.CmmtAs.CommonLib.Enumerations.AutotuningMeasurementChannel.fftReal_1;
                var autotuning = new TaskCompletionSource<System.Collections.Generic.IList<Zallevia.Tool.Drives.CommonLibBase.Interfaces.IAutotuningChannelResult>>();
                online.Communication.Autotuning.GetAutotuningDataAsync(new[] { step }, r => autotuning.TrySetResult(r));
                Assert.Equal(Enumerable.Repeat(1f, CmmtAsDrive.AutotuningSampleCount), Wait(autotuning).Single().RawValues);
            }
        }

        [Fact]
        public void TriggersTheFirmwareUpdateOfASlot()
        {
            using (var online = new Online(CmmtAsDrive.LoopbackAddress(8)))
            {
                var empty = new TaskCompletionSource<MethodReturnCode>();
                online.Communication.DataExchange.UpdateFirmwareFileAsync(2, code => empty.TrySetResult(code));
                Assert.NotEqual(MethodReturnCode.ExitOk, Wait(empty));

                var firmware = new TaskCompletionSource<IDataExchangeResult>();
                online.Communication.DataExchange.WriteFirmwareFileAsync(new byte[3000], 2, r => firmware.TrySetResult(r), null);
                Assert.Equal(MethodReturnCode.ExitOk, Wait(firmware).ReturnCode);
                var update = new TaskCompletionSource<MethodReturnCode>();
                online.Communication.DataExchange.UpdateFirmwareFileAsync(2, code => update.TrySetResult(code));
                Assert.Equal(MethodReturnCode.ExitOk, Wait(update));
                Assert.Equal(2, online.Drive.UpdatedFirmwareSlot);
            }
        }
    }
}
