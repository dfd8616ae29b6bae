/*
 * Holds a reinit group selection that can change after construction and reports changes through
 * ObservableBase. The constructor sets the field directly, so WasManipulated starts false.
 */
using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ReInitGroupDefinition;

namespace Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;

public sealed class GlobalSelectedReInitGroupDefinitionAttribute : ObservableBase, IPropertyDefinitionAttribute
{
    private IReInitGroupDefinition _selectedReInitGroupDefinition;

    public GlobalSelectedReInitGroupDefinitionAttribute(IReInitGroupDefinition selectedReInitGroupDefinition)
    {
        _selectedReInitGroupDefinition = selectedReInitGroupDefinition;
    }

    public IReInitGroupDefinition SelectedReInitGroupDefinition
    {
        get => _selectedReInitGroupDefinition;
        set
        {
            // Assigning an equal group returns early, leaving the flag and notifications
            // untouched. This is the static object.Equals, so two nulls also count as equal.
            if (Equals(_selectedReInitGroupDefinition, value))
            {
                return;
            }

            _selectedReInitGroupDefinition = value;
            // The flag is set before notifying, so handlers already see true. Nothing resets it.
            WasManipulated = true;
            OnPropertyChanged();
        }
    }

    public bool WasManipulated { get; private set; }
}
