/*
 * A view model for one tool entry in a backstage repository list. It exposes the tool's install
 * state (local, remote, pending update info) as bindable properties, and re-raises the derived
 * flags such as HasUpdate, IsLatest and IsNew whenever an underlying value changes. It also
 * provides commands to install, update, uninstall, cancel waiting and open the suite about page.
 * Uninstall, install and update share the _multiInvocationBlock flag, so a second click while one
 * of them runs returns at once. An update goes through UpdateTool, which checks for multiple suite
 * instances and a pending bulk update, then through ExecuteUpdateTool, which runs the update
 * manager on a thread-pool task behind a progress dialog. Derived classes supply the real install
 * through DoInstallToolAsync and may override the log and dialog texts.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Zallevia.DeviceServices.Model;
using Zallevia.DialogService;
using Zallevia.MyProjects.Facade;
using Zallevia.ToolSuite.Contract;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Enumerations;
using Zallevia.ToolSuite.Core.LogFormat;
using Zallevia.ToolSuite.Core.Managers.Updating;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolManagement;
using Zallevia.Cloud.Interfaces;
using Zallevia.Theme.Infrastructure;
using IProgress = System.IProgress<int>;
using UpdateInfo = Zallevia.ToolSuite.Core.Managers.Updating.UpdateInfo;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Repositories;

public abstract class ToolPropertiesBase : BindableBase
{
    /// <summary>
    /// Compared with the result of the bulk-update confirmation dialog; any other result counts as
    /// declining, and the update is abandoned.
    /// </summary>
    private const int DialogResultYes = 4;

    protected readonly SystemInstances _systemInstances;
    private readonly ToolStatusViewModel _parent;
    private readonly AboutViewModel _aboutViewModel;
    /// <summary>
    /// Re-entrancy guard shared by DeinstallTool, InstallToolAsync and UpdateTool. Each sets it on
    /// entry and clears it in a finally block, so an exception cannot leave the other commands
    /// returning early forever.
    /// </summary>
    private bool _multiInvocationBlock;
    private bool _hasCheckedForUpdate;
    private bool _releaseNotesVisible;
    private bool _installedReleaseNotesVisible;
    private UpdateInfo? _updateInfo;
    private bool _isLocal;
    private bool _isRemote;
    private bool _isSelected;
    private bool _isWaiting;
    private bool _showIncompatibleTools;
    private string? _releaseNotes;
    private string _incompatibleDeviceToolTip = Resources.Suite_IncompatibleDeviceToolTip;
    private string _updateButtonText = Core.Properties.Resources.SuiteCore_Update;
    private string? _date;
    private string? _dateNewVersion;
    private string? _dateUpdateVersion;
    private string? _dateIncompatibleVersion;

    protected ToolPropertiesBase(SystemInstances systemInstances, ToolStatusViewModel parent)
    {
        _systemInstances = systemInstances;
        // Each instance creates its own about view model. NewVersion, SuiteUpdateLinkVisible,
        // RequirementsMet and ShowSuiteAboutPage all read its HasUpdate and NewestSuiteVersion.
        _aboutViewModel = new AboutViewModel(_systemInstances);
        _parent = parent;

        // UpdateTool returns a bool, so a lambda adapts it to the command's action. The command
        // can execute exactly when HasUpdate is true.
        UpdateToolCommand = new RelayCommand(o => UpdateTool(o), _ => HasUpdate);
        InstallToolCommand = new RelayCommand(InstallTool, CanInstallTool);
        // Uninstall is offered only for local tools that the update manager accepts by manifest
        // folder name. The file name of ManifestBasePath is the key, and true is passed here,
        // while DeinstallTool passes false.
        DeinstallToolCommand = new RelayCommand(DeinstallTool, _ => IsLocal && _systemInstances.UpdateManager.GetUninstall(System.IO.Path.GetFileName(Token.ManifestBasePath), true));
        // Cancelling only clears IsWaiting, which makes the waiting callback handed to GetUpdate
        // return false; it does not touch a running download.
        CancelWaitingCommand = new RelayCommand(o => IsWaiting = false, _ => IsWaiting);
        ShowSuiteUpdateCommand = new RelayCommand(ShowSuiteAboutPage);
    }

    public Guid ToolGuid { get; set; }

    public string? Id { get; set; }

    public bool IsCorrupted { get; set; }

    public string Version { get; set; }

    public IToolToken? Token { get; set; }

    public BitmapSource? ImageSource { get; set; }

    public string? Description { get; set; }

    public string? VersionIncompatible { get; set; }

    /// <summary>
    /// A new Log is built on every access, tagged with the runtime type, so derived classes log
    /// under their own name.
    /// </summary>
    protected virtual Log Logger => new(GetType());

    /// <summary>
    /// Plain strings in this group go only to the log, while the resource-backed ones feed the
    /// captions and texts of the progress and message dialogs.
    /// </summary>
    protected virtual string UpdateStartMessage => $"Update triggered.";
    protected virtual string UpdateStartDetailMessage => $"Start update.";
    protected virtual string DownloadCaption => Core.Properties.Resources.SuiteCore_DownloadingUpdate;
    /// <summary>
    /// Formatted with the current percent as its only argument; for example, 42 is inserted into
    /// the progress dialog's caption.
    /// </summary>
    protected virtual string DownloadProgressFormat => Core.Properties.Resources.SuiteCore_DownloadingUpdateProgress;
    protected virtual string UpdateCanceledMessage => $"Cancellation during update.";
    protected virtual string UpdatePackagedMessage => $"Update is packaged on server.";
    protected virtual string InstallationDataPreparedMessage => Core.Properties.Resources.SuiteCore_InstallationDataIsPreparedMessage;
    protected virtual string InstallationProblemMessage => Core.Properties.Resources.SuiteCore_InstallationProblem;
    protected virtual string DiskSpaceRequirementsFormat => Core.Properties.Resources.SuiteCore_DiskSpaceRequirements;
    protected virtual string CloudMaintenanceMessageFormat => Core.Properties.Resources.SuiteCore_CloudMaintenanceMessage;
    protected virtual string CloudMaintenanceCaption => Core.Properties.Resources.SuiteCore_CloudMaintenanceMessageCaption;
    protected virtual string ErrorWhileDownloadingUpdatesFormat => Core.Properties.Resources.SuiteCore_ErrorWhileDownloadingUpdates;
    protected virtual string DownloadFailedCaption => Core.Properties.Resources.SuiteCore_DownloadFailedCaption;
    protected virtual string UpdateFinishedMessage => $"Update finished.";

    /// <summary>
    /// Log-only texts that wrap the message returned by the update manager or the caught
    /// exception's message.
    /// </summary>
    protected virtual string NoDiskSpaceMessage(string error) => $"No disc space for update: {error}";
    protected virtual string CloudMaintenanceMessage(string error) => $"Cloud services under maintenance: {error}";
    protected virtual string UpdateErrorMessage(string error) => $"Error during update: {error}";
    protected virtual string UpdateExceptionMessage(Exception ex) => $"Exception during update: {ex.Message}";

    public string? Date
    {
        get => _date;
        set => SetProperty(ref _date, value);
    }
    public string? DateNewVersion
    {
        get => _dateNewVersion;
        set => SetProperty(ref _dateNewVersion, value);
    }  

    public string? DateUpdateVersion
    {
        get => _dateUpdateVersion;
        set => SetProperty(ref _dateUpdateVersion, value);
    }
    public string? DateIncompatibleVersion
    {
        get => _dateIncompatibleVersion;
        set => SetProperty(ref _dateIncompatibleVersion, value);
    }

    public bool HasCheckedForUpdate
    {
        get => _hasCheckedForUpdate;
        set
        {
            // This setter has no equality check, so every assignment raises both notifications;
            // HasUpdate is raised too because it reads this flag.
            _hasCheckedForUpdate = value;
            OnPropertyChanged();
            OnPropertyChanged(nameof(HasUpdate));
        }
    }

    public UpdateInfo? UpdateInfo
    {
        get => _updateInfo;
        set
        {
            // Every assignment raises notifications for the properties that the view binds
            // alongside the update info, including HasUpdate and IsLatest, which read it.
            _updateInfo = value;
            OnPropertyChanged();
            OnPropertyChanged(nameof(ReleaseNotesExpanderVisible));
            OnPropertyChanged(nameof(HasUpdate));
            OnPropertyChanged(nameof(IsLatest));
            OnPropertyChanged(nameof(SuiteUpdateLinkVisible));
        }
    }

    /// <summary>
    /// True for a tool installed here but not offered by the server.
    /// </summary>
    public bool IsLocalOnly => IsLocal && !IsRemote;

    public bool IsNew => !IsLocal;

    /// <summary>
    /// Example: a local tool with a non-null UpdateInfo shows an update only after
    /// HasCheckedForUpdate is set; before the check it stays false.
    /// </summary>
    public bool HasUpdate => HasCheckedForUpdate && UpdateInfo is not null && IsLocal;

    /// <summary>
    /// Installed, offered remotely and with no pending update info, so the installed version is
    /// treated as current.
    /// </summary>
    public bool IsLatest => IsLocal && IsRemote && UpdateInfo is null;

    /// <summary>
    /// A null token counts as compatible; otherwise any non-null note from ToolHelper marks the
    /// tool incompatible.
    /// </summary>
    public bool IsIncompatible => Token != null && ToolHelper.GetIncompatibilityNote(Token) is not null;

    public bool IsToolIncompatible => ShowIncompatibleToolItems;

    public bool IsWaiting
    {
        get => _isWaiting;
        set
        {
            // The equality guard keeps repeated assignments, such as those from the waiting
            // callback, from raising redundant notifications.
            if(value == _isWaiting)
            {
                return;
            }

            _isWaiting = value;
            OnPropertyChanged();
            OnPropertyChanged(nameof(IsWaiting));
        }
    }

    public bool IsLocal 
    {
        get => _isLocal;
        set
        {
            if(value == _isLocal)
            {
                return;
            }

            // IsLocal feeds IsLocalOnly, IsNew, HasUpdate and IsLatest, so each is re-raised for
            // the view.
            _isLocal = value;
            OnPropertyChanged();
            OnPropertyChanged(nameof(IsLocalOnly));
            OnPropertyChanged(nameof(IsNew));
            OnPropertyChanged(nameof(HasUpdate));
            OnPropertyChanged(nameof(IsLatest));
        }
    }

    public bool IsRemote
    {
        get => _isRemote;
        set
        {
            if(value == _isRemote)
            {
                return;
            }

            // IsRemote feeds only IsLocalOnly and IsLatest among the derived flags.
            _isRemote = value;
            OnPropertyChanged();
            OnPropertyChanged(nameof(IsLocalOnly));
            OnPropertyChanged(nameof(IsLatest));
        }
    }

    public bool IsSelected
    {
        // This is a state from the view model for the view.
        get => _isSelected;
        set
        {
            if(value == _isSelected)
            {
                return;
            }

            _isSelected = value;
            OnPropertyChanged();
        }
    }

    public bool ReleaseNotesVisible
    {
        // This is a state from the view model for the view.
        get => _releaseNotesVisible;
        set
        {
            if(value == _releaseNotesVisible)
            {
                return;
            }

            _releaseNotesVisible = value;
            OnPropertyChanged();
        }
    }

    public bool InstalledReleaseNotesVisible
    {
        // This is a state from the view model for the view.
        get => _installedReleaseNotesVisible;
        set
        {
            if(value == _installedReleaseNotesVisible)
            {
                return;
            }

            _installedReleaseNotesVisible = value;
            OnPropertyChanged();
        }
    }

    public string? ReleaseNotes
    {
        get => _releaseNotes;
        set
        {
            if(_releaseNotes == value)
            {
                return;
            }

            // The installed-notes expander's visibility is derived from this text, so it is
            // re-raised as well.
            _releaseNotes = value;
            OnPropertyChanged();
            OnPropertyChanged(nameof(InstalledReleaseNotesExpanderVisible));
        }
    }

    public bool ShowIncompatibleToolItems
    {
        get => _showIncompatibleTools;
        set
        {
            
            if(value == _showIncompatibleTools)
            {
                return;
            }

            _showIncompatibleTools = value;
            OnPropertyChanged();
        }
    }
    public string? IncompatibleDeviceToolTip
    {
        get => _incompatibleDeviceToolTip;
        set
        {
            if(value == _incompatibleDeviceToolTip)
            {
                return;
            }

            _incompatibleDeviceToolTip = value!;
            OnPropertyChanged();
        }
    }

    public string ButtonTextForIncompatible
    {
        get => _updateButtonText;
        set
        {
            if(value == _updateButtonText)
            {
                return;
            }
             _updateButtonText =  value;
        }
    }

    /// <summary>
    /// Whitespace-only notes hide the expander the same way null or empty notes do.
    /// </summary>
    public bool InstalledReleaseNotesExpanderVisible => !string.IsNullOrWhiteSpace(ReleaseNotes);

    /// <summary>
    /// Reads the notes of the pending update; a null UpdateInfo hides the expander.
    /// </summary>
    public bool ReleaseNotesExpanderVisible => !string.IsNullOrWhiteSpace(UpdateInfo?.ReleaseNotes);

    public bool HasDependancy { get; set; }

    public Version? RequiredVersion { get; set; }

    /// <summary>
    /// Parsed fresh on each read, for example "2.4.0" becomes Version 2.4.0; Version.Parse throws
    /// when the string is null or not a version.
    /// </summary>
    public Version? NewVersion => System.Version.Parse(_aboutViewModel.NewestSuiteVersion!);

    /// <summary>
    /// Example: a suite update exists, the tool has a dependency, and the newest suite version 2.4
    /// is at least the required 2.3, so the link to the suite update is shown.
    /// </summary>
    public bool SuiteUpdateLinkVisible => _aboutViewModel.HasUpdate && HasDependancy && NewVersion >= RequiredVersion;

    /// <summary>
    /// Met only when there is neither a pending suite update nor a dependency.
    /// </summary>
    public bool RequirementsMet => !_aboutViewModel.HasUpdate && !HasDependancy;

    public ICommand UpdateToolCommand { get; }

    public ICommand InstallToolCommand { get; }

    public ICommand DeinstallToolCommand { get; }

    public ICommand CancelWaitingCommand { get; }

    public ICommand ShowSuiteUpdateCommand { get; }

    public ICommand ShowIncompatibleToolCommand { get; }

    /// <summary>
    /// Version of the assembly containing this class, converted to text.
    /// </summary>
    public string VersionCurrent => Convert.ToString(Assembly.GetExecutingAssembly().GetName().Version);

    /// <summary>
    /// Set the correct tool tip for the install button according to the presence of dependencies.
    /// </summary>
    /// <param name="enabledResource">Button tool tip resource for not dependent tools.</param>
    /// <param name="disabledResource">Button tool tip resource for dependent tools.</param>
    /// <returns>Tool tip for tool install button.</returns>
    public string GetInstallToolTip(string enabledResource, string disabledResource)
    {
        // A dependency whose TypeId is Guid.Empty is treated as blocking. A null UpdateInfo or
        // Dependencies makes the lifted comparison false, so the enabled text is returned.
        if (UpdateInfo?.Dependencies?.Count(info => info.Info.TypeId.Equals(Guid.Empty)) > 0)
        {
            UpdateInfo? dependentInfo = UpdateInfo.Dependencies.First(info => info.Info.TypeId.Equals(Guid.Empty));

            // Only the first blocking dependency is named; its description fills the disabled
            // resource's first placeholder.
            return string.Format(disabledResource, dependentInfo.Info.Description);
        }

        return enabledResource;
    }

    protected virtual void DeinstallTool(object obj)
    {
        if(_multiInvocationBlock)
        {
            return;
        }

        _multiInvocationBlock = true;

        try
        {
            // With more than one suite instance running, a warning is shown and awaited
            // synchronously, and nothing is uninstalled.
            if(!_systemInstances.UpdateManager.CheckMultiInstances())
            {
                _systemInstances.DialogService.ShowMessageDialogAsync(Core.Properties.Resources.SuiteCore_MoreThanOneSuiteInstancesRunning, Core.Properties.Resources.SuiteCore_InstallationProblem, DialogIcon.Warning).WaitEx();
                return;
            }

            // directly deinstall
            if (_systemInstances.UpdateManager.GetUninstall(Path.GetFileName(Token.ManifestBasePath), false))
            {
                // Runs only when GetUninstall reports success; the same call follows a successful
                // update.
                _systemInstances.UpdateManager.InitiateAvailableUpdate(false);
            }
        }
        finally
        {
            _multiInvocationBlock = false;
        }
    }

    /// <summary>
    /// The command blocks its caller until the asynchronous install finishes.
    /// </summary>
    protected virtual void InstallTool(object obj) => InstallToolAsync().WaitEx();

    protected virtual async Task<bool> InstallToolAsync()
    {
        if (_multiInvocationBlock)
        {
            // Returns false without installing while another operation holds the guard.
            return false;
        }

        _multiInvocationBlock = true;

        try
        {
            // Awaited inside the try block, so the guard stays set until the derived install
            // completes or throws.
            return await DoInstallToolAsync();
        }
        finally
        {
            _multiInvocationBlock = false;
        }
    }

    /// <summary>
    /// Derived classes perform the actual install and report success.
    /// </summary>
    protected abstract Task<bool> DoInstallToolAsync();

    protected virtual bool UpdateTool(object parameter)
    {
        // first look if any operation is already running
        if(_multiInvocationBlock)
        {
            return false;
        }
        _multiInvocationBlock = true;

        try
        {
            // Same multi-instance check as DeinstallTool; the update is refused while it fails.
            if(!_systemInstances.UpdateManager.CheckMultiInstances())
            {
                _systemInstances.DialogService.ShowMessageDialogAsync(Core.Properties.Resources.SuiteCore_MoreThanOneSuiteInstancesRunning, Core.Properties.Resources.SuiteCore_InstallationProblem, DialogIcon.Warning).WaitEx();
                return false;
            }

            // EAPS-25920: Other Confirmation for Bulk update
            if(_parent is not null && _parent.IsUpdatingAll && parameter is not true)
            {
                var result = _systemInstances.DialogService.ShowMessageDialogAsync(Resources.Suite_PendingBulkUpdateMessage, Resources.Suite_PendingBulkUpdateDetected, DialogIcon.Question, DialogButtons.YesNo).ResultEx();
                if(result != DialogResultYes)
                {
                    return false;
                }

                _parent.IsUpdatingAll = false;
            }

            // The guard stays set for the whole blocking update, because ExecuteUpdateTool waits
            // for its task.
            return ExecuteUpdateTool(parameter);
        }
        finally
        {
            _multiInvocationBlock = false;
        }
    }

    private bool ExecuteUpdateTool(object parameter)
    {
        Logger.Info(UpdateStartMessage);

        // The work runs on a thread-pool task, and ResultEx blocks until it ends, so the command
        // sees the final success value.
        bool result = Task.Run(() =>
            {
                // The source is disposed in the finally block; pressing cancel afterwards raises
                // ObjectDisposedException, which the cancel command swallows.
                var cancel = new CancellationTokenSource();
                var progress = new ProgressDialogViewModel
                {
                    Caption = DownloadCaption,
                    CancelCommand = new RelayCommand(o =>
                    {
                        try
                        {
                            cancel.Cancel();
                        }
                        catch(ObjectDisposedException)
                        {
                            // if there is a multithreading issue this must be ignored.
                            // canceling is not possible from the view if already cancelled.
                        }
                    }),
                    IsProgressVisible = true
                };

                try
                {
                    // Shown without awaiting, so the download proceeds while the dialog is open;
                    // FireCompleted ends it on the success, error and exception paths.
                    _systemInstances.DialogService.ShowProgressDialogAsync(progress);
                    var p = new Progress<int>();
                    // Example: a report of 42 sets ProgressPercent to 42 and rewrites the caption
                    // with 42 through DownloadProgressFormat.
                    p.ProgressChanged += (sender, i) =>
                    {
                        progress.ProgressPercent = i;
                        progress.Caption = string.Format(DownloadProgressFormat, i);
                    };

                    progress.IsCancelCommandVisible = true;
                    Logger.Info(UpdateStartDetailMessage);
                    // Passes the pending update's Info with the progress and token, a callback
                    // that reruns UpdateTool with the same parameter, and a callback that yields
                    // true once per waiting period by clearing IsWaiting; the final argument is
                    // true only for a bulk call.
                    var (result, message) = _systemInstances.UpdateManager.GetUpdate(new[] { UpdateInfo!.Info }, p, cancel.Token, () => UpdateTool(parameter), () => IsWaiting && !(IsWaiting = false), parameter is true);
                    progress.FireCompleted();

                    // Only Success leads to a true result. Every other conclusion logs and returns
                    // false, and all of them except Canceled also show a dialog.
                    switch(result)
                    {
                        case UpdateResult.UpdateConclusion.Error:
                            Logger.Warn(UpdateErrorMessage(message));
                            _systemInstances.DialogService.ShowMessageDialogAsync(string.Format(ErrorWhileDownloadingUpdatesFormat, message), DownloadFailedCaption, DialogIcon.Error);
                            return false;

                        case UpdateResult.UpdateConclusion.Canceled:
                            Logger.Info(UpdateCanceledMessage);
                            return false;

                        case UpdateResult.UpdateConclusion.CreatingPackage:
                            // The server is still preparing the package, so IsWaiting is set; this
                            // enables the cancel command and arms the waiting callback.
                            IsWaiting = true;
                            Logger.Info(UpdatePackagedMessage);
                            _systemInstances.DialogService.ShowMessageDialogAsync(message, InstallationDataPreparedMessage, DialogIcon.Information);
                            return false;

                        case UpdateResult.UpdateConclusion.NoDiscSpace:
                            Logger.Info(NoDiskSpaceMessage(message));
                            _systemInstances.DialogService.ShowMessageDialogAsync(string.Format(DiskSpaceRequirementsFormat, message), InstallationProblemMessage, DialogIcon.Warning);
                            return false;

                        case UpdateResult.UpdateConclusion.CloudUnderMaintanance:
                            Logger.Info(CloudMaintenanceMessage(message));
                            _systemInstances.DialogService.ShowMessageDialogAsync(string.Format(CloudMaintenanceMessageFormat, message), CloudMaintenanceCaption, DialogIcon.Warning);
                            return false;

                        case UpdateResult.UpdateConclusion.Success:
                            _systemInstances.UpdateManager.InitiateAvailableUpdate(false);
                            break;
                        // Unknown conclusions are handled like Error.
                        default:
                            Logger.Warn(UpdateErrorMessage(message));
                            _systemInstances.DialogService.ShowMessageDialogAsync(string.Format(ErrorWhileDownloadingUpdatesFormat, message), DownloadFailedCaption, DialogIcon.Error);
                            return false;
                    }
                }
                catch(Exception ex)
                {
                    // Any exception is logged with its stack, the progress dialog is completed,
                    // and the message is shown as a download failure.
                    Logger.Warn(UpdateExceptionMessage(ex), ex);
                    progress.FireCompleted();
                    _systemInstances.DialogService.ShowMessageDialogAsync(string.Format(ErrorWhileDownloadingUpdatesFormat, ex.Message), DownloadFailedCaption, DialogIcon.Error);
                    return false;
                }
                finally
                {
                    cancel.Dispose();
                }

                return true;
            }
        ).ResultEx();

        // Logged on every path, including failures and cancellation.
        Logger.Info(UpdateFinishedMessage);

        return result;
    }

    protected virtual void ShowSuiteAboutPage(object obj)
    {
        // Navigates only when the about view model reports a suite update.
        if(_aboutViewModel.HasUpdate)
        {
            SetSelectedItemAsync<AboutViewModel>().ApplyExceptionHandler();
        }
    }

    /// <summary>
    /// T only selects the page type by Type, so the method has no constructor constraint.
    /// </summary>
    protected async Task SetSelectedItemAsync<T>() // no new(), for construction params (aboutviewmodel)
    {
        // Switches to the parent's UI context at idle priority before the backstage selection and
        // visibility are set.
        await _parent.UIContext.SwitchToAsync(System.Windows.Threading.DispatcherPriority.SystemIdle); // for setting property on gui thread

        var backstage = _systemInstances.BackstageViewModel;
        backstage.SetSelectedItem(typeof(T));
        backstage.IsBackstageVisible = true;
    }

    private bool CanInstallTool(object parameter)
    {
        if(IsNew)
        {
            // Only tools that are not installed can be installed, and only when UpdateInfo and its
            // Dependencies exist with no Guid.Empty entry; a null in that chain compares unequal
            // to 0 and disables the command.
            return UpdateInfo?.Dependencies?.Count(info => info.Info.TypeId.Equals(Guid.Empty)) == 0;
        }

        return false;
    }
}
