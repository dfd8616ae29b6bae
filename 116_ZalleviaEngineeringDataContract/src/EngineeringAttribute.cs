using System;

namespace Zallevia.EngineeringData.Contract
{
    /// <summary>
    /// Attribute used within the engineering data model.
    /// </summary>
    /// <remarks>
    /// Methods using this as an argument or return type must also use 
    /// the <see cref="System.Runtime.Serialization.DataContractAttribute"/>
    /// and the <see cref="System.Runtime.Serialization.DataMemberAttribute"/>.
    /// Use the <see cref="Zallevia.IoT.Contract.Serialization.EngineeringDataSerializer"/>
    /// to serialize/deserialize this structure to/from XML.
    /// </remarks>
    [Serializable]
    public struct EngineeringAttribute
    {
        /// <summary>
        /// Creates a new instance without semantic references and children (the form the drives engineering-data services
        /// call).
        /// </summary>
        public EngineeringAttribute(Guid id, string name, string value, string description, string unit, string defaultValue, string dataType)
            : this(id, name, value, description, unit, defaultValue, dataType, null, null)
        {
        }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="name">The attribute name.</param>
        /// <param name="value">The attribute value.</param>
        /// <param name="description">An optional description.</param>
        /// <param name="unit">The measurement unit of the value, if present.</param>
        /// <param name="defaultValue">An optional default value.</param>
        /// <param name="dataType">The data type of the value, if present.</param>
        /// <param name="semanticReferences">A list of semantic references.</param>
        /// <param name="children">Any child attributes.</param>
        public EngineeringAttribute(Guid id, string name, string value, string description, string unit, string defaultValue, string dataType, string[] semanticReferences, EngineeringAttribute[] children)
        {
            // Every field of the struct has to be assigned here before the constructor returns. No
            // argument is checked or copied, so the arrays passed in are shared with the caller.
            Id = id;
            Name = name;
            Value = value;
            Description = description;
            Unit = unit;
            DefaultValue = defaultValue;
            DataType = dataType;
            // Semantic references and children may be null. Readers should treat null the same as
            // an empty array, because nothing here replaces null with an empty array.
            SemanticReferences = semanticReferences;
            // Children nest attributes recursively. Because this is a struct, each element of the
            // array holds its own copy of the attribute values.
            Children = children;
        }

        /// <summary>
        /// Gets or sets the identifier of the attribute.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the name of the attribute.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the value of the attribute.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Gets or sets the description of the attribute.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the unit of the attribute.
        /// </summary>
        public string Unit { get; set; }

        /// <summary>
        /// Gets or sets the default value of the attribute.
        /// </summary>
        public string DefaultValue { get; set; }

        /// <summary>
        /// Gets or sets the data type of the attribute.
        /// </summary>
        public string DataType { get; set; }

        /// <summary>
        /// Gets or sets a collection of semantic references used to reference
        /// the parent attribute within a dictionary or some other structure.
        /// </summary>
        public string[] SemanticReferences { get; set; }

        /// <summary>
        /// Gets or sets child attributes of this attribute.
        /// </summary>
        public EngineeringAttribute[] Children { get; set; }
    }
}
