/*
 * Backs up and restores the component data of one device through scan handler commands.
 * UploadFiles reads the device's component list, switches it into backup/restore mode, and for
 * each component waits for that mode, runs a backup and writes a .dat/.txt pair named by a fresh
 * GUID into destinationDir, then reboots the device. DownloadFiles does the reverse: it reads
 * component names from .txt files, switches the device into the same mode, and restores each .dat
 * whose base name matches a .txt. Between commands, WaitForBackupRestoreMode polls with a second
 * scan handler whose DeviceScanned callback sets two shared flags, and all messages go through
 * SetProgress.
 */
using Zallevia.Scan.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using Zallevia.Data;
using Zallevia.EditorSDK.Translation;
using Zallevia.Scan.GenericMulticast;
using Zallevia.Scan.GenericUnicast;
using Zallevia.Scan.Net.Command;
using Zallevia.Scan.Services;

namespace Zallevia.Scan.GenericUnicast.Services
{
    public class BackupServiceBase : IBackupService
    {
        #region Fields

        /// <summary>
        /// Target of every command; its DeviceTypeAttached supplies the command scan handler, the
        /// timeouts and the translation table.
        /// </summary>
        private readonly ScanInformationVar _device;

        /// <summary>
        /// Set only by scanhandler_DeviceScanned and reset at the start of every
        /// WaitForBackupRestoreMode call.
        /// </summary>
        private bool _backupRestoreReady;
        private bool _modeError;

        /// <summary>
        /// Text of the previous SetProgress call, used to print dots instead of repeating the same
        /// message.
        /// </summary>
        private string _lastAction;

        /// <summary>
        /// Used only for polling in WaitForBackupRestoreMode; the backup and restore commands run
        /// on the device type's own scan handler instead.
        /// </summary>
        private readonly IScanHandler scanHandler;

        public event EventHandler<FtpFileServiceBaseEventArgs> Progress;

        #endregion Fields

        #region Constructor

        public BackupServiceBase(ScanInformationVar device)
        {
            _device = device;
            // The filter limits scan results to the device's attached type. A null device throws
            // here, because _device is dereferenced.
            scanHandler = new GenericMulticast.ScanHandler()
            {
                FastScan = true,
                DeviceTypeFilter = new DeviceTypeListFilter(new IDeviceType[] { _device.DeviceTypeAttached }),
                CommunicationTimeout = _device.DeviceTypeAttached.ScanHandler.CommunicationTimeout,
            };
        }

        #endregion Constructor

        #region Properties

        public string DefaultUser { get; private set; }

        public string DefaultPassword { get; private set; }

        public bool NeedsScannedDevice
        {
            // Always true: both transfer directions need the scanned device object passed to the
            // constructor.
            get { return true; }
        }

        #endregion Properties

        #region Methods

        #region Interface

