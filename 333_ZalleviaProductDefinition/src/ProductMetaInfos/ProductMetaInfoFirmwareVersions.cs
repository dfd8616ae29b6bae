/*
 * Holds a product's firmware version strings as meta info and offers them for display under the
 * fixed name "Firmware Versions". ValueText is produced by StringHelper.CreateNewLineConcatString
 * from the stored sequence each time it is read.
 */
using System.Collections.Generic;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.ProductMetaInfos;

namespace Zallevia.ProductDefinition.ProductMetaInfos
{
    /// <inheritdoc cref="IProductMetaInfo"/>
    public class ProductMetaInfoFirmwareVersions : IProductMetaInfo, IDisplayInformation
    {
        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="firmwareVersions">Firmware versions</param>
        public ProductMetaInfoFirmwareVersions(IEnumerable<string> firmwareVersions)
        {
            // The sequence is stored as given, so ValueText always reflects its contents at the
            // moment it is read.
            FirmwareVersions = firmwareVersions;
        }

        /// <inheritdoc/>
        public IEnumerable<string> FirmwareVersions { get; }

        /// <inheritdoc />
        public string Name => "Firmware Versions";

        /// <inheritdoc />
        public string ValueText => StringHelper.CreateNewLineConcatString(FirmwareVersions);
    }
}
