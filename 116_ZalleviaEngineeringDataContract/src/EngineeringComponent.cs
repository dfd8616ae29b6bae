using System;

namespace Zallevia.EngineeringData.Contract
{
    /// <summary>
    /// Provides information of a component to be programmed.
    /// </summary>
    /// <remarks>
    /// Methods using this as an argument or return type must also use 
    /// the <see cref="System.Runtime.Serialization.DataContractAttribute"/>
    /// and the <see cref="System.Runtime.Serialization.DataMemberAttribute"/>.
    /// Use the <see cref="Zallevia.IoT.Contract.Serialization.EngineeringDataSerializer"/>
    /// to serialize/deserialize this structure to/from XML.
    /// </remarks>
    [Serializable]
    public struct EngineeringComponent
    {
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="name">The name.</param>
        /// <param name="product">An optional product associated with this component.</param>
        public EngineeringComponent(
            Guid id,
            string name,
            EngineeringProduct? product)
            : this(id, name, product, null, null, null)
        {
        }


        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="name">The name.</param>
        /// <param name="product">An optional product associated with this component.</param>
        /// <param name="attributes">Attributes of the component.</param>
        /// <param name="children">Child components.</param>
        /// <param name="links">Links between components.</param>
        public EngineeringComponent(
            Guid id,
            string name,
            EngineeringProduct? product,
            EngineeringAttribute[] attributes,
            EngineeringComponent[] children,
            EngineeringLink<EngineeringComponent>[] links)
        {
            // Id, Name and Product are stored as given. The device ignores Id on add operations
            // and assigns its own identifier.
            Id = id;
            Name = name;
            // Product is nullable, so a component may have no product at all. A
            // default(EngineeringComponent) also has a null Product, a null Name and an empty
            // Guid.
            Product = product;
            Attributes = attributes;
            Children = children;
            // Links may be null even when the device has links, because links are loaded on
            // demand. Use GetLinksAsync for the full set, since that method never returns null.
            Links = links;
        }

        /// <summary>
        /// Gets or sets the unique identifier.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the name of the component.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the product.
        /// </summary>
        public EngineeringProduct? Product { get; set; }

        /// <summary>
        /// Gets or sets the attributes of the component.
        /// </summary>
        public EngineeringAttribute[] Attributes { get; set; }

        /// <summary>
        /// Gets or sets the child components.
        /// </summary>
        public EngineeringComponent[] Children { get; set; }

        /// <summary>
        /// Gets or sets the optional links.
        /// </summary>
        /// <remarks>Links will be loaded on demand and may be null even if there are related links on the device.</remarks>
        public EngineeringLink<EngineeringComponent>[] Links { get; set; }
    }
}
