/*
 * Pairs one main data source file with a sequence of additional data source files as a product
 * meta info item. Both values are passed to the constructor and returned unchanged through
 * get-only properties.
 */
using System.Collections.Generic;

using Zallevia.ProductDefinition.Interfaces.ProductMetaInfos;

namespace Zallevia.ProductDefinition.ProductMetaInfos
{
    /// <inheritdoc cref="IProductMetaInfo"/>
    public class ProductMetaInfoDataSourceFiles : IProductMetaInfo
    {
        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="metaInfoMainDataSourceFile">The main data source file<see cref="IProductMetaInfoDataSourceFile"/></param>
        /// <param name="metaInfoAdditionalDataSourceFiles">all additional registered <see cref="IProductMetaInfoDataSourceFile"/></param>
        public ProductMetaInfoDataSourceFiles(
            IProductMetaInfoDataSourceFile metaInfoMainDataSourceFile,
            IEnumerable<IProductMetaInfoDataSourceFile> metaInfoAdditionalDataSourceFiles)
        {
            MetaInfoMainDataSourceFile = metaInfoMainDataSourceFile;
            // The sequence reference is kept exactly as passed and is not enumerated here. A lazy
            // or mutable source is therefore evaluated again, or seen changed, each time a caller
            // enumerates the property. Null is accepted as well.
            MetaInfoAdditionalDataSourceFiles = metaInfoAdditionalDataSourceFiles;
        }

        /// <inheritdoc/>
        public IProductMetaInfoDataSourceFile MetaInfoMainDataSourceFile { get; }

        /// <inheritdoc/>
        public IEnumerable<IProductMetaInfoDataSourceFile> MetaInfoAdditionalDataSourceFiles { get; }
    }
}
