using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Net;
using Zallevia.Engp.Methods.AP;
using Zallevia.Engp.Methods.AP.Diagnosis;
using Zallevia.Engp.Methods.Diag;
using Zallevia.Engp.Methods.Engt;
using Zallevia.Engp.Parser.Interface;
using Xunit;

namespace Engp.Tests
{
    [Collection("ENGT system")]
    public class MethodTests
    {
        private readonly EngtSystem _system;

        public MethodTests(EngtSystem system)
        {
            _system = system;
        }

        [Fact]
        public async Task SingleMethodsRunOnTheAddressedModule()
        {
            var module = await _system.GetDeviceAsync(3);
            var ids = _system.Lib.EngpPackageIdProvider;

            var identify = await new SetIdentifyModeMethod20031(ids, module.SupportedEngpVersion, true).ExecuteAsync(module.ComChannel);
            var diagnosis = await new GetFullDiagnosticImageMethod20027(ids, module.SupportedEngpVersion).ExecuteAsync(module.ComChannel);

            Assert.True(identify.Successful, identify.Message.Value);
            Assert.True(_system.Ap.FindModule(3).Identify);
            Assert.True(diagnosis.Successful, diagnosis.Message.Value);
            var entry = Assert.Single(diagnosis.Data.Entries);
            Assert.Equal(0x0101000Bu, entry.Id);
            Assert.Equal(ApDiagnosisStatus.Warning, entry.Status);
        }

        [Fact]
        public async Task MethodAModuleDoesNotOfferIsRefused()
        {
            var module = await _system.GetDeviceAsync(2);

            var scan = await new StartEngtTopologyScanMethod20100(_system.Lib.EngpPackageIdProvider, module.SupportedEngpVersion).ExecuteAsync(module.ComChannel);
            var state = await new GetApSystemStateMethod20040(_system.Lib.EngpPackageIdProvider, module.SupportedEngpVersion).ExecuteAsync(module.ComChannel);

            Assert.False(scan.Successful);
            Assert.Equal(EngpAck.InvalidMethodAddress, scan.AckCode);
            Assert.False(state.Successful);
            Assert.Equal(EngpAck.InvalidMethodAddress, state.AckCode);
        }

        [Fact]
        public async Task AFailedRequestPreparationIsReportedAndNothingIsSent()
        {
            var channel = new RecordingChannel();

            var state = await new GetApSystemStateMethod20040(new NoPackageIds(), new EngpVersion("BIN", 1, 1)).ExecuteAsync(channel);

            Assert.False(state.Successful);
            Assert.Contains("no package id", state.Message.Value);
            Assert.Empty(channel.Sent);
        }

        private sealed class NoPackageIds : Zallevia.Engp.Contract.IEngpPackageIdProvider
        {
            public uint GetNextPackageId() => throw new InvalidOperationException("no package id");
        }

        private sealed class RecordingChannel : IComChannel
        {
            public List<byte[]> Sent { get; } = new List<byte[]>();

            public string Identifier => "recording";

            public Task<IResult<byte[]>> SendAsync(byte[] request, CancellationToken ct = default)
            {
                Sent.Add(request);
                return Task.FromResult<IResult<byte[]>>(new Result<byte[]>());
            }
        }
    }
}
