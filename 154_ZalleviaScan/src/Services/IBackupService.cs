/*
 * Moves files between this side and a device at an IP address with given credentials, raising
 * Progress. It also exposes default credentials and whether a scanned device is needed.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.Scan.Services
{
    public interface IBackupService
    {
        event EventHandler<FtpFileServiceBaseEventArgs> Progress;

        string DefaultUser { get; }

        string DefaultPassword { get; }

        bool NeedsScannedDevice { get; }

        /// <summary>
        /// Returns a list of files and also hands back, through out parameters, the available data
        /// grouped by backup selection and the files that were not downloaded; the reboot flag is
        /// passed with the selection.
        /// </summary>
        List<ServiceFile> DownloadFiles(string ipAddress, string user, string pwd, List<ServiceFile> files,
                                        DeviceType.BackupSelection selection,
                                        out Dictionary<DeviceType.BackupSelection, List<ServiceFile>> availableData,
                                        bool reboot,
                                        out List<ServiceFile> notdownloadedFiles);

        /// <summary>
        /// Mirrors DownloadFiles with an added destination directory, handing back the files not
        /// uploaded.
        /// </summary>
        List<ServiceFile> UploadFiles(string ipAddress, string user, string pwd, string destinationDir, List<ServiceFile> files,
                                      DeviceType.BackupSelection selection,
                                      out Dictionary<DeviceType.BackupSelection, List<ServiceFile>> availableData,
                                      bool reboot,
                                      out List<ServiceFile> notUploadedFiles);
    }
}
