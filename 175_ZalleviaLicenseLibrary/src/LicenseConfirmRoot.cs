/*
 * ConfirmLicenseAsync outcome: typed reply on a success status, otherwise Result with the error
 * body.
 */
namespace Zallevia.LicenseLibrary
{
    public class LicenseConfirmRoot
    {
        public LicenseConfirmResponse LicenseConfirmResponse { get; set; }
        public Result Result { get; set; }
    }
}
