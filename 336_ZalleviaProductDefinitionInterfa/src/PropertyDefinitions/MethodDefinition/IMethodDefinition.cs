using System.Collections.Generic;
using System.ComponentModel;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition;

namespace Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition
{
    /// <summary>
    ///     An IMethodDefinition describes a method of an IDevice.
    ///     It consists of an unique address, several names, descriptions of itself and its arguments.
    /// </summary>
    // INotifyPropertyChanged: the product definition viewer (343) follows changes of its rows' definitions; every
    // implementation (333, 339) is an ObservableBase.
    public interface IMethodDefinition : IPropertyDefinition, ISearchable, INotifyPropertyChanged
    {
        /// <summary>
        ///     Gets the <see cref="IMethodAddress" /> of this method definition.
        /// </summary>
        IMethodAddress Address { get; }

        /// <summary>
        ///     Gets the name of the method definition.
        /// </summary>
        LocalizedString Name { get; }

        /// <summary>
        ///     Gets the description of the method definition.
        /// </summary>
        LocalizedString Description { get; }

        /// <summary>
        ///     Gets the <see cref="IComponentAddress" /> of this method definition.
        /// </summary>
        IComponentAddress ComponentAddress { get; }

        /// <summary>
        ///     Gets a value that indicates whether the device supports a block transfer to execute the method.
        /// </summary>
        bool SupportsBlockTransfer { get; }

        /// <summary>
        ///     Gets the arguments of the method.
        ///     These are described by an instance of an IMethodParameterDefinition.
        /// </summary>
        IEnumerable<IMethodParameterDefinition> Arguments { get; }

        /// <summary>
        ///     Gets the return values of the method.
        ///     These are described by an instance of an IMethodParameterDefinition.
        /// </summary>
        IEnumerable<IMethodParameterDefinition> ReturnValues { get; }

        /// <summary>
        /// Gets a list of additional property definition attributes of a method definition.
        /// </summary>
        IEnumerable<IPropertyDefinitionAttribute> AdditionalPropertyDefinitionAttributes { get; }
    }
}
