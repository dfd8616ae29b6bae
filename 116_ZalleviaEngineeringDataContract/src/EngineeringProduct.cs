using System;
using System.Runtime.Serialization;

namespace Zallevia.EngineeringData.Contract
{
    /// <summary>
    /// Describes a product for which engineering data can be exchanged.
    /// </summary>
    /// <remarks>
    /// Methods using this as an argument or return type must also use 
    /// the <see cref="System.Runtime.Serialization.DataContractAttribute"/>
    /// and the <see cref="System.Runtime.Serialization.DataMemberAttribute"/>.
    /// Use the <see cref="Zallevia.IoT.Contract.Serialization.EngineeringDataSerializer"/>
    /// to serialize/deserialize this structure to/from XML.
    /// </remarks>
    [Serializable]
    public struct EngineeringProduct
    {
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="supportedRoles">Roles that are supported by this product.</param>
        /// <param name="attributes">Attributes of the product.</param>
        /// <param name="children">Child products that are part of this product.</param>
        /// <param name="parts">Optional parts.</param>
        /// <param name="externalInterfaces">Interfaces declared in other components that are used by this component.</param>
        /// <param name="links">Product links.</param>
        public EngineeringProduct(
            string name,
            string[] supportedRoles,
            EngineeringAttribute[] attributes,
            EngineeringProduct[] children,
            EngineeringProductPart[] parts,
            EngineeringExternalInterface[] externalInterfaces,
            EngineeringLink<EngineeringProduct>[] links)
        {
            // Every collection may be null. The shorter constructors pass null for each omitted
            // collection rather than an empty array.
            Name = name;
            SupportedRoles = supportedRoles;
            Attributes = attributes;
            // Children nest products recursively as struct copies. GetProductsAsync, however,
            // returns products without any hierarchy.
            Children = children;
            Parts = parts;
            ExternalInterfaces = externalInterfaces;
            Links = links;
        }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="supportedRoles">Roles that are supported by this product.</param>
        public EngineeringProduct(string name, string[] supportedRoles)
            : this(name, supportedRoles, null, null, null, null, null)
        {
        }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="name">The name.</param>
        public EngineeringProduct(string name)
            : this(name, null, null, null, null, null, null)
        {
        }

        /// <summary>
        /// Creates a new instance with its attributes (the form the drives engineering-data services call).
        /// </summary>
        public EngineeringProduct(string name, string[] supportedRoles, params EngineeringAttribute[] attributes)
            : this(name, supportedRoles, attributes, null, null, null, null)
        {
        }

        /// <summary>
        /// This is a workaround to cover an exception in .NET XML serialization concerning serialization on WinRT.
        /// </summary>
        /// <param name="info">Stores all the data needed to serialize or deserialize an object.</param>
        /// <param name="context">Describes the source and destination of a given serialized stream, and provides an additional caller-defined context.</param>
        public EngineeringProduct(SerializationInfo info, StreamingContext context)
        {
            // This deserialization constructor reads each member by name. The names must match the
            // property names exactly, or GetValue throws SerializationException. When a property
            // is added, it must also be read here, because a struct constructor has to assign
            // every field.
            Name = (string)info.GetValue("Name", typeof(string));
            SupportedRoles = (string[])info.GetValue("SupportedRoles", typeof(string[]));
            Attributes = (EngineeringAttribute[])info.GetValue("Attributes", typeof(EngineeringAttribute[]));
            Children = (EngineeringProduct[])info.GetValue("Children", typeof(EngineeringProduct[]));
            Parts = (EngineeringProductPart[])info.GetValue("Parts", typeof(EngineeringProductPart[]));
            // The explicit casts require the stored value to already have the exact array type. A
            // mismatch throws InvalidCastException instead of being converted.
            ExternalInterfaces = (EngineeringExternalInterface[])info.GetValue("ExternalInterfaces",
                                                                               typeof(EngineeringExternalInterface[]));
            // The generic link type is closed over EngineeringProduct here, whereas
            // EngineeringComponent closes it over EngineeringComponent.
            Links = (EngineeringLink<EngineeringProduct>[])info.GetValue("Links", typeof(EngineeringLink<EngineeringProduct>[]));
        }

        /// <summary>
        /// Gets or sets the name of the product.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets a collection of roles the product supports.
        /// </summary>
        public string[] SupportedRoles { get; set; }

        /// <summary>
        /// Gets or sets the product attributes.
        /// </summary>
        public EngineeringAttribute[] Attributes { get; set; }

        /// <summary>
        /// Gets or sets a collection of the child products that make up this product.
        /// </summary>
        public EngineeringProduct[] Children { get; set; }

        /// <summary>
        /// Gets or sets optional parts the product consists of.
        /// </summary>
        public EngineeringProductPart[] Parts { get; set; }

        /// <summary>
        /// Gets or sets a collection of external interfaces.
        /// </summary>
        public EngineeringExternalInterface[] ExternalInterfaces { get; set; }

        /// <summary>
        /// Gets or sets a collection of product links.
        /// </summary>
        public EngineeringLink<EngineeringProduct>[] Links { get; set; }
    }
}
