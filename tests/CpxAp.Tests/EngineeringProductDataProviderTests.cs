using System;
using System.Collections.Generic;
using System.Globalization;
using Xunit;
using Zallevia.Plugin.CPX_AP.Data.ComponentData;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.DeviceDescription;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Factories;

namespace CpxAp.Tests
{
    public class EngineeringProductDataProviderTests
    {
        private sealed class NoDescriptions : IApDeviceDescriptionProxy
        {
            public IEnumerable<IApDeviceDescription> GetApDeviceDescriptionsByModuleCode(uint moduleCode) => new IApDeviceDescription[0];
            public IEnumerable<IApDeviceDescription> GetApDeviceDescriptionsByOrderCode(string orderCode) => new IApDeviceDescription[0];
            public IEnumerable<IApDeviceDescription> GetFirmWareApDeviceDescriptions() => new IApDeviceDescription[0];
            public IApDeviceDescription GetFirmWareApDeviceDescription(string orderCode, string firmwareVersion, bool fallBack) => null;
            public IApDeviceDescription GetLatestApDeviceDescriptionForCulture(uint moduleCode, CultureInfo requestedCulture, bool fallBack = true, string fallBackPartNumber = null) => null;
            public IApDeviceDescription GetLatestApDeviceDescriptionForCulture(string orderCode, CultureInfo requestedCulture, bool fallBack = true) => null;
            public IEnumerable<IApDeviceDescription> GetAllLatestApDeviceDescriptionsForCulture(CultureInfo requestedCulture, bool pullAll, bool fallBack) => new IApDeviceDescription[0];
            public void CacheDeviceDescriptionFromExternal(IApDeviceDescription apDeviceDescription) => throw new NotSupportedException();
        }

        [Fact]
        public void AnOrderCodeWithoutDescriptionHasNoConnectorsAndNoExportFormats()
        {
            var provider = new EngineeringProductDataProvider(
                new LazyRequest<IApDeviceDescriptionProxy>(() => new NoDescriptions()),
                new LazyRequest<IXamlMarkupProvider>(() => null),
                new LazyRequest<ICodesysDeviceIdentificationFactory>(() => null));

            Assert.Empty(provider.GetConnectorData("CPX-AP-I-4DI4DO-M12-5P"));
            Assert.Empty(provider.GetSupportedExportFormats("CPX-AP-I-4DI4DO-M12-5P"));
        }
    }
}
