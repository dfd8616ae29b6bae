/*
 * Base view model for expert list pages that turns special text typed into the search box into
 * hidden commands. The `SearchText` setter reads `Command=value` entries and sends them to helpers
 * that toggle developer components or debug-context visibility, or open a dialog for changing
 * stored connection credentials. Enabling either mode first runs a warning dialog on a background
 * task, and only Ok switches it on. Keyboard shortcuts drive filter and focus flags. The
 * fast-update list is built from the group's read-only, user-readable parameters.
 */
using ApplicationDispatcher = Zallevia.Tool.Drives.UIBase.Helpers.ApplicationDispatcher;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.CommonLibBase.CustomEventArgs;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Dialogs.ViewModels;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.GroupDefinition;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation
{
    /// <summary>
    /// Abstract base for expert list pages.
    /// </summary>
    [ConfigurationNotMandatory]
    public abstract class ExpertsListViewModel : ParameterisationPageViewModel, ICanSetDebugContextVisibility
    {
        /// <summary>
        /// Command prefixes recognised in the search text; compared case-sensitively against the
        /// part before the `=`.
        /// </summary>
        private static string ShowDebugContextCommand = "ShowDebugContext";
        private static string ShowDeveloperComponentsCommand = "ShowDeveloperComponents";
        /// <summary>
        /// Only a prefix: the full command text must also carry a suffix derived from the current
        /// day and hour, built in the `SearchText` setter.
        /// </summary>
        private static string UserLoginDataDialogCommand = "UserLoginDataDialog";

        /// <summary>
        /// Backing store for `SearchText`; every assignment is kept, whether or not it parses as a
        /// command.
        /// </summary>
        private string _searchText;


        /// <summary>
        /// Prefix list checked with `StartsWith` in the `SearchText` setter, so ordinary search
        /// text that starts with none of these skips all command parsing.
        /// </summary>
        private readonly IEnumerable<string> _commandNames = new[] { ShowDebugContextCommand, ShowDeveloperComponentsCommand, UserLoginDataDialogCommand };
        /// <summary>
        /// UsernameParameterAddress
        /// </summary>
        public abstract InternalParameterAddress UsernameParameterAddress { get; }
        /// <summary>
        /// PasswordParameterAddress
        /// </summary>
        public abstract InternalParameterAddress PasswordParameterAddress { get; }

        /// <inheritdoc />
        public ExpertsListViewModel()
        {
            // Pages start in `Normal`, which `PublishAction` requires before Enter moves focus to
            // the list.
            PageStateDisplay = PageState.Normal;
        }


        /// <inheritdoc />        
        public override string SearchText
        {
            get => _searchText;
            set
            {
                _searchText = value;
                // Any text beginning with a known prefix goes on to parsing; longer text such as
                // `ShowDebugContextX=true` passes this check but fails the exact comparisons
                // below.
                if (_commandNames?.FirstOrDefault(x => _searchText.StartsWith(x)) != null)
                {
                    // Exactly one `=` is required, so `A=b=c` is ignored rather than split into
                    // three parts.
                    if (_searchText.Count(x => object.Equals(x, '=')) == 1)
                    {
                        string[] commandAndValue = _searchText.Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                        // Because empty entries are dropped, `ShowDebugContext=` yields one
                        // element and is ignored; both sides must be non-empty.
                        if (commandAndValue.Length > 1)
                        {
                            string commandString = commandAndValue[0];
                            // Only the value is lower-cased, so `TRUE` works but the command name
                            // must match case exactly.
                            string valueString = commandAndValue[1].ToLower();

                            // Values other than `true` or `false` are silently ignored, leaving
                            // the current mode unchanged.
                            if (commandString == ShowDebugContextCommand)
                            {
                                if (valueString.Equals("true"))
                                {
                                    ApplyShowDebugContextCommand(true);
                                }
                                else if (valueString.Equals("false"))
                                {
                                    ApplyShowDebugContextCommand(false);
                                }
                            }
                            else if (commandString == ShowDeveloperComponentsCommand)
                            {
                                if (valueString.Equals("true"))
                                {
                                    ApplyShowDeveloperComponentsCommand(true);
                                }
                                else if (valueString.Equals("false"))
                                {
                                    ApplyShowDeveloperComponentsCommand(false);
                                }
                            }
                            else if (commandString == string.Format(UserLoginDataDialogCommand + '8' + "{0}" + '8' + "{1}", HorizontalChecksum(DateTime.Now.Day), HorizontalChecksum(DateTime.Now.Hour)))
                            {
                                // Only the lower-cased value `show` opens the dialog; other values
                                // do nothing.
                                if (valueString.Equals("show"))
                                {
                                    ShowUserLoginDataDialogCommand();
                                }
                            }
                        }
                    }
                }
                // Raised for every assignment, including ones that triggered a command, so the
                // bound search box always reflects the stored text.
                OnPropertyChanged(nameof(SearchText));
            }
        }

        /// <summary>
        /// ShowUserLoginDataDialogCommand
        /// </summary>
        private void ShowUserLoginDataDialogCommand()
        {
            // Runs on a worker thread because it blocks on the dialog with `Wait()`, while
            // UI-bound setup is marshalled through the dispatcher.
            Task.Run(() =>
            {
                bool hasError = false;
                PasswordDialogPageViewModel dialogResultViewModel = null;
                // Resets the dialog's fields synchronously on the UI thread, so the worker only
                // continues once the view model is prepared or `hasError` is set.
                ApplicationDispatcher.Current?.Invoke(() =>
                {
                    UserInterface?.PasswordDialogPageLazyLoadingWrapper?.Initialise();
                    if (UserInterface?.PasswordDialogPageLazyLoadingWrapper?.ViewModel is PasswordDialogPageViewModel passwordDialogViewModel)
                    {
                        passwordDialogViewModel.IsUserNameEditable = true;
                        passwordDialogViewModel.UserName = null;
                        passwordDialogViewModel.Password = null;
                        passwordDialogViewModel.InfoText = Translation.ChangeUsernameAndPasswordForFutureConnectionsText;
                    }
                    else
                    {
                        // Set when the wrapper's view model is not a
                        // `PasswordDialogPageViewModel`, which prevents the dialog from being
                        // shown.
                        hasError = true;
                    }
                });
                if (!hasError)
                {
                    ((ICustomDialog)UserInterface.PasswordDialogPageLazyLoadingWrapper).Caption = Translation.ChangeUsernameAndPasswordForFutureConnectionsTitleText;
                    // Reads the finished dialog's view model and writes user name and password to
                    // the tool values only when both are non-null. Each write fetches a fresh
                    // logic object through `LogicRequestDelegate`.
                    EventHandler<ObjectEventArgs> handleFinishedEvent = (sender, objectEventArgs) =>
                    {
                        dialogResultViewModel = objectEventArgs.Object as PasswordDialogPageViewModel;
                        if (dialogResultViewModel != null && dialogResultViewModel.UserName != null && dialogResultViewModel.Password != null)
                        {
                            LogicRequestDelegate?.Invoke()?.GetToolValue(UsernameParameterAddress)?.SetAs(dialogResultViewModel.UserName);
                            LogicRequestDelegate?.Invoke()?.GetToolValue(PasswordParameterAddress)?.SetAs(dialogResultViewModel.Password);
                        }
                    };
                    // Subscribed just before showing and removed after the blocking wait, so each
                    // opening has exactly one handler attached.
                    UserInterface.PasswordDialogPageLazyLoadingWrapper.Finished += handleFinishedEvent;
                    HostDialogService.ShowCustomDialogAsync(UserInterface.PasswordDialogPageLazyLoadingWrapper).Wait();
                    UserInterface.PasswordDialogPageLazyLoadingWrapper.Finished -= handleFinishedEvent;
                }
            });
        }

        /// <summary>
        /// calculated a checksum for numbers
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        private static int HorizontalChecksum(int i)
        {
            // Recursive digit sum: 27 gives 7 plus the result for 2, which is 9, and values below
            // 10 are returned as they are, so 0 gives 0.
            return (i % 10) + (i >= 10 ? HorizontalChecksum(i / 10) : 0);
        }

        /// <inheritdoc />
        public override void PublishAction(ModifierKeys modifierKeys, Key dataKey)
        {
            // Shortcuts are handled only while the page is displayed, and each match returns at
            // once so one key press triggers at most one action.
            if (IsDisplayed)
            {
                if (dataKey == Key.L && modifierKeys == ModifierKeys.Control)
                {
                    // Ctrl+L toggles the filter panel open or closed.
                    IsFilterOpen = !IsFilterOpen;
                    return;
                }
                if (dataKey == Key.F && modifierKeys == ModifierKeys.Control)
                {
                    // Setting the flag to true and then back to false leaves it false, so the next
                    // Ctrl+F again produces a change to true.
                    FocusSearchBox = true;
                    FocusSearchBox = false;
                    FocusListView = false;
                    return;
                }
                // Plain Enter moves focus from the search box to the list only in the normal page
                // state and while the filter panel is closed.
                if (dataKey == Key.Return && modifierKeys == ModifierKeys.None && PageStateDisplay == PageState.Normal && !IsFilterOpen)
                {
                    FocusSearchBox = false;
                    FocusListView = true;
                    return;
                }
            }
        }

        /// <summary>
        /// ApplyShowDeveloperComponentsCommand
        /// </summary>
        /// <param name="value"></param>
        void ApplyShowDeveloperComponentsCommand(bool value)
        {
            // Turning on needs confirmation through a warning dialog; turning off applies at once
            // with no prompt.
            if (value)
            {
                // Runs on a worker thread because the message dialog task is awaited with a
                // blocking `Wait()`.
                Task.Run(() =>
                {
                    var messageTask = HostDialogService.ShowMessageDialogAsync(Translation.ShowDeveloperComponentsWarningText,
                    Translation.ShowDeveloperComponentsHeaderWarningText,
                    DialogIcon.Warning,
                    SuiteUI.PlugInSide.Dialog.DialogButtons.OkCancel);
                    messageTask.Wait();

                    // Any result other than Ok, including Cancel or closing the dialog, disables
                    // developer mode rather than leaving it unchanged.
                    if (messageTask.Result == (int)DialogResult.Ok)
                    {
                        if (LogicRequestDelegate != null)
                        {
                            // Skipped without error when no logic delegate is assigned.
                            LogicRequestDelegate().IsDeveloperModeEnabledPlugin = true;
                        }

                    }
                    else
                    {
                        if (LogicRequestDelegate != null)
                        {
                            LogicRequestDelegate().IsDeveloperModeEnabledPlugin = false;
                        }
                    }
                });
            }
            else
            {
                if (LogicRequestDelegate != null)
                {
                    LogicRequestDelegate().IsDeveloperModeEnabledPlugin = false;
                }
            }
        }

        /// <summary>
        /// ApplyShowDebugContextCommand
        /// </summary>
        /// <param name="value"></param>
        void ApplyShowDebugContextCommand(bool value)
        {
            // Same flow as the developer-components command, but the result is broadcast through
            // the messenger instead of being set on the logic object.
            if (value)
            {
                Task.Run(() =>
                {
                    var messageTask = HostDialogService.ShowMessageDialogAsync(Translation.ShowDebugContextWarningText,
                    Translation.ShowDebugContextWarningHeaderText,
                    DialogIcon.Warning,
                    SuiteUI.PlugInSide.Dialog.DialogButtons.OkCancel);
                    messageTask.Wait();

                    // Ok sends `true`, and every other dialog result sends `false`, so a cancelled
                    // request actively hides the debug context.
                    if (messageTask.Result == (int)DialogResult.Ok)
                    {
                        Messenger.Send(MessageTypeDefines.DebugModeChanged, new BoolMessageArgs(true, LoggingLevel.Info, "Set Debug Context Visibility = true"));
                    }
                    else
                    {
                        Messenger.Send(MessageTypeDefines.DebugModeChanged, new BoolMessageArgs(false, LoggingLevel.Info, "Set Debug Context Visibility = false"));
                    }
                });
            }
            else
            {
                // Disabling sends the `false` message directly, without a confirmation dialog.
                Messenger.Send(MessageTypeDefines.DebugModeChanged, new BoolMessageArgs(false, LoggingLevel.Info, "Set Debug Context Visibility = false"));
            }
        }

        /// <inheritdoc />
        protected override void OnlineStateChanged(bool onlineState)
        {
        }

        /// <inheritdoc />
        protected override void DeviceDataModelChanged()
        {
        }

        /// <inheritdoc />
        protected override void InternalDataModelChanged()
        {
        }

        /// <inheritdoc />
        protected override void ActiveRoleChanged()
        {
        }

        /// <inheritdoc />
        protected override void ResumeAsync()
        {
        }

        /// <inheritdoc />
        protected override void SuspendAsync()
        {
        }

        /// <inheritdoc />
        protected override IEnumerable<ParameterAddress> GetAdditionalFastUpdateParameterAddresses()
        {
            // With no group definition or no parameter items, `null` is returned instead of an
            // empty sequence.
            if (ParameterGroupDefinition?.ParameterItems != null)
            {
                // Selects parameters the user can read but cannot write, so read-only values
                // displayed on the page are refreshed by fast updates. The query is lazy and runs
                // each time it is enumerated.
                return ParameterGroupDefinition.ParameterItems.Where(x => !x.IsWriteable && x.IsUserReadable).Select(x => x.ParameterIdentifier.ParameterAddress);
            }
            return null;
        }

        /// <inheritdoc />
        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {
        }

        /// <inheritdoc />
        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {
        }

        /// <inheritdoc />
        protected override void HandlePropertyChanges(string propertyName)
        {
        }

    }
}
