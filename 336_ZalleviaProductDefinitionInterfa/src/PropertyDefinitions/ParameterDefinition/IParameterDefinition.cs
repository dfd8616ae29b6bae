using System.Collections.Generic;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;

namespace Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition
{
    /// <summary>
    ///     An IParameterDefinition describes a device's parameter.
    ///     It consists of a unique address from which the value can be read or written.
    /// </summary>
    public interface IParameterDefinition : IPropertyDefinition, ISearchable
    {
        /// <summary>
        ///     Gets the <see cref="IParameterAddress" /> of this parameter definition.
        /// </summary>
        IParameterAddress Address { get; }

        /// <summary>
        ///     Gets the name of the parameter definition.
        /// </summary>
        LocalizedString Name { get; }

        /// <summary>
        ///     Gets the description of the parameter definition.
        /// </summary>
        LocalizedString Description { get; }

        /// <summary>
        ///     Gets the <see cref="IDataTypeDefinition" /> of this parameter definition.
        /// </summary>
        IDataTypeDefinition DataTypeDefinition { get; }

        /// <summary>
        ///     Gets the <see cref="IComponentAddress" /> of this parameter definition.
        /// </summary>
        IComponentAddress ComponentAddress { get; }

        /// <summary>
        ///     Gets a value indicating whether the parameter is readable.
        /// </summary>
        bool IsReadable { get; }

        /// <summary>
        ///     Gets a value indicating whether the parameter is writable.
        /// </summary>
        bool IsWritable { get; }

        /// <summary>
        /// Gets a list of additional property definition attributes of a parameter definition.
        /// </summary>
        IEnumerable<IPropertyDefinitionAttribute> AdditionalPropertyDefinitionAttributes { get; }
    }
}
