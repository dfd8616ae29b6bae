namespace Zallevia.Commissioning.DataModel.EngpXml.Interfaces.Parameters
{
    using System.ComponentModel;
    using Commissioning.Common.Interfaces.Types;
    using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
    using ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationParameterDefinition.AdditionalDefinitions;

    /// <summary>
    /// Defines the interface for an available parameter address selector object.
    /// </summary>
    /// <seealso cref="System.ComponentModel.INotifyPropertyChanged" />
    public interface IParameterAddressSelector : INotifyPropertyChanged
    {
        /// <summary>
        /// Gets the definition from the product description that this selector is built from. It
        /// fixes which parameter addresses the selector offers.
        /// </summary>
        IParameterAddressSelectorDefinition ParameterAddressSelectorDefinition { get; }

        /// <summary>
        /// Gets or sets the parameter currently chosen through this selector. As the interface
        /// extends INotifyPropertyChanged, listeners can be notified when the selection changes.
        /// </summary>
        IParameter SelectedParameter { get; set; }

        /// <summary>
        /// Gets the name of this object.
        /// </summary>
        LocalizedString Name { get; }

        /// <summary>
        /// Gets the description of this object.
        /// </summary>
        LocalizedString Description { get; }
    }
}
