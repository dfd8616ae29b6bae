using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Zallevia.CoDeSys.Contract;
using Zallevia.Plugin.CPX_AP.Codesys;

namespace CpxAp.Tests
{
    /// <summary>The CODESYS helpers (030): which installed device description an AP module gets, and the identification text.</summary>
    public class CodesysHelperTests
    {
        [Fact]
        public void TheLatestMatchingDeviceIdentificationIsTheRepositorysLastMatch()
        {
            var repository = new Repository(
                new DeviceIdentification(4096, "CPX-AP-I-EC", "1.0.0.0"),
                new DeviceIdentification(4096, "CPX-AP-I-EC", "1.2.0.0"),
                new DeviceIdentification(4096, "VAEM-L1", "2.0.0.0"));

            Assert.Equal("1.2.0.0", repository.GetLatestMatchingDeviceIdentification("CPX-AP-I-EC", 4096)?.Version);
            Assert.Equal(2, repository.GetMatchingDeviceIdentifications("CPX-AP-I-EC").Length);
            Assert.Null(repository.GetLatestMatchingDeviceIdentification("CPX-AP-A-EC"));
        }

        [Fact]
        public void AnIdentificationTextGivesTypeIdAndVersion()
        {
            Assert.True(CodesysHelper.TryParseCodesysDeviceIdentification("4096;CPX-AP-I-EC;1.2;x", out var type, out var id, out var version));
            Assert.Equal((4096, "CPX-AP-I-EC", "1.2;x"), (type.Value, id, version));

            Assert.True(CodesysHelper.TryParseCodesysDeviceIdentification("slave;CPX-AP-I-EC;1.2", out type, out _, out _));
            Assert.Null(type);

            Assert.False(CodesysHelper.TryParseCodesysDeviceIdentification("4096; ;1.2", out _, out _, out _));
            Assert.False(CodesysHelper.TryParseCodesysDeviceIdentification("4096;CPX-AP-I-EC", out _, out _, out _));
        }

        /// <summary>The CODESYS device repository, filtered as it filters by type, id and version.</summary>
        private sealed class Repository : ICdsDeviceRepository
        {
            private readonly DeviceIdentification[] _devices;

            public Repository(params DeviceIdentification[] devices) => _devices = devices;

            public Guid InstanceGuid { get; } = Guid.NewGuid();

            public IEnumerable<ICdsDeviceDescription> GetAllDevices(bool orderByNameAndVersion, int? filterType = null, string filterId = null,
                string filterVersion = null) =>
                _devices.Where(d => (filterType == null || d.Type == filterType) && (filterId == null || d.Id == filterId) &&
                                    (filterVersion == null || d.Version == filterVersion))
                    .Select(d => (ICdsDeviceDescription)new Description(d)).ToList();

            public ICdsDeviceDescription GetDeviceDescription(DeviceIdentification id) => throw new NotSupportedException();

            public DeviceInfo GetDeviceInfo(DeviceIdentification id) => throw new NotSupportedException();
        }

        private sealed class Description : ICdsDeviceDescription
        {
            public Description(DeviceIdentification identification) => DeviceIdentification = identification;

            public bool AllowTopLevel => false;

            public DeviceIdentification DeviceIdentification { get; }

            public DeviceInfo DeviceInfo => default;
        }
    }
}
