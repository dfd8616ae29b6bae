/*
 * Exposes a device's Wibu license operations through the connection contract interface. Each call
 * is forwarded to the scan layer's license service, which is handed in at construction. Only
 * license information is transformed, by wrapping it in WibuLicenseWrapper, and every other result
 * passes through unchanged.
 */
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Data;
using Zallevia.Scan;
using Zallevia.Scan.Services.LicenseService;
using System;


namespace Zallevia.DeviceServices.DeviceFunctions
{
    class WibuLicenseFunction : BaseDeviceFunction, Zallevia.Connection.Contract.Device.DeviceFunctions.IWibuLicenseService
    {
        /// <summary>
        /// Both interfaces are named IWibuLicenseService, so each is written with its full
        /// namespace.
        /// </summary>
        private readonly Zallevia.Scan.Services.LicenseService.IWibuLicenseService _licenseService;

        public WibuLicenseFunction(ScannedDevice scannedDevice, Zallevia.Scan.Services.LicenseService.IWibuLicenseService wibuLicenseService)
            : base(scannedDevice, "WibuLicenseServiceFunction")
        {
            _licenseService = wibuLicenseService;
        }

        public string GetRaCFile(Version version)
        {
            return _licenseService.GetRaCFile(version);
        }

        public Zallevia.Connection.Contract.Device.IWibuLicense GetLicenseInfomation(Version version)
        {
            var licenseInformation = _licenseService.GetLicenseInformation(version);

            // The scan-layer result is wrapped so the caller receives the contract-side
            // IWibuLicense type.
            return new WibuLicenseWrapper(licenseInformation);
        }

        public bool ImportRaUFile(string rauFile, Version version)
        {
            return _licenseService.ImportRaUFile(rauFile, version);
        }

        public bool CheckLicense(string productCode, Version version)
        {
            return _licenseService.CheckLicense(productCode, version);
        }

        public Version GetLicenseVersion()
        {
            return _licenseService.GetLicenseVersion();
        }
    }
}
