/*
 * Shows a modal dialog for picking one of the given CODESYS installations and returns the chosen
 * install info, or throws TaskCanceledException when the dialog is closed without OK. The
 * installation whose product code is stored in the options is preselected. SelectInstallationAsync
 * moves to the captured UI context and keeps the application alive for the dialog's lifetime.
 * DoSelectInstallationAsync then builds the view model and view and configures the window through
 * the dialog service's DialogOpening event. Afterwards it stores the selection and the "don't show
 * at startup" flag. Outside startup, a change of version or bitness offers a restart, and choosing
 * it makes the outer method end the process.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Zallevia.CustomWindow;
using Zallevia.DialogService;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Managers.CodeSys;
using Zallevia.ToolSuite.Core.Managers.Configuration;
using Zallevia.ToolSuite.SDK.CodeSys;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.ViewModels;
using Zallevia.ToolSuite.Views;

namespace Zallevia.ToolSuite
{
	public class CodesysInstallationSelector : IInstallationSelector
    {
        private readonly IDialogService _dialogService;
        private readonly ICodesysManager _codesysManager;
        private readonly bool _debugMode;
        /// <summary>
        /// Captured on the constructing thread; SwitchToAsync later returns to that thread, so the
        /// selector has to be created on the STA UI thread for the switch below to land there.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();
        private readonly CodesysOptions _options;

        public CodesysInstallationSelector(IDialogService dialogService, IToolOptionManager toolOptionManager,
            ICodesysManager codesysManager, bool debugMode = false)
        {
            _dialogService = dialogService;
            // Options are read while the dialog is built and written back by StoreOptions after
            // every confirmed selection.
            _options = new CodesysOptions(toolOptionManager);
            _codesysManager = codesysManager;
            _debugMode = debugMode;
        }

        public async Task<CodesysInstallInfoSuite> SelectInstallationAsync(
            CodesysInstallInfoSuite[] installations, bool startup = true)
        {
            //Make sure that thread for executing is STA, else CoDeSys instances eg the main handle will blocks
            await _uiContext.SwitchToAsync();

            // OnExplicitShutdown keeps WPF from ending the application when the dialog window
            // closes, even if it was the only open window; the previous mode is put back in the
            // finally block.
            ShutdownMode previousShutdownMode = System.Windows.Application.Current.ShutdownMode;
            System.Windows.Application.Current.ShutdownMode = ShutdownMode.OnExplicitShutdown;
            try
            {
                return await DoSelectInstallationAsync(installations, startup);
            }
            finally
            {
                // RestartOnly is set only by the restart branch of DoSelectInstallationAsync and
                // is never set back to false here, so once it is true every later call also ends
                // this way.
                if (RestartOnly)
                {
                    // Kills the current process right after the restart request, so the shutdown
                    // mode is not restored and the awaiting caller never receives a result.
                    System.Diagnostics.Process.GetProcessById(System.Diagnostics.Process.GetCurrentProcess().Id).Kill();
                }
                else
                {
                    System.Windows.Application.Current.ShutdownMode = previousShutdownMode;
                }
            }
        }

        public bool RestartOnly { get; set; } = false;

        private async Task<CodesysInstallInfoSuite> DoSelectInstallationAsync(
            CodesysInstallInfoSuite[] installations, bool startup)
        {
            // The caption close button is hidden, so the dialog ends through the view's own
            // buttons and the view model's OkPressed reports how it ended.
            var dialog = new DialogService.CustomDialogViewModel
            {
                Caption = Properties.Resources.Suite_CODESYSVersion,
                Icon = DialogService.DialogIcon.Information,
                IsCloseButtonVisible = false
            };

            // The checkbox is Hidden rather than Collapsed, so it keeps its layout space.
            // Regex.Unescape turns escape sequences in the resource text, such as \n, into real
            // characters. The startup flag picks between the startup text and the backstage text.
            var installationSelectionViewModel = new InstallationSelectionViewModel(dialog, installations)
            {
                DontShowAtStartup = _options.DontShowAtStartup,
                DontShowAtStartupVisibility = _options.DontShowAtStartupExists ? Visibility.Visible : Visibility.Hidden,
                Description = Regex.Unescape(startup
                    ? Properties.Resources.Suite_CODESYSVersionSelectionStartup
                    : Properties.Resources.Suite_CODESYSVersionSelectionBackstage)
            };

            // Takes the first entry whose ProductCode equals the stored code; when none matches,
            // the view model's own default selection is kept.
            var selectedProductCode = _options.SelectedProductCode;
            var preselectedInstallation = installationSelectionViewModel.InstallInfos
                .FirstOrDefault(i => i.ProductCode == selectedProductCode);
            if (preselectedInstallation != null) installationSelectionViewModel.SelectedInstallation = preselectedInstallation;

            dialog.Content = new InstallationSelectionView
            {
                DataContext = installationSelectionViewModel,
            };

            Window dialogWindow = null;
            // Both handlers are held in locals so that the same delegate instances can be detached
            // in the finally block.
            KeyEventHandler previewKeyDown = (sender, e) => OnPreviewKeyDown(installationSelectionViewModel, e);
            // DialogOpening is raised for every dialog the service opens, so the reference check
            // limits the window setup to this dialog; the window is kept so its handlers can be
            // removed afterwards.
            EventHandler dialogOpening = (sender, e) =>
            {
                var eventArgs = (DialogEventArgs)e;
                if (eventArgs.CustomDialog == dialog)
                {
                    dialogWindow = eventArgs.DialogWindow;
                    KeyboardNavigation.SetDirectionalNavigation(dialogWindow, KeyboardNavigationMode.Once);
                    // Topmost brings the window in front when it opens; DialogWindowOnLoaded
                    // clears it again once the window is activated.
                    dialogWindow.Topmost = true;
                    dialogWindow.Loaded += DialogWindowOnLoaded;
                    if (_debugMode)
                    {
                        // The Ctrl+Shift+Return skip shortcut is wired only in debug mode.
                        dialogWindow.PreviewKeyDown += previewKeyDown;
                    }
                }
            };
            _dialogService.DialogOpening += dialogOpening;

            try
            {
                await _dialogService.ShowCustomDialogAsync(dialog);
                // Runs before the OkPressed check, so the checkbox state is registered with the
                // dialog service even when the dialog is cancelled.
                UpdateDeactivatedDialogs(installationSelectionViewModel);
                if (!installationSelectionViewModel.OkPressed)
                {
                    // Cancelling skips everything below, so the stored options stay unchanged.
                    throw new TaskCanceledException();
                }
            }
            finally
            {
                // Detaching here also covers cancel and exceptions, so later dialogs no longer run
                // this setup and the service drops its reference to this handler.
                _dialogService.DialogOpening -= dialogOpening;
                if (dialogWindow != null)
                {
                    if (_debugMode)
                    {
                        dialogWindow.PreviewKeyDown -= previewKeyDown;
                    }
                    dialogWindow.Loaded -= DialogWindowOnLoaded;
                }
            }

            // Stays null when OK was pressed without any selection.
            var installationSelectedInstallation = installationSelectionViewModel.SelectedInstallation?.Info;

            // check restart
            var fgInstance = _codesysManager?.SelectedInstallInfo;
            // With no manager or no current installation, fgVersion is null and the restart prompt
            // below is skipped.
            var fgVersion = fgInstance?.DisplayVersion;

            // inform user about restart
            if (!startup && installationSelectedInstallation != null && fgVersion != null)
            {
                // A restart is offered when the version strings differ or only the bitness
                // differs; for example, the same version in 64-bit replacing a 32-bit installation
                // still triggers the prompt.
                if (!installationSelectedInstallation.DisplayVersion.Equals(fgVersion) ||
                    installationSelectedInstallation.Is64Bit != fgInstance.Is64Bit)
                {
                    var res = await _dialogService.ShowMessageDialogAsync(Properties.Resources.Suite_MessageRestartWelmeTor,
                        Properties.Resources.Suite_CODESYSVersionChanged, DialogService.DialogIcon.Information,
                        new DialogService.DialogButton("Ok", 1, true, false),
                        new DialogService.DialogButton(Properties.Resources.Suite_RestartNow, 2, false, false));
                    // Button id 2 is "restart now"; any other result keeps the application running
                    // without a restart.
                    if (res == 2)
                    {
                        RestartOnly = true;
                        // After CallRestart returns, the finally block in SelectInstallationAsync
                        // kills this process.
                        _codesysManager.CallRestart(RestartOnly);
                    }
                }
            }

            // The stored selection changes only when something was picked; StoreOptions still runs
            // after every confirmed dialog.
            if (installationSelectedInstallation != null)
            {
                _options.DontShowAtStartup = installationSelectionViewModel.DontShowAtStartup;
                _options.SelectedProductCode = installationSelectedInstallation.ProductCode;
            }

            _options.StoreOptions();
            return installationSelectedInstallation;
        }

        /// <summary>
        /// Adds or removes a fixed GUID in the deactivated-dialog list according to the checkbox.
        /// This happens only when the service is a ZalleviaDialogService; with other
        /// implementations nothing changes.
        /// </summary>
        private void UpdateDeactivatedDialogs(InstallationSelectionViewModel installationSelectionViewModel)
        {
            var guid = new Guid("{d70405c3-26bf-475a-8995-eb62322c2681}");
            if (installationSelectionViewModel.DontShowAtStartup)
            {
                (_dialogService as ZalleviaDialogService)?.AddDeactivatedDialog(guid, "CodesysVersionDialog");
            }
            else
            {
                (_dialogService as ZalleviaDialogService)?.RemoveDeactivatedDialog(guid);
            }
        }

        /// <summary>
        /// Activates and focuses the window once it is loaded, then clears Topmost so the dialog
        /// does not stay above other applications.
        /// </summary>
        private void DialogWindowOnLoaded(object sender, RoutedEventArgs e)
        {
            var win = (Window)sender;
            win.Activate();
            win.Focus();
            win.Topmost = false;
        }

        /// <summary>
        /// Plain Return is left untouched. Every Return with a modifier is marked handled. Only
        /// Ctrl+Shift+Return closes the dialog; other combinations such as Alt+Return are swallowed
        /// without any action.
        /// </summary>
        private void OnPreviewKeyDown(InstallationSelectionViewModel installationSelectionViewModel, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                var modifierKeys = Keyboard.Modifiers;
                if (modifierKeys == ModifierKeys.None) return;
                e.Handled = true;
                if (modifierKeys.HasFlag(ModifierKeys.Control) && modifierKeys.HasFlag(ModifierKeys.Shift))
                {
                    // for keyboard-only skip the dialog (needs a modified return because of standard behaviour)
                    installationSelectionViewModel.FireClosingRequired();
                }
            }
        }
    }
}
