using System;

using Newtonsoft.Json;

namespace Zallevia.Cloud.Interfaces
{
    /// <summary>
    /// Device description record as exchanged with the service.
    /// </summary>
    public class DeviceDescription
    {
        /// <summary>
        /// The Id is a combination of vendorId and deviceId
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// The manufacturer Id
        /// </summary>
        public int VendorId { get; set; }

        /// <summary>
        /// This represents the unique ID of a device within the vendors product assortment.
        /// </summary>
        public int DeviceId { get; set; }

        /// <summary>
        /// Version of the device
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Name of the vendor
        /// </summary>
        public string VendorName { get; set; }

        /// <summary>
        /// DateTimeOffset keeps the time-zone offset of the release date.
        /// </summary>
        public DateTimeOffset ReleaseDate { get; set; }

        /// <summary>
        /// This word may be used to identify a family of products and usually is part of the Device Name.
        /// </summary>
        public string DeviceFamily { get; set; }

        /// <summary>
        /// The marketing name may be used by a vendor to declare a generic product family that consists of
        /// several devices and which might be considered as a single device.
        /// </summary>
        public string DeviceName { get; set; }

        /// <summary>
        /// File name stored without extension; callers add whatever extension they need.
        /// </summary>
        public string DeviceDescriptionFileNameWithoutExtension { get; set; }

        public string Revision { get; set; }

    }
}
