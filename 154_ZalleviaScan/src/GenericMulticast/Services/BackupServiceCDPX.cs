using System.Collections.Generic;
using System.IO;
using Zallevia.EditorSDK;
using Zallevia.Scan.Services;

namespace Zallevia.Scan.GenericMulticast.Services
{
    /// <summary>
    /// Backup and restore of a CDPX's boot application (the only data the device type offers): the files of the
    /// CODESYS V3 boot application directory, fetched and put back over FTP.
    /// </summary>
    public class BackupServiceCDPX : FtpFileServiceBase, IBackupService
    {
        /// <summary>
        /// Remote directory of the boot application (not given by the code: the usual CODESYS V3 runtime directory);
        /// BootFileDownloadServiceCDPX downloads into it.
        /// </summary>
        public const string BootAppDirectory = "PlcLogic/Application";

        /// <summary>
        /// The device's subnet mask as scanned, kept with the service the device type made for that device.
        /// </summary>
        public string SubnetMask { get; private set; }

        public BackupServiceCDPX(IEditorServiceProvider serviceProvider, string subnetMask) : base(serviceProvider)
        {
            SubnetMask = subnetMask;
        }

        // The same FTP account the CDPX firmware handler logs in with.
        public string DefaultUser => "<ftp-user>";

        public string DefaultPassword => "<ftp-password>";

        public bool NeedsScannedDevice => false;

        /// <summary>
        /// Backup: every file found in the boot application directory, to be stored under the same relative path
        /// below the backup directory.
        /// </summary>
        public List<ServiceFile> UploadFiles(string ipAddress, string user, string pwd, string destinationDir, List<ServiceFile> files,
            DeviceType.BackupSelection selection, out Dictionary<DeviceType.BackupSelection, List<ServiceFile>> availableData, bool reboot,
            out List<ServiceFile> notUploadedFiles)
        {
            var result = new List<ServiceFile>();
            availableData = new Dictionary<DeviceType.BackupSelection, List<ServiceFile>>();
            if ((selection & DeviceType.BackupSelection.BootApp) != 0)
            {
                var ftpClient = new Zallevia.Sys.Net.FtpClient.FtpClient
                {
                    Credentials = new System.Net.NetworkCredential(user, pwd),
                    Host = FtpPortSetting.Host(ipAddress),
                    ConnectTimeout = (int)Timeout
                };
                ftpClient.Connect();
                try
                {
                    if (ftpClient.DirectoryExists("/" + BootAppDirectory))
                        foreach (var item in ftpClient.GetListing("/" + BootAppDirectory))
                        {
                            if (item.Type != Zallevia.Sys.Net.FtpClient.FtpFileSystemObjectType.File) continue;
                            result.Add(new ServiceFile
                            {
                                Path = Path.Combine(Path.Combine(destinationDir, BootAppDirectory.Replace("/", @"\")), item.Name),
                                Uri = string.Format("{0}//{1}/{2}", ipAddress, BootAppDirectory, item.Name)
                            });
                        }
                }
                finally
                {
                    ftpClient.Disconnect();
                }
                if (result.Count > 0)
                    availableData.Add(DeviceType.BackupSelection.BootApp, new List<ServiceFile>(result));
            }

            foreach (var file in result)
                Directory.CreateDirectory(Path.GetDirectoryName(file.Path));
            if (result.Count > 0)
                UploadFiles(ipAddress, user, pwd, result, out notUploadedFiles);
            else
                notUploadedFiles = new List<ServiceFile>();
            return result;
        }

        /// <summary>
        /// Restore: the files of a saved backup that lie in the boot application directory go back to it.
        /// </summary>
        public List<ServiceFile> DownloadFiles(string ipAddress, string user, string pwd, List<ServiceFile> files, DeviceType.BackupSelection selection,
            out Dictionary<DeviceType.BackupSelection, List<ServiceFile>> availableData, bool reboot, out List<ServiceFile> notdownloadedFiles)
        {
            var result = new List<ServiceFile>();
            availableData = new Dictionary<DeviceType.BackupSelection, List<ServiceFile>>();
            if ((selection & DeviceType.BackupSelection.BootApp) != 0 && files != null)
            {
                foreach (var file in files)
                    if (file.Path.Replace('/', '\\').Contains(BootAppDirectory.Replace("/", @"\")))
                        result.Add(file);
                if (result.Count > 0)
                    availableData.Add(DeviceType.BackupSelection.BootApp, new List<ServiceFile>(result));
            }

            if (result.Count > 0)
                DownloadFiles(ipAddress, user, pwd, result, out notdownloadedFiles);
            else
                notdownloadedFiles = new List<ServiceFile>();
            return result;
        }
    }
}
