/*
 * Backs up and restores a scanned device's configuration through the device container, and exposes
 * both as tasks that run on the thread pool. Backup lets the container fill a temporary file,
 * copies that file into memory and deletes it. Restore writes the caller's stream to a temporary
 * file, hands its path to the container and deletes it afterwards. Both read user and password
 * from the option pairs, remove the device from the identify list before the container call, pass
 * on only rising progress values, and turn container, scan handler and file service errors into
 * plain exceptions with readable messages. Headers supplies default credentials taken from the
 * device type's backup service.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.EditorSDK;
using Zallevia.Scan;
using static Zallevia.Scan.DeviceType;
using Zallevia.Scan.Services;

namespace Zallevia.DeviceServices.DeviceFunctions
{
    partial class BackupRestoreDeviceFunction : ScannedDeviceFunction, IBackupRestore
    {
        public BackupRestoreDeviceFunction(ScannedDevice scannedDevice, IEditorServiceProvider serviceProvider, string name = "Backup/Restore Device")
            : base(scannedDevice, serviceProvider, name)
        { }

        /// <summary>
        /// On first read, fills the headers with the device type's default user and password, so
        /// callers that never set headers still get credentials. Once the headers are assigned, the
        /// stored array is returned unchanged. The keys match the exact-case lookup in BackupAsync.
        /// </summary>
        public override KeyValuePair<string, string>[] Headers
        {
            get
            {
                if (base.Headers == null)
                {
                    // The backup service is built here only to read its default credentials, and
                    // the container timeout is cast to uint for it.
                    var srv = ScannedDevice.Device.DeviceTypeAttached.BackupService(ScannedDevice.Device, null, (uint)ScannedDevice.Container.TimeOut);
                    Headers = new KeyValuePair<string, string>[]
                    {
                        new KeyValuePair<string, string>("User", srv.DefaultUser),
                        new KeyValuePair<string, string>("Password", srv.DefaultPassword)
                    };
                }

                return base.Headers;
            }
            set => base.Headers = value;
        }

        /// <summary>
        /// Returns a MemoryStream that holds the whole backup, positioned at 0, so it can still be
        /// read after the temporary file is deleted. Option keys are matched case-sensitively. A
        /// missing key yields the default pair, whose Value is null, so null is passed on as user
        /// or password.
        /// </summary>
        public Task<Stream> BackupAsync(KeyValuePair<string, string>[] options, IProgress<int> progress)
        {
            return Task.Run<Stream>(() =>
            {
                var user = options.FirstOrDefault(kv => kv.Key == "User").Value;
                var password = options.FirstOrDefault(kv => kv.Key == "Password").Value;

                int lastprogress = 0;
                string tempFile;
                // Draws random names with the device type's backup extension until one does not
                // exist yet, so an unrelated temp file is never overwritten and then deleted.
                do
                {
                    tempFile = Path.Combine(Path.GetTempPath(), string.Concat(Path.GetRandomFileName(),
                        ScannedDevice.Device.DeviceTypeAttached.BackupFileExtension(ScannedDevice.Device)));
                } while (File.Exists(tempFile));

                // Starts from the device type's default backup selection, which Backup may replace
                // through ref.
                var foundBackupData = ScannedDevice.Device.DeviceTypeAttached.DefaultBackupData(ScannedDevice.Device);
                var memoryStream = new MemoryStream();
                List<ServiceFile> missingFiles = null;
                Dictionary<BackupSelection, List<ServiceFile>> foundBackupDataFiles = null;
                try
                {
                    // We need to call this synchronously as we will delete the file in the following finally-block!
                    IdentifyDeviceFunction.RemoveDeviceFromList(ScannedDevice.Device);
                    // tempFile is passed by ref, so the container may change the path. The copy
                    // and the finally block use whatever path it returns.
                    ScannedDevice.Container.Backup(
                        ScannedDevice.Device.Address,
                        user,
                        password,
                        ref tempFile,
                        new List<ServiceFile>(),
                        out missingFiles,
                        ref foundBackupData,
                        out foundBackupDataFiles,
                        ScannedDevice.Device.DeviceTypeAttached.HardwareTypeName,
                        i =>
                        {
                            // Drops repeated or falling values so that progress only rises: for
                            // the values 10, 10, 5, 30, only 10 and 30 are reported. With a null
                            // progress, the values are still tracked but nothing is reported.
                            if (i <= lastprogress) return;

                            progress?.Report(i);
                            lastprogress = i;
                        });

                    using (var fileStream = File.Open(tempFile, FileMode.Open))
                    {
                        fileStream.CopyTo(memoryStream);
                    }

                    // CopyTo leaves the position at the end, so the stream is rewound here;
                    // otherwise the caller would read nothing.
                    memoryStream.Position = 0;
                    return memoryStream;
                }
                catch (ScanHandlerContainerException ex)
                {
                    // Each handler rethrows a plain Exception. An exception thrown inside one
                    // catch clause is not caught by its sibling clauses, so the three groups never
                    // handle each other's exceptions.
                    switch (ex.Error)
                    {
                        case ScanHandlerContainerException.Errors.DeviceConnectionNotPossible:
                            throw new Exception($"Connection to the device {ScannedDevice.Device.Address} could not be established.");
                        case ScanHandlerContainerException.Errors.DeviceCouldNotBeScanned:
                            throw new Exception($"Device '{ScannedDevice.Device.DeviceName}' could not be scanned.");
                        case ScanHandlerContainerException.Errors.SomeFileNotUpDownloaded:
                            throw new Exception("Some files could not be uploaded.");
                        case ScanHandlerContainerException.Errors.AccessViolation:
                            throw new Exception("An access violation occured.");
                        default:
                            throw new Exception(ex.Message);
                    }
                }
                catch (ScanHandlerBaseException ex)
                {
                    switch (ex.Error)
                    {
                        case ScanHandlerBaseError.DeviceTypeMismatch:
                            throw new Exception("Unknown devicetype!");
                        case ScanHandlerBaseError.BackupNotSupported:
                            throw new Exception("Backup not supported.");
                        case ScanHandlerBaseError.BackupNotEnabled:
                            throw new Exception("Backup not enabled.");
                        default:
                            throw new Exception(ex.Message);
                    }
                }
                catch (FileServiceException ex)
                {
                    switch (ex.Error)
                    {
                        case FileServiceError.AuthenticationFailed:
                            throw new Exception(ex.Message);
                        case FileServiceError.ProcessNotStarted:
                            throw new Exception("Process could not be started.");
                        case FileServiceError.ProcessNotStopped:
                            throw new Exception("Process could not be stoppen.");
                        case FileServiceError.TimeOutOccured:
                            throw new Exception($"Time-Out occured for device '{ScannedDevice.Device.DeviceType}' with address {ScannedDevice.Device.Address}.");
                        case FileServiceError.TransferCanceled:
                            throw new Exception(ex.Message);
                        default:
                            throw new Exception(ex.Message);
                    }
                }
                finally
                {
                    // Runs on success and after every mapped error. File.Delete does not throw
                    // when the file is absent, for example if Backup never created it.
                    File.Delete(tempFile);
                }
            });
        }

        /// <summary>
        /// No default options are offered, so callers pass user and password in the options of each
        /// call.
        /// </summary>
        public KeyValuePair<string, string>[] DefaultOptions => null;

        /// <summary>
        /// Copies backupData from its current position into the temporary file, so callers must
        /// rewind the stream first if needed. Option keys are compared after lowercasing, so
        /// "User", "USER" and "user" all match.
        /// </summary>
        public Task RestoreAsync(Stream backupData, KeyValuePair<string, string>[] options, IProgress<int> progress)
        {
            return Task.Run(() =>
            {
                var user = options.FirstOrDefault(kv => kv.Key.ToLowerInvariant() == "user").Value;
                var password = options.FirstOrDefault(kv => kv.Key.ToLowerInvariant() == "password").Value;

                int lastprogress = 0;

                // GetTempFileName already creates an empty file, so File.Create below truncates
                // and reuses it.
                string path = Path.GetTempFileName();
                var foundBackupData = ScannedDevice.Device.DeviceTypeAttached.DefaultBackupData(ScannedDevice.Device);
                try
                {
                    using (var fileStream = File.Create(path))
                    {
                        backupData.CopyTo(fileStream);
                    }

                    // The temp file written here is deleted in the finally block once the restore ends.
                    IdentifyDeviceFunction.RemoveDeviceFromList(ScannedDevice.Device);
                    // The container reads the backup from the file path. The progress callback
                    // follows the same rising-only rule as in BackupAsync.
                    ScannedDevice.Container.Restore(
                        ScannedDevice.Device.Address,
                        user,
                        password,
                        path,
                        true,
                        out var results,
                        foundBackupData,
                        ScannedDevice.Device.DeviceTypeAttached.HardwareTypeName,
                        i =>
                        {
                            if (i <= lastprogress) return;

                            progress?.Report(i);
                            lastprogress = i;
                        });
                }
                catch (ScanHandlerContainerException ex)
                {
                    switch (ex.Error)
                    {
                        case ScanHandlerContainerException.Errors.DeviceConnectionNotPossible:
                            throw new Exception($"Connection to the device {ScannedDevice.Device.Address} could not be established.");
                        case ScanHandlerContainerException.Errors.DeviceCouldNotBeScanned:
                            throw new Exception($"Device '{ScannedDevice.Device.DeviceName}' could not be scanned.");
                        case ScanHandlerContainerException.Errors.SomeFileNotUpDownloaded:
                            throw new Exception("Some files could not be uploaded.");
                        default:
                            throw new Exception(ex.Message);
                    }
                }
                catch (ScanHandlerBaseException ex)
                {
                    switch (ex.Error)
                    {
                        case ScanHandlerBaseError.DeviceTypeMismatch:
                            throw new Exception(
                                $"The restore file does not fit for device type '{ScannedDevice.Device.DeviceType}'");
                        case ScanHandlerBaseError.BackupNotSupported:
                            throw new Exception("Backup not supported.");
                        case ScanHandlerBaseError.BackupNotEnabled:
                            throw new Exception("Backup not enabled.");
                        case ScanHandlerBaseError.WrongDeviceType:
                            throw new Exception(
                                $"The passed device type '{ScannedDevice.Device.DeviceType}' does not exist.");
                        default:
                            throw new Exception(ex.Message);
                    }
                }
                catch (FileServiceException ex)
                {
                    switch (ex.Error)
                    {
                        case FileServiceError.AuthenticationFailed:
                            throw new Exception(ex.Message);
                        case FileServiceError.ProcessNotStarted:
                            throw new Exception("Process could not be started.");
                        case FileServiceError.ProcessNotStopped:
                            throw new Exception("Process could not be stoppen.");
                        case FileServiceError.TimeOutOccured:
                            throw new Exception(
                                $"Time-Out occured for device '{ScannedDevice.Device.DeviceType}' with address {ScannedDevice.Device.Address}.");
                        case FileServiceError.TransferCanceled:
                            throw new Exception(ex.Message);
                        default:
                            throw new Exception(ex.Message);
                    }
                }
                catch (Exception ex)
                {
                    // Wraps any other exception and keeps only its message. Exceptions thrown by
                    // the catch clauses above never reach this clause.
                    throw new Exception(ex.Message);
                }
                finally
                {
                    File.Delete(path);
                }
            });
        }
    }
}
