/*
 * One selectable graph type with its icon, where only IsSelected raises a change notification, on
 * every set even when the value does not change.
 */
using Zallevia.Commissioning.Modules.Trace.Interfaces.Enumerations;
using SciChart.Examples.ExternalDependencies.Common;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels
{
    public class TraceGraphSelectionViewModel : BaseViewModel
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
