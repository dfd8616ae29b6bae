/*
 * Keeps a toggle button function view model and an IToggleButtonContentEntry in step both ways.
 * IsChecked and IsEnabled are copied from the entry at construction. Local changes to them are
 * written back to the entry, and any change on the entry is pulled into the view model. Dispose
 * removes both event subscriptions before the base disposal.
 */
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using Zallevia.Documents.Contract.ToolService;

namespace Zallevia.ToolSuite.Tool.ToolViews
{
    public class SuiteToggleButtonFunctionViewModel : ToggleButtonFunctionViewModel
    {
        private readonly IToggleButtonContentEntry _toggleButtonContentEntry;

        public SuiteToggleButtonFunctionViewModel(IFunctionHost functionHost, string title, IFunctionViewModel previousFunctionViewModel, string automationId, IToggleButtonContentEntry toggleButtonContentEntry) : base(functionHost, title, previousFunctionViewModel, automationId)
        {
            _toggleButtonContentEntry = toggleButtonContentEntry;
            _toggleButtonContentEntry.PropertyChanged += ToggleButtonContentEntryOnPropertyChanged;
            // These initial copies happen before the own PropertyChanged handler is attached at
            // the end of the constructor, so they are not written back to the entry.
            IsChecked = _toggleButtonContentEntry.IsChecked;
            IsEnabled = _toggleButtonContentEntry.IsEnabled;
            PropertyChanged += SuiteToggleButtonFunctionViewModel_PropertyChanged;
        }

        private void SuiteToggleButtonFunctionViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IsChecked))
            {
                _toggleButtonContentEntry.IsChecked = IsChecked;
            }
            else if (e.PropertyName == nameof(IsEnabled))
            {
                _toggleButtonContentEntry.IsEnabled = IsEnabled;
            }
        }

        private void ToggleButtonContentEntryOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Any property change on the entry, whatever its name, re-reads both values.
            ChangeChecked(_toggleButtonContentEntry.IsChecked);
            IsEnabled = _toggleButtonContentEntry.IsEnabled;
        }

        protected override void Dispose(bool disposing)
        {
            if (_toggleButtonContentEntry != null)
            {
                _toggleButtonContentEntry.PropertyChanged -= ToggleButtonContentEntryOnPropertyChanged;
            }
            PropertyChanged -= SuiteToggleButtonFunctionViewModel_PropertyChanged;
            base.Dispose(disposing);
        }
    }
}
