using System.Collections.Generic;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.Interfaces
{
    /// <summary>
    /// A <see cref="IPropertyDefinition"/> that defines a association-parameter
    /// </summary>
    public interface IAssociationParameterDefinition
        : IPropertyDefinition
    {
        /// <summary>
        /// Gets the data type definition.
        /// </summary>
        /// <value>
        /// The data type definition.
        /// </value>
        IDataTypeDefinition DataTypeDefinition { get; }
        /// <summary>
        /// Gets the address.
        /// </summary>
        /// <value>
        /// The address.
        /// </value>
        IAssociationParameterAddress Address { get; }
        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        LocalizedString Name { get; }
        /// <summary>
        /// Gets the name identifier.
        /// </summary>
        /// <value>
        /// The name identifier.
        /// </value>
        uint NameId { get; }
        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        LocalizedString Description { get; }
        /// <summary>
        /// Gets the description identifier.
        /// </summary>
        /// <value>
        /// The description identifier.
        /// </value>
        uint DescriptionId { get; }
        /// <summary>
        /// Gets the additional property definition attributes.
        /// </summary>
        /// <value>
        /// Additional attributes that can be defined within the PSS.
        /// </value>
        IEnumerable<IPropertyDefinitionAttribute> AdditionalPropertyDefinitionAttributes { get; }
        /// <summary>
        /// Gets the target parameter identifier.
        /// </summary>
        /// <value>
        /// The target parameter identifier.
        /// </value>
        uint TargetParameterId { get; }
    }

    /// <summary>
    /// Result of an Schema check
    /// </summary>
    public enum ValidationResult
    {
        /// <summary>
        /// The file text matches the schema.
        /// </summary>
        Valid,

        /// <summary>
        /// The file parses, but its version does not match the Version the validator expects.
        /// </summary>
        VersionMismatch,

        /// <summary>
        /// The file text could not be parsed at all; details are in Exception.
        /// </summary>
        NotParable
    }
    /// <summary>
    /// Checks product description text against one schema version. Exception holds the error
    /// message as text, not an exception object.
    /// </summary>
    public interface ISchemaValidator
    {
        string Version { get; }

        string Exception { get; }

        ValidationResult Validate(string fileText);
    }
}
