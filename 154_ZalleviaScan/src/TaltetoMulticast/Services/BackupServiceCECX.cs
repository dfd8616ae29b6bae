/*
 * Moves CECX backups over FTP in two parts, chosen by a BackupSelection mask: the CoDeSys boot
 * files in the project directory, and a caller-supplied list of other files. UploadFiles asks the
 * device about each known boot file name, adds the given files, and passes the combined list to
 * the base FTP transfer. DownloadFiles instead sorts the given files into the two parts by local
 * path and transfers only the selected parts. Both report what each selected part contributed in
 * availableData, which has a key only for a part that is not empty.
 */
using Zallevia.EditorSDK;
using Zallevia.Scan.Services;
using System.Collections.Generic;

namespace Zallevia.Scan.TaltetoMulticast.Services
{
    public class BackupServiceCECX : FtpFileServiceBase, IBackupService
    {
        /// <summary>
        /// These default credentials match the ones BootFileDownloadServiceCECX sets in its
        /// constructor.
        /// </summary>
        public string DefaultUser => "talteto";

        public string DefaultPassword => "talteto";

        public bool NeedsScannedDevice => false;

        public BackupServiceCECX(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        /// <summary>
        /// Returns the boot files found on the device followed by the given files, each part only
        /// if its flag is set in selection.
        /// </summary>
        private List<ServiceFile> GetUploadServiceFiles(string directory, string ipAddress, string user, string pwd, List<ServiceFile> files, DeviceType.BackupSelection selection, out Dictionary<DeviceType.BackupSelection, List<ServiceFile>> availableData)
        {
            var serviceFileList = new List<ServiceFile>();
            availableData = new Dictionary<DeviceType.BackupSelection, List<ServiceFile>>();
            if ((selection & DeviceType.BackupSelection.BootApp) != 0)
            {
                var bootFiles = new List<ServiceFile>();
                // A separate FTP session, opened only for the existence checks and closed before
                // the transfer. Its connect timeout comes from the persisted TimeOut setting.
                var ftpClient = new Zallevia.Sys.Net.FtpClient.FtpClient
                {
                    Credentials = new System.Net.NetworkCredential(user, pwd),
                    Host = FtpPortSetting.Host(ipAddress),
                    ConnectTimeout = Zallevia.Sys.Persistance.Settings.Get("TimeOut").GetIntValue()
                };

                ftpClient.Connect();
                //search files on device
                foreach (var fileName in CodeSysV2BootFileDownloadService.CoDeSysBootFiles)
                {
                    // Path nests the project directory under the local directory, while Uri and
                    // remotePath use forward slashes. For ipAddress a and file f, Uri is
                    // a//harddisk0/application/CONTROL/ieccontrol/f and remotePath is
                    // /harddisk0/application/CONTROL/ieccontrol/f.
                    var serviceFile = new ServiceFile
                    {
                        Path = System.IO.Path.Combine(System.IO.Path.Combine(directory, BootFileDownloadServiceCECX.CoDeSysProjectDir), fileName),
                        Uri = string.Format("{0}//{1}/{2}", ipAddress, BootFileDownloadServiceCECX.CoDeSysProjectDir, fileName)
                    };

                    var remotePath = string.Format("/{0}/{1}", BootFileDownloadServiceCECX.CoDeSysProjectDir, fileName);
                    var exists = ftpClient.FileExists(remotePath);

                    // Only names that exist on the device become service files, so a device
                    // without a boot project adds nothing and gets no BootApp key.
                    if (exists)
                        bootFiles.Add(serviceFile);
                }
                ftpClient.Disconnect();
                if (bootFiles.Count > 0)
                {
                    availableData.Add(DeviceType.BackupSelection.BootApp, bootFiles);
                    serviceFileList.AddRange(bootFiles);
                }
            }
            if ((selection & DeviceType.BackupSelection.Files) != 0)
            {
                // The given files are taken as they are, with no existence check. availableData
                // holds a copy of the list, and an empty list adds no Files key.
                if (files != null)
                {
                    serviceFileList.AddRange(files);
                    if (files.Count > 0) availableData.Add(DeviceType.BackupSelection.Files, new List<ServiceFile>(files));
                }
            }
            return serviceFileList;
        }

        /// <summary>
        /// Files are split by whether their local path, with slashes turned into backslashes,
        /// contains the project directory with backslashes, which matches the Path built on upload.
        /// </summary>
        private List<ServiceFile> GetDownloadServiceFiles(string ipAddress, string user, string pwd, List<ServiceFile> files, DeviceType.BackupSelection selection, out Dictionary<DeviceType.BackupSelection, List<ServiceFile>> availableData)
        {
            var serviceFileList = new List<ServiceFile>();
            var bootFiles = new List<ServiceFile>();
            var nonSafetyFiles = new List<ServiceFile>();
            availableData = new Dictionary<DeviceType.BackupSelection, List<ServiceFile>>();
            // files must not be null, since foreach on null throws.
            foreach (var file in files)
            {
                if (file.Path.Replace('/', '\\').Contains(BootFileDownloadServiceCECX.CoDeSysProjectDir.Replace("/", "\\")))
                {
                    bootFiles.Add(file);
                }
                else
                    nonSafetyFiles.Add(file);
            }

            // Files of an unselected part are dropped here and are neither transferred nor
            // reported.
            if ((selection & DeviceType.BackupSelection.BootApp) != 0 && bootFiles.Count > 0)
            {
                serviceFileList.AddRange(bootFiles);
                availableData.Add(DeviceType.BackupSelection.BootApp, bootFiles);
            }

            if ((selection & DeviceType.BackupSelection.Files) != 0 && nonSafetyFiles.Count > 0)
            {
                serviceFileList.AddRange(nonSafetyFiles);
                // Unlike upload, availableData holds these same list objects, not copies.
                availableData.Add(DeviceType.BackupSelection.Files, nonSafetyFiles);
            }
            return serviceFileList;
        }

        public List<ServiceFile> DownloadFiles(string ipAddress, string user, string pwd, List<ServiceFile> files, DeviceType.BackupSelection selection, out Dictionary<DeviceType.BackupSelection, List<ServiceFile>> availableData, bool reboot, out List<ServiceFile> notdownloadedFiles)
        {
            var serviceFileList = GetDownloadServiceFiles(ipAddress, user, pwd, files, selection, out availableData);
            DownloadFiles(ipAddress, user, pwd, serviceFileList, out notdownloadedFiles);
            return serviceFileList;
        }

        public List<ServiceFile> UploadFiles(string ipAddress, string user, string pwd, string destinationDir, List<ServiceFile> files, DeviceType.BackupSelection selection, out Dictionary<DeviceType.BackupSelection, List<ServiceFile>> availableData, bool reboot, out List<ServiceFile> notUploadedFiles)
        {
            var serviceFileList = GetUploadServiceFiles(destinationDir, ipAddress, user, pwd, files, selection, out availableData);
            // When there is nothing to transfer, the base call is skipped and notUploadedFiles is
            // the same empty list that is returned.
            if (serviceFileList.Count > 0)
                UploadFiles(ipAddress, user, pwd, serviceFileList, out notUploadedFiles);
            else
                notUploadedFiles = serviceFileList;
            return serviceFileList;
        }
    }
}
