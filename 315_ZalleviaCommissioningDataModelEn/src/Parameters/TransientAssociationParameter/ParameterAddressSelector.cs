/*
 * Holds one user choice of parameter for an address selector definition. The definition supplies
 * Name and Description, and each falls back to a new LocalizedString when the definition is null.
 * SelectedParameter stores the choice and raises a change notification through ObservableBase, so
 * bound views refresh.
 */
namespace Zallevia.Commissioning.DataModel.EngpXml.Parameters.TransientAssociationParameter
{
    using Zallevia.Commissioning.Common;
    using Zallevia.Commissioning.Common.Interfaces.Types;
    using Zallevia.Commissioning.DataModel.EngpXml.Interfaces.Parameters;
    using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
    using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationParameterDefinition;
    using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationParameterDefinition.AdditionalDefinitions;

    /// <summary>
    /// Handles selecting associated parameters.
    /// </summary>
    public class ParameterAddressSelector : ObservableBase, IParameterAddressSelector
    {
        private IParameter _selectedParameter;

        /// <summary>
        /// Initializes a new <see cref="ParameterAddressSelector"/> instance
        /// </summary>
        /// <param name="parameterAddressSelectorDefinition">associated parameter definition.</param>
        public ParameterAddressSelector(IParameterAddressSelectorDefinition parameterAddressSelectorDefinition)
        {
            // The definition is stored as given with no null check, so a null definition still
            // yields a working instance.
            ParameterAddressSelectorDefinition = parameterAddressSelectorDefinition;
        }

        /// <summary>
        /// Gets the associated parameter definition.
        /// </summary>
        public IParameterAddressSelectorDefinition ParameterAddressSelectorDefinition { get; }
       
        /// <inheritdoc/>
        public IParameter SelectedParameter
        {
            get => _selectedParameter;
            set
            {
                _selectedParameter = value;
                // The notification is raised on every assignment, even when the same parameter is
                // assigned again, because no equality check comes before it.
                OnPropertyChanged(nameof(SelectedParameter));
            }
        }

        /// <inheritdoc/>
        public LocalizedString Name => ParameterAddressSelectorDefinition?.Name ?? new LocalizedString();

        /// <inheritdoc/>
        public LocalizedString Description => ParameterAddressSelectorDefinition?.Description ?? new LocalizedString();
    }
}
