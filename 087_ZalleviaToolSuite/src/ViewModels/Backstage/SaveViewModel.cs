/*
 * Backstage "Save" button that saves the current project through IProjectManager while a progress
 * dialog is shown. Failures are turned into specific warning messages. IsEnabled is recomputed on
 * the UI thread after every project save, save-as and load, and on SetEnabled. It requires the
 * external flag, a current project and CanSave. A click goes through ClickCommandExecutedAsync,
 * which records telemetry, to SaveAsync, which hides the backstage on success.
 */
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.DialogService;
using Zallevia.Theme.Icons;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK.Threading;
using log4net;
using System;
using System.IO;
using System.Threading.Tasks;
using Resources = Zallevia.ToolSuite.Properties.Resources;

namespace Zallevia.ToolSuite.ViewModels.Backstage
{
    /// <summary>
    /// View model for the save command
    /// </summary>
    public class SaveViewModel : BackstageItemViewModel
    {
        private readonly ILog _logger;
        private readonly SystemInstances _systemInstances;
        /// <summary>
        /// Captured when the instance is created; UpdateEnabledAsync and SaveAsync use it to reach
        /// the UI thread.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();
        private bool _enabled = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="SaveViewModel"/> class.
        /// </summary>
        public SaveViewModel(SystemInstances systemInstances, BackstageViewModel backstageViewModel)
        {
            _systemInstances = systemInstances;
            _logger = LogManager.GetLogger(nameof(SaveViewModel));
            this.BackstageViewModel = backstageViewModel;
            this.ProjectManager = systemInstances.ProjectManager;
            this.DialogService = systemInstances.DialogService;
            this.Caption = Resources.Suite_Save;
            this.Icon = ControlIcons.GetIcon("floppy-disk");
            this.AutomationId = "F8777B77-A301-4F64-9A27-3569F32C77DC";
            // Starts disabled until one of the project events or SetEnabled recomputes the state.
            this.IsEnabled = false;
            this.IsButton = true;
            // The command runs the save without awaiting it, with errors sent to the shared
            // handler; it can execute only while IsEnabled is true.
            this.ClickCommand = new RelayCommand(obj => ClickCommandExecutedAsync().ApplyExceptionHandler(), CanExecuteEvaluator);
            this.ProjectManager?.ProjectSaved.AddHandler(async (sender, uri) => await UpdateEnabledAsync());
            this.ProjectManager?.ProjectSavedAs.AddHandler(async (sender, uri) => await UpdateEnabledAsync());
            this.ProjectManager?.ProjectLoaded.AddHandler(async (sender, newProject) => await UpdateEnabledAsync());
        }

        private bool CanExecuteEvaluator(object obj)
        {
            return IsEnabled;
        }

        /// <summary>
        /// The dialog service
        /// </summary>
        public IDialogService DialogService { get; }

        /// <summary>
        /// The WelmeTor Project manager
        /// </summary>
        public IProjectManager ProjectManager { get; }

        private async Task ClickCommandExecutedAsync()
        {
            // Checked again here so a command invoked while disabled neither saves nor records
            // telemetry.
            if (!IsEnabled)
            {
                return;
            }

            _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.BackstageItemSave);
            await SaveAsync();
        }

