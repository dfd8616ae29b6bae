/*
 * Shows messages, file and folder pickers, and password prompts through an IDialogService, and
 * turns each dialog result back into a MessageOption. Message and file dialogs pause the base
 * class's progress display before opening and resume it in a finally block. The folder and
 * password prompts are not wrapped this way. Severity picks the icon through GetDialogIcon. A
 * message dialog's answer is found by matching the returned button Id against the caller's
 * options. The other dialogs map their DialogResult through GetMessageOption. The overloads that
 * take Func arguments evaluate them once and forward to the string overloads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;
using Zallevia.CustomWindow.ExtendedPasswordViewModels;
using Zallevia.DialogService;
using Zallevia.ToolSuite.SDK.Workflows;

namespace Zallevia.ToolSuite.Workflows
{
    public class MessageUiHandler : MessageHandlerBase, IMessageHandler
    {
        private readonly IDialogService _dialogService;

        /// <summary>
        /// The workflow is handed straight to MessageHandlerBase and defaults to null.
        /// </summary>
        public MessageUiHandler(IDialogService dialogService, Workflow workflow = null) : base(workflow)
        {
            _dialogService = dialogService;
        }

        public Task ShowMessageAsync(string message, string caption, SeverityLevel severity)
        {
            // Shows the message with the MessageOptions.Ok set and discards the chosen option, so
            // the caller only waits for the dialog to close.
            return ShowMessageAsync(message, caption, severity, MessageOptions.Ok);
        }

        public async Task<MessageOption> ShowMessageAsync(string message, string caption, SeverityLevel severity,
            IEnumerable<MessageOption> messageOptions, MessageOption defaultResult = null)
        {
            // The options are read twice, once to build buttons and once to match the result, so a
            // non-list sequence is materialized once and an existing list is reused as is.
            var options = messageOptions as IList<MessageOption> ?? messageOptions.ToList();
            // Progress is suspended for as long as the dialog is open, and the finally block
            // resumes it even if showing the dialog throws.
            await SuspendProgressAsync();
            try
            {
                var dialogResult = await _dialogService.ShowMessageDialogAsync(message, caption, GetDialogIcon(severity),
                    GetDialogButtons(options));
                // The dialog returns the Id of the pressed button, which GetDialogButtons copied
                // from each option. For example, with options Yes and No, pressing the No button
                // returns No's Id and so the No option. An Id that matches no option gives null.
                return options.FirstOrDefault(o => o.Id == dialogResult);
            }
            finally
            {
                await ResumeProgressAsync();
            }
        }

        public Task ShowMessageAsync(Func<string> getMessage, Func<string> getCaption, SeverityLevel severity)
        {
            // Each delegate is invoked exactly once, before any dialog appears, and a null
            // delegate yields a null message or caption.
            return ShowMessageAsync(getMessage?.Invoke(), getCaption?.Invoke(), severity);
        }

        public Task<MessageOption> ShowMessageAsync(Func<string> getMessage, Func<string> getCaption,
            SeverityLevel severity, IEnumerable<MessageOption> messageOptions, MessageOption defaultResult = null)
        {
            return ShowMessageAsync(getMessage?.Invoke(), getCaption?.Invoke(), severity, messageOptions,
                defaultResult);
        }

        private static FileDialogViewModel BuildFileDialog(string caption, FileFilter fileFilter,
            string defaultExtension, string fileName)
        {
            // FilterIndex shifts the filter's zero-based SelectedItemIndex to the dialog's
            // one-based index, so index 2 becomes 3. With no filter, Filter is empty and
            // FilterIndex is 1.
            var dialog = new FileDialogViewModel
            {
                Title = caption,
                Filter = fileFilter?.ToString() ?? string.Empty,
                FilterIndex = ((fileFilter?.SelectedItemIndex) ?? 0) + 1, // 1-based
                DefaultExt = defaultExtension,
                AddExtension = true
            };
            // A null, empty or whitespace name is not assigned, so the view model's own default
            // file name stays.
            if (!string.IsNullOrWhiteSpace(fileName))
            {
                dialog.FileName = fileName;
            }
            return dialog;
        }

        public async Task<(string fileName, MessageOption option)> SelectFileToOpenAsync(string caption,
            FileFilter fileFilter,
            string defaultExtension, string fileName = null, MessageOption defaultResult = null)
        {
            var dialog = BuildFileDialog(caption, fileFilter, defaultExtension, fileName);
            await SuspendProgressAsync();
            try
            {
                var result = await _dialogService.ShowOpenFileDialogAsync(dialog);
                // FileName is read from the view model after the dialog closes, so it holds
                // whatever the dialog wrote into it.
                return (dialog.FileName, GetMessageOption(result));
            }
            finally
            {
                await ResumeProgressAsync();
            }
        }

        public async Task<(string fileName, MessageOption option)> SelectFileToSaveAsync(string caption,
            FileFilter fileFilter,
            string defaultExtension, string fileName = null, MessageOption defaultResult = null)
        {
            var dialog = BuildFileDialog(caption, fileFilter, defaultExtension, fileName);
            // A file chosen for saving may not exist yet, so the existence check is turned off for
            // the save dialog only.
            dialog.CheckFileExists = false;
            await SuspendProgressAsync();
            try
            {
                var result = await _dialogService.ShowSaveFileDialogAsync(dialog);
                return (dialog.FileName, GetMessageOption(result));
            }
            finally
            {
                await ResumeProgressAsync();
            }
        }

        public async Task<(string selectedPath, MessageOption option)> SelectFolderAsync(string caption,
            string initialDirectory = null,
            MessageOption defaultResult = null)
        {
            var dialog = new FolderBrowserDialogViewModel
            {
                Title = caption,
                InitialDirectory = initialDirectory
            };
            // No progress suspension surrounds this dialog, unlike the message and file dialogs.
            var result = await _dialogService.ShowFolderBrowserDialogAsync(dialog);

            return (dialog.SelectedPath, GetMessageOption(result));
        }

        public async Task<(string password, MessageOption option)> RequestPasswordAsync(string message, string caption,
            SeverityLevel severity,
            IEnumerable<MessageOption> messageOptions, MessageOption defaultResult = null)
        {
            // The password dialog receives only the message, caption and severity icon. Its result
            // is mapped through GetMessageOption, and the entered password is returned first in
            // the tuple.
            var (dialogResult, pwd) =
                await _dialogService.ShowPasswordDialogAsync(message, caption, GetDialogIcon(severity));
            return (pwd, GetMessageOption(dialogResult));
        }

        public async Task<(string username, string password, MessageOption option)> RequestUsernameAndPasswordAsync(
            string message,
            string caption, SeverityLevel severity, IEnumerable<MessageOption> messageOptions,
            MessageOption defaultResult = null)
        {
            // The dialog has fixed Login and Cancel buttons. Pressing Login comes back as
            // MessageOption.Ok through GetMessageOption.
            var viewModel = new ExtendedPasswordViewModel(message, caption, null, null, DialogButtons.LoginCancel,
                GetDialogIcon(severity), false, null);
            var (dialogResult, username, password) = await _dialogService.ShowExtendedPasswordDialogAsync(viewModel);
            return (username, password, GetMessageOption(dialogResult));
        }

        public async Task<(string username, string password, MessageOption option)> RequestUsernameAndPasswordAsync(
            string message, string caption,
            string deviceType,
            SeverityLevel severity, IEnumerable<MessageOption> messageOptions,
            MessageOption defaultResult = null)
        {
            ExtendedPasswordViewModel viewModel;

            viewModel = new ExtendedPasswordViewModel(message, caption,
                null, null, DialogButtons.LoginCancel,
                GetDialogIcon(severity), false, null);

            var (dialogResult, username, password) = await _dialogService.ShowExtendedPasswordDialogAsync(viewModel);
            return (username, password, GetMessageOption(dialogResult));
        }


        /// <summary>
        /// Each option becomes one button, in the given order. The button carries the option's
        /// label, its Id as the returned value, and its default and cancel flags.
        /// </summary>
        private static DialogButton[] GetDialogButtons(IEnumerable<MessageOption> messageOptions)
        {
            return messageOptions.Select(option =>
                new DialogButton(option.Label, option.Id, option.IsDefault, option.IsCancel)).ToArray();
        }

        /// <summary>
        /// The dialog icon of a severity, as the device services tool's message handler gives it.
        /// </summary>
        internal static DialogIcon GetDialogIcon(SeverityLevel severity)
        {
            // Error and Critical share the error icon. Every severity without its own case,
            // including any added later to the enum, falls back to Information.
            switch (severity)
            {
                case SeverityLevel.Question:
                    return DialogIcon.Question;
                case SeverityLevel.Warning:
                    return DialogIcon.Warning;
                case SeverityLevel.Error:
                case SeverityLevel.Critical:
                    return DialogIcon.Error;
                default:
                    return DialogIcon.Information;
            }
        }

        private static MessageOption GetMessageOption(DialogResult dialogResult)
        {
            // Ok and Login both become MessageOption.Ok, so confirming a login prompt reads like
            // an Ok. Any result not listed here yields null.
            switch (dialogResult)
            {
                case DialogResult.Ok:
                case DialogResult.Login:
                    return MessageOption.Ok;
                case DialogResult.Cancel:
                    return MessageOption.Cancel;
                case DialogResult.Yes:
                    return MessageOption.Yes;
                case DialogResult.No:
                    return MessageOption.No;
                default:
                    return null;
            }
        }
    }
}
