using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Zallevia.DialogService;

namespace Zallevia.CustomWindow.Dialogs
{
    // The call a wizard is opened with (dialogService.ShowWizardDialogAsync(steps)), e.g. the licence wizard of the device
    // services view. The wizard's steps are declared here (IWizardStep), below the dialog contract, so the call is an
    // extension of the contract: it shows WizardDialog in a dialog window of its own, which the wizard closes when it is
    // done or cancelled.
    public static class WizardDialogExtensions
    {
        /// <summary>
        /// Shows the wizard over the active window; the task ends when the wizard's window is closed.
        /// </summary>
        public static Task ShowWizardDialogAsync(this IDialogService dialogService, IEnumerable<IWizardStep> steps)
        {
            var closed = new TaskCompletionSource<bool>();
            Application.Current.Dispatcher.BeginInvoke(new System.Action(() =>
            {
                var window = new ZalleviaDialogWindow(false)
                {
                    Owner = Application.Current.Windows.OfType<Window>().FirstOrDefault(w => w.IsActive),
                    Content = new WizardDialog(new WizardViewModel(steps))
                };
                window.Closed += (s, e) => closed.TrySetResult(true);
                window.ShowDialog();
            }));
            return closed.Task;
        }
    }
}
