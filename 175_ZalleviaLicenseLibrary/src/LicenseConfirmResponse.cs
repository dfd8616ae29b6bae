/*
 * Success reply of ConfirmLicenseAsync: the service return message plus a result holding one
 * status string.
 */
namespace Zallevia.LicenseLibrary
{
    public class LicenseConfirmResponse
    {
        public ReturnMessage ReturnMessage { get; set; }
        public LicenseConfirmResult Result { get; set; }
    }
    public class LicenseConfirmResult
    {
        public string Status { get; set; }
    }
}
