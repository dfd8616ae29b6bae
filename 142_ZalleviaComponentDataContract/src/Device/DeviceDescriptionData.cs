/*
 * Describes one device description with its identification, release date, localized name, vendor
 * and family, details, local flag and path, and the catalog items it provides.
 */
using System;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract.Device
{
    [Serializable]
    [IgnoreType]
    public class DeviceDescriptionData : ItemData
    {
        public DeviceDescriptionData()
        {
        }

        public DeviceDescriptionData(Guid id)
            : base(id)
        {
        }

        public DeviceIdentification DeviceIdentification { get; set; }
        /// <summary>
        /// DateTime is a struct, so when unset this is DateTime.MinValue.
        /// </summary>
        public DateTime ReleaseDate { get; set; }
        public LocalizedIdentifier Name { get; set; }
        public LocalizedIdentifier Vendor { get; set; }
        public LocalizedIdentifier Family { get; set; }

        public LocalizedString Details { get; set; }

        public bool IsLocal { get; set; }
        public string Path { get; set; }

        /// <summary>
        /// Array that is null when unset, unlike the List-typed collections elsewhere.
        /// </summary>
        public CatalogItemData2[] CatalogItems { get; set; }
    }
}
