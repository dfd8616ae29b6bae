namespace Zallevia.Cloud.Interfaces
{
    /// <summary>
    /// Request-DTO class to prepare the data for the download request for a specific IODD file as zip file
    /// </summary>
    public class DownloadDeviceDescriptionArchiveRequest
    {
        /// <summary>
        /// The zip archive is selected by vendor together with the IoddId.
        /// </summary>
        public int VendorId { get; set; }

        public int IoddId { get; set; }
    }
}
