/*
 * Maps a device identity element for XmlSerializer: both ids come from XML attributes, and each
 * repeated VendorName or VendorText child becomes one array entry.
 */
using System.Xml.Serialization;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "http://www.io-link.com/IODD/2010/10", IsNullable = false)]
    public partial class DeviceIdentityT
    {
        [XmlElement("VendorName")]
        public DeviceIdentityTVendorName[] VendorName { get; set; }

        [XmlElement("VendorText")]
        public DeviceIdentityTVendorText[] VendorText { get; set; }

        [XmlAttribute]
        public ushort VendorId { get; set; }

        /// <summary>
        /// Compared with VendorId against the manager's generic constants to flag a generic IODD.
        /// </summary>
        [XmlAttribute]
        public uint DeviceId { get; set; }
    }
}
