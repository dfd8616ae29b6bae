/*
 * Wraps one drive for a bound view: it exposes the drive's path, format, label and readiness, and
 * keeps a bindable list of the files in a fixed parameters folder on that drive.
 * UpdateCdsbFolderFiles rebuilds that list on the application dispatcher. It runs at construction,
 * from the refresh command, from a file system watcher set up by StartFolderObservation, and after
 * folder creation or deletion. The copy and write methods place files in the folder under a free
 * name with a "(n)" suffix. Drive write errors are shown through the host dialog service, while
 * delete confirmation goes through the messenger.
 */
using ApplicationDispatcher = Zallevia.Tool.Drives.UIBase.Helpers.ApplicationDispatcher;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using SciChart.Core.Extensions;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation.ControlModuleHmiPageViewModel
{
    public class DriveWrapper : INotifyPropertyChanged, INeedMessenger
    {
        /// <summary>
        /// Relative to the drive root; for a drive whose Name is "E:\", DrivePath + CdsbFolderPath
        /// gives "E:\Files\CMMT-AS\Parameters".
        /// </summary>
        public static string CdsbFolderRootPath = "Files\\CMMT-AS";

        public static string CdsbFolderPath = CdsbFolderRootPath + "\\Parameters";
        private readonly ILogic _logic;
        private readonly IHostDialogService? _hostDialogService;
        private readonly DriveInfo _driveInfo;
        /// <summary>
        /// Records whether StartFolderObservation was called, even when no watcher could be
        /// created; CreateCdsbFolder reads it.
        /// </summary>
        private bool _folderObservationActive = false;
        private FileSystemWatcher? _watcher;
        private ObservableCollection<CdsbFileWrapper>? _cdsbFolderFiles;
        private bool _filesListEmpty;

        #region Ctor

        public DriveWrapper(ILogic logic, IHostDialogService? hostDialogService, DriveInfo driveInfo)
        {
            _logic = logic;
            _hostDialogService = hostDialogService;
            _driveInfo = driveInfo;
            // Fills the list once before any observation starts, so a freshly built wrapper
            // already shows the folder contents.
            UpdateCdsbFolderFiles();
            UpdateIsReadyCommand = new RelayCommand(o =>
            {
                RetestCdsbFolder();
                UpdateCdsbFolderFiles();
                OnPropertyChanged(nameof(IsReady));
                // An empty property name tells bindings that every property may have changed, so
                // all of them are re-read.
                OnPropertyChanged(string.Empty);
            });
        }

        #endregion

        #region Properties

        public string? DrivePath => _driveInfo?.Name;

        public string? FullCdsbFolderPath => DrivePath + CdsbFolderPath;

        public string? DriveFormat => _driveInfo?.DriveFormat;

        public string? DriveLabel
        {
            get
            {
                // Reading VolumeLabel can throw, for example on a drive that is not ready; the
                // getter then yields null instead.
                try
                {
                    return _driveInfo?.VolumeLabel;
                }
                catch
                {
                    return null;
                }
            }
            set
            {
                try
                {
                    // Skips the write when the label is unchanged, which avoids a needless disk
                    // operation and notification.
                    if(_driveInfo == null || _driveInfo.VolumeLabel == value)
                    {
                        return;
                    }

                    _driveInfo.VolumeLabel = value;
                    OnPropertyChanged(nameof(DriveLabel));
                }
                catch
                {
                    // Raising the change on failure makes the binding re-read the real, unchanged
                    // label, so the edited text reverts. The dialog call is not awaited.
                    OnPropertyChanged(nameof(DriveLabel));
                    _hostDialogService?.ShowMessageDialogAsync(Translation.ControlModuleWritePermissionErrorText, Translation.ControlModulePermissionErrorHeader, DialogIcon.Error, DialogButtons.Ok);
                }
            }
        }

        public bool IsReady => _driveInfo?.IsReady ?? false;
        public RelayCommand UpdateIsReadyCommand { get; }

        public bool HasCdsbFolder
        {
            get
            {
                // Hits the disk on every read; callers raise a change notification for it instead
                // of caching the result.
                return DrivePath != null && Directory.Exists(DrivePath + CdsbFolderPath);
            }
        }

        /// <summary>
        /// Brings the collection in line with the directory while keeping existing wrapper
        /// instances. Example: the list holds a and b and the folder holds b and c, so a is
        /// removed, c is added and b keeps its wrapper.
        /// </summary>
        private void UpdateCdsbFolderFiles()
        {
            if(CdsbFolderFiles == null)
            {
                CdsbFolderFiles = new ObservableCollection<CdsbFileWrapper>();
            }

            if(HasCdsbFolder)
            {
                // Collection changes are queued to the dispatcher because the list is bound to the
                // UI and this method is also reached from watcher threads. HasCdsbFolder is
                // checked on the calling thread before queuing.
                ApplicationDispatcher.Current.InvokeAsync(() =>
                {
                    try
                    {
                        // The enumeration is lazy, so the removal step and the loop below each
                        // read the directory again.
                        var filesPathes = Directory.EnumerateFiles(DrivePath + CdsbFolderPath);
                        // Selects entries whose FilePath matches none of the paths currently in
                        // the folder.
                        CdsbFolderFiles.RemoveWhere(x => filesPathes.All(y => y != x.FilePath));

                        foreach(var filePath in filesPathes)
                        {
                            // Paths are compared as exact strings, so a path already in the list
                            // is not added twice.
                            if(CdsbFolderFiles!.All(x => x.FilePath != filePath))
                            {
                                // Each file wrapper gets DeleteAction as its callback, so a delete
                                // request from a file entry leads back here.
                                var newDriveWrapper = new CdsbFileWrapper(_logic, _hostDialogService, filePath, DeleteAction);
                                CdsbFolderFiles.Add(newDriveWrapper);
                            }
                        }

                        // Set after the sync, so FilesListEmpty reflects the list as it now
                        // stands.
                        FilesListEmpty = CdsbFolderFiles == null || !CdsbFolderFiles.Any();
                    }
                    catch
                    {
                        // not relevant to the ui
                    }
                });
            }
            else
            {
                // Without the folder the list is emptied on the dispatcher, the same thread that
                // fills it.
                ApplicationDispatcher.Current.InvokeAsync(() =>
                {
                    CdsbFolderFiles?.Clear();
                    FilesListEmpty = true;
                });
            }
        }

        public bool FilesListEmpty
        {
            get => _filesListEmpty;
            // Raises a notification even when the value is unchanged.
            set
            {
                _filesListEmpty = value;
                OnPropertyChanged(nameof(FilesListEmpty));
            }
        }

        public ObservableCollection<CdsbFileWrapper>? CdsbFolderFiles
        {
            get => _cdsbFolderFiles;
            set
            {
                _cdsbFolderFiles = value;
                OnPropertyChanged(nameof(CdsbFolderFiles));
            }
        }

        /// <summary>
        /// A watcher is created only when the folder exists. It covers the whole drive recursively,
        /// so a change anywhere on the drive triggers a refresh.
        /// </summary>
        public void StartFolderObservation()
        {
            _folderObservationActive = true;

            // Create a new FileSystemWatcher
            if(HasCdsbFolder)
            {
                _watcher = new FileSystemWatcher();
                _watcher.Path = DrivePath;
                // DirectoryName is included so that creating or removing the folder itself is
                // reported.
                _watcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.LastWrite | NotifyFilters.LastAccess;
                _watcher.Filter = "*.*";
                _watcher.IncludeSubdirectories = true;

                // Event handlers
                _watcher.Changed += new FileSystemEventHandler(OnChanged);
                _watcher.Created += new FileSystemEventHandler(OnChanged);
                _watcher.Deleted += new FileSystemEventHandler(OnChanged);
                _watcher.Renamed += new RenamedEventHandler(OnChanged);

                // Events are raised only from this point on, after all handlers are attached.
                _watcher.EnableRaisingEvents = true;
            }

            // Refreshes at once, so the view is current even when no watcher was created.
            RetestCdsbFolder();
            UpdateCdsbFolderFiles();
        }

        ///<summary>
        ///Refreshes the folder state and the file list when the drive content changes.
        ///</summary>
        private void OnChanged(object sender, FileSystemEventArgs e)
        {
            // Called on a watcher thread; the notifications are raised from there, while list
            // changes are marshalled by UpdateCdsbFolderFiles.
            RetestCdsbFolder();
            UpdateCdsbFolderFiles();
        }

        /// <summary>
        /// Computes nothing itself; the notifications make bindings re-read HasCdsbFolder from disk
        /// and rebuild ToolTipText.
        /// </summary>
        private void RetestCdsbFolder()
        {
            OnPropertyChanged(nameof(HasCdsbFolder));
            OnPropertyChanged(nameof(ToolTipText));
        }

        public void StopFolderObservation()
        {
            _folderObservationActive = false;
            if(_watcher != null)
            {
                _watcher.EnableRaisingEvents = false;

                // Detaching with new delegate instances works because delegate equality compares
                // the target and the method.
                _watcher.Changed -= new FileSystemEventHandler(OnChanged);
                _watcher.Created -= new FileSystemEventHandler(OnChanged);
                _watcher.Deleted -= new FileSystemEventHandler(OnChanged);
                _watcher.Renamed -= new RenamedEventHandler(OnChanged);

                _watcher.IncludeSubdirectories = false;
                _watcher.Dispose();
                _watcher = null;
            }
        }

        private void DeleteAction(CdsbFileWrapper cdsbFileWrapper)
        {
            // With no Messenger set, no dialog is shown and nothing is deleted.
            Messenger?.SendRequest<DialogButton>(
                MessageTypeDefines.ShowMessageBoxDialog,
                new RequestMessageBoxMessageArgs(Translation.ControlModuleDeleteFileText, string.Format(Translation.ControlModuleDeleteFileMessageText, cdsbFileWrapper?.FileName), DialogIcon.Question, DialogButtons.YesNo, dialogButton =>
                {
                    // Only the button with Id 4 proceeds; any other answer leaves the file in
                    // place.
                    if(dialogButton.Id == 4)
                    {
                        // If the file is already gone, the delete is skipped but the list is still
                        // refreshed.
                        if(cdsbFileWrapper?.FilePath != null && File.Exists(cdsbFileWrapper.FilePath))
                        {
                            try
                            {
                                File.Delete(cdsbFileWrapper.FilePath);
                            }
                            catch(Exception)
                            {
                                _hostDialogService?.ShowMessageDialogAsync(Translation.ControlModuleWritePermissionErrorText, Translation.ControlModulePermissionErrorHeader, DialogIcon.Error, DialogButtons.Ok);
                                // Returning here leaves the list unchanged after a failed delete.
                                return;
                            }
                        }

                        UpdateCdsbFolderFiles();
                    }
                }, LoggingLevel.Info, "Delete request: File"));
        }

        public string ToolTipText
        {
            get
            {
                // Readiness is checked first, so a drive that is not ready reports that regardless
                // of the folder.
                if(!IsReady)
                {
                    return Translation.ControlModuleDeviceNotReadyText;
                }

                if(HasCdsbFolder)
                {
                    // The message shows the relative folder path, not the path including the
                    // drive.
                    return string.Format(Translation.ControlModuleFolderFoundToolTipText, CdsbFolderPath);
                }

                return string.Format(Translation.ControlModuleFolderNotFoundToolTipText, CdsbFolderPath);
            }
        }

        #endregion

        #region Implementation of INotifyPropertyChanged

        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// With CallerMemberName, a call made inside a property setter without an argument passes
        /// that property's name.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion


        public IMessenger? Messenger { get; set; }

        /// <summary>
        /// Observation is stopped during creation and restarted afterwards, because
        /// StartFolderObservation creates a watcher only when the folder already exists.
        /// </summary>
        public void CreateCdsbFolder()
        {
            if(DrivePath != null)
            {
                if(_folderObservationActive)
                {
                    StopFolderObservation();
                }

                try
                {
                    Directory.CreateDirectory(DrivePath + CdsbFolderPath);
                }
                catch(Exception)
                {
                    _hostDialogService?.ShowMessageDialogAsync(Translation.ControlModuleWritePermissionErrorText, Translation.ControlModulePermissionErrorHeader, DialogIcon.Error, DialogButtons.Ok);
                    return;
                }

                OnPropertyChanged(string.Empty);
                // The flag is false here in both branches, so observation starts after every
                // successful creation.
                if(!_folderObservationActive)
                {
                    StartFolderObservation();
                }

                UpdateCdsbFolderFiles();
            }
        }

        public void CopyFileToThisDevice(string sourceFilePath)
        {
            if(sourceFilePath == null)
            {
                return;
            }

            // A missing source file or target folder returns silently, with no dialog.
            if(!File.Exists(sourceFilePath) || !Directory.Exists(FullCdsbFolderPath))
            {
                return;
            }

            var name = Path.GetFileNameWithoutExtension(sourceFilePath);
            var extension = Path.GetExtension(sourceFilePath);
            var path = DrivePath + CdsbFolderPath + "\\" + name;
            var compositFilePath = path + extension;

            int i = 1;
            // Finds a free name by counting up. For example, if "data.bin" exists, it tries
            // "data(1).bin", then "data(2).bin", and so on.
            while(File.Exists(compositFilePath))
            {
                compositFilePath = path + "(" + i.ToString() + ")" + extension;
                i++;
            }

            try
            {
                File.Copy(sourceFilePath, compositFilePath);
                // Only re-notifies the same collection; the new entry is added when
                // UpdateCdsbFolderFiles next runs, for example from the watcher.
                OnPropertyChanged(nameof(CdsbFolderFiles));
            }
            catch(Exception)
            {
                _hostDialogService?.ShowMessageDialogAsync(Translation.ControlModuleWritePermissionErrorText, Translation.ControlModulePermissionErrorHeader, DialogIcon.Error, DialogButtons.Ok);
            }
        }

        /// <summary>
        /// The extension is expected to include its dot, since it is appended to the name directly.
        /// There is no folder check here, so a missing folder makes the write throw, and the error
        /// dialog is shown.
        /// </summary>
        public void WriteFileBytesToThisDevice(byte[] fileBytes, string name, string extension)
        {
            if(fileBytes == null || string.IsNullOrWhiteSpace(name) || string.IsNullOrWhiteSpace(extension))
            {
                return;
            }

            // Avoids a doubled extension. For example, name "cfg.xml" with extension ".xml"
            // becomes "cfg", and the file is written as "cfg.xml".
            if(name.EndsWith(extension))
            {
                name = name.Substring(0, name.Length - extension.Length);
            }

            var path = DrivePath + CdsbFolderPath + "\\" + name;
            var compositFilePath = path + extension;

            int i = 1;
            // Uses the same "(n)" numbering as CopyFileToThisDevice, so an existing file is never
            // overwritten.
            while(File.Exists(compositFilePath))
            {
                compositFilePath = path + "(" + i.ToString() + ")" + extension;
                i++;
            }

            try
            {
                File.WriteAllBytes(compositFilePath, fileBytes);
                OnPropertyChanged(nameof(CdsbFolderFiles));
            }
            catch(Exception)
            {
                _hostDialogService?.ShowMessageDialogAsync(Translation.ControlModuleWritePermissionErrorText, Translation.ControlModulePermissionErrorHeader, DialogIcon.Error, DialogButtons.Ok);
            }
        }
    }
}
