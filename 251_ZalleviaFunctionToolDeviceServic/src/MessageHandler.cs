using Zallevia.FunctionTool.DeviceServices.ViewModels;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.ToolSuite.SDK.Workflows;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Zallevia.FunctionTool.DeviceServices
{
    public class MessageHandler : MessageHandlerBase, IMessageHandler
    {
        private readonly IHostDialogService5 _dialogService;

        /// <summary>
        /// Initialize a new instance of MessagehHandler
        /// </summary>
        /// <param name="dialogService">Specialized CFL dialog service instance</param>
        /// <param name="workflow">The task workflow invoking this engp generic dialog instance</param>
        public MessageHandler(IHostDialogService5 dialogService, Workflow workflow = null) : base(workflow)
        {
            _dialogService = dialogService;
        }

        /// <summary>
        /// Display a message with an "OK" button returning after the user closes the dialog.
        /// </summary>
        /// <param name="message">The message to display.</param>
        /// <param name="caption">The caption of the dialog (optional).</param>
        /// <param name="severity">The severity level to determine which icon to display (optional).</param>
        /// <returns>A task which can be awaited until a result is returned</returns>
        public async Task ShowMessageAsync(string message, string caption, SeverityLevel severity)
        {
            // Only the OK button is shown, and the result is discarded, so this overload returns
            // once the dialog closes, whichever way.
            DialogButton[] buttons = GetDialogButtons(MessageOptions.Ok);
            await _dialogService.ShowMessageDialogAsync(message, caption, GetDialogIcon(severity), buttons);
        }

        /// <summary>
        /// Display a message with any combination of buttons to selected from <see cref="MessageOptions"/> 
        /// returning after the user closes the dialog.
        /// </summary>
        /// <param name="message">The message to display.</param>
        /// <param name="caption">The caption of the dialog (optional).</param>
        /// <param name="severity">The severity level to determine which icon to display (optional).</param>
        /// <param name="messageOptions">The set of options to dislay as buttons</param>
        /// <param name="defaultResult">The default result; not used by this handler</param>
        /// <returns>A task which can be awaited until a result is returned.</returns>
        public async Task<MessageOption> ShowMessageAsync(string message, string caption, SeverityLevel severity, 
            IEnumerable<MessageOption> messageOptions, MessageOption defaultResult = null)
        {
            // Materialised once because the options are enumerated twice, once to build buttons
            // and once to match the result; a lazy sequence would otherwise run twice. A null
            // sequence throws here, before progress is suspended.
            var options = messageOptions as IList<MessageOption> ?? messageOptions.ToList();

            // Progress display is paused so it does not keep running while the user is choosing an
            // answer.
            await SuspendProgressAsync();

            // The finally block resumes progress even when the dialog call throws, so a failed
            // dialog never leaves progress suspended.
            try
            {
                var dialogResult = await _dialogService.ShowMessageDialogAsync(message, caption, GetDialogIcon(severity), GetDialogButtons(options));
                // The dialog returns the Id of the pressed button; it is mapped back to the
                // matching option. If no option carries that Id, the result is null. If several
                // options share an Id, the first one wins.
                return options.FirstOrDefault(o => o.Id == dialogResult);
            }
            finally
            {
                await ResumeProgressAsync();
            }
        }

        public Task ShowMessageAsync(Func<string> getMessage, Func<string> getCaption, SeverityLevel severity )
        {
            // A null delegate yields a null message or caption rather than throwing. Each delegate
            // is invoked once, at call time.
            return ShowMessageAsync(getMessage?.Invoke(), getCaption?.Invoke(), severity);
        }

        public Task<MessageOption> ShowMessageAsync(Func<string> getMessage, Func<string> getCaption, SeverityLevel severity, 
            IEnumerable<MessageOption> messageOptions, MessageOption defaultResult = null)
        {
            return ShowMessageAsync(getMessage?.Invoke(), getCaption?.Invoke(), severity, messageOptions, defaultResult);
        }

        public async Task<(string, MessageOption)> SelectFileToOpenAsync(string caption, FileFilter fileFilter, string defaultExtension, string fileName = null, MessageOption defaultResult = null)
        {
            // File and folder selection are not supported by this handler. Because the method is
            // async, the exception surfaces when the returned task is awaited, not at the call.
            throw new NotSupportedException();
        }

        public async Task<(string, MessageOption)> SelectFileToSaveAsync(string caption, FileFilter fileFilter, string defaultExtension, string fileName = null, MessageOption defaultResult = null)
        {
            throw new NotSupportedException();
        }

        public async Task<(string, MessageOption)> SelectFolderAsync(string caption, string initialDirectory = null, MessageOption defaultResult = null)
        {
            throw new NotSupportedException();
        }

        public async Task<(string, MessageOption)> RequestPasswordAsync(
            string message, string caption, SeverityLevel severity,
            IEnumerable<MessageOption> messageOptions, MessageOption defaultResult = null)
        {
            // The requested message options are not passed on. The password dialog's own result is
            // translated instead, so buttons other than the ones mapped below come back as null.
            var (dialogResult, password) = await _dialogService.ShowPasswordDialogAsync(message, caption, GetDialogIcon(severity));
            return (password, GetMessageOption(dialogResult));
        }

        public async Task<(string, string, MessageOption)> RequestUsernameAndPasswordAsync(
            string message, string caption, SeverityLevel severity,
            IEnumerable<MessageOption> messageOptions, MessageOption defaultResult = null)
        {
            // The message options and default result are ignored here. The dialog supplies its own
            // buttons.
            var viewModel = new SuiteExtendedPasswordDialogViewModel(message, caption, string.Empty, string.Empty, GetDialogIcon(severity), null);
            var (dialogResult, username, password) = await _dialogService.ShowExtendedPasswordDialogAsync(viewModel);
            return (username, password, GetMessageOption(dialogResult));
        }

        public async Task<(string, string, MessageOption)> RequestUsernameAndPasswordAsync(
            string message, string caption, string deviceType,
            SeverityLevel severity, IEnumerable<MessageOption> messageOptions, MessageOption defaultResult = null)
        {
            // The device type is handed to the view model, which shows its product picture;
            // otherwise this matches the overload above.
            SuiteExtendedPasswordDialogViewModel viewModel = new SuiteExtendedPasswordDialogViewModel(message, caption
                , string.Empty, string.Empty, GetDialogIcon(severity), deviceType);
            var (dialogResult, username, password) = await _dialogService.ShowExtendedPasswordDialogAsync(viewModel);
            return (username, password, GetMessageOption(dialogResult));
        }

        /// <summary>
        /// Convert a set of <see cref="MessageOption">options</see> to dialog buttons
        /// </summary>
        /// <param name="messageOptions">The message options to display</param>
        /// <returns>The <see cref="DialogButton"/> equivalents</returns>
        private static DialogButton[] GetDialogButtons(IEnumerable<MessageOption> messageOptions)
        {
            // Each option becomes one button, in the same order, keeping its label, Id, default
            // flag and cancel flag.
            return messageOptions.Select(option => new DialogButton(option.Label, option.Id, option.IsDefault, option.IsCancel)).ToArray() ;
        }

        /// <summary>
        /// The dialog icon for a severity: errors and critical ones show the error icon, successes the information icon.
        /// </summary>
        private static DialogIcon GetDialogIcon(SeverityLevel severity)
        {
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

        /// <summary>
        /// Convert a <see cref="DialogResult"/> to a <see cref="MessageOption"/> 
        /// </summary>
        /// <param name="dialogResult">The dialog result representing the selection</param>
        /// <returns>A <see cref="MessageOption"/> equivalent</returns>
        private static MessageOption GetMessageOption(DialogResult dialogResult)
        {
            // Both Ok and Login map to MessageOption.Ok. Any result without a case below, such as
            // None, maps to null, and callers must handle that.
            switch (dialogResult)
            {
                default:
                    return null;

                case DialogResult.Ok:
                case DialogResult.Login:
                    return MessageOption.Ok;

                case DialogResult.Cancel:
                    return MessageOption.Cancel;

                case DialogResult.Yes:
                    return MessageOption.Yes;

                case DialogResult.No:
                    return MessageOption.No;
            }
        }
    }
}
