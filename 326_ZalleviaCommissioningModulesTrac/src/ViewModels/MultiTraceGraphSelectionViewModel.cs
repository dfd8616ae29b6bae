/*
 * Holds one graph type option with an icon and a selection flag. Only IsSelected raises
 * property-changed notifications, so later changes to GraphType or GraphIcon do not reach bound
 * views.
 */
using Zallevia.Commissioning.Modules.Trace.Interfaces.Enumerations;
using SciChart.Examples.ExternalDependencies.Common;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels
{
    public class MultiTraceGraphSelectionViewModel : BaseViewModel
    {
        private bool _isSelected;
        public GraphType GraphType { get; set; }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                _isSelected = value;
                OnPropertyChanged(nameof(IsSelected));
            }
        }

        public string GraphIcon { get; set; }
    }
}
