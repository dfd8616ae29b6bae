/*
 * Turns method definitions into a titled group of buttons, one for each enum-entry argument a
 * method offers. Each button sends a method execution request through the messenger. Buttons are
 * built once in the constructor. IsOnline is the only state the buttons share: it gates every
 * command's CanExecute, and setting it re-queries each command.
 */
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.ParameterValueBase;
using Zallevia.Commissioning.DataModel.Parameters;
using Zallevia.Plugin.IOLink.Interfaces.Messenger;
using Zallevia.Plugin.IOLink.Interfaces.Messenger.MessageArgs;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.MethodDefinition;
using System.Collections.Generic;

namespace Zallevia.Plugin.IOLink.UI.Pages.ViewModels;

public class MethodGroupWrapper : ObservableBase
{
    private bool _isOnline;
    public bool IsOnline
    {
        get => _isOnline;
        set
        {
            // The value is stored and notified even when unchanged, so each set also re-evaluates
            // the commands.
            _isOnline = value;
            OnPropertyChanged(nameof(IsOnline));
            if (Buttons == null)
                return;

            foreach (var button in Buttons)
            {
                button.Command?.InvalidateCanExecuteAsync();
            }

        }
    }

    public string Title { get; }
    public List<MethodGroupButtonWrapper> Buttons { get;}

    public IMessenger Messenger { get; }

    public MethodGroupWrapper(IMessenger messenger, string title, IEnumerable<IMethodDefinition> methods)
    {
        Messenger = messenger;
        Title = title;

        Buttons = [];
        foreach (IMethodDefinition method in methods)
        {
            // A null method, or one whose GetButtons returns null, contributes no buttons.
            IEnumerable<(object Argument, Commissioning.Common.Interfaces.Types.LocalizedString Value, Commissioning.Common.Interfaces.Types.LocalizedString Description)> arguments = method?.GetButtons();
            if (arguments == null)
                continue;

            foreach ((object argument, var value, var description) in arguments)
            {
                // Arguments that are not EnumEntry get no button. For example, a method offering
                // three arguments of which two are EnumEntry yields two buttons.
                if (argument is not EnumEntry argumentEnumEntry)
                    continue;

                // Title falls back to empty when the entry name's value is null, and Description
                // falls back to the localized not-available text. The command sends the request
                // with a no-op result callback and calls GetMethodParameters only when clicked.
                Buttons.Add(new MethodGroupButtonWrapper()
                {
                    Title = argumentEnumEntry?.Name.Value ?? string.Empty,
                    Description = value.Value ?? Plugin.IOLink.Localization.LocalizedTexts.DeviceControlPageInformationNotAvailableText,
                    Command = new RelayCommand(o => { Messenger?.SendRequest(MessageTypes.OnlineFeatures.MethodExecutionRequest, this, new RequestMessageWithDataArgs<object, MethodExecutionRequestData>(result => { }, LoggingLevel.Debug, string.Empty, new MethodExecutionRequestData(method, GetMethodParameters(argumentEnumEntry)))); },
                        () => IsOnline)
                });
            }
        }
    }

    /// <summary>
    /// Wraps the chosen entry in a new BasicParameterValue built from its EnumEntries and Parent,
    /// so each click sends a fresh value.
    /// </summary>
    private IParameterValueBase GetMethodParameters(EnumEntry argument)
    {
        return new BasicParameterValue<EnumEntry>(argument.EnumEntries, argument.Parent, argument, argument, null, null, null, null, null, null, true);
    }
}
