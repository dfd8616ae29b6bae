namespace Zallevia.ProductDefinition.Interfaces.ProductMetaInfos
{
    /// <summary>
    /// Describes the data source file a product definition was read from, with its file name,
    /// schema version and file version.
    /// </summary>
    public interface IProductMetaInfoDataSourceFile
    {
        /// <summary>
        ///     File name of the data source file.
        /// </summary>
        string FileName { get; }

        /// <summary>
        ///     XSD version of the data source file.
        /// </summary>
        string SchemaVersion { get; }

        /// <summary>
        ///     File version of the data source file.
        /// </summary>
        string FileVersion { get; }
    }
}
