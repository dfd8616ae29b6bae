/*
 * Lists the removable drives attached to the computer and lets the user export the current
 * configuration as a .pck file, either to a local path or into a drive's Cdsb folder. It can also
 * import a .pck file onto the selected drive, create that folder, or open it. ResumeAsync fills
 * the drive list, starts a WMI device-change watcher and starts folder observation; SuspendAsync
 * reverses each step, so the two calls must come in pairs. Export bytes come from GetPckExport on
 * the object returned by LogicRequestDelegate. The three commands for the selected drive are
 * re-evaluated whenever SelectedDrive changes or raises a HasCdsbFolder change.
 */
using ApplicationDispatcher = Zallevia.Tool.Drives.UIBase.Helpers.ApplicationDispatcher;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.Tool.CommonUIComponents.Contract;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Helper;
using Zallevia.Tool.Drives.UIBase.Wizards;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using SciChart.Core.Extensions;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation.ControlModuleHmiPageViewModel
{
    /// <summary>
    /// Subclasses supply only the parameter address used for the default export name; drive
    /// handling and commands all live here.
    /// </summary>
    public abstract class ControlModuleHmiPageViewModel : ParameterisationPageViewModel
    {
        private ObservableCollection<DriveWrapper> _drivesList;
        private DriveWrapper _selectedDrive;
        /// <summary>
        /// A new watcher is created on each resume and is stopped and disposed on suspend.
        /// </summary>
        private ManagementEventWatcher _watcher;
        private RelayCommand _createFolderOnSelectedDeviceCommand;
        private RelayCommand _importItemCommand;
        private CdsbFileWrapper _selectedCdsbFile;
        private RelayCommand _saveCurrentConfigAsPckToCdsbFolderCommand;
        private RelayCommand _saveCurrentConfigAsPckToHddFolderCommand;
        private ChangeNameWizard _wizard;
        private bool _drivesListEmpty;
        private RelayCommand _openCurrentFolderCommand;

        /// <summary>
        /// Address of the parameter whose display text becomes the default export file name in
        /// GetDefaultFileName.
        /// </summary>
        protected abstract ParameterAddress ProjectNameParameterAddress { get; }

        public ControlModuleHmiPageViewModel()
        {
            PageStateDisplay = PageState.ReadOnly;
        }

        /// <summary>
        /// These base hooks do nothing here; the page's content comes from the system's drives, not
        /// from the device data model.
        /// </summary>
        protected override void OnlineStateChanged(bool onlineState) { }

        protected override void DeviceDataModelChanged() { }

        protected override void InternalDataModelChanged() { }
        
        protected override void ActiveRoleChanged() { }


        /// <summary>
        /// The query subscribes to every Win32_DeviceChangeEvent; the handler decides which ones
        /// cause a rescan.
        /// </summary>
        protected override void ResumeAsync()
        {
            UpdateUsbDeviceList();

            _watcher = new ManagementEventWatcher();
            var query = new WqlEventQuery("SELECT * FROM Win32_DeviceChangeEvent");
            _watcher.EventArrived += watcher_EventArrived;
            _watcher.Query = query;
            _watcher.Start();

            DrivesList?.ForEachDo(x => x?.StartFolderObservation());
        }

        /// <summary>
        /// Undoes ResumeAsync. It needs ResumeAsync to have run first, because _watcher is only
        /// assigned there.
        /// </summary>
        protected override void SuspendAsync()
        {
            DrivesList?.ForEachDo(x => x?.StopFolderObservation());

            _watcher.Stop();
            _watcher.EventArrived -= watcher_EventArrived;
            _watcher.Dispose();
        }

        /// <summary>
        /// WMI raises this for every device change. EventType is read as text and parsed, and only
        /// types 2 and 3 trigger a rescan, so other kinds of change leave the list untouched.
        /// </summary>
        private void watcher_EventArrived(object sender, EventArrivedEventArgs e)
        {
            int eventType = int.Parse(e.NewEvent.GetPropertyValue("EventType").ToString());
            if (eventType == 2 || eventType == 3)
            {
                UpdateUsbDeviceList();
            }
        }

        /// <summary>
        /// Reconciles DrivesList with the drives the system reports instead of rebuilding it, so
        /// existing wrappers, including one held as SelectedDrive, survive a rescan. The work is
        /// posted to the application dispatcher because the watcher raises its event on a thread of
        /// its own.
        /// </summary>
        private void UpdateUsbDeviceList()
        {
            if (DrivesList == null)
                DrivesList = new ObservableCollection<DriveWrapper>();

            ApplicationDispatcher.Current.InvokeAsync(() =>
            {
                var driveInfos = DriveInfo.GetDrives();
                // ToList snapshots the stale wrappers, so removing them does not change the
                // collection being enumerated. A wrapper is stale when its DrivePath matches no
                // DriveInfo.Name; for example, if E:\ was listed and is gone from GetDrives, its
                // wrapper stops observing and is removed.
                foreach (var d in DrivesList.Where(x => driveInfos.All(y => y.Name != x.DrivePath)).ToList())
                {
                    d.StopFolderObservation();
                    DrivesList.Remove(d);
                }

                foreach (var drive in driveInfos)
                {
                    // Only removable drives are added, and only when no wrapper has that path yet,
                    // so repeated rescans do not duplicate entries; a fixed drive such as C:\ is
                    // skipped.
                    if (drive.DriveType == DriveType.Removable && DrivesList.All(x => x.DrivePath != drive.Name))
                    {
                        // Each wrapper receives the current logic object (null when no delegate is
                        // set), the dialog service and this page's Messenger.
                        var device = new DriveWrapper(LogicRequestDelegate?.Invoke(), HostDialogService, drive)
                        {
                            Messenger = Messenger
                        };
                        DrivesList.Add(device);
                    }
                }

                DrivesListEmpty = DrivesList == null || !DrivesList.Any();
            });

        }


        public bool DrivesListEmpty
        {
            get => _drivesListEmpty;
            private set
            {
                _drivesListEmpty = value;
                OnPropertyChanged(nameof(DrivesListEmpty));
            }
        }


        /// <summary>
        /// The import, Cdsb export and open-folder commands share one CanExecute condition: a drive
        /// is selected and it reports a Cdsb folder. Creating the folder and saving to a local path
        /// have no condition.
        /// </summary>
        protected override void InitialiseViewModel()
        {
            base.InitialiseViewModel();

            CreateFolderOnSelectedDeviceCommand =
                new RelayCommand(CreateFolderOnSelectedDeviceCommandExecute);

            ImportItemCommand = new RelayCommand(ImportItemCommandExecute,
                                                 () => SelectedDrive != null && SelectedDrive.HasCdsbFolder);

            SaveCurrentConfigAsPckToCdsbFolderCommand =
                new RelayCommand(SaveCurrentConfigAsPckToCdsbFolderCommandExecute,
                                 () => SelectedDrive != null && SelectedDrive.HasCdsbFolder);

            SaveCurrentConfigAsPckToHddFolderCommand =
                new RelayCommand(SaveCurrentConfigAsPckToHddFolderCommandExecute);

            OpenCurrentFolderCommand =
                new RelayCommand(OpenCurrentFolderCommandExecute,
                                 () => SelectedDrive != null && SelectedDrive.HasCdsbFolder);
        }

        /// <summary>
        /// Rechecks the CanExecute condition before handing the folder path to the shell to open.
        /// </summary>
        private void OpenCurrentFolderCommandExecute(object obj)
        {
            if (SelectedDrive != null && SelectedDrive.HasCdsbFolder)
            {
                Process.Start(SelectedDrive.FullCdsbFolderPath);
            }
        }

        /// <summary>
        /// Fetches the export bytes before any dialog appears, and stops silently when there is no
        /// logic object or the export is null. The out array of parameters is discarded.
        /// </summary>
        private void SaveCurrentConfigAsPckToHddFolderCommandExecute(object obj)
        {
            byte[] pckFileData = LogicRequestDelegate?.Invoke()?.GetPckExport(null, out IToolParameter[] _);
            if (pckFileData == null)
                return;
            LocalFileDialog fileDialog = new LocalFileDialog
            {
                Multiselect = false,
                CheckPathExists = true,
                DefaultExt = ".pck",
                InitialDirectory = @"%HOMEPATH%",
                Filter = $"{Translation.ControlModulePckFilesText} (*.pck)|*.pck",
            };
            string defaultFileName = GetDefaultFileName();
           
            fileDialog.FileName = defaultFileName+ ".pck";
            // Wait blocks until the save dialog closes; the chosen path is then read back from
            // fileDialog.FileName.
            var task = HostDialogService.ShowSaveFileDialogAsync(fileDialog);
            task.Wait();

            if (task.Result == DialogResult.Ok && !string.IsNullOrWhiteSpace(fileDialog.FileName))
            {
                var filePath = fileDialog.FileName;
                // A write failure of any kind is reported with the write-permission message. That
                // message dialog is not awaited.
                try
                {
                    File.WriteAllBytes(filePath, pckFileData);
                }
                catch (Exception)
                {
                    HostDialogService?.ShowMessageDialogAsync(Translation.ControlModuleWritePermissionErrorText, Translation.ControlModulePermissionErrorHeader
                        , DialogIcon.Exclamation,DialogButtons.Ok );
                }
            }
        }

        /// <summary>
        /// Uses the project-name parameter's display text, or a fixed fallback name when that text
        /// is missing or whitespace. Each character invalid in a file name is then replaced with an
        /// underscore; for example, "Press/A:1" becomes "Press_A_1". Callers append the .pck
        /// extension themselves.
        /// </summary>
        private string GetDefaultFileName()
        {
            string defaultFileName = LogicRequestDelegate?.Invoke()?.GetToolParameter(ProjectNameParameterAddress, true)?.BindableValueText;
            if (string.IsNullOrWhiteSpace(defaultFileName))
                defaultFileName = "Plug-in_Export";

            var invalidChars = Path.GetInvalidFileNameChars();
            foreach (var c in invalidChars)
            {
                if (defaultFileName.Contains(c))
                {
                    defaultFileName = defaultFileName.Replace(c, '_');
                }
            }

            return defaultFileName;
        }

        /// <summary>
        /// Holds the rename wizard for the latest Cdsb export; each assignment raises a change
        /// notification.
        /// </summary>
        public ChangeNameWizard Wizard
        {
            get => _wizard;
            set
            {
                _wizard = value;
                OnPropertyChanged(nameof(Wizard));
            }
        }

        /// <summary>
        /// An export to the drive's Cdsb folder goes through a name wizard instead of a file
        /// dialog. The export bytes are fetched only when the wizard calls back with the chosen
        /// name s, and the drive wrapper writes them under that name with the .pck extension.
        /// </summary>
        private void SaveCurrentConfigAsPckToCdsbFolderCommandExecute(object obj)
        {
            Wizard = null;
            // The address of the selected drive's configuration folder. With no drive selected the
            // result is null, so the command ends here.
            string folderPath = SelectedDrive != null ? SelectedDrive.DrivePath + DriveWrapper.CdsbFolderPath : null;
            if(string.IsNullOrWhiteSpace(folderPath))
                return;

            string defaultFileName = GetDefaultFileName();
            // The wizard's maximum name length is 259 minus one more than the folder path length,
            // minus the four characters of ".pck". For example, a 20-character folder path gives
            // 259 - 21 - 4 = 234.
            int folderPathLength = folderPath.Length + 1;
            // SelectedDrive is read when the callback runs, not when the wizard is built, so the
            // file goes to whichever drive is selected at that moment.
            Wizard = new ChangeNameWizard(s =>
                              {
                                  byte[] pckFileData = LogicRequestDelegate?.Invoke()
                                      ?.GetPckExport(null, out _);
                                  SelectedDrive?.WriteFileBytesToThisDevice(pckFileData, s, ".pck");
                              }, 
                              defaultFileName,
                              Translation.ParameterisationCdsbFileNameText,
                              Translation.ParameterisationCdsbFileNameDescriptionText, ".pck",
                              259 - folderPathLength - ".pck".Length,Translation.ParameterisationCdsbParameterFileNameText);
            Wizard.ShowWizard = true;
        }

        public CdsbFileWrapper SelectedCdsbFile
        {
            get => _selectedCdsbFile;
            set
            {
                _selectedCdsbFile = value;
                OnPropertyChanged(nameof(SelectedCdsbFile));
            }
        }

        /// <summary>
        /// The user must pick an existing .pck file, and its path is passed to the selected drive
        /// wrapper to copy. A cancelled dialog or an empty name does nothing.
        /// </summary>
        private void ImportItemCommandExecute(object obj)
        {
            LocalFileDialog fileDialog = new LocalFileDialog
            {
                Multiselect = false,
                CheckFileExists = true,
                DefaultExt = ".pck",
                InitialDirectory = @"%HOMEPATH%",
                Filter = $"{Translation.ControlModulePckFilesText} (*.pck)|*.pck",
            };
            var task = HostDialogService.ShowOpenFileDialogAsync(fileDialog);
            task.Wait();

            if (task.Result == DialogResult.Ok && !string.IsNullOrWhiteSpace(fileDialog.FileName))
            {
                SelectedDrive?.CopyFileToThisDevice(fileDialog.FileName);
            }
        }

        private void CreateFolderOnSelectedDeviceCommandExecute(object obj)
        {
            SelectedDrive?.CreateCdsbFolder();
        }


        /// <summary>
        /// Moves the PropertyChanged subscription from the old drive to the new one, so that only
        /// the selected wrapper re-evaluates the commands. It then re-evaluates all three
        /// drive-dependent commands, because their CanExecute reads this property.
        /// OpenCurrentFolderCommand is used without a null check, so the setter relies on
        /// InitialiseViewModel having run.
        /// </summary>
        public DriveWrapper SelectedDrive
        {
            get => _selectedDrive;
            set
            {
                if (_selectedDrive != null)
                {
                    _selectedDrive.PropertyChanged -= SelectedDriveOnPropertyChanged;
                }

                _selectedDrive = value;

                if (_selectedDrive != null)
                {
                    _selectedDrive.PropertyChanged += SelectedDriveOnPropertyChanged;
                }

                ImportItemCommand?.InvalidateCanExecute();
                SaveCurrentConfigAsPckToCdsbFolderCommand?.InvalidateCanExecute();
                OpenCurrentFolderCommand.InvalidateCanExecute();
                OnPropertyChanged(nameof(SelectedDrive));
            }
        }

        /// <summary>
        /// Reacts to HasCdsbFolder and to a null or empty property name, which under
        /// INotifyPropertyChanged means every property changed. For example, if the wrapper raises
        /// HasCdsbFolder after creating its folder, the import, export and open commands are
        /// re-evaluated.
        /// </summary>
        private void SelectedDriveOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e?.PropertyName == nameof(SelectedDrive.HasCdsbFolder) ||
                string.IsNullOrWhiteSpace(e?.PropertyName))
            {
                SaveCurrentConfigAsPckToCdsbFolderCommand?.InvalidateCanExecute();
                OpenCurrentFolderCommand.InvalidateCanExecute();
                ImportItemCommand?.InvalidateCanExecute();
            }
        }

        public RelayCommand ImportItemCommand
        {
            get => _importItemCommand;
            private set
            {
                _importItemCommand = value;
                OnPropertyChanged(nameof(ImportItemCommand));
            }
        }

        public RelayCommand SaveCurrentConfigAsPckToCdsbFolderCommand
        {
            get => _saveCurrentConfigAsPckToCdsbFolderCommand;
            private set
            {
                _saveCurrentConfigAsPckToCdsbFolderCommand = value;
                OnPropertyChanged(nameof(SaveCurrentConfigAsPckToCdsbFolderCommand));
            }
        }

        public RelayCommand SaveCurrentConfigAsPckToHddFolderCommand
        {
            get => _saveCurrentConfigAsPckToHddFolderCommand;
            private set
            {
                _saveCurrentConfigAsPckToHddFolderCommand = value;
                OnPropertyChanged(nameof(SaveCurrentConfigAsPckToHddFolderCommand));
            }
        }

        public RelayCommand OpenCurrentFolderCommand
        {
            get => _openCurrentFolderCommand;
            set
            {
                _openCurrentFolderCommand = value;
                OnPropertyChanged(nameof(OpenCurrentFolderCommand));
            }
        }
        public RelayCommand CreateFolderOnSelectedDeviceCommand
        {
            get => _createFolderOnSelectedDeviceCommand;
            private set
            {
                _createFolderOnSelectedDeviceCommand = value;
                OnPropertyChanged(nameof(CreateFolderOnSelectedDeviceCommand));
            }
        }

        /// <summary>
        /// UpdateUsbDeviceList creates this list when it is null and afterwards changes it in
        /// place, so only a full replacement raises this notification.
        /// </summary>
        public ObservableCollection<DriveWrapper> DrivesList
        {
            get => _drivesList;
            set
            {
                _drivesList = value;
                OnPropertyChanged(nameof(DrivesList));
            }
        }

        /// <summary>
        /// The base class's validity and property-change hooks do nothing on this page.
        /// </summary>
        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {

        }

        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {

        }

        protected override void HandlePropertyChanges(string propertyName)
        {
        }
    }

}
