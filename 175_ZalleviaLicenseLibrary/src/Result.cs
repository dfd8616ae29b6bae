/*
 * Error body deserialized when the service replies with a non-success status code.
 */
namespace Zallevia.LicenseLibrary
{
    public class Result
    {
        public string Code { get; set; }
        public string Message { get; set; }
    }
}
