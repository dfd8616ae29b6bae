/*
 * Pairs one unit value, fixed at construction, with a selected flag, and raises change
 * notifications for both so checkbox bindings and listeners stay current.
 */
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;

namespace Zallevia.ProductDefinition.UI.WPF.Controls.ParameterDefinitionListControl.ViewModels
{
    public sealed class ParameterDefinitionUnitSelectionWrapper : ViewModelBase
    {
        #region Members

        private bool _selected;

        private object _unit;

        #endregion

        #region Constructor
        public ParameterDefinitionUnitSelectionWrapper(object unit, bool selected)
        {
            Unit = unit;
            Selected = selected;
        }
        #endregion

        #region Properties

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
                // An unchanged value raises no event, so mass updates call no handlers for units
                // already in the requested state.
                if (_selected == value)
                {
                    return;
                }

                _selected = value;
                OnPropertyChanged(nameof(Selected));
            }
        }
        #endregion
    }
}
