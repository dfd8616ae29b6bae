namespace Zallevia.Cloud.Interfaces
{
    /// <summary>
    /// DTO class for request data on free text search
    /// </summary>
    public class FreeTextSearchRequest
    {
        /// <summary>
        /// Free-text search term sent to the service.
        /// </summary>
        public string DeviceVendorName { get; set; }
    }
}
