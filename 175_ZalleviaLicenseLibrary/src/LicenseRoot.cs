/*
 * Outcome of license calls: LicenseResponse on a success status, Result on a failure status.
 */
namespace Zallevia.LicenseLibrary
{
    public class LicenseRoot
    {
        public LicenseResponse LicenseResponse { get; set; }
        public Result Result { get; set; }
    }
}
