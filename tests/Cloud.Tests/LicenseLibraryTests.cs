using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xunit;
using Zallevia.LicenseLibrary;
using Zallevia.LicenseLibrary.LicenseMatching;
using MatchingException = Zallevia.LicenseLibrary.LicenseMatching.LicenseException;

namespace Cloud.Tests
{
    /// <summary>Part 175: the licence portal stand-in refuses everything; the PIM hub answers article queries.</summary>
    public class LicenseLibraryTests : IClassFixture<StandInFixture>
    {
        private readonly StandInFixture _fx;

        public LicenseLibraryTests(StandInFixture fx)
        {
            _fx = fx;
        }

        [Fact]
        public async Task Job_TicketLookupAndActivation_AreRefused()
        {
            var service = new LicenseService(new Uri(_fx.BaseUri, "license").ToString(), "api-key");
            var ticket = await service.GetTicketInformationAsync("TICKET-1");
            Assert.Null(ticket.TicketResponse);
            Assert.Equal("LICENSE_REFUSED", ticket.Result.Code);

            var activation = await service.ActivateLicenseAsync("L-1", "TICKET-1", "6000123", "CmActLicense", "130-1", "ctx");
            Assert.Null(activation.LicenseResponse);
            Assert.Equal("LICENSE_REFUSED", activation.Result.Code);
        }

        [Fact]
        public async Task LookupWithoutTicketId_ThrowsBeforeAnyRequest()
        {
            var service = new LicenseService(_fx.BaseUri.ToString(), "api-key");
            await Assert.ThrowsAsync<ArgumentNullException>(() => service.GetTicketInformationAsync(""));
        }

        [Fact]
        public async Task Job_MatchesSoftwareLicencesToDevicesAndBack()
        {
            var matching = new LicenseMatchingService { PimDataHubBaseUrl = _fx.BaseUri.ToString(), ApiKey = "pim-key" };

            var licences = await matching.QueryCompatibleSoftwareLicensesForDevices(new List<string> { "8047502", "8022151" });
            Assert.Equal(new[] { 9100001, 9100002 }, licences.Select(l => l.Id).OrderBy(i => i));
            Assert.All(licences, l => Assert.Equal("SOFP", l.MaterialType));

            var devices = await matching.QueryCompatibleDevicesForLicenseItemIds(new List<string> { "9100002" });
            Assert.Equal(new[] { 8022151, 8047502 }, devices[9100002].Select(d => d.Id).OrderBy(i => i));
        }

        [Fact]
        public async Task MatchingErrors_AreWrappedAsGeneralError()
        {
            var unauthorised = new LicenseMatchingService { PimDataHubBaseUrl = _fx.BaseUri.ToString(), ApiKey = null };
            var error = await Assert.ThrowsAsync<MatchingException>(() => unauthorised.QueryCompatibleSoftwareLicensesForDevices(new List<string> { "8047502" }));
            Assert.Equal(ErrorCode.GeneralError, error.ErrorCode);

            var matching = new LicenseMatchingService { PimDataHubBaseUrl = _fx.BaseUri.ToString(), ApiKey = "pim-key" };
            int before = _fx.Server.RequestCount;
            error = await Assert.ThrowsAsync<MatchingException>(() => matching.QueryCompatibleDevicesForLicenseItemIds(new List<string> { "12; drop" }));
            Assert.IsType<FormatException>(error.InnerException);
            Assert.Equal(before, _fx.Server.RequestCount);
        }
    }
}
