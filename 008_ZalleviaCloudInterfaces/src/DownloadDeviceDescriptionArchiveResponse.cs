using System.IO;

namespace Zallevia.Cloud.Interfaces
{
    /// <summary>
    /// Response-DTO class after receiving the response for a download request of a specific IODD file as zip file
    /// </summary>
    public class DownloadDeviceDescriptionArchiveResponse
    {
        /// <summary>
        /// The zip file as stream
        /// </summary>
        public Stream RemoteStream { get; set; }

        /// <summary>
        /// The filename of the IODD (without Zallevia_IODD)
        /// </summary>
        public string OriginalFileName { get; set; }
    }
}
