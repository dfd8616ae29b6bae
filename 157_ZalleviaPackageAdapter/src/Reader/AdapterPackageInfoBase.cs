using System.Collections.Generic;

namespace Zallevia.Package.Adapter.Reader
{
    /// <summary>
    /// What a package reader found in a package file.
    /// </summary>
    public class AdapterPackageInfoBase
    {
        public string FileName { get; set; }

        public string FilePath { get; set; }

        public string Version { get; set; }

        /// <summary>
        /// CRC-32 of the package; 0 when it was not calculated.
        /// </summary>
        public uint Checksum { get; set; }

        public List<ProductIdentifier> ProductIdentifiers { get; set; } = new List<ProductIdentifier>();

        public List<Localization> Localizations { get; set; } = new List<Localization>();

        public CompositeMetadata Metadata { get; set; } = new CompositeMetadata();
    }
}
