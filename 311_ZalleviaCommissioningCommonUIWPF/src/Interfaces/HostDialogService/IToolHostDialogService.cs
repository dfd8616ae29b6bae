using System;
using System.Threading.Tasks;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.Contract.Dialog;

namespace Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService
{
    // MultiPageAssistantControlViewModel closes the overlay page it is shown in through the dialog service the hosting
    // tool hands in; the views ask it for message, file, progress and custom dialogs; HostDialogServiceCompositor (the
    // plug-in essentials) implements it and passes them to the suite host.

    public interface IToolHostDialogService
    {
        Task HideOverlayPageAsync();

        /// <summary>Shows a plug-in view as the overlay page (the plug-in essentials' overlay page manager).</summary>
        Task ShowOverlayPageAsync(ViewReference view);

        Task<int> ShowMessageDialogAsync(string text, string caption, DialogIcon icon = DialogIcon.None, params DialogButton[] buttons);

        Task<int> ShowMessageDialogAsync(string text, string caption, DialogIcon icon, Guid dialogId, params DialogButton[] buttons);

        /// <summary>A remembered dialog whose answer is not remembered when one of the non-rememberable buttons is pressed.</summary>
        Task<int> ShowMessageDialogAsync(string message, string caption, DialogIcon icon, Guid dialogId, DialogButton[] buttons, params DialogButton[] nonRememberableButtons);

        Task<DialogResult> ShowOpenFileDialogAsync(IFileDialog openFileDialog);

        Task<DialogResult> ShowSaveFileDialogAsync(IFileDialog saveFileDialog);

        Task ShowProgressDialogAsync(IProgressDialog progressDialog);

        Task ShowCustomDialogAsync(ICustomDialog customDialog);
    }

    public interface INeedHostDialogService
    {
        Func<IToolHostDialogService> HostDialogService { get; set; }
    }
}
