using System.Collections.Generic;
using System.IO;
using Zallevia.EditorSDK;
using Zallevia.Scan.Services;

namespace Zallevia.Scan.GenericMulticast.Services
{
    /// <summary>
    /// Backup service of the CMMP-AS drives: the drive has no boot application or retain data to fetch, so only the
    /// files the caller lists (selection Files) go over FTP. The device type reports backup as not possible.
    /// </summary>
    public class BackupServiceCMMP_AS : FtpFileServiceBase, IBackupService
    {
        public BackupServiceCMMP_AS(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        public string DefaultUser => string.Empty;

        public string DefaultPassword => string.Empty;

        public bool NeedsScannedDevice => false;

        /// <summary>
        /// The listed files when Files is selected (a null list counts as empty); availableData gets the category only
        /// when it has files.
        /// </summary>
        private static List<ServiceFile> GetServiceFiles(List<ServiceFile> files, DeviceType.BackupSelection selection,
            out Dictionary<DeviceType.BackupSelection, List<ServiceFile>> availableData)
        {
            var result = new List<ServiceFile>();
            availableData = new Dictionary<DeviceType.BackupSelection, List<ServiceFile>>();
            if ((selection & DeviceType.BackupSelection.Files) != 0 && files != null && files.Count > 0)
            {
                result.AddRange(files);
                availableData.Add(DeviceType.BackupSelection.Files, new List<ServiceFile>(files));
            }
            return result;
        }

        public List<ServiceFile> DownloadFiles(string ipAddress, string user, string pwd, List<ServiceFile> files, DeviceType.BackupSelection selection,
            out Dictionary<DeviceType.BackupSelection, List<ServiceFile>> availableData, bool reboot, out List<ServiceFile> notdownloadedFiles)
        {
            var result = GetServiceFiles(files, selection, out availableData);
            if (result.Count > 0)
                DownloadFiles(ipAddress, user, pwd, result, out notdownloadedFiles);
            else
                notdownloadedFiles = new List<ServiceFile>();
            return result;
        }

        public List<ServiceFile> UploadFiles(string ipAddress, string user, string pwd, string destinationDir, List<ServiceFile> files,
            DeviceType.BackupSelection selection, out Dictionary<DeviceType.BackupSelection, List<ServiceFile>> availableData, bool reboot,
            out List<ServiceFile> notUploadedFiles)
        {
            var result = GetServiceFiles(files, selection, out availableData);
            // The local folder of each file is made before the transfer writes into it.
            foreach (var file in result)
                Directory.CreateDirectory(Path.GetDirectoryName(file.Path));
            if (result.Count > 0)
                UploadFiles(ipAddress, user, pwd, result, out notUploadedFiles);
            else
                notUploadedFiles = new List<ServiceFile>();
            return result;
        }
    }
}
