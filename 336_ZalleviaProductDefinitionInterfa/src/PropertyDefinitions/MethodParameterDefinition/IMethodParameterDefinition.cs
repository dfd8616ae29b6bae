using System.Collections.Generic;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;

namespace Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition
{
    /// <summary>
    ///     An IMethodParameterDefinition describes the details of an argument or return value of a method.
    /// </summary>
    public interface IMethodParameterDefinition : IPropertyDefinition
    {
        /// <summary>
        ///     Gets the <see cref="IMethodParameterAddress" /> of this method definition.
        /// </summary>
        IMethodParameterAddress Address { get; }

        /// <summary>
        ///     Gets the name of the method parameter definition.
        /// </summary>
        LocalizedString Name { get; }

        /// <summary>
        ///     Gets the description of the method parameter definition.
        /// </summary>
        LocalizedString Description { get; }

        /// <summary>
        ///     Gets the <see cref="IDataTypeDefinition" /> of this method definition.
        /// </summary>
        IDataTypeDefinition DataTypeDefinition { get; }

        /// <summary>
        /// Gets a list of additional property definition attributes of a method parameter <see cref="PropertyDefinitions.MethodDefinition.IMethodDefinition.Arguments"/> or <see cref="PropertyDefinitions.MethodDefinition.IMethodDefinition.ReturnValues"/>.
        /// </summary>
        IEnumerable<IPropertyDefinitionAttribute> AdditionalPropertyDefinitionAttributes { get; }
    }
}
