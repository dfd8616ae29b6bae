/*
 * Gathers diagnostic data into a zip file, which is then either mailed or saved where the user
 * picks. The Send and Save commands set CanExecute to false and start
 * CreateServiceRequestInformationAsync on a pool thread. That method fills a temporary directory
 * with RequestInfo.json, plus copied log files and a project archive when those options are
 * selected. It zips the directory to the target path and then deletes the directory. The
 * device-info, log-file and project-archive flags and Comments are read while the file is built,
 * so they decide which optional parts go into the zip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Input;
using Zallevia.Cloud.Interfaces;
using Zallevia.DialogService;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Managers.CodeSys;
using Zallevia.ToolSuite.Core.Managers.Settings;
using Zallevia.ToolSuite.Core.Managers.Updating;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Core.ProjectManagement.DataAccess;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;
using Newtonsoft.Json;
using Win32Mapi;
using Resources = Zallevia.DeviceServices.View.Properties.Resources;
using Zallevia.ProjectModel.Core.DataAccess;
using IArchive = Zallevia.ToolSuite.Core.ProjectManagement.DataAccess.IArchive;
using static Zallevia.ProjectModel.Core.Extensions;

namespace Zallevia.DeviceServices.View.ViewModels
{
    /// <summary>
    /// ViewModel for service request information
    /// </summary>
    public class ServiceRequestInformationViewModel : CustomDialogViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// The checkbox defaults are set here. The project-archive flag is set again in the
        /// constructor from whether the current project has a location.
        /// </summary>
        private bool _isSoftwareVersionSelected = true;
        private bool _isProjectArchiveSelected;
        private bool _isDeviceInfoSelected = true;
        private bool _isLogFilesSelected = true;
        private bool _isOperatingSystemSelected = true;
        private string _comments;

        private readonly IDialogService _dialogService;
        private readonly IProjectManager _projectManager;
        private readonly IUpdateManager _updateManager;
        private readonly ICodesysManager _codesysManager;
        /// <summary>
        /// Both delegates are only called while RequestInfo.json is being built, so they return
        /// values from that moment. Either may be null, and then a null entry is written to the
        /// JSON.
        /// </summary>
        private readonly Func<List<string>> _getPartNumbers;
        private readonly Func<string> _getDeviceName;
        private readonly IArchive _zipArchive;
        private readonly IFileAccess _fileAccess;
        private static readonly Log Log = new Log(typeof(ServiceRequestInformationViewModel));
        /// <summary>
        /// Guards both Send and Save: each action returns early while this is false, and the
        /// RelayCommands also read it as their can-execute predicate.
        /// </summary>
        private bool _canExecute = true;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dialogService"></param>
        /// <param name="updateManager"></param>
        /// <param name="projectManager"></param>
        /// <param name="codesysManager"></param>
        /// <param name="content"></param>
        /// <param name="getDeviceName"></param>
        /// <param name="getPartNumbers"></param>
        /// <param name="fileAccess"></param>
        /// <param name="zipArchive"></param>
        public ServiceRequestInformationViewModel(IDialogService dialogService,
            IUpdateManager updateManager,
            IProjectManager projectManager,
            ICodesysManager codesysManager,
            UserControl content,
            Func<List<string>> getPartNumbers,
            Func<string> getDeviceName, 
            IFileAccess fileAccess,
            IArchive zipArchive)
        {
            _dialogService = dialogService;
            _updateManager = updateManager;
            _projectManager = projectManager;
            _codesysManager = codesysManager;
            _getPartNumbers = getPartNumbers;
            _getDeviceName = getDeviceName;
            _fileAccess = fileAccess;
            _zipArchive = zipArchive;

            // Both commands run their async action through ApplyExceptionHandler. They stay
            // disabled while CanExecute is false, which stops a second request from starting while
            // one is being set up.
            SendServiceRequestInformationCommand = new RelayCommand(
                o => SendServiceRequestInformationAction().ApplyExceptionHandler(),
                o => CanExecute);
            SaveServiceRequestInformationCommand = new RelayCommand(
                o => SaveServiceRequestInformationAction().ApplyExceptionHandler(),
                o => CanExecute);
            CancelCommand = new RelayCommand(o => FireClosingRequired());

            // The archive option starts checked only when the current project has a saved
            // location. Without a project, or with an unsaved one, there is nothing to archive.
            IsProjectArchiveSelected = _projectManager.CurrentProject?.Location != null;

            // The view's DataContext is set so its checkbox and comment bindings resolve against
            // this object. A null content is allowed and is simply stored.
            if (content != null)
                content.DataContext = this;

            Content = content;
        }

        /// <summary>
        /// Command that is called when the send button is clicked
        /// </summary>
        public ICommand SendServiceRequestInformationCommand { get; }

        /// <summary>
        /// Command that is called when the save button is clicked
        /// </summary>
        public ICommand SaveServiceRequestInformationCommand { get; }

        /// <summary>
        /// Command that is called when the cancel button is clicked
        /// </summary>
        public ICommand CancelCommand { get; }

        /// <summary>
        /// <see langword="true"/>, if this object can execute its send and save commands, otherwise <see langword="false"/>.
        /// </summary>
        public bool CanExecute
        {
            get => _canExecute;
            set
            {
                // The event is raised on every set, even when the value does not change.
                _canExecute = value;
                OnPropertyChanged(nameof(CanExecute));
            }
        }

        /// <summary>
        /// True, if software version should be included in creating the file.
        /// It is bound to "SoftwareVersion" CheckBox
        /// </summary>
        public bool IsSoftwareVersionSelected
        {
            get => _isSoftwareVersionSelected;
            set
            {
                _isSoftwareVersionSelected = value;
                OnPropertyChanged(nameof(IsSoftwareVersionSelected));
            }
        }

        /// <summary>
        /// True, if device information should be included in creating the file.
        /// It is bound to "DeviceInformation" CheckBox
        /// </summary>
        public bool IsDeviceInfoSelected
        {
            get => _isDeviceInfoSelected;
            set
            {
                _isDeviceInfoSelected = value;
                OnPropertyChanged(nameof(IsDeviceInfoSelected));
            }
        }

        /// <summary>
        /// True, if the current project has a location and a project archive can be included in creating the file.
        /// </summary>
        public bool IsProjectArchiveEnabled => _projectManager.CurrentProject?.Location != null;

        /// <summary>
        /// True, if project archive should be included in creating the file.
        /// It is bound to "ProjectArchive" CheckBox
        /// </summary>
        public bool IsProjectArchiveSelected
        {
            get => _isProjectArchiveSelected;
            set
            {
                _isProjectArchiveSelected = value;
                OnPropertyChanged(nameof(IsProjectArchiveSelected));
            }
        }

        /// <summary>
        /// True, if log files should be included in creating the file.
        /// It is bound to "LogFiles" CheckBox
        /// </summary>
        public bool IsLogFilesSelected
        {
            get => _isLogFilesSelected;
            set
            {
                _isLogFilesSelected = value;
                OnPropertyChanged(nameof(IsLogFilesSelected));
            }
        }

        /// <summary>
        /// True, if operating system information should be included in creating the file.
        /// It is bound to "OperatingSystem" CheckBox
        /// </summary>
        public bool IsOperatingSystemSelected
        {
            get => _isOperatingSystemSelected;
            set
            {
                _isOperatingSystemSelected = value;
                OnPropertyChanged(nameof(IsOperatingSystemSelected));
            }
        }

        /// <summary>
        /// The comments to include in the file.
        /// </summary>
        public string Comments
        {
            get => _comments;
            set
            {
                _comments = value;
                OnPropertyChanged(nameof(Comments));
            }
        }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called when [property changed].
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected void OnPropertyChanged(string propertyName)
        {
            // The null-conditional call makes raising the event a no-op when there are no
            // subscribers.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private async Task SendServiceRequestInformationAction()
        {
            // This check repeats the command's can-execute predicate, so a direct call made while
            // a request is being set up returns without doing anything.
            if (!CanExecute)
                return;

            try
            {
                CanExecute = false;
                // The task is started but not awaited, so the method goes straight on to
                // FireClosingRequired while the zip is built and mailed in the background.
                // Exceptions inside the task are handled by its own catch, not by the outer one.
                Task.Run(async () =>
                {
                    try
                    {
                        // The name is built from the time to the second, so two requests in the
                        // same second share a path; the archive call writes the
                        // later file over the earlier one.
                        var fileName = Path.Combine(PathManager.ApplicationDataPath, $"ServiceRequest_{DateTime.Now:yyyyMMdd_HHmmss}.zip");

                        await CreateServiceRequestInformationAsync(fileName);

                        // The zip must exist before it is attached, which is why the mail is only
                        // built after CreateServiceRequestInformationAsync completes.
                        var mail = new SimpleMapi();
                        mail.Attach(fileName);
                        mail.Send("Service Request", Resources.Suite_DeviceServicesView_ServiceInformationMailBody, true);

                        try
                        {
                            // The temporary zip in the application data folder is removed once the
                            // mail call returns. A failed delete is swallowed so it cannot turn a
                            // sent request into an error dialog.
                            _fileAccess.DeleteFile(new Uri(fileName));
                        }
                        catch
                        {
                            // ignored
                        }

                    }
                    catch (Exception ex)
                    {
                        Log.Error($"Error while executing '{nameof(SendServiceRequestInformationAction)}'.\nMessage:\n{ex.Message}", ex);
                        await _dialogService.ShowMessageDialogAsync(ex.Message, ToolSuite.Core.Properties.Resources.SuiteCore_ErrorOccurred, DialogIcon.Error, Zallevia.DialogService.DialogButtons.Ok);
                    }

                });

                // The dialog closes as soon as the background work has been queued, without
                // waiting for it to finish.
                FireClosingRequired();
            }
            catch (Exception e)
            {
                Log.Error($"Error while executing '{nameof(SendServiceRequestInformationAction)}'.\nMessage:\n{e.Message}", e);
                await _dialogService.ShowMessageDialogAsync(e.Message, ToolSuite.Core.Properties.Resources.SuiteCore_ErrorOccurred, DialogIcon.Error, Zallevia.DialogService.DialogButtons.Ok);
            }
            finally
            {
                // The finally block re-enables the commands on every path, including the early
                // return on a failed guard, success and exceptions.
                CanExecute = true;
            }
        }

        private async Task SaveServiceRequestInformationAction()
        {
            if (!CanExecute)
                return;

            try
            {
                CanExecute = false;
                // The dialog proposes a timestamped name in the same yyyyMMdd_HHmmss pattern used
                // for mailed requests. OverwritePrompt asks the user before an existing file is
                // replaced, since the archive call writes over it.
                var saveFileDialogViewModel = new FileDialogViewModel
                {
                    AddExtension = true,
                    Filter = "Service Request Information (*.zip)|*.zip",
                    Title = Resources.Suite_DeviceServicesView_CreateServiceInformationDialogTitle,
                    CheckFileExists = false,
                    FileName = $"ServiceRequest_{DateTime.Now:yyyyMMdd_HHmmss}.zip",
                    OverwritePrompt = true
                };

                var result = await _dialogService.ShowSaveFileDialogAsync(saveFileDialogViewModel);

                // A cancelled or closed dialog returns here, and the finally block still resets
                // CanExecute.
                if (result != DialogResult.Ok)
                    return;

                // The file name chosen in the dialog is captured through the view model object and
                // passed to the builder. The task is not awaited, so errors while building are
                // reported by CreateServiceRequestInformationAsync's own catch.
                Task.Run(async () => await CreateServiceRequestInformationAsync(saveFileDialogViewModel.FileName));

                FireClosingRequired();
            }
            catch (Exception e)
            {
                Log.Error($"Error while executing '{nameof(SaveServiceRequestInformationAction)}'.\nMessage:\n{e.Message}", e);
                await _dialogService.ShowMessageDialogAsync(e.Message, ToolSuite.Core.Properties.Resources.SuiteCore_ErrorOccurred, DialogIcon.Error, Zallevia.DialogService.DialogButtons.Ok);
            }
            finally
            {
                CanExecute = true;
            }
        }

        private async Task CreateServiceRequestInformationAsync(string fileName)
        {
            // Both variables are declared outside the try so that the finally block can close the
            // progress dialog and delete the temporary directory whichever step fails.
            ProgressDialogViewModel progressDialog = null;
            Uri location = null;
            try
            {
                progressDialog = new ProgressDialogViewModel
                {
                    Caption = Resources.Suite_DeviceServicesView_CreateServiceInformationProgressCaption
                };

                await _dialogService.ShowProgressDialogAsync(progressDialog);

                // setProgress updates the message of the progress dialog opened above, so each
                // stage below shows its own text.
                Action<string> setProgress = progress => { progressDialog.Message = progress; };

                // Everything placed in this temporary directory becomes the content of the final
                // zip.
                location = _fileAccess.CreateTemporaryDirectory();

                var requestInfo = new Dictionary<string, object>();

                setProgress(Resources.Suite_DeviceServicesView_CreateServiceInformationProgressReadingSystem);

                // One configuration snapshot is read and then shared by all the Get*Information
                // helpers below, so every section describes the same moment.
                List<Configuration> configurationList = await _updateManager.GetCurrentConfigurationAsync();

                // A null Codesys manager, or no selected installation, produces an empty object in
                // the JSON rather than an error.
                requestInfo["CodeSysInstallation"] = GetCodesysInformation(_codesysManager?.SelectedInstallInfo);
                requestInfo["SystemInformation"] = GetSystemInformation(configurationList);
                requestInfo["DotNetFramework"] = GetConfigurationInformation(configurationList, ConfigurationType.DotNetFramework);
                requestInfo["AutomationSuite"] = GetConfigurationInformation(configurationList, ConfigurationType.AutomationSuiteApplication);
                requestInfo["InstalledPlugins"] = GetToolInformation(configurationList, ConfigurationType.AutomationSuiteEngineeringTool);
                requestInfo["InstalledExtensions"] = GetToolInformation(configurationList, ConfigurationType.AutomationSuiteFunctionTool);

                // The device section is added only when its checkbox is set. The two delegates are
                // invoked at this point, and a null delegate yields null values.
                if (IsDeviceInfoSelected)
                {
                    requestInfo["DeviceInformation"] = new Dictionary<string, object>
                    {
                        ["DeviceName"] = _getDeviceName?.Invoke(),
                        ["PartNumbers"] = _getPartNumbers?.Invoke()
                    };
                }

                // Null or empty comments leave the Comments key out of the JSON entirely.
                if (!string.IsNullOrEmpty(Comments))
                    requestInfo["Comments"] = Comments;

                if (_isLogFilesSelected)
                {
                    setProgress(Resources.Suite_DeviceServicesView_CreateServiceInformationProgressCollectingLogFiles);

                    // The whole Logs folder under the application data path is copied into
                    // LogFiles inside the temporary directory, so it is zipped together with the
                    // JSON.
                    _fileAccess.CopyDirectory(new Uri(Path.Combine(PathManager.ApplicationDataPath, "Logs")), location.AppendDirectory("LogFiles"), true);
                }

                if (IsProjectArchiveSelected)
                {
                    // The location is checked again because the project could have been closed or
                    // changed after the option was chosen. Without a location the archive is
                    // skipped without an error.
                    if (_projectManager.CurrentProject?.Location != null)
                    {
                        setProgress(Resources.Suite_DeviceServicesView_CreateServiceInformationProgressWaitingCodesys);

                        await _projectManager.ArchiveAsProjectAsync(location.AppendFile("ProjectArchive.fsz"), false);
                    }
                }

                setProgress(Resources.Suite_DeviceServicesView_CreateServiceInformationProgressCreatingFile);
                // The using block disposes the writer, which flushes RequestInfo.json to disk
                // before the directory is zipped on the next step.
                using (var writer = new StreamWriter(_fileAccess.CreateWritableStream(new Uri(location.AppendFile("RequestInfo.json").AbsolutePath)))) writer.Write(JsonConvert.SerializeObject(requestInfo, Formatting.Indented));

                // A false result from composing or testing the archive is turned into an
                // exception, so it reaches the same log-and-dialog path as every other failure.
                if(!_zipArchive.ComposeAndTestArchive(location, new Uri(fileName)))
                    throw new Exception("The ServiceRequestInformation file could not be created.");
            }
            catch (Exception ex)
            {
                Log.Error($"Error while executing '{nameof(SaveServiceRequestInformationAction)}'.\nMessage:\n{ex.Message}", ex);
                await _dialogService.ShowMessageDialogAsync(ex.Message, ToolSuite.Core.Properties.Resources.SuiteCore_ErrorOccurred, DialogIcon.Error, Zallevia.DialogService.DialogButtons.Ok);
            }
            finally
            {
                // The temporary directory is deleted whether the zip succeeded or not. Location is
                // still null only if creating the directory failed or an earlier step threw.
                if(location!=null)
                    _fileAccess.DeleteDirectory(location, true);

                // The progress dialog is completed on every path, so it does not stay open after
                // an error.
                progressDialog?.FireCompleted();
            }
        }

        /// <summary>
        /// With no selected installation, an empty dictionary is returned, which serializes as an
        /// empty JSON object.
        /// </summary>
        private Dictionary<string, object> GetCodesysInformation(CodesysInstallInfoSuite selectedCodesys)
        {
            if (selectedCodesys == null)
                return new Dictionary<string, object>();

            return new Dictionary<string, object>
            {
                ["Location"] = selectedCodesys.InstallLocation,
                ["Version"] = selectedCodesys.Version.ToString(),
                ["Profile"] = selectedCodesys.DefaultProfile
            };
        }

        private Dictionary<string, object> GetSystemInformation(List<Configuration> configurationList)
        {
            var dictionary = new Dictionary<string, object>();

            // First throws if the snapshot has no Language entry. The exception propagates to
            // CreateServiceRequestInformationAsync, which logs it and aborts the file.
            var configuration = configurationList.First(w => w.Type == ConfigurationType.Language);

            dictionary.Add("ApplicationLanguage", configuration.Configurations[0].Value);

            // Each SystemInformation entry carries an Index key that says which field it holds.
            // Its value is read from position 2 of that entry's configuration list.
            foreach (var systemArchitecture in configurationList.Where(w => w.Type == ConfigurationType.SystemInformation))
            {
                var configurationIndex = systemArchitecture.Configurations.First(f => f.Key == "Index").Value;
                var value = systemArchitecture.Configurations[2].Value;

                // Only the four indexes below are kept, and any other index is ignored. A repeated
                // index would make Add throw on the duplicate key.
                switch (configurationIndex)
                {
                    case "1":
                        dictionary.Add("OperatingSystemName", value);
                        break;
                    case "2":
                        dictionary.Add("OperatingSystemVersion", value);
                        break;
                    case "13":
                        dictionary.Add("SystemType", value);
                        break;
                    case "19":
                        // Only the text before the first semicolon is kept: a value of "a;b" is
                        // stored as "a", and a value without a semicolon is kept whole.
                        dictionary.Add("SystemLocale", value.Split(';')[0]);
                        break;
                }
            }

            return dictionary;
        }

        private Dictionary<string, string> GetConfigurationInformation(List<Configuration> configurationList, ConfigurationType type)
        {
            // All key/value pairs of every matching entry are flattened into one dictionary.
            // ToDictionary throws if two pairs share a key, and no matches give an empty
            // dictionary.
            return configurationList
                .Where(w => w.Type == type)
                .SelectMany(x => x.Configurations)
                .ToDictionary(x => x.Key, x => x.Value);
        }

        /// <summary>
        /// Each matching entry becomes one pair, keyed by its first value with null replaced by ""
        /// and valued by its second. Two entries with the same first value, or two with null, make
        /// ToDictionary throw.
        /// </summary>
        private Dictionary<string, string> GetToolInformation(List<Configuration> configurationList, ConfigurationType type)
        {
            return configurationList
                .Where(w => w.Type == type)
                .ToDictionary(configuration => configuration.Configurations[0].Value ?? "",
                    configuration => configuration.Configurations[1].Value);
        }
    }



}
