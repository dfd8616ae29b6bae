/*
 * Immutable product definition holding an id, its property definitions and its meta infos, all
 * fixed at construction with no validation.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.ProductMetaInfos;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;

namespace Zallevia.ProductDefinition
{
    public class ProductDefinition : IProductDefinition
    {
        public ProductDefinition(Guid id,
                                 IEnumerable<IProductProperty> productPropertyDefinitions,
                                 IEnumerable<IProductMetaInfo> productMetaInfos)
        {
            Id = id;
            // Both sequences are kept as the references passed in, so a lazy sequence is
            // re-evaluated whenever a caller enumerates the property, and null stays null.
            ProductPropertyDefinitions = productPropertyDefinitions;
            ProductMetaInfos = productMetaInfos;

        }

        public Guid Id { get; }

        public IEnumerable<IProductProperty> ProductPropertyDefinitions { get; }

        public IEnumerable<IProductMetaInfo> ProductMetaInfos { get; }
    }
}
