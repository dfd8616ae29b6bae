using System.Collections.Generic;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;

namespace Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DynamicParameterCreatorDefinition
{
    /// <summary>
    ///     A IDynamicParameterCreatorDefinition describes a {@link IParameterDefinition}.
    ///     It consists of the ParameterBaseAddress from which the full parameter address can be calculated.
    /// </summary>
    public interface IDynamicParameterCreatorDefinition : IPropertyDefinition, ISearchable
    {
        /// <summary>
        ///     Returns the base address of the parameter.
        /// </summary>
        IParameterAddress ParameterBaseAddress { get; }

        /// <summary>
        ///     Returns the name of the parameter definition.
        /// </summary>
        LocalizedString Name { get; }

        /// <summary>
        ///     Returns the description of the parameter definition.
        /// </summary>
        LocalizedString Description { get; }

        /// <summary>
        ///     Gets the <see cref="IComponentAddress" /> of this parameter definition.
        /// </summary>
        IComponentAddress ComponentAddress { get; }

        /// <summary>
        /// Gets the data type to read or write address appendices.
        /// </summary>
        IDataTypeDefinition AddressAppendixDataTypeDefinition { get; }

        /// <summary>
        /// Gets the data type to read or write parameter values.
        /// </summary>
        IDataTypeDefinition ParameterValueDataTypeDefinition { get; }
        /// <summary>
        /// Indicates whether the dynamically created parameter can be executed.
        /// </summary>
        bool IsExecutable { get; }
        /// <summary>
        /// Indicates whether values of the dynamically created parameter can be read, using
        /// ParameterValueDataTypeDefinition for the value.
        /// </summary>
        bool IsParameterReadable { get; }
        /// <summary>
        /// Indicates whether values of the dynamically created parameter can be written, using
        /// ParameterValueDataTypeDefinition for the value.
        /// </summary>
        bool IsParameterWritable { get; }

        /// <summary>
        /// Gets a list of additional property definition attributes of an appendix addressed parameter definition.
        /// </summary>
        IEnumerable<IPropertyDefinitionAttribute> AddressAppendixAdditionalPropertyDefinitionAttributes { get; }

        /// <summary>
        /// Gets a list of additional property definition attributes of a parameter value.
        /// </summary>
        IEnumerable<IPropertyDefinitionAttribute> ParameterValueAdditionalPropertyDefinitionAttributes { get; }
    }
}
