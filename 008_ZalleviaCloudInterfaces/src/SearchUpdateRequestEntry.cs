namespace Zallevia.Cloud.Interfaces
{
    /// <summary>
    /// DTO class for cell entry data on update request
    /// </summary>
    public class SearchUpdateRequestEntry
    {
        /// <summary>
        /// Together with VendorId, this selects one device.
        /// </summary>
        public int DeviceId { get; set; }

        public int VendorId { get; set; }
    }
}
