using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Interop;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Zallevia.Installer.Helper;
using Zallevia.Installer.ViewModels;

namespace Zallevia.Installer.Model
{
    /// <summary>
    /// The setup's state between the engine and the views: versions, install folder, planned action, install state, result,
    /// and the content the root view shows.
    /// </summary>
    public class BootstrapperApplicationModel : INotifyPropertyChanged
    {
        private const string InstallFolderVariable = "InstallFolder";
        private const string BundleVersionVariable = "WixBundleVersion";

        private string _installDirectory;
        private InstallState _currentInstallState;
        private object _mainContent;

        public BootstrapperApplicationModel(BootstrapperApplication bootstrapperApplication)
        {
            BootstrapperApplication = bootstrapperApplication;
        }

        /// <summary>The strings of the root view (error texts); set once the view is created.</summary>
        public static ResourceDictionary MainResourceDictionary { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        public BootstrapperApplication BootstrapperApplication { get; }

        public bool IsSilentInstallation { get; set; }

        public InstallHelper InstallHelper { get; set; }

        public IntPtr WindowHandle { get; private set; }

        public LaunchAction PlannedAction { get; private set; }

        public InstallState PreviousInstallState { get; set; }

        public InstallState CurrentInstallState
        {
            get => _currentInstallState;
            set
            {
                _currentInstallState = value;
                InstallStateChanged?.Invoke(value);
            }
        }

        /// <summary>Told of each change of CurrentInstallState (the progress view listens); null stops it.</summary>
        public Action<InstallState> InstallStateChanged { get; set; }

        /// <summary>What cancelling the setup does now (the finish view sets its own).</summary>
        public Action CancelSetupAction { get; set; }

        /// <summary>The exit code the setup ends with (the engine's status of the last apply).</summary>
        public int FinalResult { get; set; }

        public string ErrorMessage { get; set; }

        /// <summary>The version of this bundle.</summary>
        public string NewVersion =>
            BootstrapperApplication.Engine.StringVariables.Contains(BundleVersionVariable)
                ? BootstrapperApplication.Engine.StringVariables[BundleVersionVariable]
                : string.Empty;

        /// <summary>The version of the installed suite, from the related bundle the engine detected; empty when none.</summary>
        public string InstalledVersion { get; set; } = string.Empty;

        public ProcessState ProcessPropState
        {
            get
            {
                if (string.IsNullOrEmpty(InstalledVersion) || !Version.TryParse(InstalledVersion, out var installed)
                    || !Version.TryParse(NewVersion, out var current))
                    return ProcessState.Install;
                if (current > installed)
                    return ProcessState.Upgrade;
                return current < installed ? ProcessState.Downgrade : ProcessState.Repair;
            }
        }

        public string InstallDirectory
        {
            get
            {
                var variables = BootstrapperApplication.Engine.StringVariables;
                return _installDirectory ?? (variables.Contains(InstallFolderVariable) ? variables[InstallFolderVariable] : null);
            }
            set
            {
                _installDirectory = value;
                TrySetBurnVariable(InstallFolderVariable, value);
                OnPropertyChanged(nameof(InstallDirectory));
            }
        }

        public object MainContent
        {
            get => _mainContent;
            private set
            {
                _mainContent = value;
                OnPropertyChanged(nameof(MainContent));
            }
        }

        public void ChangeMainContent(object viewModel) => MainContent = viewModel;

        public void SetWindowHandle(Window window) => WindowHandle = new WindowInteropHelper(window).EnsureHandle();

        /// <summary>Records the action and hands it to the engine, which answers with the plan callbacks.</summary>
        public void PlanAction(LaunchAction action)
        {
            PlannedAction = action;
            BootstrapperApplication.Engine.Plan(action);
        }

        public bool TrySetBurnVariable(string name, string value)
        {
            try
            {
                BootstrapperApplication.Engine.StringVariables[name] = value;
                return true;
            }
            catch (Exception e)
            {
                LogErrorMessage($"Variable {name} could not be set: {e.Message}");
                return false;
            }
        }

        /// <summary>The string of that key in the root view's resources; the key itself when there is none.</summary>
        public string GetResource(string key) => MainResourceDictionary?[key] as string ?? key;

        public void LogMessage(string message) => BootstrapperApplication.Engine.Log(LogLevel.Standard, message);

        public void LogErrorMessage(string message) => BootstrapperApplication.Engine.Log(LogLevel.Error, message);

        /// <summary>Shows the finish view for the result: success, cancelled, or the error message.</summary>
        public void CreateFinishViewModel(Result result)
        {
            var finishViewModel = new FinishViewModel(this);
            switch (result)
            {
                case Result.Ok:
                    finishViewModel.Status = GetResource("SetupSucceeded");
                    finishViewModel.Message = PlannedAction == LaunchAction.Uninstall ? GetResource("RemoveSucceeded") : GetResource("InstallSucceeded");
                    finishViewModel.InitialCanRunApp = PlannedAction != LaunchAction.Uninstall;
                    break;
                case Result.Cancel:
                    finishViewModel.Status = GetResource("SetupCancelled");
                    finishViewModel.Message = GetResource("SetupCancelled");
                    break;
                default:
                    finishViewModel.Status = GetResource("SetupFailed");
                    finishViewModel.Message = ErrorMessage ?? GetResource("UnknownError");
                    break;
            }
            finishViewModel.FinishButtonText = GetResource("Close");
            CancelSetupAction = finishViewModel.FinishSetup;
            ChangeMainContent(finishViewModel);
        }

        private void OnPropertyChanged(string name) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }
}
