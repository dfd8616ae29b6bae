/*
 * Pairs one unit value with a selection flag for the unit filter list. Unit is set once through
 * the constructor. Selected raises PropertyChanged only when its value actually changes, which the
 * filter view model listens to in order to recompute its select-all state.
 */
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Controls.ParameterListControl.ViewModels;

public sealed class UnitSelectionWrapper : ViewModelBase
{
    private object _unit;

    private bool _selected;

    public UnitSelectionWrapper(object unit, bool selected)
    {
        Unit = unit;
        Selected = selected;
    }

    public object Unit
    {
        get => _unit;
        private set
        {
            _unit = value;
            OnPropertyChanged(nameof(Unit));
        }
    }

    public bool Selected
    {
        get => _selected;
        set
        {
            // Skipping unchanged values stops bulk selection from raising redundant change
            // notifications.
            if (_selected == value)
            {
                return;
            }

            _selected = value;
            OnPropertyChanged(nameof(Selected));
        }
    }
}
