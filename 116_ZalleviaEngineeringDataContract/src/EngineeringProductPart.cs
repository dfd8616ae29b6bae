using System;

namespace Zallevia.EngineeringData.Contract
{
    /// <summary>
    /// Describes a part of a product.
    /// </summary>
    /// <remarks>
    /// Methods using this as an argument or return type must also use 
    /// the <see cref="System.Runtime.Serialization.DataContractAttribute"/>
    /// and the <see cref="System.Runtime.Serialization.DataMemberAttribute"/>.
    /// Use the <see cref="Zallevia.IoT.Contract.Serialization.EngineeringDataSerializer"/>
    /// to serialize/deserialize this structure to/from XML.
    /// </remarks>
    [Serializable]
    public struct EngineeringProductPart
    {
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="name">The name.</param>
        public EngineeringProductPart(string name)
            : this(name, null, null)
        {
        }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="supportedRoles">Roles that are supported by this part.</param>
        /// <param name="attributes">Attributes of the part.</param>
        public EngineeringProductPart(string name, string[] supportedRoles, EngineeringAttribute[] attributes)
        {
            // A part has no identifier, only a name. SupportedRoles and Attributes stay null when
            // the single-argument constructor is used.
            Name = name;
            SupportedRoles = supportedRoles;
            Attributes = attributes;
        }

        /// <summary>
        /// Gets or sets the name of this part.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets a collection of roles the part supports.
        /// </summary>
        public string[] SupportedRoles { get; set; }

        /// <summary>
        /// Gets or sets the part attributes.
        /// </summary>
        public EngineeringAttribute[] Attributes { get; set; }
    }
}
