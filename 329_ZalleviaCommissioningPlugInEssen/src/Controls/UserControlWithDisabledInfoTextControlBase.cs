using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Zallevia.Commissioning.Common.UI.WPF.Controls;
using Zallevia.Commissioning.Common.UI.WPF.Controls.DisabledInfoTextControl;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Interfaces;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Controls
{
    /// <inheritdoc cref="BaseControl" />
    /// <summary>
    /// This usercontrol base class is invoking the SetDisableInfoTextControls method on every Loaded event.
    /// It's also very useful to build an indication for a restricted functionality inside your UserControl.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class UserControlWithDisabledInfoTextControlBase : BaseControl, IPageView
    {
        /// <summary>
        /// The information about the inactivity of the page for the elements within it.
        /// </summary>
        protected List<DisabledInfoTextControl> DisabledInfoTextControls { get; } = new List<DisabledInfoTextControl>();
        
        /// <summary>
        /// Sets all DisabledInformationControls or removes them
        /// </summary>
        protected void SetDisableInfoTextControls()
        {
            // The list is created in the initializer and has no setter, so this guard only matters
            // if a derived type shadows the property.
            if (DisabledInfoTextControls == null)
            {
                return;
            }

            foreach (DisabledInfoTextControl disabledInforTextControl in DisabledInfoTextControls)
            {
                // The overlays are never focus or tab targets, so keyboard navigation skips them.
                disabledInforTextControl.Focusable = false;
                disabledInforTextControl.IsTabStop = false;

                // An available view model clears the texts and enables content; a DataContext that
                // is not an IPageViewModel falls through and disables the content without setting
                // any texts.
                if (DataContext is IPageViewModel viewModel && viewModel.IsAvailable)
                {
                    disabledInforTextControl.IsContentEnabled = true;
                    disabledInforTextControl.InfoHeaderText = null;
                    disabledInforTextControl.InfoText = null;
                    continue;
                }

                disabledInforTextControl.IsContentEnabled = false;

                // Title and message come from the view model, so they must already be current when
                // this runs.
                if (DataContext is IPageViewModel viewModelDisabled)
                {
                    disabledInforTextControl.InfoHeaderText = viewModelDisabled.IsAvailableTitle;
                    disabledInforTextControl.InfoText = viewModelDisabled.IsAvailableMessage;
                }
            }
        }

        /// <inheritdoc />
        /// <summary>
        /// Constructor
        /// </summary>
        protected UserControlWithDisabledInfoTextControlBase()
        {
            Loaded += (sender, args) => SetDisableInfoTextControls();
        }
    }
}
