using System;
using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.ProductMetaInfos;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;

namespace Zallevia.ProductDefinition.Interfaces
{
    /// <summary>
    /// Root of a product definition, aggregating product properties and meta information.
    /// </summary>
    public interface IProductDefinition
    {
        /// <summary>
        /// Gets the ID of the product properties definition.
        /// Every instance has its own ID. If an instance was created from another instance the new instance gets a new ID.
        /// </summary>
        Guid Id { get; }

        /// <summary>
        /// Returns all defined product properties.
        /// The collection should never be null, only empty if no product properties are defined.
        /// </summary>
        IEnumerable<IProductProperty> ProductPropertyDefinitions { get; }

        /// <summary>
        /// Returns all defined product meta information, e.g. file version, interpreter version, ... 
        /// </summary>
        IEnumerable<IProductMetaInfo> ProductMetaInfos { get; }
    }
}
