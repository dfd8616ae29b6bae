using Arp.Base.Rsc.Commons.Services;
using System;

namespace Arp.Services.SoftwareUpdate.Services.Internal
{
    /// <summary>
    /// Describes a software version through a resource file.
    /// </summary>
    public struct Manifest
    {
        /// <summary>
        /// Mandatory. Manifest version.
        /// </summary>
        [MaxStringSizeAttribute(64)]
        public string ManifestVersion;

        /// <summary>
        /// Mandatory. Software product name (free summary of the package).
        /// </summary>
        [MaxStringSizeAttribute(512)]
        public string Name;

        /// <summary>
        /// Mandatory. Manufacturer as given in application research document (ARD).
        /// </summary>
        [MaxStringSizeAttribute(512)]
        public string Manufacturer;

        /// <summary>
        /// Mandatory. Uri of manufacturer (contains web address).
        /// </summary>
        [MaxStringSizeAttribute(512)]
        public string ManufacturerUri;

        /// <summary>
        /// Mandatory. Product code to specify the certificates that can be used to validate this package.
        /// </summary>
        [MaxStringSizeAttribute(512)]
        public string ProductCode;

        /// <summary>
        /// Mandatory. The type of the software package.
        /// This tells how the referenced resource has to be interpreted. If the package type is unknown
        /// or not specified, the component cannot interpret the referenced resource.
        /// </summary>
        [MaxStringSizeAttribute(64)]
        public string PackageType;

        /// <summary>
        /// Mandatory. Device serial of target device.
        /// The update package is only applicable for the component with the given serial number.
        /// </summary>
        [MaxStringSizeAttribute(64)]
        public string SerialNumber;

        /// <summary>
        /// Mandatory. Model of target device.
        /// The update package is only applicable for the component with the given model name.
        /// </summary>
        [MaxStringSizeAttribute(512)]
        public string Model;

        /// <summary>
        /// Mandatory. Software revision (revision of the version).
        /// The value is defined by the manufacturer. The differences between two package versions
        /// must be directly recognizable by the update application, e.g. by a string comparison.
        /// </summary>
        [MaxStringSizeAttribute(512)]
        public string SoftwareRevision;

        /// <summary>
        /// Mandatory. Date of the software release (Date must be given in unambiguous ISO8601-Format
        /// "YYYY-mm-ddTHH:MM:ss.SSSZ").
        /// </summary>
        public DateTime ReleaseDate;

        /// <summary>
        /// Optional. Detailed human readable version description. The update package description is intended
        /// to be localized. Localization to be handled in manifest and in resource file.
        /// </summary>
        [MaxStringSizeAttribute(512)]
        public string Description;

        /// <summary>
        /// Optional. Enclosing array containing product codes of target products. If specified, this overrides
        /// the default that the update package is only applicable to the model with the same product code.
        /// If for example the update package is designed to be applicable for two different model classes (like AXL &amp; PLCnext),
        /// it would be allowed to specify the list of applicable models in this element.
        /// </summary>
        [MaxStringSizeAttribute(512)]
        public string[] TargetProductCodes;

        /// <summary>
        /// Optional. Specifies a product firmware revision that the update package is compatible to.
        /// If not given the update package is assumed to be directly applicable on the current product firmware
        /// revision shipped with the product. This property can be used to specify that the update package can be
        /// applied on products with their current product firmware revision shipped rather than the revision
        /// the update package was originally built for the product.
        /// </summary>
        [MaxStringSizeAttribute(512)]
        public string TargetFirmwareRevision;

        /// <summary>
        /// Specifies the allowed behavior of update packages.
        /// </summary>
        public UpdateBehavior Behavior;

        /// <summary>
        /// Optional. The addition of optional arbitrary stringifiable key/value pairs referred as meta data tags
        /// is supported. This section in manifest can be used to specify return data from update packages.
        /// </summary>
        [MaxStringSizeAttribute(512)]
        public Tag[] Tags;
    }
}
