/*
 * Wizard popup wrapper that marks keyboard focus gain and loss and mouse button down and up as
 * handled at this control, without running the base handlers, so these routed events do not travel
 * on to its ancestors.
 */
using System.Windows.Input;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.TraceConfigurationProfiles.Wizards
{
    public class FocusBlockingWizardPopupWrapperControl : WizardPopupWrapperControl
    {
        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            e.Handled = true;
        }

        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            e.Handled = true;
        }

        protected override void OnMouseUp(MouseButtonEventArgs e)
        {
            e.Handled = true;
        }
    }
}
