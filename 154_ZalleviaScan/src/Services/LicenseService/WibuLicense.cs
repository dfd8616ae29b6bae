/*
 * Plain IWibuLicense property bag of five settable strings. Success is stored as a string, and
 * there is no logic.
 */
namespace Zallevia.Scan.Services.LicenseService
{
    public class WibuLicense : IWibuLicense
    {
        public string ProductKey { get; set; }
        public string CmContainerSerial { get; set; }
        public string UniqueId { get; set; }
        public string Success { get; set; }

        public string RaC { get; set; }
    }
}
