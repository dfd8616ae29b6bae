/*
 * Turns workflow message and file-open requests into dialog-service calls. Caption and message
 * arrive as delegates and are run only when a dialog is shown; a null delegate gives null text.
 * Fixed option sets map to predefined buttons and the dialog's integer result is cast to
 * MessageResult. Custom option lists map one-to-one to buttons, and the button id is returned
 * unchanged.
 */
namespace Zallevia.ToolSuite.Workflows.Handler;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DialogService;
using SDK.Workflows;
using DialogButtons = DialogService.DialogButtons;

/// <summary>
/// User interface message handler for workflows.
/// </summary>
public class MessageUiHandler : IMessageHandler
{
    private readonly IDialogService _dialogService;

    /// <summary>
    /// Initializes a new instance of the <see cref="MessageUiHandler"/> class.
    /// </summary>
    public MessageUiHandler(IDialogService dialogService)
    {
        _dialogService = dialogService;
    }

    /// <inheritdoc/>
    public async Task<MessageResult> ShowMessageAsync(
        Func<string?> getMessage,
        Func<string?> getCaption,
        SeverityLevel severity,
        MessageOptions options,
        MessageResult defaultResult = default)
    {
        int result = await _dialogService
            .ShowMessageDialogAsync(getMessage?.Invoke(), getCaption?.Invoke(), severity, GetDialogButtons(options));

        // The integer result is cast directly, so the values returned by the predefined buttons
        // must match MessageResult members.
        return (MessageResult)result;
    }

    /// <inheritdoc/>
    public async Task<int> ShowMessageAsync(
        Func<string?> getMessage,
        Func<string?> getCaption,
        SeverityLevel severity,
        IEnumerable<MessageOption> messageOptions,
        int defaultResult = 0)
    {
        int result = await _dialogService.ShowMessageDialogAsync(
            getMessage?.Invoke(),
            getCaption?.Invoke(),
            severity,
            GetDialogButtons(messageOptions));

        return result;
    }

    /// <inheritdoc/>
    public async Task<string?> SelectFileToOpenAsync(Func<string?> getCaption,
        Func<string?> getFilterCaption,
        string defaultExtension,
        IEnumerable<string> extensions,
        string? defaultResult = null)
    {
        // Joins the extensions into a pattern list: ".xml" and ".json" give "*.xml;*.json". An
        // empty sequence leaves the list empty.
        string filterExtensions = string.Empty;
        bool firstLoop = true;
        foreach (string extension in extensions)
        {
            if (firstLoop)
            {
                firstLoop = false;
                filterExtensions += "*" + extension;
            }
            else
            {
                filterExtensions += ";*" + extension;
            }
        }

        // The filter uses the file-dialog "description|patterns" form, for example "Files
        // (*.xml;*.json)|*.xml;*.json".
        FileDialogViewModel dialog = new()
        {
            Title = getCaption?.Invoke(),
            DefaultExt = defaultExtension,
            Filter = getFilterCaption?.Invoke() + " (" + filterExtensions + ")|" + filterExtensions,
            AddExtension = true
        };

        DialogResult result = await _dialogService.ShowOpenFileDialogAsync(dialog);
        // Only an OK result returns the chosen path; cancel or any other result gives null.
        return result == DialogResult.OK ? dialog.FileName : null;
    }

    /// <summary>
    /// Any option value not listed here produces a dialog with no buttons.
    /// </summary>
    private static DialogButton[] GetDialogButtons(MessageOptions options) =>
        options switch
        {
            MessageOptions.ButtonOk => DialogButtons.Ok,
            MessageOptions.ButtonOkCancel => DialogButtons.OkCancel,
            MessageOptions.ButtonYesNo => DialogButtons.YesNo,
            MessageOptions.ButtonYesNoCancel => DialogButtons.YesNoCancel,
            _ => Array.Empty<DialogButton>()
        };

    /// <summary>
    /// Each option's Id becomes the button id, which is the integer the custom-options overload
    /// returns.
    /// </summary>
    private static DialogButton[] GetDialogButtons(IEnumerable<MessageOption> messageOptions)
        => messageOptions.Select(option => new DialogButton(
                    option.Label,
                    option.Id,
                    option.IsDefault,
                    option.IsCancel))
            .ToArray();
}
