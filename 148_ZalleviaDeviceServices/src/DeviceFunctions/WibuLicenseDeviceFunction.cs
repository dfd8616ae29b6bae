using System;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.EditorSDK;

namespace Zallevia.DeviceServices.DeviceFunctions
{
    /// <example>
    /// <code language="C#">
    /// private void LicenseTest()
    /// {
    ///     var device = UiServicesAccess.SelectedDevice;
    ///     if (device == null)
    ///     {
    ///         return;
    ///     }
    /// 
    ///     var licenseProvider = device.GetFunction&lt;IWibuLicenseService&gt;();
    ///     if (licenseProvider == null)
    ///     {
    ///         return;
    ///     }
    /// 
    ///     var licenseVersion = licenseProvider.GetLicenseVersion();
    ///     Debug.WriteLine("License Version-> " + licenseVersion);
    /// 
    ///     var license = licenseProvider.GetLicenseInfomation(licenseVersion);
    ///     if (license != null)
    ///     {
    ///         Debug.WriteLine("License Sn-> " + license.Sn);
    ///         Debug.WriteLine("License RemainingTime-> " + license.RemainingTime);
    ///         Debug.WriteLine("License Ncodes-> " + license.Ncodes);
    ///     }
    /// 
    ///     var raCfile = licenseProvider.GetRaCFile(licenseVersion);
    ///     Debug.WriteLine("License GetRaCFile-> " + raCfile);
    /// }
    /// </code>
    /// </example>
    internal class WibuLicenseDeviceFunction : ScannedDeviceFunction, IWibuLicenseService
    {
        private readonly Scan.Services.LicenseService.IWibuLicenseService _licenseService;

        public WibuLicenseDeviceFunction(ScannedDevice scannedDevice, IEditorServiceProvider serviceProvider, Scan.Services.LicenseService.IWibuLicenseService wibuLicenseService) : base(scannedDevice, serviceProvider, "WibuLicenseServiceFunction")
        {
            // The service is stored as given, with no null check, so a null argument only fails
            // later, on the first method call.
            _licenseService = wibuLicenseService;
        }

        /// <summary>
        /// GetRaCFile
        /// </summary>
        public string GetRaCFile(Version version)
        {
            return _licenseService.GetRaCFile(version);
        }

        /// <summary>
        /// GetLicenseInfomation
        /// </summary>
        public IWibuLicense GetLicenseInfomation(Version version)
        {
            // Whatever the service returns, including null, is wrapped without a check; callers
            // always get a non-null wrapper and cannot use a null test to tell that no licence was
            // found.
            var license = _licenseService.GetLicenseInformation(version);
            return new WibuLicenseWrapper(license);
        }

        /// <summary>
        /// Import RaU file.
        /// </summary>
        public bool ImportRaUFile(string rauFile, Version version)
        {
            // The result is passed straight back; this class adds no retry or validation around
            // the import.
            return _licenseService.ImportRaUFile(rauFile, version);
        }

        /// <summary>
        /// Check if there is a license matching the productCode.
        /// </summary>
        public bool CheckLicense(string productCode, Version version)
        {
            // The product code and version go to the service as given; any matching rule lives in
            // the service.
            return _licenseService.CheckLicense(productCode, version);
        }
        /// <summary>
        /// Get the latest license version.
        /// </summary>
        public Version GetLicenseVersion()
        {
            // Callers feed this version back into the other methods, so this is usually the first
            // call made.
            return _licenseService.GetLicenseVersion();
        }
    }
}
