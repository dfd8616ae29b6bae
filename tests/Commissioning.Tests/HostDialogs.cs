using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.SuiteUI.Contract.Dialog;

namespace Commissioning.Tests
{
    /// <summary>
    /// The tool host's dialogs as the tests answer them: file dialogs choose the given file, message dialogs are noted
    /// and answered with the given button.
    /// </summary>
    internal sealed class HostDialogs : IToolHostDialogService
    {
        public string FileName { get; set; }

        public DialogResult FileDialogResult { get; set; } = DialogResult.Ok;

        public int MessageAnswer { get; set; } = (int)DialogResult.Ok;

        public List<string> Messages { get; } = new List<string>();

        public Task HideOverlayPageAsync() => Task.CompletedTask;

        public Task ShowOverlayPageAsync(Zallevia.SuiteUI.Contract.ViewReference view) => Task.CompletedTask;

        public Task<int> ShowMessageDialogAsync(string text, string caption, DialogIcon icon = DialogIcon.None, params DialogButton[] buttons)
        {
            Messages.Add(text);
            return Task.FromResult(MessageAnswer);
        }

        public Task<int> ShowMessageDialogAsync(string text, string caption, DialogIcon icon, Guid dialogId, params DialogButton[] buttons) =>
            ShowMessageDialogAsync(text, caption, icon, buttons);

        public Task<int> ShowMessageDialogAsync(string message, string caption, DialogIcon icon, Guid dialogId, DialogButton[] buttons,
            params DialogButton[] nonRememberableButtons) => ShowMessageDialogAsync(message, caption, icon, buttons);

        public Task<DialogResult> ShowOpenFileDialogAsync(IFileDialog openFileDialog) => Choose(openFileDialog);

        public Task<DialogResult> ShowSaveFileDialogAsync(IFileDialog saveFileDialog) => Choose(saveFileDialog);

        public Task ShowProgressDialogAsync(IProgressDialog progressDialog) => Task.CompletedTask;

        public Task ShowCustomDialogAsync(ICustomDialog customDialog) => Task.CompletedTask;

        private Task<DialogResult> Choose(IFileDialog fileDialog)
        {
            fileDialog.FileName = FileName;
            return Task.FromResult(FileDialogResult);
        }
    }
}