        public List<ServiceFile> DownloadFiles(string ipAddress, string user, string pwd, List<ServiceFile> files, DeviceType.BackupSelection selection, out Dictionary<DeviceType.BackupSelection, List<ServiceFile>> availableData, bool reboot, out List<ServiceFile> notdownloadedFiles)
        {
            // availableData only ever holds the Components key, filled with one entry per .txt
            // file found.
            availableData = new Dictionary<DeviceType.BackupSelection, List<ServiceFile>>();
            List<ServiceFile> list = new List<ServiceFile>();
            availableData.Add(DeviceType.BackupSelection.Components, list);

            // Starts with one URI per component and loses each entry whose restore succeeds, so on
            // return it lists the components that were not restored.
            notdownloadedFiles = new List<ServiceFile>();

            List<ServiceFile> successFiles = new List<ServiceFile>();

            // This local shadows the polling field: commands go through the device type's handler.
            IScanHandler scanHandler = _device.DeviceTypeAttached.ScanHandler;

            foreach (ServiceFile file in files)
            {
                // The extension check is case-sensitive, so "x.TXT" is ignored; entries with an
                // empty name are skipped.
                if (!string.IsNullOrEmpty(file.Name) && Path.GetExtension(file.Name).Equals(".txt"))
                { //BackupInfo file
                    string componentName = ScanHandler.BackupInfoCommand.GetComponentName(File.ReadAllText(file.Path));
                    // Separate objects go into the two lists, so later removals from
                    // notdownloadedFiles leave availableData unchanged.
                    notdownloadedFiles.Add(new ServiceFile() { Uri = "components:" + componentName });
                    list.Add(new ServiceFile() { Uri = "components:" + componentName });
                }
            }

            // The casts need the concrete ScanHandler and NetInformationVar types, otherwise
            // InvalidCastException; if this command fails, nothing is restored.
            ScanHandler.BackupRestoreInitCommand backupCommand = new ScanHandler.BackupRestoreInitCommand((ScanHandler)scanHandler, (NetInformationVar)_device) { Timeout = scanHandler.CommunicationTimeout };
            backupCommand.ExecuteSync();

            if (backupCommand.State != CommandState.Successful)
                throw new FileServiceException(FileServiceError.UnknownError, string.Empty) { ShowErrorMessage = false };

            foreach (ServiceFile file in files)
            {
                if (!string.IsNullOrEmpty(file.Name) && Path.GetExtension(file.Name).Equals(".dat"))
                { //BackupData file
                    string cmpName = string.Empty;
                    // The device must be in backup/restore mode again before each restore, so the
                    // wait repeats for every .dat file.
                    WaitForBackupRestoreMode();
                    foreach (ServiceFile infoFile in files)
                    {
                        // Pairs files by base name, e.g. "3f2a.dat" with "3f2a.txt"; if none
                        // matches, cmpName stays empty and no component entry is removed later.
                        if (string.IsNullOrEmpty(infoFile.Name) || !Path.GetExtension(infoFile.Name).Equals(".txt") || !Path.GetFileNameWithoutExtension(infoFile.Name).Equals(Path.GetFileNameWithoutExtension(file.Name)))
                            continue;
                        cmpName = ScanHandler.BackupInfoCommand.GetComponentName(File.ReadAllText(infoFile.Path));
                    }
                    // int.MaxValue removes any practical time limit; the whole .dat file is read
                    // into memory first.
                    ScanHandler.RestoreCommand restoreCommand = new ScanHandler.RestoreCommand((ScanHandler)scanHandler, (NetInformationVar)_device, new ArrayDataReader(File.ReadAllBytes(file.Path))) { Timeout = int.MaxValue };
                    restoreCommand.Progress += (sender, args) =>
                    {
                        SetProgress(scanHandler.ServiceProvider.TransTable.Translate("Restore of component data '{0}'.", cmpName), args.Progress);
                    };
                    restoreCommand.ExecuteSync();

                    // A failed restore is reported and skipped, and the loop carries on with the
                    // next .dat file, leaving that component in notdownloadedFiles.
                    if (restoreCommand.State != CommandState.Successful)
                    {
                        SetProgress(scanHandler.ServiceProvider.TransTable.Translate("Restore of component data '{0}' failed!", cmpName), 0);
                        continue;
                    }
                    ServiceFile rmFile = null;
                    // If several entries carry the same URI, only the last one found is removed.
                    foreach (ServiceFile nFile in notdownloadedFiles)
                        if (nFile.Uri.Equals("components:" + cmpName))
                            rmFile = nFile;
                    if (rmFile != null)
                        notdownloadedFiles.Remove(rmFile);
                    successFiles.Add(file);
                    notdownloadedFiles.Remove(file);
                    SetProgress(scanHandler.ServiceProvider.TransTable.Translate("Restore of component data '{0}' successful!", cmpName), 0);
                }
            }
            // Final wait so the method returns only once the device is back in mode; a timeout
            // here throws even when every restore succeeded.
            WaitForBackupRestoreMode();
            return successFiles;
        }