        internal async Task<bool> SaveAsync()
        {
            // logging the save project icon/button in Backstage-> Save menu (icon near 'Save' text on top left of the suite UI) (REPR- 12199).
            if (_logger.IsInfoEnabled)
            {
                _logger.Info("Saving Project");
            }
            
            // When the project cannot be saved, no dialog appears and false is returned.
            // CurrentProject is used without a null check.
            if (this.ProjectManager.CurrentProject.CanSave)
            {
                var dlg = new ProgressDialogViewModel()
                {
                    Caption = Core.Properties.Resources.SuiteCore_PleaseWait
                };
                await DialogService.ShowProgressDialogAsync(dlg);

                // The catches only record which kind of exception occurred (0 means success), and
                // the switch below shows the matching dialog. The catch order runs from specific
                // types to AggregateException to Exception.
                int exception = 0;
                object exceptionObj = null;
                
                try
                {
                    await this.ProjectManager.SaveCurrentProjectAsync();
                }
                catch (PathTooLongException pathTooLongEx)
                {
                    exception = 1;
                    exceptionObj = pathTooLongEx;
                }
                catch (DriveNotFoundException driveNotFoundEx)
                {
                    exception = 2;
                    exceptionObj = driveNotFoundEx;
                }
                catch (AggregateException aggregateEx)
                {
                    exception = 3;
                    exceptionObj = aggregateEx;
                }
                catch (Exception ex)
                {
                    exception = 4;
                    exceptionObj = ex;
                }

                switch (exception)
                {
                    case 1:
                        PathTooLongException pathTooLongEx = (PathTooLongException)exceptionObj;
                        // In each failure case the progress dialog is completed before the warning
                        // is shown.
                        dlg.FireCompleted();
                        // logging the exception if the project save path is too long
                        if (_logger.IsErrorEnabled)
                        {
                            _logger.Error(pathTooLongEx.Message, pathTooLongEx);
                        }

                        await DialogService.ShowMessageDialogAsync(Resources.Suite_ProjectSavePathTooLongText, Resources.Suite_ProjectSavePathTooLongCaption, DialogIcon.Warning, DialogButtons.Ok);
                        return false;

                    case 2:
                        DriveNotFoundException driveNotFoundEx = (DriveNotFoundException)exceptionObj;
                        dlg.FireCompleted();
                        if (_logger.IsErrorEnabled)
                        {
                            _logger.Error(driveNotFoundEx.Message, driveNotFoundEx);
                        }
                            
                        await DialogService.ShowMessageDialogAsync(Resources.Suite_ProjectSaveDriveNotFoundMessage, Resources.Suite_DriveNotFoundCaption, DialogIcon.Warning, DialogButtons.Ok);
                        return false;

                    case 3:
                        AggregateException aggregateEx = (AggregateException)exceptionObj;
                        dlg.FireCompleted();
                        if (_logger.IsErrorEnabled)
                        {
                            // Logs the first inner exception, not the wrapper; with no inner
                            // exception, message and exception are null.
                            _logger.Error(aggregateEx.InnerException?.Message, aggregateEx.InnerException);
                        }

                        // Only InnerException is inspected. A path or drive error wrapped as a
                        // later inner exception gets the generic message.
                        if (aggregateEx.InnerException is PathTooLongException)
                        {
                            await DialogService.ShowMessageDialogAsync(Resources.Suite_ProjectSavePathTooLongText, Resources.Suite_ProjectSavePathTooLongCaption, DialogIcon.Warning, DialogButtons.Ok);
                            return false;
                        }
                        if (aggregateEx.InnerException is DriveNotFoundException)
                        {
                            await DialogService.ShowMessageDialogAsync(Resources.Suite_ProjectSaveDriveNotFoundMessage, Resources.Suite_DriveNotFoundCaption, DialogIcon.Warning, DialogButtons.Ok);
                            return false;
                        }
                            
                        await DialogService.ShowMessageDialogAsync(string.Format(Resources.Suite_ErrorOccurredMessage, aggregateEx.InnerException?.Message), Resources.Suite_ProjectSaveFailedCaption, DialogIcon.Warning, DialogButtons.Ok);
                        return false;

                    case 4:
                        Exception ex = (Exception)exceptionObj;
                        dlg.FireCompleted();
                        if (_logger.IsErrorEnabled)
                        {
                            _logger.Error(ex.Message, ex);
                        }
                            
                        // An exception of another type whose message starts with this text still
                        // gets the drive-not-found message. Any other message is inserted into the
                        // generic error template.
                        if (ex.Message.StartsWith("DriveNotFoundException"))
                        {
                            await DialogService.ShowMessageDialogAsync(Resources.Suite_ProjectSaveDriveNotFoundMessage, Resources.Suite_DriveNotFoundCaption, DialogIcon.Warning, DialogButtons.Ok);
                        }
                        else
                        {
                            await DialogService.ShowMessageDialogAsync(string.Format(Resources.Suite_ErrorOccurredMessage, ex.Message), Resources.Suite_ProjectSaveFailedCaption, DialogIcon.Warning, DialogButtons.Ok);
                        }
                            
                        return false;

                    // Success path. Off the UI thread, hiding the backstage is posted without
                    // waiting, so true may be returned before it is hidden.
                    default:
                        if (!_uiContext.Dispatcher.CheckAccess())
                        {
                            _ = _uiContext.Dispatcher.InvokeAsync(() => BackstageViewModel.IsBackstageVisible = false);
                        }
                        else
                        {
                            this.BackstageViewModel.IsBackstageVisible = false;
                        }
                        dlg.FireCompleted();
                        return true;
                }
            }

            return false;
        }

        public async Task UpdateEnabledAsync()
        {
            await _uiContext.SwitchToAsync();
            // A missing project or CanSave being false disables the button, regardless of the
            // external flag.
            this.IsEnabled = this._enabled &&  this.ProjectManager?.CurrentProject != null && this.ProjectManager.CurrentProject.CanSave;
        }
        
        public void SetEnabled(bool enabled)
        {
            this._enabled = enabled;
            // Not awaited; the switch to the UI thread happens inside UpdateEnabledAsync.
            _ = UpdateEnabledAsync();
        }
    }
}
