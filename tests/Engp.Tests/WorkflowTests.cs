using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using EngtGatewayStandIn;
using Zallevia.Engp.Factory.Methods.FirmwareUpdate;
using Zallevia.Engp.Methods.AP;
using Zallevia.Engp.Methods.AP.Diagnosis;
using Zallevia.Engp.Methods.AP.Diagnosis.ErrorLog;
using Zallevia.Engp.Methods.FirmwareUpdate;
using Zallevia.Engp.Workflows.AP;
using Zallevia.Engp.Workflows.AP.Diagnosis;
using Zallevia.Engp.Workflows.AP.Diagnosis.ErrorLog;
using Zallevia.Engp.Workflows.AP.ProcessData;
using Zallevia.Engp.Workflows.AP.Topology;
using Zallevia.Engp.Workflows.FileOperations;
using Zallevia.Engp.Workflows.FirmwareUpdate;
using Zallevia.Engp.Workflows.FirmwareUpdate.Log;
using Zallevia.Engp.Workflows.ParameterOperations;
using Zallevia.Engp.Workflows.Sys;
using Xunit;

namespace Engp.Tests
{
    [Collection("ENGT system")]
    public class WorkflowTests
    {
        private readonly EngtSystem _system;

        public WorkflowTests(EngtSystem system)
        {
            _system = system;
        }

        private Zallevia.Engp.Contract.IEngpPackageIdProvider Ids => _system.Lib.EngpPackageIdProvider;

        [Fact]
        public async Task ParameterIsWrittenAndReadBack()
        {
            var module = await _system.GetDeviceAsync(2);

            var write = await new WriteParameterValueWorkflow(Ids, ApSystem.ParameterDebounceTime, 0, (ushort)12).ExecuteAsync(module);
            var read = await new ReadParameterValueWorkflow<ushort>(Ids, ApSystem.ParameterDebounceTime, 0).ExecuteAsync(module);

            Assert.True(write.Successful, write.Message.Value);
            Assert.True(read.Successful, read.Message.Value);
            Assert.Equal(12, read.Data);
        }

        [Fact]
        public async Task RefusedParameterWriteAndUnknownParameterFail()
        {
            var module = await _system.GetDeviceAsync(2);

            var write = await new WriteParameterValueWorkflow(Ids, ApSystem.ParameterSerialNumber, 0, 1u).ExecuteAsync(module);
            var read = await new ReadParameterValueBytesWorkflow(Ids, 4711, 0).ExecuteAsync(module);

            Assert.False(write.Successful);
            Assert.Equal(BitConverter(0x00A10002u), _system.Ap.FindModule(2).Parameters[(ApSystem.ParameterSerialNumber, 0)].Value);
            Assert.False(read.Successful);
        }

        [Fact]
        public async Task WriteOfAnUnlistedValueTypeIsRejectedAndLeavesTheParameter()
        {
            var module = await _system.GetDeviceAsync(2);
            var before = _system.Ap.FindModule(2).Parameters[(ApSystem.ParameterDebounceTime, 0)].Value;

            var error = await Record.ExceptionAsync(() => new WriteParameterValueWorkflow(Ids, ApSystem.ParameterDebounceTime, 0, 12UL).ExecuteAsync(module));

            Assert.IsType<System.NotSupportedException>(error);
            Assert.Equal(before, _system.Ap.FindModule(2).Parameters[(ApSystem.ParameterDebounceTime, 0)].Value);
        }

        private static byte[] BitConverter(uint value) => System.BitConverter.GetBytes(value);

        [Fact]
        public async Task FirmwareOfAModuleIsUpdatedFromAPackage()
        {
            var gateway = await _system.GetDeviceAsync();
            var revision = _system.Ap.FindModule(2).FirmwareRevision;
            var restarts = _system.Ap.RestartCount;
            var builder = new FirmwareUpdatePackageBuilder();
            builder.Add(new MemoryStream(Enumerable.Range(0, 1300).Select(i => (byte)i).ToArray()), new FirmwareOffsetMapping(2, 0));

            foreach (var (stream, mappings) in builder.ToPackage())
            {
                var specification = mappings.Select(m => new FirmwareUpdateSpecificationByOffset { LogicAddress = m.LogicAddress, FFWPOffset = m.FFWPOffset }).ToArray();
                var result = await new UpdateFirmwareWorkflow(Ids, stream, specification).ExecuteAsync(gateway);

                Assert.True(result.Successful, result.Message.Value);
                Assert.Equal(FirmwareUpdateState.UpdateFinished, result.Data.FirmwareUpdateState);
                var log = FirmwareUpdateLogInterpreter.Default.Parse(result.Data.FirmwareUpdateLog);
                Assert.True(log.Successful);
                var entry = Assert.Single(log.Entries);
                Assert.Equal(2, entry.LogicAddress);
                Assert.Contains("1300 bytes", entry.Message);
            }
            Assert.Equal(restarts + 1, _system.Ap.RestartCount);
            Assert.Equal(revision + 1, _system.Ap.FindModule(2).FirmwareRevision);
            Assert.Equal(ApSystem.StateOperation, _system.Ap.SystemState);
        }

