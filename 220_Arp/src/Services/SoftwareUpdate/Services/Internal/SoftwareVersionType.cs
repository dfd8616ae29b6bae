using Arp.Base.Rsc.Commons.Services;
using System;

namespace Arp.Services.SoftwareUpdate.Services.Internal
{
    /// <summary>
    /// Description of a software version.
    /// </summary>
    /// <copydoc select="//WbmAttribute/Remarks"/>
    [Wbm]
    public struct SoftwareVersionType
    {
        /// <summary>
        /// Name of the manufacturer.
        /// </summary>
        [MaxStringSizeAttribute(512)]
        public string Manufacturer;

        /// <summary>
        /// Uri of the manufacturer.
        /// </summary>
        [MaxStringSizeAttribute(512)]
        public string ManufacturerUri;

        /// <summary>
        /// Software revision.
        /// </summary>
        [MaxStringSizeAttribute(512)]
        public string SoftwareRevision;

        /// <summary>
        /// Patch identifier (fix version if any exist).
        /// </summary>
        [MaxStringSizeAttribute(512)]
        public string[] PatchIdentifiers;

        /// <summary>
        /// Date of the software release.
        /// </summary>
        public DateTime ReleaseDate;

        /// <summary>
        /// Human readable software upgrade changelog such as source code host e.g. .../changelogs/.... is expected.
        /// </summary>
        [MaxStringSizeAttribute(512)]
        public string ChangeLogReference;
    }
}
