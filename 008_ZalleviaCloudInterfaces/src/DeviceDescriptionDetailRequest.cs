/*
 * Request record carrying device, vendor and Id integers for a lookup.
 */
namespace Zallevia.Cloud.Interfaces
{
    public class DeviceDescriptionDetailRequest
    {
        public int DeviceId { get; set; }

        public int VendorId { get; set; }

        public int Id { get; set; }
    }
}
