/*
 * Holds one selected data type definition as an observable attribute. The constructor sets the
 * first value without marking it as a change; the setter flags and announces each later change.
 */
using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;

namespace Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes
{
    public sealed class GlobalSelectedDataTypeDefinitionAttribute : ObservableBase, IPropertyDefinitionAttribute
    {
        private IDataTypeDefinition _selectedDataTypeDefinition;

        public GlobalSelectedDataTypeDefinitionAttribute(IDataTypeDefinition selectedDataTypeDefinition)
        {
            _selectedDataTypeDefinition = selectedDataTypeDefinition;
        }

        public IDataTypeDefinition SelectedDataTypeDefinition
        {
            get => _selectedDataTypeDefinition;
            set
            {
                // An equal value returns early, so it sets no flag and raises no notification.
                if (Equals(_selectedDataTypeDefinition, value)) return;
                _selectedDataTypeDefinition = value;
                WasManipulated = true;
                OnPropertyChanged(nameof(SelectedDataTypeDefinition));
            }
        }

        /// <summary>
        /// Once set, the flag stays true, even if the first value is assigned back.
        /// </summary>
        public bool WasManipulated { get; private set; }
    }
}
