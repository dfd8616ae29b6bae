/*
 * Defines a data overlay page view model with one bindable parameter wrapper, tagged by the
 * RepresentsParameter attribute with the key "TEST" and the External essential type; assigning it
 * raises a change notification so bound views refresh.
 */
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes.Enumerations;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.OverlayPages.Base;

namespace Zallevia.Plugin.IOLink.UI.OverlayPages.ViewModels
{
    /// <summary>
    /// Test view model for a data overlay page
    /// </summary>
    public class TestDataOverlayPageViewModel : DataOverlayPageViewModelBase
    {
        private ParameterWrapper _parameterWrapper;

        /// <summary>
        /// Parameter wrapper
        /// </summary>
        [RepresentsParameter(
            "TEST",
            EssentialType.External)]
        public ParameterWrapper ParameterWrapper
        {
            get => _parameterWrapper;
            set
            {
                // No equality check precedes this, so assigning the same wrapper again still
                // raises the notification.
                _parameterWrapper = value;
                OnPropertyChanged(nameof(ParameterWrapper));
            }
        }
    }
}