        /// <summary>
        /// Copies every component the device reports into destinationDir and reboots the device
        /// afterwards; any failed backup aborts the whole run.
        /// </summary>
        public List<ServiceFile> UploadFiles(string ipAddress, string user, string pwd, string destinationDir, List<ServiceFile> files, DeviceType.BackupSelection selection, out Dictionary<DeviceType.BackupSelection, List<ServiceFile>> availableData, bool reboot, out List<ServiceFile> notUploadedFiles)
        {
            availableData = new Dictionary<DeviceType.BackupSelection, List<ServiceFile>>();
            notUploadedFiles = new List<ServiceFile>();

            List<ServiceFile> successFiles = new List<ServiceFile>();
            List<ServiceFile> availableCounterPartFiles = new List<ServiceFile>();
            List<string> backupInfo = new List<string>();

            IScanHandler scanHandler = _device.DeviceTypeAttached.ScanHandler;

            // Fills backupInfo with one info string per component; UploadFiles uses these strings
            // both as names and as backup arguments.
            ScanHandler.BackupInfoCommand cmdBackupInfo = new ScanHandler.BackupInfoCommand((ScanHandler)scanHandler, (NetInformationVar)_device, backupInfo) { Timeout = scanHandler.CommunicationTimeout };
            cmdBackupInfo.ExecuteSync();

            // A timeout maps to TimeOutOccured and any other failure to UnknownError, neither
            // shown to the user.
            if (cmdBackupInfo.State != CommandState.Successful)
                throw new FileServiceException(cmdBackupInfo.State == CommandState.TimedOut ? FileServiceError.TimeOutOccured : FileServiceError.UnknownError, string.Empty) { ShowErrorMessage = false };

            foreach (string info in backupInfo)
            {
                string componentName = ScanHandler.BackupInfoCommand.GetComponentName(info);
                availableCounterPartFiles.Add(new ServiceFile { Uri = "components:" + componentName });
                notUploadedFiles.Add(new ServiceFile { Uri = "components:" + componentName });
            }
            availableData.Add(DeviceType.BackupSelection.Components, availableCounterPartFiles);

            ScanHandler.BackupRestoreInitCommand backupCommand = new ScanHandler.BackupRestoreInitCommand((ScanHandler)scanHandler, (NetInformationVar)_device) { Timeout = scanHandler.CommunicationTimeout };
            backupCommand.ExecuteSync();
            backupCommand.ShowMessageOnTimeout = false;
            if (backupCommand.State != CommandState.Successful)
                throw new FileServiceException(backupCommand.State == CommandState.TimedOut ? FileServiceError.TimeOutOccured : FileServiceError.UnknownError, string.Empty) { ShowErrorMessage = false };

            foreach (string info in backupInfo)
            {
                // "N" gives 32 hex digits without hyphens; the .dat and .txt share this base name,
                // which is how DownloadFiles pairs them again.
                string file = Guid.NewGuid().ToString("N");
                string cmpName = ScanHandler.BackupInfoCommand.GetComponentName(info);
                WaitForBackupRestoreMode();

                ScanHandler.BackupCommand cmdBackup = new ScanHandler.BackupCommand((ScanHandler)scanHandler, (NetInformationVar)_device, info) { Timeout = int.MaxValue };
                cmdBackup.Progress += (sender, args) =>
                {
                    SetProgress(scanHandler.ServiceProvider.TransTable.Translate("Backup of component data '{0}'.", cmpName), args.Progress);
                };

                cmdBackup.ExecuteSync();

                if (cmdBackup.State != CommandState.Successful)
                {
                    SetProgress(scanHandler.ServiceProvider.TransTable.Translate("Backup of component data '{0}' failed!", cmpName), 0);
                    // A timeout throws with a visible message and other failures throw silently;
                    // pairs already written stay on disk.
                    if (cmdBackup.State == CommandState.TimedOut)
                        throw new FileServiceException(FileServiceError.TimeOutOccured, scanHandler.ServiceProvider.TransTable.Translate("The process ran into a timeout!"));

                    throw new FileServiceException(FileServiceError.UnknownError, string.Empty) { ShowErrorMessage = false };
                }

                // Only the first received data block is stored.
                byte[] data = cmdBackup.ReceivedData[0].Data;

                // Store backup files.
                string storePath = Path.Combine(destinationDir, file + ".dat");
                File.WriteAllBytes(storePath, data);
                successFiles.Add(new ServiceFile() { Uri = storePath, Directory = destinationDir, Name = file + ".dat" });
                // Store info FILE
                string infoStorePath = Path.Combine(destinationDir, file + ".txt");
                // The .txt keeps the raw info string, which DownloadFiles later passes to
                // GetComponentName; successFiles gets two entries per component.
                File.WriteAllText(infoStorePath, info);

                successFiles.Add(new ServiceFile() { Uri = infoStorePath, Directory = destinationDir, Name = file + ".txt" });

                ServiceFile rmFile = null;
                foreach (ServiceFile nFile in notUploadedFiles)
                    if (nFile.Uri.Equals("components:" + cmpName))
                        rmFile = nFile;
                if (rmFile != null)
                    notUploadedFiles.Remove(rmFile);
                SetProgress(scanHandler.ServiceProvider.TransTable.Translate("Backup of component data '{0}' successful!", cmpName), 0);
            }

            SetProgress(scanHandler.ServiceProvider.TransTable.Translate("BackupSuccessfulWithReboot", _device.DeviceName), 0);
            // Runs only after every component has been backed up.
            scanHandler.Reboot(_device);

            return successFiles;
        }

