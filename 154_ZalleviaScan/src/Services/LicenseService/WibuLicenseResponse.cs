/*
 * Carries a single settable Response string, with no logic or validation.
 */
namespace Zallevia.Scan.Services.LicenseService
{
    public class WibuLicenseResponse
    {
        public string Response { get; set; }
    }
}
