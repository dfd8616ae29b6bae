/*
 * Holds a product's order code strings as meta info and offers them for display under the fixed
 * name "Order Codes". ValueText is produced by StringHelper.CreateNewLineConcatString each time it
 * is read.
 */
using System.Collections.Generic;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.ProductMetaInfos;

namespace Zallevia.ProductDefinition.ProductMetaInfos
{
    /// <inheritdoc cref="IProductMetaInfo"/>
    public class ProductMetaInfoOrderCodes : IProductMetaInfo, IDisplayInformation
    {
        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="orderCodes">Order codes</param>
        public ProductMetaInfoOrderCodes(IEnumerable<string> orderCodes)
        {
            // The sequence is stored without copying, so changes to a mutable source show up in
            // later ValueText reads.
            OrderCodes = orderCodes;
        }

        /// <inheritdoc/>
        public IEnumerable<string> OrderCodes { get; }

        /// <inheritdoc />
        public string Name => "Order Codes";

        /// <inheritdoc />
        public string ValueText => StringHelper.CreateNewLineConcatString(OrderCodes);
    }
}
