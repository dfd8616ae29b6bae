/*
 * Holds license details as strings and a service that returns a RaC file, reads license
 * information, imports a RaU file and checks a product code, each for a given Version.
 */
using System;

namespace Zallevia.Scan.Services.LicenseService
{
    public interface IWibuLicense
    {
        string ProductKey { get; }
        string CmContainerSerial { get; }
        string UniqueId { get; }
        /// <summary>
        /// Success is a string here, not a bool.
        /// </summary>
        string Success { get; }
        string RaC { get; }
    }

    public interface IWibuLicenseService
    {
        string GetRaCFile(Version version);

        IWibuLicense GetLicenseInformation(Version version);

        bool ImportRaUFile(string rauFile, Version version);

        bool CheckLicense(string productCode, Version version);

        Version GetLicenseVersion();
    }
}
