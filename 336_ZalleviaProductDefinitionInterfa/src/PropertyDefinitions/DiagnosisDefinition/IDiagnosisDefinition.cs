using System.Collections.Generic;
using System.ComponentModel;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition
{
    /// <summary>
    ///     An IDiagnosisDefinition describes a diagnosis of a device.
    ///     A diagnosis can be an error, warning or notification.
    ///     It consists of an unique address, several names, descriptions and extended element informations.
    /// </summary>
    // INotifyPropertyChanged: the product definition viewer (343) follows changes of its rows' definitions; every
    // implementation (333, 339) is an ObservableBase.
    public interface IDiagnosisDefinition : IPropertyDefinition, ISearchable, INotifyPropertyChanged
    {
        /// <summary>
        ///     Gets the <see cref="IDiagnosisAddress" /> of this diagnosis definition.
        /// </summary>
        IDiagnosisAddress Address { get; }

        /// <summary>
        ///     Gets the name of the diagnosis definition.
        /// </summary>
        LocalizedString Name { get; }

        /// <summary>
        ///     Gets the description of the diagnosis definition.
        /// </summary>
        LocalizedString Description { get; }

        /// <summary>
        ///     Gets the <see cref="IComponentAddress" /> of this diagnosis definition.
        /// </summary>
        IComponentAddress ComponentAddress { get; }

        /// <summary>
        /// Gets a list of additional property definition attributes of a diagnosis definition.
        /// </summary>
        IEnumerable<IPropertyDefinitionAttribute> AdditionalPropertyDefinitionAttributes { get; }
    }
}
