/*
 * Holds the identity of one data source file: its name, its schema version and an optional file
 * version. All three values are set once in the constructor and read back through get-only
 * properties.
 */
using Zallevia.ProductDefinition.Interfaces.ProductMetaInfos;

namespace Zallevia.ProductDefinition.ProductMetaInfos
{
    /// <inheritdoc cref="IProductMetaInfoDataSourceFile"/>
    public class ProductMetaInfoDataSourceFile : IProductMetaInfoDataSourceFile
    {
        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="fileName">Data source file name</param>
        /// <param name="schemaVersion"><see cref="IProductMetaInfoDataSourceFile.SchemaVersion"/></param>
        /// <param name="fileVersion"><see cref="IProductMetaInfoDataSourceFile.FileVersion"/></param>
        public ProductMetaInfoDataSourceFile(
            string fileName,
            string schemaVersion,
            string fileVersion = null)
        {
            FileName = fileName;
            SchemaVersion = schemaVersion;
            // FileVersion is null when the caller omits it. None of the three values is checked
            // for null or emptiness.
            FileVersion = fileVersion;
        }

        /// <inheritdoc/>
        public string FileName { get; }

        /// <inheritdoc/>
        public string SchemaVersion { get; }

        /// <inheritdoc/>
        public string FileVersion { get; }
    }
}
