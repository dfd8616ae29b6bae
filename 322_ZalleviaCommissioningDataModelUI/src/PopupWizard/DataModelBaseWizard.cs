/*
 * Before the wizard applies on close, finds the data context of the element that has keyboard
 * focus and, if it is a parameter viewer item, runs that item's lost-focus update command.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Input;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;
namespace Zallevia.Commissioning.DataModel.UI.WPF.PopupWizard
{
    /// <summary>
    /// Base wizard for editing parameter values.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public abstract class DataModelBaseWizard : BaseWizard
    {
        protected override void PreApplyOnCloseWizard()
        {
            IParameterViewerTemplateUser parameterWrapper = null;
            // Invoke runs synchronously on the UI dispatcher, so parameterWrapper is already set
            // when the next statement reads it.
            ApplicationDispatcher.Current.Invoke(() =>
            {
                parameterWrapper = (Keyboard.FocusedElement as FrameworkElement)?.DataContext as IParameterViewerTemplateUser;
            });
            ((IValueTemplateUser)parameterWrapper)?.LostFocusUpdateCommand?.Execute(null);
        }
    }
}