        #endregion Interface

        /// <summary>
        /// A repeated action prints "." on the same line, so the polling loop shows its message
        /// once followed by dots. The event always reports 1 of 1 files; the calls here pass no
        /// file argument.
        /// </summary>
        private void SetProgress(string action, double progress, string file = null)
        {
            if (action.Equals(_lastAction))
                SystemInstances.MessageService.Write(".");
            else
            {
                SystemInstances.MessageService.WriteLine();
                SystemInstances.MessageService.Write(action);
            }
            _lastAction = action;
            Progress?.Invoke(this, file != null ? new FtpFileServiceBaseEventArgs(action, file, 1, 1, progress) : new FtpFileServiceBaseEventArgs(action, 1, 1, progress));
        }

        /// <summary>
        /// Polls up to 30 times at about 2 s intervals, roughly 60 s in total. It throws on an
        /// error state or on timeout and leaves the scan event unsubscribed on every exit.
        /// </summary>
        private void WaitForBackupRestoreMode()
        {
            // Flags are cleared before subscribing, so a state seen during an earlier wait cannot
            // end this one.
            _backupRestoreReady = false;
            _modeError = false;
            TranslationTable transTable = _device.DeviceTypeAttached.ScanHandler.ServiceProvider.TransTable;
            SetProgress(transTable.Translate("Waiting for backup/restore mode."), 0);

            scanHandler.DeviceScanned += scanhandler_DeviceScanned;
            // Progress is i/30, e.g. i = 15 gives 0.5. A ready flag set during the last sleep is
            // still caught by the check after the loop.
            for (int i = 1; i <= 30; i++)
            {
                if (_backupRestoreReady)
                    break;

                if (_modeError)
                {
                    scanHandler.Stop();
                    scanHandler.DeviceScanned -= scanhandler_DeviceScanned;
                    throw new FileServiceException(FileServiceError.DeviceStateWrong, _device.DeviceTypeAttached.ScanHandler.ServiceProvider.TransTable.Translate("The device is in an invalid state!"));
                }

                SetProgress(transTable.Translate("Waiting for backup/restore mode."), i / 30.0);

                // Each round starts a one-shot scan and then sleeps 2 s, during which
                // DeviceScanned may set a flag.
                scanHandler.Scan(1);
                System.Threading.Thread.Sleep(2000);
            }
            scanHandler.Stop();

            // Unsubscribing prevents duplicate handlers on the next wait; the throw inside the
            // loop performs both Stop and the unsubscribe itself.
            scanHandler.DeviceScanned -= scanhandler_DeviceScanned;

            if (!_backupRestoreReady)
                throw new FileServiceException(FileServiceError.UnknownError, _device.DeviceTypeAttached.ScanHandler.ServiceProvider.TransTable.Translate("The process ran into a timeout!"));

            SetProgress(transTable.Translate("Backup/Restore mode initialized."), 0);
        }

        /// <summary>
        /// Runs on scan results: it ignores other devices and any event after readiness, so a later
        /// Error state cannot override BackupRestore.
        /// </summary>
        private void scanhandler_DeviceScanned(object sender, ScannedDeviceEventArgs args)
        {
            if (_backupRestoreReady || !args.Device.IsSameDevice(_device))
                return;

            if (args.Device.State == ScanInformationVar.OperationState.BackupRestore)
            {
                _backupRestoreReady = true;
            }
            else if (args.Device.State == ScanInformationVar.OperationState.Error)
            {
                _modeError = true;
            }
        }

        #endregion Methods
    }
}
