/*
 * Copies the five license strings from a scan-side license object into an immutable object that
 * implements the connection contract's IWibuLicense, without keeping a reference to the source.
 */
using Zallevia.Connection.Contract.Device;

namespace Zallevia.DeviceServices
{
    public class WibuLicenseWrapper : IWibuLicense
    {
        public WibuLicenseWrapper(Zallevia.Scan.Services.LicenseService.IWibuLicense license)
        {
            // Values are read once, at construction; later changes on the source object are not
            // seen.
            this.ProductKey = license.ProductKey;
            this.CmContainerSerial = license.CmContainerSerial;
            this.UniqueId = license.UniqueId;
            this.Success = license.Success;
            this.RaC = license.RaC;
        }

        public string ProductKey { get; }
        public string CmContainerSerial { get; }
        public string UniqueId { get; }
        public string Success { get; }
        public string RaC { get; }
    }
}
