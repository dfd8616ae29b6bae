using System;

// ReSharper disable once CheckNamespace
namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    /// <summary>
    /// Device function which provides functions of Wibu Service.
    /// </summary>
    public interface IWibuLicenseService : IDeviceFunction
    {
        /// <summary>
        /// Gets RaC (Request a code, wibu license service identifier) file for given version.
        /// </summary>
        /// <param name="version">Plugin version</param>
        /// <returns>RaC file</returns>
        string GetRaCFile(Version version);

        /// <summary>
        /// Gets license information.
        /// </summary>
        IWibuLicense GetLicenseInfomation(Version version);

        /// <summary>
        /// Imports RaU (Request a update, wibu license service file) file for given version.
        /// </summary>
        /// <param name="rauFile">RaU file</param>
        /// <param name="version">Plugin version</param>
        bool ImportRaUFile(string rauFile, Version version);

        /// <summary>
        /// Gets license status.
        /// </summary>
        /// <param name="productCode">Product code</param>
        /// <param name="version">Plugin version</param>
        /// <returns>Plugin version</returns>
        bool CheckLicense(string productCode, Version version);

        /// <summary>
        /// Gets license version.
        /// </summary>
        /// <returns>License version</returns>
        Version GetLicenseVersion();
    }
}

namespace Zallevia.Connection.Contract.Device
{
    /// <summary>
    /// Wibu license information object.
    /// </summary>
    public interface IWibuLicense
    {
        /// <summary>Product key</summary>
        string ProductKey { get; }

        /// <summary>Container</summary>
        string CmContainerSerial { get; }

        /// <summary>Unique device id</summary>
        string UniqueId { get; }

        /// <summary>Status of API</summary>
        string Success { get; }

        /// <summary>Request a access (RaC) code.</summary>
        string RaC { get; }
    }
}