        [Fact]
        public async Task PackageTheDeviceRejectsEndsFailedWithItsLogAndNoRestart()
        {
            var gateway = await _system.GetDeviceAsync();
            var restarts = _system.Ap.RestartCount;

            var result = await new UpdateFirmwareWorkflow(Ids, new MemoryStream(Encoding.ASCII.GetBytes("NOT A PACKAGE"))).ExecuteAsync(gateway);

            Assert.False(result.Successful);
            Assert.Equal(FirmwareUpdateState.UpdateFailed, result.Data.FirmwareUpdateState);
            var log = FirmwareUpdateLogInterpreter.Default.Parse(result.Data.FirmwareUpdateLog);
            Assert.False(log.Successful);
            Assert.Equal(FirmwareUpdateLogEntryStatus.Error, Assert.Single(log.Entries).Status);
            Assert.Equal(restarts, _system.Ap.RestartCount);
        }

        [Fact]
        public async Task ApTopologyIsReadWithItsMasterAndCabling()
        {
            var result = await new ScanApTopologyWorkflow(Ids).ExecuteAsync(await _system.GetDeviceAsync());

            Assert.True(result.Successful, result.Message.Value);
            var topology = result.Data.ApTopology;
            Assert.Equal(new ushort[] { 1, 2, 3 }, topology.Devices.Select(d => d.ApAddress));
            Assert.Equal(1, topology.ApMaster.ApAddress);
            Assert.Equal(2, topology.ApMaster.Connectors.Single().TargetDevice.ApAddress);
        }

        [Fact]
        public async Task DiagnosisAndErrorLogAreReadAndTheLogIsReset()
        {
            var gateway = await _system.GetDeviceAsync();

            var status = await new GetApSystemDiagnosisWorkflow(Ids, true, null).ExecuteAsync(gateway);
            var detail = await new GetApSystemDiagnosisWorkflow(Ids, false, new[] { new ApDiagnosisDeviceSpecification(3, await _system.GetDeviceAsync(3)) }).ExecuteAsync(gateway);
            var log = await new ReadErrorLogWorkflow(Ids).ExecuteAsync(gateway);
            var reset = await new ResetErrorLogWorkflow(Ids).ExecuteAsync(gateway);
            var logAfterReset = await new ReadErrorLogWorkflow(Ids).ExecuteAsync(gateway);

            var warning = Assert.Single(status.Data.DeviceDiagnoses);
            Assert.Equal(3, warning.ApAddress);
            Assert.True(warning.HasWarning);
            Assert.Equal(0x0101000Bu, Assert.Single(Assert.Single(detail.Data.DeviceDiagnoses).DiagnosisFrame.Entries).Id);
            Assert.Equal(new ushort?[] { 3, 1 }, log.Data.Select(e => e.ApAddress));
            Assert.Equal(ErrorLogEntryOrigin.Module, log.Data[0].Origin);
            Assert.Equal(ApErrorLogStatus.Warning, log.Data[0].Severity);
            Assert.True(reset.Successful, reset.Message.Value);
            Assert.Empty(logAfterReset.Data);
        }

        [Fact]
        public async Task ProcessDataStateAndRestartFollowTheDevice()
        {
            var gateway = await _system.GetDeviceAsync();

            var inputs = await new GetApProcessDataInputWorkflow(Ids).ExecuteAsync(await _system.GetDeviceAsync(2));
            var fallback = await new GetApProcessDataInputFallbackWorkflow(Ids, 2).ExecuteAsync(gateway);
            var set = await new SetApSystemStateWorkflow(Ids, ApSystemState.Configuration).ExecuteAsync(gateway);
            var get = await new GetApSystemStateWorkflow(Ids).ExecuteAsync(gateway);
            var restart = await new RestartSystemWorkflow(Ids).ExecuteAsync(gateway);
            var afterRestart = await new GetApSystemStateWorkflow(Ids).ExecuteAsync(gateway);

            Assert.Equal(new byte[] { 0x05 }, inputs.Data);
            Assert.Equal(new byte[] { 0x05 }, fallback.Data);
            Assert.True(set.Successful, set.Message.Value);
            Assert.Equal(ApSystemState.Configuration, get.Data);
            Assert.True(restart.Successful, restart.Message.Value);
            Assert.Equal(ApSystemState.Operation, afterRestart.Data);
        }

        [Fact]
        public async Task FilesAreReadBlockByBlockAndAMissingFileFails()
        {
            var gateway = await _system.GetDeviceAsync();

            var file = await new ReadFileWorkflow(Ids, ApSystem.ApTopologyV1FileName, 100).ExecuteAsync(gateway);
            var missing = await new ReadFileWorkflow(Ids, "/no/such/file", null).ExecuteAsync(gateway);

            Assert.True(file.Successful, file.Message.Value);
            Assert.StartsWith("{\"Description\"", Encoding.UTF8.GetString(file.Data));
            Assert.True(file.InnerResults.Count > 3);
            Assert.False(missing.Successful);
        }

        [Fact]
        public async Task AFileLeftOpenIsClosedAndOpenedAgainForTheRead()
        {
            var gateway = await _system.GetDeviceAsync();
            var open = await new Zallevia.Engp.Methods.FileOperations.OpenFileMethod20060(Ids, gateway.SupportedEngpVersion, ApSystem.ApTopologyV1FileName,
                Zallevia.Engp.Methods.FileOperations.FileAccess.Read, 100).ExecuteAsync(gateway.ComChannel);

            var file = await new ReadFileWorkflow(Ids, ApSystem.ApTopologyV1FileName, 100).ExecuteAsync(gateway);

            Assert.True(open.Successful, open.Message.Value);
            Assert.True(file.Successful, file.Message.Value);
            Assert.StartsWith("{\"Description\"", Encoding.UTF8.GetString(file.Data));
        }
    }
}
