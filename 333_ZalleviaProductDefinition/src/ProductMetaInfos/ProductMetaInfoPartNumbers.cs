/*
 * Holds a product's part number strings as meta info and offers them for display under the fixed
 * name "PartNumbers". ValueText is produced by StringHelper.CreateNewLineConcatString each time it
 * is read.
 */
using System.Collections.Generic;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.ProductMetaInfos;

namespace Zallevia.ProductDefinition.ProductMetaInfos
{
    /// <inheritdoc cref="IProductMetaInfo"/>
    public class ProductMetaInfoPartNumbers : IProductMetaInfo, IDisplayInformation
    {
        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="partNumbers">Part numbers</param>
        public ProductMetaInfoPartNumbers(IEnumerable<string> partNumbers)
        {
            // The sequence is stored without copying, so changes to a mutable source show up in
            // later ValueText reads.
            PartNumbers = partNumbers;
        }

        /// <inheritdoc/>
        public IEnumerable<string> PartNumbers { get; }

        /// <inheritdoc />
        public string Name => "PartNumbers";

        /// <inheritdoc />
        public string ValueText => StringHelper.CreateNewLineConcatString(PartNumbers);
    }
}
