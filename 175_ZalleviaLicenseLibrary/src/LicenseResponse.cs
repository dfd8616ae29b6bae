/*
 * Success reply of the license endpoints: a return message plus a result with Content, Length and
 * Md5, deserialized as given.
 */
namespace Zallevia.LicenseLibrary
{
    public class LicenseResponse
    {
        public ReturnMessage ReturnMessage { get; set; }
        public LicenseResult Result { get; set; }
    }
    public class LicenseResult
    {
        public string Content { get; set; }
        public int Length { get; set; }
        public string Md5 { get; set; }
    }
}
